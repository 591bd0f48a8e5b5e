namespace WebDesktopApp.Classes
{
    /// <summary>
    /// The report an Excel export request is for; its name is the report code sent with the
    /// request (ExportExcelRequest.InsertRequest).
    /// </summary>
    public enum ReportsCode
    {
        SRVMS
    }
}
