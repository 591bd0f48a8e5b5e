/*
 * Converts any sequence of objects into a DataTable by reflection: one column per public property
 * of the static type T and one row per element, with nulls stored as DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace WebDesktopApp.Utility
{
    public static class EnumerableExtensions
    {
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection, string tableName = null)
        {
            // A blank or missing name is replaced by a new GUID string, so each unnamed table gets
            // a distinct name.
            if (string.IsNullOrWhiteSpace(tableName))
            {

                Guid tableNameGUID = Guid.NewGuid();
                tableName = tableNameGUID.ToString();
            }
                

            var t = new DataTable(tableName);

            // Uses typeof(T), not each element's runtime type, so properties found only on derived
            // element types are not included.
            var properties = typeof(T).GetProperties();

            foreach (var pr in properties)
            {
                // DataColumn does not accept Nullable<T> column types, so these six nullable types
                // are mapped to their underlying type. Null values are handled in the row loop
                // below.
                if (pr.PropertyType == typeof(int?))
                {
                    t.Columns.Add(pr.Name, typeof(int));
                }

                else if (pr.PropertyType == typeof(decimal?))
                {
                    t.Columns.Add(pr.Name, typeof(decimal));
                }
                else if (pr.PropertyType == typeof(double?))
                {
                    t.Columns.Add(pr.Name, typeof(double));
                }

                else if (pr.PropertyType == typeof(DateTime?))
                {
                    t.Columns.Add(pr.Name, typeof(DateTime));
                }
                else if (pr.PropertyType == typeof(Guid?))
                {
                    t.Columns.Add(pr.Name, typeof(Guid));
                }
                else if (pr.PropertyType == typeof(bool?))
                {
                    t.Columns.Add(pr.Name, typeof(bool));
                }
                else
                {
                    t.Columns.Add(pr.Name, pr.PropertyType);
                }
            }
            // An empty collection yields a table with all columns and no rows.
            foreach (var tableItem in collection)
            {
                var row = t.NewRow();
                row.BeginEdit();
                foreach (var pr in properties)
                {
                    // DataRow needs DBNull.Value for missing data, so null property values are
                    // converted before assignment.
                    row[pr.Name] = (pr.GetValue(tableItem, null) ?? DBNull.Value);
                }
                row.EndEdit();
                t.Rows.Add(row);
            }
            return t;
        }
    }
}
