namespace Tdo.Common.TdoSqlExpressionDom
{
    /// <summary>
    /// Builds the clauses the entities' Select/Update/Delete take.
    /// </summary>
    public static class TdoSqlExpressionDom
    {
        public static class Clause
        {
            /// <summary>
            /// The WHERE clause of the condition.
            /// </summary>
            public static string Where(TdoSqlExpression condition)
            {
                return "WHERE " + condition;
            }
        }
    }
}
