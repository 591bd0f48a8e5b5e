using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace WebServicesApp.Utility
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// One column per public property of T, in declaration order (a table-valued parameter
        /// relies on it), named after the type so that the table can be returned by a web method.
        /// Nullable properties give columns of the underlying type holding DBNull.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items)
        {
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            DataTable table = new DataTable(typeof(T).Name);
            foreach (PropertyInfo property in properties)
            {
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
            }
            foreach (T item in items)
            {
                DataRow row = table.NewRow();
                foreach (PropertyInfo property in properties)
                {
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
