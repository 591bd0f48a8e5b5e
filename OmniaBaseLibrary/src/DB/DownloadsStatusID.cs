namespace OmniaBaseLibrary.DB
{
    /// <summary>
    /// State of a file being prepared for the downloads list, stored as its number
    /// (Downloads.StatusID). SOAP sends the member name, so a web method taking it needs members.
    /// </summary>
    public enum DownloadsStatusID
    {
        InProgress = 1,
        Completed = 2,
        Error = 3
    }
}
