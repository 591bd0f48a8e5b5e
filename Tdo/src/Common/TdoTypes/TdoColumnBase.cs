using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Tdo.Common.Entities;
using Tdo.Common.TdoSqlExpressionDom;

namespace Tdo.Common.TdoTypes
{
    /// <summary>
    /// What the typed columns share: the column's names and size, and the parameters built from
    /// its value.
    /// </summary>
    [Serializable]
    public abstract class TdoColumnBase : ITdoColumn
    {
        protected readonly string pName;
        protected readonly string pColumnName;
        protected readonly int pSize;
        protected readonly TdoEntityBase pOwner;

        /// <summary>
        /// The column as the generated model describes it. Nullability, range, identity, computed
        /// and key are the database's own to enforce; the wrappers send every column they hold.
        /// </summary>
        protected TdoColumnBase(bool allowNull, bool isIdentity, long minValue, long maxValue, string name, string columnName,
            int size, bool isComputed, bool isPrimaryKey, TdoEntityBase owner)
        {
            pName = name;
            pColumnName = columnName;
            pSize = size;
            pOwner = owner;
        }

        public string ColumnName
        {
            get { return pColumnName; }
        }

        protected abstract SqlDbType DbType { get; }

        protected abstract INullable SqlValue { get; }

        public abstract void LoadValue(object value);

        public SqlParameter CreateParameter()
        {
            return CreateParameter("@" + pName, SqlValue);
        }

        /// <summary>
        /// The comparison of the column with a value, the value going to the command as a
        /// parameter of the entity the column belongs to.
        /// </summary>
        protected TdoSqlExpression Compare(string comparison, INullable value)
        {
            return new TdoSqlExpression("[" + pColumnName + "] " + comparison + " " + pOwner.AddClauseParameter(CreateParameter(null, value)));
        }

        private SqlParameter CreateParameter(string parameterName, INullable value)
        {
            SqlParameter parameter = new SqlParameter(parameterName, DbType, pSize);
            parameter.Value = value;
            return parameter;
        }
    }
}
