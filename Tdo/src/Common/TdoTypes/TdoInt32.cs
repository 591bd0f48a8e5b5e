using System;
using System.Data;
using System.Data.SqlTypes;
using Tdo.Common.Entities;
using Tdo.Common.TdoSqlExpressionDom;

namespace Tdo.Common.TdoTypes
{
    /// <summary>
    /// An int column.
    /// </summary>
    [Serializable]
    public class TdoInt32 : TdoColumnBase
    {
        public TdoInt32(bool allowNull, bool isIdentity, long minValue, long maxValue, string name, string columnName,
            int size, bool isComputed, bool isPrimaryKey, TdoEntityBase owner)
            : base(allowNull, isIdentity, minValue, maxValue, name, columnName, size, isComputed, isPrimaryKey, owner)
        {
        }

        public SqlInt32 Value { get; set; }

        protected override SqlDbType DbType
        {
            get { return SqlDbType.Int; }
        }

        protected override INullable SqlValue
        {
            get { return Value; }
        }

        public override void LoadValue(object value)
        {
            Value = value is DBNull ? SqlInt32.Null : new SqlInt32(Convert.ToInt32(value));
        }

        /// <summary>
        /// A copy of the value, for storing in a column (SqlInt32 is a value type: the copy is
        /// the value itself).
        /// </summary>
        public static SqlInt32 ClonedValue(SqlInt32 value)
        {
            return value;
        }

        public static TdoSqlExpression operator ==(TdoInt32 column, int value)
        {
            return column.Compare("=", new SqlInt32(value));
        }

        public static TdoSqlExpression operator !=(TdoInt32 column, int value)
        {
            return column.Compare("<>", new SqlInt32(value));
        }
    }
}
