namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for User
    /// </summary>
    public class NUsers
    {
        /// <summary>
        /// These names, casing included, are the JSON keys seen by the browser.
        /// </summary>
        public int userID { get; set; }
        public string userName { get; set; }
    }
}
