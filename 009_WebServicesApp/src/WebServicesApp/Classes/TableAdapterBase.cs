using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace WebServicesApp.Classes
{
    /// <summary>
    /// What the table adapters of the typed DataSets share: each of their methods runs one query
    /// (SQL text, or a stored procedure named alone) with every value as a parameter, on the
    /// OmniaDb connection that the services use.
    /// </summary>
    public abstract class TableAdapterBase : Component
    {
        /// <summary>Adds the query's rows to the table (it is not cleared first).</summary>
        protected int Fill(DataTable dataTable, string query, params SqlParameter[] parameters)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(NewCommand(query, parameters)))
            {
                return adapter.Fill(dataTable);
            }
        }

        /// <summary>The first column of the first row; DBNull when the query returns none.</summary>
        protected object ExecuteScalar(string query, params SqlParameter[] parameters)
        {
            SqlCommand command = NewCommand(query, parameters);
            using (command.Connection)
            {
                command.Connection.Open();
                return command.ExecuteScalar() ?? DBNull.Value;
            }
        }

        protected static SqlParameter Parameter(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }

        private static SqlCommand NewCommand(string query, SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(query, new SqlConnection(ConfigurationManager.ConnectionStrings["OmniaDb"].ConnectionString));
            if (query.IndexOf(' ') < 0)
            {
                command.CommandType = CommandType.StoredProcedure;
            }
            command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
