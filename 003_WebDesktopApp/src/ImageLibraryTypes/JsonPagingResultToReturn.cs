namespace ImageLibraryTypes
{
    /// <summary>
    /// One page of rows sent to a paging grid: the page's rows in Data, how many rows it holds,
    /// how many are still to be sent (HowMany) and whether the cycle of pages is complete.
    /// </summary>
    public class JsonPagingResultToReturn
    {
        public int DataSourceReference { get; set; }
        public int HowMany { get; set; }
        public int RecordCount { get; set; }
        public bool FullCycle { get; set; }
        public object Data { get; set; }
    }
}
