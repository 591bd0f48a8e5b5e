namespace Tdo.Common.TdoSqlExpressionDom
{
    /// <summary>
    /// A condition on a column (e.g. column == value), its value held as a parameter by the
    /// column's entity.
    /// </summary>
    public class TdoSqlExpression
    {
        private readonly string pText;

        internal TdoSqlExpression(string text)
        {
            pText = text;
        }

        public override string ToString()
        {
            return pText;
        }
    }
}
