using System.Data.SqlClient;

namespace Tdo.Common.Entities
{
    /// <summary>
    /// A column of a table or view wrapper, holding the value of the current row.
    /// </summary>
    public interface ITdoColumn
    {
        /// <summary>
        /// The column's name in the database.
        /// </summary>
        string ColumnName { get; }

        /// <summary>
        /// A parameter carrying the column's value, named after the column's property.
        /// </summary>
        SqlParameter CreateParameter();

        /// <summary>
        /// Takes the value read from the database (DBNull for null).
        /// </summary>
        void LoadValue(object value);
    }
}
