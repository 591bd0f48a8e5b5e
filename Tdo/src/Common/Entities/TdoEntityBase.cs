using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Tdo.Common.Helper;

namespace Tdo.Common.Entities
{
    /// <summary>
    /// What table and view wrappers share: the database object, its columns, and the SELECT.
    /// </summary>
    [Serializable]
    public abstract class TdoEntityBase
    {
        protected string pSchemaName;
        protected string pEntityName;
        protected ITdoColumn[] pTdoColumns;

        // Values of the clauses built on this entity's columns, waiting for the next command
        // that takes clauses.
        private readonly List<SqlParameter> pClauseParameters = new List<SqlParameter>();

        public ITdoHelper TdoHelper { get; set; }

        /// <summary>
        /// The rows of the entity; the given fields, or all columns when none are given.
        /// </summary>
        public virtual DataTable SelectDataTable(params ITdoColumn[] fields)
        {
            return SelectDataTable(null, fields);
        }

        /// <summary>
        /// The rows the clauses (e.g. Clause.Where) select; the given fields, or all columns.
        /// </summary>
        public virtual DataTable SelectDataTable(string clauses, params ITdoColumn[] fields)
        {
            string columns = fields.Length == 0 ? "*" : string.Join(", ", fields.Select(field => "[" + field.ColumnName + "]"));
            return Execute("SELECT " + columns + " FROM " + QualifiedName, clauses, new SqlParameter[0], command =>
            {
                DataTable result = new DataTable(pEntityName);
                new SqlDataAdapter(command).Fill(result);
                return result;
            });
        }

        protected string QualifiedName
        {
            get { return "[" + pSchemaName + "].[" + pEntityName + "]"; }
        }

        /// <summary>
        /// Keeps a clause value for the next command with clauses; returns the parameter's name.
        /// </summary>
        internal string AddClauseParameter(SqlParameter parameter)
        {
            parameter.ParameterName = "@w" + pClauseParameters.Count;
            pClauseParameters.Add(parameter);
            return parameter.ParameterName;
        }

        /// <summary>
        /// Runs the statement, followed by the clauses if any, over the helper's connection.
        /// </summary>
        protected T Execute<T>(string statement, string clauses, SqlParameter[] parameters, Func<SqlCommand, T> run)
        {
            using (SqlConnection connection = new SqlConnection(TdoHelper.ConnectionString))
            using (SqlCommand command = new SqlCommand(statement, connection))
            {
                command.Parameters.AddRange(parameters);
                if (!string.IsNullOrEmpty(clauses))
                {
                    command.CommandText += " " + clauses;
                    command.Parameters.AddRange(pClauseParameters.ToArray());
                    pClauseParameters.Clear();
                }
                connection.Open();
                return run(command);
            }
        }
    }
}
