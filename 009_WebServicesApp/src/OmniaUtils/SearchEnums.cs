namespace OmniaUtils
{
    // The names are stored as text in the search tables (SearchFilters.FiltersToSqlScript).

    public enum FilterType
    {
        None,
        Detector,
        Input,
        Output,
        SignalGroup
    }

    public enum FilterOperator
    {
        None,
        Equals,
        NotEquals
    }

    public enum DelayOperator
    {
        None,
        Equals,
        GraterThan,
        LessThan
    }

    public enum SearchType
    {
        None,
        AND,
        OR,
        TIMEDELAY
    }
}
