using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Tdo.Common.Entities;
using Tdo.Common.TdoSqlExpressionDom;

namespace Tdo.Common.TdoTypes
{
    /// <summary>
    /// What the typed columns share: the column's description as the generated model gives it,
    /// and the parameters built from its value.
    /// </summary>
    [Serializable]
    public abstract class TdoColumnBase : ITdoColumn
    {
        protected readonly bool pAllowNull;
        protected readonly bool pIsIdentity;
        protected readonly long pMinValue;
        protected readonly long pMaxValue;
        protected readonly string pName;
        protected readonly string pColumnName;
        protected readonly int pSize;
        protected readonly bool pIsComputed;
        protected readonly bool pIsPrimaryKey;
        protected readonly TdoEntityBase pOwner;

        protected TdoColumnBase(bool allowNull, bool isIdentity, long minValue, long maxValue, string name, string columnName,
            int size, bool isComputed, bool isPrimaryKey, TdoEntityBase owner)
        {
            pAllowNull = allowNull;
            pIsIdentity = isIdentity;
            pMinValue = minValue;
            pMaxValue = maxValue;
            pName = name;
            pColumnName = columnName;
            pSize = size;
            pIsComputed = isComputed;
            pIsPrimaryKey = isPrimaryKey;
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
