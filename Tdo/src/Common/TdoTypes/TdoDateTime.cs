using System;
using System.Data;
using System.Data.SqlTypes;
using Tdo.Common.Entities;

namespace Tdo.Common.TdoTypes
{
    /// <summary>
    /// A datetime column.
    /// </summary>
    [Serializable]
    public class TdoDateTime : TdoColumnBase
    {
        public TdoDateTime(bool allowNull, bool isIdentity, long minValue, long maxValue, string name, string columnName,
            int size, bool isComputed, bool isPrimaryKey, TdoEntityBase owner)
            : base(allowNull, isIdentity, minValue, maxValue, name, columnName, size, isComputed, isPrimaryKey, owner)
        {
        }

        public SqlDateTime Value { get; set; }

        protected override SqlDbType DbType
        {
            get { return SqlDbType.DateTime; }
        }

        protected override INullable SqlValue
        {
            get { return Value; }
        }

        public override void LoadValue(object value)
        {
            Value = value is DBNull ? SqlDateTime.Null : new SqlDateTime(Convert.ToDateTime(value));
        }
    }
}
