/*
 * Plain data shapes: an attachment's numeric id and file name, a download result with a success
 * flag and file string, and an allowed-extensions string.
 */
namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Attachment
    /// </summary>
    public class NAttachment
    {
        public int idAttachment { get; set; }
        public string FileName { get; set; }
    }

    public class DownloadResponse
    {
        public bool success { get; set; }
        public string File { get; set; }
    }

    public class AllowedExtensions
    {
        public string Extensions { get; set; }
    }
}
