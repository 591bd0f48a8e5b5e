using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Tdo.Common.Entities.Tables
{
    /// <summary>
    /// Base of the table wrappers: the columns hold one row, written with INSERT/UPDATE, every
    /// value as a parameter.
    /// </summary>
    [Serializable]
    public abstract class TdoTableBase : TdoEntityBase, ITdoTable
    {
        /// <summary>
        /// Starts setting several columns of the row as one change.
        /// </summary>
        public virtual void BeginEdit()
        {
        }

        /// <summary>
        /// Ends the change started by BeginEdit.
        /// </summary>
        public virtual void EndEdit()
        {
        }

        /// <summary>
        /// Inserts the row; returns the number of rows inserted.
        /// </summary>
        public virtual int Insert()
        {
            SqlParameter[] parameters = pTdoColumns.Select(column => column.CreateParameter()).ToArray();
            string columns = string.Join(", ", pTdoColumns.Select(column => "[" + column.ColumnName + "]"));
            string values = string.Join(", ", parameters.Select(parameter => parameter.ParameterName));
            return Execute("INSERT INTO " + QualifiedName + " (" + columns + ") VALUES (" + values + ")", null, parameters,
                command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Writes the row's values to the rows the clauses select; returns their number.
        /// </summary>
        public virtual int Update(string clauses)
        {
            SqlParameter[] parameters = pTdoColumns.Select(column => column.CreateParameter()).ToArray();
            string assignments = string.Join(", ", pTdoColumns.Select((column, i) => "[" + column.ColumnName + "] = " + parameters[i].ParameterName));
            return Execute("UPDATE " + QualifiedName + " SET " + assignments, clauses, parameters,
                command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Deletes the rows the clauses select; returns their number.
        /// </summary>
        public virtual int Delete(string clauses)
        {
            return Execute("DELETE FROM " + QualifiedName, clauses, new SqlParameter[0], command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Takes the row's values from a row read from the database (the columns it has).
        /// </summary>
        public virtual void LoadFromDataRow(DataRow row)
        {
            foreach (ITdoColumn column in pTdoColumns)
            {
                if (row.Table.Columns.Contains(column.ColumnName))
                    column.LoadValue(row[column.ColumnName]);
            }
        }
    }
}
