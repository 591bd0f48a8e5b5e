namespace OmniaBaseLibrary.DB
{
    /// <summary>
    /// Status of a file in the downloads list, stored as its number (Downloads.StatusID). No
    /// member is named in the code that uses it.
    /// </summary>
    public enum DownloadsStatusID
    {
    }
}
