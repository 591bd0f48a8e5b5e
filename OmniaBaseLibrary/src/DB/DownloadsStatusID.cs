namespace OmniaBaseLibrary.DB
{
    /// <summary>
    /// State of a file being prepared for the downloads list, stored as its number
    /// (Downloads.StatusID). SOAP sends the member name, so a web method taking it needs members,
    /// and they are the names 003's WS_Status2 proxy sends.
    /// </summary>
    public enum DownloadsStatusID
    {
        Queued = 1,
        InProgress,
        Completed,
        Failed
    }
}
