using System;
using System.Data;
using System.Data.SqlTypes;
using Tdo.Common.Entities;

namespace Tdo.Common.TdoTypes
{
    /// <summary>
    /// A float column.
    /// </summary>
    [Serializable]
    public class TdoDouble : TdoColumnBase
    {
        public TdoDouble(bool allowNull, bool isIdentity, long minValue, long maxValue, string name, string columnName,
            int size, bool isComputed, bool isPrimaryKey, TdoEntityBase owner)
            : base(allowNull, isIdentity, minValue, maxValue, name, columnName, size, isComputed, isPrimaryKey, owner)
        {
        }

        public SqlDouble Value { get; set; }

        protected override SqlDbType DbType
        {
            get { return SqlDbType.Float; }
        }

        protected override INullable SqlValue
        {
            get { return Value; }
        }

        public override void LoadValue(object value)
        {
            Value = value is DBNull ? SqlDouble.Null : new SqlDouble(Convert.ToDouble(value));
        }
    }
}
