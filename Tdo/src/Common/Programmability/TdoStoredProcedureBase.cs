using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Tdo.Common.Helper;

namespace Tdo.Common.Programmability
{
    /// <summary>
    /// Base of the stored procedure wrappers. A wrapper names the procedure and declares its
    /// parameters (the return value first); the base runs [schema].[procedure] with them over
    /// the helper's connection.
    /// </summary>
    [Serializable]
    public abstract class TdoStoredProcedureBase : ITdoStoredProcedure
    {
        protected string pSchemaName;
        protected string procedurename;
        protected SqlParameter[] pParameters;
        protected ITdoHelper pTdoHelper;

        /// <summary>
        /// Gives the values, in order, to the parameters that are not the return value.
        /// </summary>
        protected virtual void AssignParameterValues(INullable[] values)
        {
            int next = 0;
            foreach (SqlParameter parameter in pParameters)
            {
                if (parameter.Direction != ParameterDirection.ReturnValue)
                    parameter.Value = values[next++];
            }
        }

        public virtual int ExecuteNonQuery()
        {
            return Execute(command => command.ExecuteNonQuery());
        }

        public virtual object ExecuteScalar()
        {
            return Execute(command => command.ExecuteScalar());
        }

        public virtual DataSet FillDataSet()
        {
            return Execute(command =>
            {
                DataSet result = new DataSet(procedurename);
                new SqlDataAdapter(command).Fill(result);
                return result;
            });
        }

        public virtual DataTable FillDataTable()
        {
            return Execute(command =>
            {
                DataTable result = new DataTable(procedurename);
                new SqlDataAdapter(command).Fill(result);
                return result;
            });
        }

        private T Execute<T>(Func<SqlCommand, T> run)
        {
            using (SqlConnection connection = new SqlConnection(pTdoHelper.ConnectionString))
            using (SqlCommand command = new SqlCommand("[" + pSchemaName + "].[" + procedurename + "]", connection))
            {
                command.CommandType = CommandType.StoredProcedure;
                command.Parameters.AddRange(pParameters);
                try
                {
                    connection.Open();
                    return run(command);
                }
                finally
                {
                    // The parameters stay with the wrapper (return and output values are read
                    // from them afterwards) and go to the next command it runs.
                    command.Parameters.Clear();
                }
            }
        }
    }
}
