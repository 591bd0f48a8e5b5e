/*
 * Builds an .xlsx workbook from the DataTable held by the instance, saves it under the
 * application's temp folder, and then either mails it to the session user or redirects the
 * response to it. The constructors store the table, the HTTP context, the field and header lists
 * and the page name, and read the calendar type from the session. The SaveToExcel overloads and
 * SaveToExcelIncidentReport fill in default names, then call checkMth or checkMthIncidentReport,
 * which run ExcelSave or ExcelSaveIncidentReport and turn any exception into false. Both savers
 * reshape the table with selectColumnToOutput, write headers, and write each value through
 * setValueCell, which places text, dates and pictures. The incident variant lays one record out
 * vertically and adds snapshot thumbnails and a map image with an event icon drawn on it.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using System.Drawing;
using System.Drawing.Imaging;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using HtmlAgilityPack;
using System.Web.UI;
using System.Net;
using System.Threading;
using Ganss.XSS;
using WebDesktopApp.WS_Gartatro;
using static WebDesktopApp.IncidentReportHandler;
using System.Globalization;

/// <summary>
/// Summary description for DataExport
/// </summary>
public class DataExport
{
    /// <summary>
    /// Working table. ExcelSave and ExcelSaveIncidentReport replace it with the reshaped table from
    /// selectColumnToOutput before writing, so after an export it holds the output columns, not the
    /// caller's.
    /// </summary>
    private System.Data.DataTable _dtMyDataTable; 
    private string _sSheetName=null;
    private string _sExcelFileName=null; 
    private HttpResponse _response=null; 
    private HttpContext _context = null;
    /// <summary>
    /// Percentage of rows written. It is updated per row only when _bIsMultiThread is set, so
    /// another thread can poll Progress while the export runs.
    /// </summary>
    private int _progress = 0;
    private bool _bIsMultiThread = false;
    /// <summary>
    /// Enables the two per-object alarm columns that selectColumnToOutput fills from
    /// setObjectTooltip on SystemOverview and LiveStatus pages.
    /// </summary>
    private bool _isobject = false;
    /// <summary>
    /// Serves both as the name of the image column that ExcelSave sizes rows for and as the name
    /// prefix of the pictures that setValueCell adds in the base64 case. ExcelSave relies on that
    /// prefix to find and resize those pictures.
    /// </summary>
    private const string _SNAPSHOT = "Snapshot";
    /// <summary>
    /// Set by SaveToExcel and read only by SaveLog, where it picks "Zip package" instead of "Excel
    /// File" as the logged report type.
    /// </summary>
    private bool _isExportDownload = false;

    /// <summary>
    /// The value is compared with "UmAlQura" in setValueCell. Any other value, or null, gives the
    /// plain culture date format.
    /// </summary>
    public void SetCalendarType(string calendarType)
    {
        _calendarType = calendarType;
    }

    /// <summary>
    /// Empty field and header lists make selectColumnToOutput keep the source table's own columns
    /// instead of building a renamed subset.
    /// </summary>
    public DataExport(DataTable dtDataTable, HttpResponse response, HttpContext context, bool isMultiThreading)
        : this(dtDataTable, response, context, isMultiThreading, "", "", "")
    {
    }
    /// <summary>
    /// _fields and _headersField are parallel semicolon-separated lists of source column names and
    /// output header names. _page is tested with Contains against page names to switch
    /// page-specific behaviour.
    /// </summary>
    private string _fields = "", _headersField = "", _page = "", _calendarType = "";
    public DataExport(DataTable dtDataTable, HttpResponse response, HttpContext context, bool isMultiThreading, string fields, string headersField, string page)
    {
        this._dtMyDataTable = dtDataTable;
        this._response = response;
        this._context = context;
        this._bIsMultiThread = isMultiThreading;
        this._fields = fields;
        this._headersField = headersField;
        this._page = page;
        // Reads the session calendar with a direct cast, so the value must be a string or null. A
        // null leaves dates in the culture's default calendar.
        String calendarType = (String)context.Session["Calendar"];
        SetCalendarType(calendarType);
    }

    /// <summary>
    /// Same as the seven-argument constructor, but it also sets _isobject, which adds the
    /// per-object alarm state columns during reshaping.
    /// </summary>
    public DataExport(DataTable dtDataTable, HttpResponse response, HttpContext context, bool isMultiThreading, string fields, string headersField, string page, bool isObject)
    {
        this._dtMyDataTable = dtDataTable;
        this._response = response;
        this._context = context;
        this._bIsMultiThread = isMultiThreading;
        this._fields = fields;
        this._headersField = headersField;
        this._page = page;
        this._isobject = isObject;
        String calendarType = (String)context.Session["Calendar"];
        SetCalendarType(calendarType);
    }

    #region Gets & Setters
    public int Progress
    {
        get
        {
            return _progress;
        }
        set
        {
            _progress = value;
        }
    }

    public System.Data.DataTable DataSource
    {
        get
        {
            return _dtMyDataTable;
        }
        set
        {
            // Rejects null so that the null check in the savers, which would otherwise silently
            // skip the export, is not reached through this setter.
            if (value == null)
            {
                throw (new Exception("Null DataTable"));
            }
            _dtMyDataTable = value;
        }
    }

    public bool MultiThread
    {
        get { return _bIsMultiThread; }
        set { _bIsMultiThread = value; }
    }

    public string ExcelSheetName
    {
        get
        {
            return _sSheetName;
        }
        set
        {
            if (value == null)
            {
                throw (new Exception("Null string value"));
            }
            _sSheetName = value;

        }
    }

    public string ExcelFileName
    {
        get
        {
            return _sExcelFileName;
        }
        set
        {
            if (value == null)
            {
                throw (new Exception("Null string value"));
            }
            _sExcelFileName = value;

        }
    }

    #endregion
    /// <summary>
    /// Fills in default sheet and file names only when none were set, records whether the export is
    /// a download package for the audit log, and returns false if the export threw.
    /// </summary>
    public bool SaveToExcel(bool isExportDownload = false)
    {
        if (_sSheetName == null)
        {
            _sSheetName = "Export";
        }
        if (_sExcelFileName == null)
        {
            _sExcelFileName = "ExcelExport.xls";
        }
        _isExportDownload = isExportDownload;
        return checkMth();
    }

    /// <summary>
    /// Null or empty arguments fall back to "Export" and "ExcelExport.xls". Unlike the
    /// parameterless overload, this one always overwrites previously set names and leaves
    /// _isExportDownload unchanged.
    /// </summary>
    public bool SaveToExcel(string sSheetName, string sFileName)
    {
        if (sSheetName == null || sSheetName == "")
        {
            _sSheetName = "Export";
        }
        else
        {
            _sSheetName = sSheetName;

        }
        if (sFileName == null || sFileName == "")
        {
            _sExcelFileName = "ExcelExport.xls";
        }
        else
        {
            _sExcelFileName = sFileName;
        }
        return checkMth();
    }

    /// <summary>
    /// Same defaulting as SaveToExcel, but it runs the vertical incident layout. It does not touch
    /// _isExportDownload, because that flag is read only by SaveLog, which the incident path does
    /// not call.
    /// </summary>
    public bool SaveToExcelIncidentReport()
    {
        if (_sSheetName == null)
        {
            _sSheetName = "Export";
        }
        if (_sExcelFileName == null)
        {
            _sExcelFileName = "ExcelExport.xls";
        }
        return checkMthIncidentReport();
    }


    /// <summary>
    /// Both branches run the same export. The multithreaded branch swallows the exception silently.
    /// The other branch logs its stack trace, on top of the logging already done inside
    /// ExcelSaveIncidentReport before it rethrows.
    /// </summary>
    private bool checkMthIncidentReport()
    {
        bool result = false;
        if (_bIsMultiThread)
        {
            result = true;
            try
            {
                ExcelSaveIncidentReport();
            }
            catch
            {
                result = false;
            }
        }
        else
        {
            result = true;
            try
            {
                ExcelSaveIncidentReport();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                string s = ex.Message;
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Both branches run the same export. The result is false when ExcelSave throws, as it does when
    /// the workbook cannot be built or saved.
    /// </summary>
    private bool checkMth()
    {
        bool result = false;
        if (_bIsMultiThread)
        {
            result = true;
            try
            {
                ExcelSave();
            }
            catch
            {
                result = false;
            }
        }
        else
        {
            result = true;
            try
            {
                ExcelSave();
            }
            catch (Exception ex)
            {
              // Only the single-threaded branch logs. In the multithreaded branch a failure shows
              // up solely as the false result.
              Logger.Error(ex.StackTrace);
              string s = ex.Message;
              result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Builds a unique file name under the physical application path's temp folder and returns,
    /// through urlFile, the relative URL that RedirectToFile sends the browser to.
    /// </summary>
    private FileInfo getOutputFile(ref string urlFile)
    {
        string serverPath = _context.Request.PhysicalApplicationPath;
        string hostUrl = _context.Request.Url.AbsoluteUri;
        string applicationURL = hostUrl.Substring(0, _context.Request.Url.AbsoluteUri.IndexOf("WebDesktop") + 11);
        // The name is the local time as yyyyMMddHHmmss followed by the millisecond count without
        // padding, so two exports in the same millisecond map to the same file.
        string sFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString().Trim() + ".xlsx";
        string filePath = serverPath + "temp\\" + sFileName;
        urlFile = "./temp/" + sFileName;

        FileInfo file = new FileInfo(filePath);
        // A leftover file with the same name is deleted, and a fresh FileInfo is created so that
        // its cached Exists state matches the disk.
        if (file.Exists)
        {
            file.Delete();
            file = new FileInfo(filePath);
        }
        return file;
    }

    /// <summary>
    /// Writes one value into the sheet according to cellType, then applies vertical alignment, an
    /// optional hex text colour, bold and font size. The outer catch swallows every error, so one
    /// bad cell never stops the rest of the export.
    /// </summary>
    private void setValueCell(ExcelWorksheet worksheet, int row, int col, object value, bool isBold, int fontSize, string cellType, string textColor, List<string> colToAdjusts, int columnSnapshot, bool isMap)
    {
        try
        {
            if (value != DBNull.Value)
            {
                switch (cellType){
                    case "System.String":

                        worksheet.Cells[row, col].Value = value.ToString().Trim();
                        // Wrapping depends on the header text in row 1 of the same column. It must
                        // match a name that selectColumnToOutput put into colToAdjusts for the
                        // alarm detail fields.
                        if (worksheet.Cells[1, col].Value != null && colToAdjusts.Contains(worksheet.Cells[1, col].Value.ToString()))
                        {
                            worksheet.Cells[row, col].Style.WrapText = true;
                        }
                        break;
                    case "imagepath":
                        try
                        {
                            if (value.ToString().Equals(string.Empty))
                                break;
                            // Strips the "imagepath:" marker and resolves the rest as a virtual
                            // path on the server, reading it through HttpContext.Current rather
                            // than the stored _context.
                            value = value.ToString().Replace("imagepath:", string.Empty);
                            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(HttpContext.Current.Server.MapPath(value.ToString()))));
                            int oldWidth = image.Width;
                            int oldHeight = image.Height;
                            image = new Bitmap(image, oldWidth, oldHeight);
                            ExcelPicture pic = worksheet.Drawings.AddPicture("imagepath_" + row.ToString() + "_" + col.ToString(), image);
                            pic.EditAs = OfficeOpenXml.Drawing.eEditAs.TwoCell;
                            pic.Locked = false;
                            // SetPosition takes zero-based indexes, so row - 1 is the cell's own
                            // row. A 1-based col is one column to the right, which is why the
                            // savers pass i rather than i + 1 for this case.
                            pic.SetPosition(row - 1, 0, col, 0);
                        }
                        catch (Exception e)
                        {
                            Logger.Warning(e);
                        }
                        break;
                    case "base64":
                        try
                        {
                            if (value.ToString().Equals(string.Empty))
                                break;
                            // Each frame of a possibly animated image becomes one picture. A value
                            // that does not decode gives null and nothing is drawn.
                            Image[] images = Base64StringToArrayImages(value.ToString());
                            if (images != null && images.Length > 0)
                            {
                                int newHeight = 0;
                                int newWidth = 200;
                                int currentHeight = 0;
                                for (int c = 0; c < images.Length; c++)
                                {
                                    Image image = images[c];
                                    double ratio = ((double)image.Size.Width) / ((double)image.Size.Height);
                                    // Pictures are scaled to a width of 200 px with the aspect
                                    // ratio kept. For example, a 400×300 frame has a ratio of
                                    // 1.333 and becomes 200×150. For a map both dimensions are
                                    // doubled, giving 400×300.
                                    newHeight = (int)(newWidth / ratio);
                                    if (isMap)
                                    {
                                        newWidth = newWidth * 2;
                                        newHeight = newHeight * 2;
                                    }
                                    image = new Bitmap(image, newWidth, newHeight);

                                    // The name starts with _SNAPSHOT so that ExcelSave can find
                                    // and resize these pictures later. The row, frame index and
                                    // current UTC millisecond keep the names distinct within the
                                    // sheet.
                                    ExcelPicture pic = worksheet.Drawings.AddPicture(_SNAPSHOT + row.ToString() + "_" + c.ToString().Trim() + DateTime.UtcNow.Millisecond.ToString(), image);
                                    pic.EditAs = OfficeOpenXml.Drawing.eEditAs.TwoCell;
                                    pic.Locked = false;
                                    // Frames are stacked down from the top of the row in the
                                    // zero-based column columnSnapshot, each one offset by the
                                    // heights before it plus a 5 px gap.
                                    pic.SetPosition(row - 1, currentHeight, columnSnapshot, 0);
                                    currentHeight = currentHeight + newHeight + 5;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Ignore and continue.
                            Logger.Warning(e);
                        }
                        break;
                    case "System.DateTime":
                        try
                        {
                            worksheet.Cells[row, col].Value = (DateTime)value;
                            worksheet.Cells[row, col].Style.Numberformat.Format = worksheet.Cells[row, col].Style.Numberformat.Format.Replace("tt", "");

                            // Replaces the format with the culture's short date pattern plus a
                            // 24-hour time with milliseconds, using the culture's time separator.
                            // For example, en-US gives "M/d/yyyy HH:mm:ss.000".
                            worksheet.Cells[row, col].Style.Numberformat.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH"
                                + CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + "mm" + CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator + "ss.000";

                            if (!string.IsNullOrEmpty(_calendarType) && _calendarType == "UmAlQura")
                            {
                                // For the UmAlQura session calendar, the format is wrapped in an
                                // Excel locale prefix and a ";@" text section so that Excel shows
                                // the date in that calendar.
                                worksheet.Cells[row, col].Style.Numberformat.Format = "[$-1970401]" + worksheet.Cells[row, col].Style.Numberformat.Format + ";@";
                            }
                        }
                        catch (Exception e)
                        {
                            // Ignore and continue.
                            Logger.Warning(e);
                        }
                        break;
                    default:

                        worksheet.Cells[row, col].Value = value;
                        break;
                    }
            }
            else
            {
                worksheet.Cells[row,col].Value = null;
            }
            worksheet.Cells[row, col].Style.VerticalAlignment = OfficeOpenXml.Style.ExcelVerticalAlignment.Justify;

            // Colours are applied only when the string contains '#', as in an HTML hex value such
            // as "#FF0000". Other strings passed in this argument are ignored.
            if (!string.IsNullOrEmpty(textColor) && textColor.Contains("#"))
            {
                worksheet.Cells[row, col].Style.Font.Color.SetColor(ColorTranslator.FromHtml(textColor));
            }

            worksheet.Cells[row, col].Style.Font.Bold = isBold;

            if (fontSize > 0)
            {
                worksheet.Cells[row, col].Style.Font.Size = fontSize;
            }

        }
        catch
        {
            //ignore error
        }

    }

    /// <summary>
    /// Counts frames along the time dimension, falling back to page and then resolution when that
    /// throws. A single-frame image is returned as is. Otherwise each time frame is selected and
    /// drawn into its own new bitmap.
    /// </summary>
    Image[] ParseFrames(Image Animation)
    {
        int frames = 1;
        try
        {
            frames = Animation.GetFrameCount(FrameDimension.Time);
        }
        catch
        {
            try
            {
                frames = Animation.GetFrameCount(FrameDimension.Page);
            }
            catch
            {
                frames = Animation.GetFrameCount(FrameDimension.Resolution);
            }
        }
        Image[] images = new Image[frames];
        if (frames == 1)
        {
            images[0] = Animation;
            return images;
        }
        for (int i = 0; i < frames; i++)
        {
            Animation.SelectActiveFrame(FrameDimension.Time, i);
            images[i] = new Bitmap(Animation.Size.Width, Animation.Size.Height);
            Graphics.FromImage(images[i]).DrawImage(Animation, new System.Drawing.Point(0, 0));
        }
        return images;
    }

    /// <summary>
    /// Accepts either a data URL or raw base64. When "base64" appears anywhere in the text
    /// (case-insensitive), the part after the first comma is decoded, as in
    /// "data:image/png;base64,XXXX". Any decoding or image error is swallowed and null is returned.
    /// </summary>
    private Image[] Base64StringToArrayImages(string base64)
    {
        Image[] image = null;
        try
        {
            string stringImage = "";
            if (base64.ToString().ToLower().Contains("base64"))
            {
                stringImage = base64.Split(',')[1];
            }
            else
            {
                stringImage = base64;
            }
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(stringImage)))
            {
                image = ParseFrames(Image.FromStream(ms));
                if (image.Length == 1)
                {
                    // The single frame is copied into a new Bitmap while the memory stream is
                    // still open, because a GDI+ image loaded from a stream needs that stream for
                    // its lifetime. Multi-frame results are already independent bitmaps drawn in
                    // ParseFrames.
                    image[0] = new Bitmap(image[0]);
                }
            }
        }
        catch (Exception)
        {

        }
        return image;
    }

    /// <summary>
    /// Header style shared by both layouts: bold text on a solid light-blue fill.
    /// </summary>
    private static void setHeaderCell(ExcelRange cell, object value)
    {
        cell.Value = value;
        cell.Style.Font.Bold = true;
        cell.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
        cell.Style.Fill.BackgroundColor.SetColor(Color.LightBlue);
    }

    /// <summary>
    /// Projects the source into a new table whose columns are the entries of headersField, taken
    /// from the matching entries of fields, and then adds translated alarm state columns for
    /// SystemOverview and LiveStatus pages. With no field or header list, the source table itself
    /// is returned and modified in place.
    /// </summary>
    private DataTable selectColumnToOutput(DataTable dtSource, string fields, string headersField, List<string> colToAdjusts)
    {
        DataTable dtTarget = dtSource;

        DataTable table = new DataTable();

        if (!string.IsNullOrEmpty(fields) && !string.IsNullOrEmpty(headersField))
        {
            char[] delimiterChars = { ';' };
            String[] myField = fields.Split(delimiterChars);
            String[] myHeader = headersField.Split(delimiterChars);
            // Empty entries, such as the one produced by a trailing ';', are dropped from both
            // lists. The loop then reads myField[i] for each header, so fields must have at least
            // as many non-empty entries as headers.
            myField = myField.Where(w => w != "").ToArray();
            myHeader = myHeader.Where(w => w != "").ToArray();

            for (int i = 0; i < myHeader.Length; i++)
            {
                DataColumn dtCol;
                if (dtSource.Columns[myField[i]] != null)
                {
                    dtCol = new DataColumn(myHeader[i], dtSource.Columns[myField[i]].DataType);
                    // Alarm detail columns are recorded so that setValueCell wraps their text and
                    // the savers set their width to 50 instead of auto-fitting.
                    if ("AlarmDetails" == myField[i] || "ObjectAlarmDetails" == myField[i])
                    {
                        colToAdjusts.Add(myHeader[i]);
                    }

                }
                else
                {
                    dtCol = new DataColumn(myHeader[i]);
                }

                // A repeated header name is added only once. Later fields mapped to the same
                // header write into that single column, with the last value winning.
                if (!table.Columns.Contains(dtCol.ColumnName))
                {

                    table.Columns.Add(dtCol);
                }
            }
            for (int j = 0; j < dtSource.Rows.Count; j++)
            {
                DataRow dr = table.NewRow();
                // Joins the third and fourth source columns as "x (y)". Outside the four status
                // pages, this joined text replaces the fourth selected field (index 3) in every
                // row.
                string fullName = dtSource.Rows[j].ItemArray[2].ToString() + " (" + dtSource.Rows[j].ItemArray[3].ToString() + ")";
                for (int i = 0; i < myField.Length; i++)
                {
                    if (dtSource.Columns[myField[i]] != null)
                    { 
                        if(!_page.Contains("SystemOverview") && !_page.Contains("LiveStatus") && !_page.Contains("StatusReport")&& !_page.Contains("HistoricalStatus") && i== 3)
                        {
                            dr[myHeader[i]] = fullName;

                        }
                        else
                            dr[myHeader[i]] = dtSource.Rows[j][myField[i]];

                    }
                    else
                    {
                        dr[myHeader[i]] = null;
                    }
                }
                table.Rows.Add(dr);
            }
        }
        else
        {
            table = dtSource;
        }

        // Counts whether both the Acknowledged and Blocked columns exist in the source. The alarm
        // state column is built only when the count is 2.
        var acknowledgeCount = 0;
        foreach (DataColumn dc in dtTarget.Columns)
        {
            if (dc.ColumnName.Equals("Acknowledged"))
                acknowledgeCount += 1;
            if (dc.ColumnName.Equals("Blocked"))
                acknowledgeCount += 1;
        }

        if ((_page.Contains("SystemOverview") || _page.Contains("LiveStatus")))
        {
            if (acknowledgeCount == 2)
            {
                DataTable dtAlarmState = new DataTable("AlarmState");
                dtAlarmState.Columns.Add("_");
                foreach (DataRow dr in dtTarget.Rows)
                {
                    // Blocked takes precedence over Acknowledged. Rows with neither get an empty
                    // state, so dtAlarmState keeps one row per source row, in the same order as
                    // table.
                    if ((bool)dr["Blocked"])
                    {
                        DataRow newDr = dtAlarmState.NewRow();
                        newDr["_"] = "BCK";
                        dtAlarmState.Rows.Add(newDr);
                    }
                    else if ((bool)dr["Acknowledged"])
                    {
                        DataRow newDr = dtAlarmState.NewRow();
                        newDr["_"] = "ACK";
                        dtAlarmState.Rows.Add(newDr);
                    }
                    else
                    {
                        DataRow newDr = dtAlarmState.NewRow();
                        newDr["_"] = "";
                        dtAlarmState.Rows.Add(newDr);
                    }   
                }
                var columnAlarmState = TranslateString("MenuResources", "AlarmState");
                if (_page.Contains("SystemOverview"))
                {
                    // The translated AlarmState column is added and moved to the front only for
                    // SystemOverview. For LiveStatus the loop below writes into a column of that
                    // name, which must already be among the selected headers.
                    table.Columns.Add(columnAlarmState);
                    table.Columns[columnAlarmState].SetOrdinal(0);
                }
                for (var sm = 0; sm < table.Rows.Count; sm++)
                {
                    DataRow tmpDr = table.Rows[sm];
                    string tmpStrVal = dtAlarmState.Rows[sm][0] != null ? dtAlarmState.Rows[sm][0].ToString() : "";
                    if ((tmpStrVal) == "ACK")
                    {
                        tmpStrVal = TranslateString("SystemOverviewExport", "AcknowledgeLabel");
                    }
                    else if (tmpStrVal == "BCK")
                    {
                        tmpStrVal = TranslateString("SystemOverviewExport", "BlockLabel");
                    }
                    tmpDr[columnAlarmState] = tmpStrVal;
                }
            }

            //Getting Object Value //
            if (_isobject)
            {

                if (dtSource.Columns.Contains("ActiveAlarms"))
                {
                    string EventAlarmState = TranslateString("MenuResources", "AlarmState");
                    string BoundingAlarmState = TranslateString("MenuResources", "AlarmBlockState");

                    //Tmp columns declare for deleting the process//
                    if (_page.Contains("LiveStatus"))
                    {
                        try
                        {
                            // On LiveStatus any existing columns with these translated names are
                            // removed and then recreated at ordinals 0 and 1, so the object state
                            // columns always come first. Removal errors, such as a missing column,
                            // are ignored.
                            table.Columns.Remove(EventAlarmState);
                            table.Columns.Remove(BoundingAlarmState);
                        }
                        catch { }
                    }
                    //end tmp columns//


                        if (_page.Contains("SystemOverview") || _page.Contains("LiveStatus"))
                        {
                            try
                            {
                                table.Columns.Add(EventAlarmState);
                                table.Columns[EventAlarmState].SetOrdinal(0);

                                table.Columns.Add(BoundingAlarmState);
                                table.Columns[BoundingAlarmState].SetOrdinal(1);
                            }
                            catch { }
                        }
                    

                    // Rows are matched by index between table and dtSource, which holds because
                    // the projection above adds one output row per source row in order. Per-row
                    // failures are skipped.
                    for (var sm = 0; sm < table.Rows.Count; sm++)
                    {
                        try
                        {
                            DataRow tmpDr = table.Rows[sm];
                            tmpDr[EventAlarmState] = setObjectTooltip(dtSource.Rows[sm], true);
                            tmpDr[BoundingAlarmState] = setObjectTooltip(dtSource.Rows[sm], false);
                        }
                        catch { }
                    }
                }
            }

        }
        return table;
    }

    /// <summary>
    /// Looks up a global resource in the culture stored in the session. A lookup failure or an
    /// empty result returns the key itself, and an empty key is returned unchanged.
    /// </summary>
    protected static string TranslateString(String resourcesName, String originalString)
    {
        string returnValue = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                returnValue = HttpContext.GetGlobalResourceObject(resourcesName, originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
            catch { returnValue = ""; }
            if (returnValue.Length <= 0)
                return originalString;
        }
        return returnValue;
    }

    /// <summary>
    /// The first call describes the alarm count state and the second describes the work-on-site and
    /// blocked flags. Both return an empty string when no case applies.
    /// </summary>
    private String setObjectTooltip(DataRow dr, bool isFirstTooltip)
    {
        String result = "";
        if (isFirstTooltip)
        {
            if (
            dr["ActiveAlarms"] != null
            && dr["ActiveAlarms"] != null
            )
            {
                var alarms = Convert.ToInt32(dr["ActiveAlarms"]);
                var ackAlarms = Convert.ToInt32(dr["ActiveAckAlarms"]);
                var manualAlarms = 0;
                try
                {
                    manualAlarms = Convert.ToInt32(dr["ActiveManualAlarms"]);
                }
                catch { }
                // All alarms acknowledged gives the Acknowledge label. Otherwise, when some alarms
                // are unacknowledged, all-manual alarms give the Manual label and anything else
                // gives the Alarm label. For example, 3 alarms with 1 acknowledged and 0 manual
                // gives the Alarm label, and 0 alarms gives "".
                if (alarms > 0)
                {
                    if (ackAlarms > 0 && alarms == ackAlarms)
                    {
                        result = TranslateString("SystemOverviewExport", "AcknowledgeLabel");
                    }
                    else if (ackAlarms < alarms)
                    {
                        if (manualAlarms > 0 && alarms == manualAlarms)
                        {
                            result = TranslateString("SystemOverviewExport", "ManualAlarmLabel");
                        }
                        else
                        {
                            result = TranslateString("SystemOverviewExport", "AlarmLabel");
                        }
                    }
                }
            }
        }
        else
        {
            // Values that cannot be converted to bool are treated as false, so a missing or null
            // column simply counts as not set.
            var workOnSite = false;
            var blocked = false;
            try
            {
                workOnSite = Convert.ToBoolean(dr["ActiveWorkOnSite"]);
            }
            catch { }

            try
            {
                blocked = Convert.ToBoolean(dr["BlockedAlarms"]);
            }
            catch { }
            if (workOnSite && !blocked)
            {
                result = TranslateString("SystemOverviewExport", "WorkOnSiteLabel");
            }
            else if (!workOnSite && blocked)
            {
                result = TranslateString("SystemOverviewExport", "BlockLabel");
            }
            else if (workOnSite && blocked)
            {
                result = TranslateString("SystemOverviewExport", "BlockAndWorkOnSiteLabel");
            }
            
        }
        return result;
    }
    



    /// <summary>
    /// Decodes the bytes, scales them to exactly the given size without keeping the aspect ratio,
    /// and re-encodes them as PNG. The incident export passes property row 1 as the width and row 0
    /// as the height.
    /// </summary>
    public static Byte[] MakeThumbnail(Byte[] myImage, Int32 thumbWidth, Int32 thumbHeight)
    {
        using (MemoryStream ms = new MemoryStream())
            // This 'using' statemnet is important. If it was left out, the Image object would still have a lock on the stream, so it would throw an exception when you try to access ms     
            using (Image image = Image.FromStream(new MemoryStream(myImage)).GetThumbnailImage(thumbWidth, thumbHeight, null, new System.IntPtr()))
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
    }

    /// <summary>
    /// Encodes the bitmap to bytes with ImageConverter. The incident export converts the result to
    /// base64 so that the map can go through the same base64 path in setValueCell.
    /// </summary>
    public static byte[] ImageToByte(Bitmap img)
    {
        ImageConverter converter = new ImageConverter();
        return (byte[])converter.ConvertTo(img, typeof(byte[]));
    }


    /// <summary>
    /// Draws smallBmp onto largeBmp in place and returns the same largeBmp object. It also changes
    /// smallBmp by making its default transparent colour transparent. x and y are the top-left
    /// corner of the overlay.
    /// </summary>
    public Bitmap Superimpose(Bitmap largeBmp, Bitmap smallBmp, int x, int y)
    {
         Graphics g = Graphics.FromImage(largeBmp);

        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

        smallBmp.MakeTransparent();
        g.DrawImage(smallBmp, new System.Drawing.Point(x, y));

        return largeBmp;
    }

    

    /// <summary>
    /// Fetches the URL with a 30-second timeout and copies the whole body into memory before
    /// decoding, so the image does not depend on the network stream. Any failure returns null.
    /// </summary>
    public Image DownloadImageFromUrl(string imageUrl)
    {
        Image image = null;

        try
        {
            System.Net.HttpWebRequest webRequest = (HttpWebRequest)System.Net.WebRequest.Create(imageUrl);
            webRequest.AllowWriteStreamBuffering = true;
            webRequest.Timeout = 30000;

            System.Net.WebResponse webResponse = webRequest.GetResponse();

            var imageStream = new System.IO.MemoryStream();
            webResponse.GetResponseStream().CopyTo(imageStream);
            imageStream.Position = 0;
            image = System.Drawing.Image.FromStream(imageStream, true, false);

            webResponse.Close();
        }
        catch (Exception)
        {
            return null;
        }

        return image;
    }


    /// <summary>
    /// Writes one record vertically, with header names in column A and values in column B. It then
    /// adds snapshot thumbnails, and, when a "Map view" field is present, a WMS map image with the
    /// event's icon drawn at its centre.
    /// </summary>
    private string ExcelSaveIncidentReport()
    {
        if (_dtMyDataTable != null)
        {
            WS_Configuration ws_configuration = new WS_Configuration();
            string template = File.ReadAllText(Path.Combine(_context.Server.MapPath("~") + "\\..\\WebData\\UI\\event\\incident-template\\", "incident-template.html"));

            WebDesktopApp.WS_Access.WS_Access2 ws_access2 = new WebDesktopApp.WS_Access.WS_Access2();
            WS_Gartatro ws_gartatro = new WS_Gartatro();

            List<string> colToAdjusts = new List<string>();
            // Reshaping comes first because the header list, the Lane handling and the "Map view"
            // lookup all rely on the projected column order.
            _dtMyDataTable = selectColumnToOutput(_dtMyDataTable, _fields, _headersField, colToAdjusts);
            string urlFile = "";
            FileInfo outputFile = getOutputFile(ref urlFile);
            try
            {
                ExcelPackage pck = new ExcelPackage();
                try
                {
                    ExcelWorksheet worksheet = pck.Workbook.Worksheets.Add("Export");
                    //Add logo//
                    int firstRowData = 1;
                    string includeLogoInReports = ws_configuration.IncludeLogoInReports();
                    if (!string.IsNullOrEmpty(includeLogoInReports) && File.Exists(_context.Server.MapPath("~") + "\\..\\WebData\\UI\\" + includeLogoInReports))
                    {
                        using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(_context.Server.MapPath("~") + "\\..\\WebData\\UI\\" + includeLogoInReports))
                        {
                            if (image != null)
                            {
                                // The logo takes row 1, with the row height set to the image
                                // height, and pushes the header and data layout down by one row.
                                worksheet.Row(1).Height = image.Height;
                                worksheet.Drawings.AddPicture(includeLogoInReports, image);
                                firstRowData = 2;
                            }
                        }
                    }
                    DataColumnCollection dc = _dtMyDataTable.Columns;
                    DataColumn[] arrayColumn = new DataColumn[dc.Count];
                    dc.CopyTo(arrayColumn, 0);
                    // For right-to-left cultures the column order is reversed, and each row's
                    // values are reversed below to match.
                    if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    {
                        arrayColumn = arrayColumn.Reverse().ToArray();
                    }

                    // A "-" in the field list marks a section heading. The column at the same
                    // position gets a blank header-styled cell in column B as well, so the whole
                    // row reads as a heading.
                    var headerSections = _fields.Split(';').Select((item, index) => new
                    {
                        item,
                        index
                    }).Where(x => x.item == "-")
                             .Select(x => arrayColumn[x.index].ColumnName)
                             .ToList();

                    FillHeaderColumnIncidentReport(worksheet, arrayColumn, firstRowData, headerSections);
                    String bg64Snapshot = "";
                    List<String> snapshotArray = new List<string>();
                    // Snapshots are looked up by the first column of the first row, so the table
                    // must have at least one row. An empty table throws here, the catch below logs
                    // and rethrows, and the export returns false.
                    DataTable _dtSnapshotIncidentReport = ws_access2.GetSnapshotIncidentReport(_dtMyDataTable.Rows[0][0].ToString());

                    DataTable _dtSnapshotProperty = ws_access2.GetSnapshotProperty();
                    if (_dtSnapshotIncidentReport != null && _dtSnapshotIncidentReport.Rows.Count > 0)
                    {
                        foreach (DataRow myROW in _dtSnapshotIncidentReport.Rows)
                        {
                            bg64Snapshot = Convert.ToBase64String(MakeThumbnail(myROW["ParameterValue"] as byte[], Convert.ToInt32(_dtSnapshotProperty.Rows[1]["ParamValue"]), Convert.ToInt32(_dtSnapshotProperty.Rows[0]["ParamValue"])));
                            snapshotArray.Add(bg64Snapshot);
                        }
                    }

                    int row = firstRowData + 1;
                    var sanitizer = new HtmlSanitizer((IEnumerable<string>)(new List<string>()));
                    sanitizer.KeepChildNodes = true;
                    foreach (DataRow dr in _dtMyDataTable.Rows)
                    {
                        List<object> listColValue = dr.ItemArray.ToList<object>();
                        string[] headersField = _headersField.Split(';');
                        // ndx counts the extra rows inserted for Lane tables, and values after
                        // such a table are read at i + ndx. For a Lane value, each <tr> of its
                        // HTML contributes its second cell as a value and its first cell as a new
                        // header in column A. Existing cells are copied one row down to make room.
                        for (int i = 0, ndx = 0; i < listColValue.Count - ndx; i++)
                        {
                            if (i < headersField.Length && headersField[i].Equals("Lane"))
                            {
                                // An empty Lane value removes its worksheet row and its list
                                // entry, so no blank Lane line appears.
                                if (string.IsNullOrEmpty(listColValue[i].ToString()))
                                {
                                    worksheet.DeleteRow(i + 1);
                                    listColValue.RemoveAt(i + ndx);
                                }
                                else
                                {
                                    HtmlDocument doc = new HtmlDocument();
                                    doc.LoadHtml(listColValue[i].ToString());

                                    var rows = doc.DocumentNode.SelectNodes("//tr")
                                        .Select(tr => tr.Elements("td")
                                            .Select(td => td.InnerText.Trim())
                                            .ToArray());

                                    listColValue[i] = string.Empty;
                                    foreach (var valueHeader in rows)
                                    {
                                        listColValue[i + ndx] = valueHeader.GetValue(1);
                                        ndx++;

                                        worksheet.Cells[i + ndx, 1].Value = string.Empty;
                                        worksheet.Cells[i + ndx, 1, listColValue.Count + ndx, 2].Copy(
                                                    worksheet.Cells[i + ndx + 1, 1]);

                                        setHeaderCell(worksheet.Cells[i + ndx, 1], valueHeader.GetValue(0));

                                        listColValue.Insert(i + ndx, "");
                                    }
                                }
                            }
                            else
                            {
                                // The order matters: whitespace is collapsed before tags become
                                // line breaks, so the inserted CRLFs survive, and entities are
                                // decoded last so "&lt;x&gt;" is not turned into a tag and then
                                // stripped. For example, "<p>a &amp; b</p>" becomes "a & b"
                                // followed by a line break.
                                string cleanValue = listColValue[i + ndx].ToString();

                                // replace insane whitespace
                                cleanValue = Regex.Replace(cleanValue, "\n", " ");
                                cleanValue = Regex.Replace(cleanValue, "\\s+", " ");
                                cleanValue = Regex.Replace(cleanValue, "<li>", "•");

                                cleanValue = Regex.Replace(cleanValue, "<br[^>]+>|<br>|</div>|</tr>|</td>|</table>|</p>|</ul>|</font>|</li>|</h1>|</h2>|</h3>|</h4>|</h5>|</h6>|</table>|</dl>|</dd>|</dt>|</fieldset>|</footer>|</nav>|</section>|</header>|</form>|</article>", "\r\n");
                                cleanValue = Regex.Replace(cleanValue, "^\\s+$[\\r\\n]*", string.Empty, RegexOptions.Multiline);

                                Regex REGEX_REMOVE_HTML = new Regex("<\\S[^><]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                                cleanValue = REGEX_REMOVE_HTML.Replace(cleanValue, string.Empty);

                                cleanValue = HttpUtility.HtmlDecode(cleanValue);

                                listColValue[i + ndx] = cleanValue;
                            }
                        }

                        if (CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            listColValue = listColValue.AsEnumerable().Reverse().ToList<object>();
                        }
                        for (int i = 0; i < listColValue.Count; i++)
                        {
                            string bgcolor = null;

                            if (!listColValue[i].ToString().Contains("base64") && !listColValue[i].ToString().Contains("imagepath:"))
                            {
                                // Value i lands in column B at row firstRowData + i, beside the
                                // header that FillHeaderColumnIncidentReport wrote in column A.
                                // For example, with a logo (firstRowData 2), the first value goes
                                // to B2.
                                setValueCell(worksheet, row + i - 1, 2, listColValue[i], false, -1, listColValue[i].GetType().ToString(), bgcolor, colToAdjusts, -1, false);
                            }
                            else if (listColValue[i].ToString().Contains("base64"))
                            {
                                setValueCell(worksheet, row, (i + 1), listColValue[i], false, -1, "base64", bgcolor, colToAdjusts, -1, false);
                            }
                            else if (listColValue[i].ToString().Contains("imagepath:"))
                            {
                                setValueCell(worksheet, row, i, listColValue[i], false, -1, "imagepath", bgcolor, colToAdjusts, -1, false);
                            }
                        }
                        row++;
                        if (_bIsMultiThread)
                        {
                            // The progress ratio uses the next sheet row, not the count of records
                            // written. With no logo and 10 rows, it reads 30 after the first row.
                            _progress = (int)((((double)row) / _dtMyDataTable.Rows.Count) * 100);
                        }
                    }

                    for (int j = 0; j < _dtMyDataTable.Columns.Count; j++)
                    {
                        if (colToAdjusts.Contains(_dtMyDataTable.Columns[j].ColumnName))
                        {
                            worksheet.Column(j + 1).Width = 50.0;
                        }
                        else 
                        { 
                        worksheet.Column(j + 1).AutoFit();
                        }
                    }

                    // The "Map view" field's header row holds the pictures. After the loop row is
                    // firstRowData + 2 for one record, so row + indexSnapShoot - 2 is firstRowData
                    // + indexSnapShoot, the row of that header.
                    int indexSnapShoot = arrayColumn.ToList().FindIndex(x => x.ColumnName.Equals("Map view"));
                    if (indexSnapShoot >= 0)
                    {
                    
                        for (int s = 0; s < snapshotArray.Count; s++)
                        {
                            worksheet.Column(2 + s).Width = 30;
                            // Each thumbnail gets its own column, starting at B (zero-based column
                            // 1 + s), with a width of 30.
                            setValueCell(worksheet, row + indexSnapShoot - 2, 2 + s, snapshotArray[s], false, -1, "base64", null, colToAdjusts, 1 + s, false);
                        }
                        // Map settings are read by row position: 0 is the height, 1 the layers, 2
                        // the base URL and 3 the width.
                        var map = ws_access2.GetIncidentReportMapUrl();
                        dynamic body = new System.Dynamic.ExpandoObject();
                        body.height = map.Rows[0]["ParamValue"];
                        body.layers = map.Rows[1]["ParamValue"];
                        body.url = map.Rows[2]["ParamValue"];
                        body.width = map.Rows[3]["ParamValue"];

                        DataTable eventInfo = ws_gartatro.GetEventInfo(_dtMyDataTable.Rows[0]["Code"].ToString());
                        DataTable mapProp = ws_access2.GetIncidentReportMapProperty();
                        body.type = Convert.ToInt32(eventInfo.Rows[0]["eventTypeId"].ToString());
                        body.subtype = Convert.ToInt32(eventInfo.Rows[0]["eventSubtypeId"].ToString());
                        string imageType = ws_gartatro.GetEventIcon(body.type, body.subtype);

                        MapPoint eventCoord = new MapPoint();
                        BoundingBox bBox = new BoundingBox();
                        bBox.MaxPoint = new MapPoint();
                        bBox.MinPoint = new MapPoint();
                        if (eventInfo != null && eventInfo.Rows.Count > 0)
                        {
                            eventCoord.Latitude = Convert.ToDouble(eventInfo.Rows[0]["y"]);
                            eventCoord.Longitude = Convert.ToDouble(eventInfo.Rows[0]["x"]);
                        }
                        if (mapProp != null && mapProp.Rows.Count > 0)
                        {
                            // The bounding box is the event point plus or minus the configured
                            // half extents: property row 1 for latitude and row 0 for longitude.
                            // For example, latitude 40 with a delta of 0.01 gives 39.99 to 40.01.
                            bBox.MinPoint.Latitude = eventCoord.Latitude - Convert.ToDouble(mapProp.Rows[1]["ParamValue"]);
                            bBox.MinPoint.Longitude = eventCoord.Longitude - Convert.ToDouble(mapProp.Rows[0]["ParamValue"]);
                            bBox.MaxPoint.Latitude = eventCoord.Latitude + Convert.ToDouble(mapProp.Rows[1]["ParamValue"]);
                            bBox.MaxPoint.Longitude = eventCoord.Longitude + Convert.ToDouble(mapProp.Rows[0]["ParamValue"]);
                        }
                        body.bbox = bBox;
                        body.latitude = eventCoord.Latitude;
                        body.longitude = eventCoord.Longitude;

                        Bitmap eventIcon = new Bitmap(_context.Server.MapPath("./UI/images/types/gartatro/events/")+imageType +".gif");

                        // A WMS 1.1.1 GetMap request for a PNG. The bbox is given as minimum
                        // longitude, minimum latitude, maximum longitude, maximum latitude.
                        var urlMap = body.url + "?service=WMS&request=GetMap&version=1.1.1&transparent=false&format=image/png&tiled=true&" + "%20SRS=EPSG:900913&" + "layers=" + body.layers + "&styles=&" + "width=" + body.width + "&height=" + body.height + "&" + "bbox=" + (body.bbox.MinPoint.Longitude) + "," + (body.bbox.MinPoint.Latitude) + "," + (body.bbox.MaxPoint.Longitude) + "," + (body.bbox.MaxPoint.Latitude);
                        // DownloadImageFromUrl returns null on failure, and constructing a Bitmap
                        // from null throws. A map that cannot be fetched therefore fails the whole
                        // export through the catch below.
                        Bitmap imgMap = new System.Drawing.Bitmap(DownloadImageFromUrl(urlMap));

                        // The icon's top-left corner is placed at the centre of the map, half the
                        // configured width and height.
                        Bitmap superimpose = Superimpose(imgMap, eventIcon, (Convert.ToInt32(body.width)) / 2, (Convert.ToInt32(body.height)) / 2);
                        string mapBase64 = Convert.ToBase64String(ImageToByte(superimpose));
                        worksheet.Row(row + indexSnapShoot - 2).Height = 300;
                        // With isMap set, setValueCell doubles the 200 px picture width to 400.
                        // The row height is raised to 300 here so that the picture has room.
                        setValueCell(worksheet, row + indexSnapShoot - 2, 2, mapBase64, false, -1, "base64", null, colToAdjusts, 1, true);
                    }

                    pck.SaveAs(outputFile);
                }
                finally
                {
                    if (pck != null)
                        ((IDisposable)pck).Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                // Logged here and rethrown so that checkMthIncidentReport reports false.
                throw;
            }
            User user = ((User)HttpContext.Current.Session["currentUser"]);

            // The file is mailed when the user's export preference is mail and an address is set.
            // Otherwise the browser is redirected to the file's URL.
            if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "")
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient webService = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                Byte[] bytes = File.ReadAllBytes(outputFile.FullName);
                webService.SendMail(user._strEMail, outputFile.Name, "", outputFile.Name, bytes);
            }
            else
            {
                RedirectToFile(urlFile);
            }
            return urlFile;
        }
        return "";
    }

    private string ExcelSave()
    {
        if (_dtMyDataTable != null)
        {
            List<string> colToAdjusts = new List<string>();
            _dtMyDataTable = selectColumnToOutput(_dtMyDataTable, _fields, _headersField, colToAdjusts);
            string urlFile = "";
            FileInfo outputFile = getOutputFile(ref urlFile);
            try
            {
                ExcelPackage pck = new ExcelPackage();
                try
                {
                    ExcelWorksheet worksheet = pck.Workbook.Worksheets.Add("Export");
                    //Add logo//
                    int firstRowData = 1;
                    WS_Configuration ws_configuration = new WS_Configuration();
                    string includeLogoInReports = ws_configuration.IncludeLogoInReports();
                    if (!string.IsNullOrEmpty(includeLogoInReports) && File.Exists(_context.Server.MapPath("~") + "\\..\\WebData\\UI\\" + includeLogoInReports))
                    {
                        using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(_context.Server.MapPath("~") + "\\..\\WebData\\UI\\" + includeLogoInReports))
                        {
                            if (image != null)
                            {
                                worksheet.Row(1).Height = image.Height;
                                worksheet.Drawings.AddPicture(includeLogoInReports, image);
                                firstRowData = 2;
                            }
                        }
                    }
                    DataColumnCollection dc = _dtMyDataTable.Columns;
                    DataColumn[] arrayColumn = new DataColumn[dc.Count];
                    dc.CopyTo(arrayColumn, 0);
                    if(CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                    { 
                        arrayColumn = arrayColumn.Reverse().ToArray();
                    }
                    // Headers go across the first data row, and the logo row above them when one
                    // is present.
                    FillHeaderColumn(worksheet, arrayColumn,firstRowData);

                    int indexNoDataImage = -1;
                    // haveImage covers the four status pages. The Dms pages still size rows for
                    // the Snapshot column but get an empty placeholder instead of a no-data image.
                    bool haveImage = _page.Contains("SystemOverview") || _page.Contains("StatusReport") || _page.Contains("LiveStatus") || _page.Contains("HistoricalStatus");
                    if (_page.Contains("SystemOverview") || _page.Contains("StatusReport") || _page.Contains("LiveStatus") || _page.Contains("HistoricalStatus") 
                        || _page.Contains("DmsLibraryMessage") || _page.Contains("DmsReport"))
                    {
                        DataColumn cameraImage = arrayColumn.Where(f => f.ColumnName == _SNAPSHOT).FirstOrDefault();
                        if (cameraImage != null)
                            indexNoDataImage = arrayColumn.ToList().IndexOf(cameraImage);
                    }
                    if (indexNoDataImage >= 0)
                    {
                        String noDataImage = "";
                        if (haveImage)
                        {
                            WS_Configuration ws_config = new WS_Configuration();
                            string boldText;
                            string regularText;
                            // The placeholder text depends on whether any field name contains
                            // "camera". The chosen bold and regular texts are rendered into an
                            // image by GetNoDataImage, and null is replaced with "".
                            if (_fields.ToLower().Contains("camera"))
                            {
                                boldText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
                                regularText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
                            }
                            else
                            {
                                boldText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
                                regularText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
                            }
                            noDataImage = ws_config.GetNoDataImage(boldText, regularText);
                            noDataImage = noDataImage != null ? noDataImage : "";
                        }

                        int newWidth = 200; ;

                        int row1 = firstRowData + 1;
                        // The ordinal is taken from the table, not from arrayColumn, so it is
                        // unaffected by the right-to-left reversal.
                        int snapshotOrdinal = _dtMyDataTable.Columns[_SNAPSHOT].Ordinal;
                        foreach (DataRow dr in _dtMyDataTable.Rows)
                        {
                            // Empty snapshot cells get the placeholder image before the heights
                            // are measured, so placeholder rows are sized too.
                            if (dr.ItemArray[snapshotOrdinal].ToString() == string.Empty)
                            {
                                dr[snapshotOrdinal] = noDataImage;
                            }

                            int newHeight = 0;
                            for (int c = 0; c < dr.ItemArray.Length; c++)
                            {
                                if (dr[c].GetType().Name == "String")
                                {
                                    Image[] images = Base64StringToArrayImages(dr[c].ToString());
                                    if (images != null && images.Length > 0)
                                    {
                                        double ratio = ((double)images[0].Size.Width) / ((double)images[0].Size.Height);
                                        // A row's height is the tallest decoded image stack in it.
                                        // For example, a 320×240 image with 2 frames has a ratio
                                        // of 1.333, giving 150 px per frame and a height of 300.
                                        int newPicHeight = (int)(newWidth / ratio);
                                        //Multiply by total frames
                                        newPicHeight = newPicHeight * images.Length;
                                        newHeight = newPicHeight > newHeight ? newPicHeight : newHeight;
                                    }
                                }
                            }

                            if (newHeight > 0)
                            {
                                worksheet.Row(row1).Height = newHeight;
                            }
                            row1++;
                        }
                    }
                    int row = firstRowData + 1;
                    foreach (DataRow dr in _dtMyDataTable.Rows)
                    {
                        object[] itemArray = dr.ItemArray;
                        if(CultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
                        {
                            itemArray = itemArray.Reverse().ToArray();
                        }
                        for (int i = 0; i < arrayColumn.Length; i++)
                        {
                            if (i != (arrayColumn.Length))
                            {
                               
                                string bgcolor_temp = null;
                                if (_page.Contains("SystemOverview") || _page.Contains("StatusReport") || _page.Contains("LiveStatus") || _page.Contains("HistoricalStatus"))
                                {
                                    // On the four status pages the last column carries a colour
                                    // value, which is applied to every cell in the row as the text
                                    // colour. FillHeaderColumn leaves that column's header out on
                                    // SystemOverview.
                                    bgcolor_temp = itemArray[arrayColumn.Length - 1].ToString();
                                }

                                if (!itemArray[i].ToString().Contains("base64") && !itemArray[i].ToString().Contains("imagepath:"))
                                {

                                    // replace insane whitespace
                                    itemArray[i] = Regex.Replace(itemArray[i].ToString(), "\n", " ");
                                    // This is the same HTML-to-text cleanup as in the incident
                                    // layout, applied to every value that is neither a base64
                                    // image nor an image path.
                                    itemArray[i] = Regex.Replace(itemArray[i].ToString(), "\\s+", " ");
                                    itemArray[i] = Regex.Replace(itemArray[i].ToString(), "<li>", "•");

                                    itemArray[i] = Regex.Replace(itemArray[i].ToString(), "<br[^>]+>|<br>|</div>|</tr>|</td>|</table>|</p>|</ul>|</font>|</li>|</h1>|</h2>|</h3>|</h4>|</h5>|</h6>|</table>|</dl>|</dd>|</dt>|</fieldset>|</footer>|</nav>|</section>|</header>|</form>|</article>", "\r\n");
                                    itemArray[i] = Regex.Replace(itemArray[i].ToString(), "^\\s+$[\\r\\n]*", string.Empty, RegexOptions.Multiline);

                                    Regex REGEX_REMOVE_HTML = new Regex("<\\S[^><]*>", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                                    itemArray[i] = REGEX_REMOVE_HTML.Replace(itemArray[i].ToString(), string.Empty);

                                    itemArray[i] = HttpUtility.HtmlDecode(itemArray[i].ToString());

                                    setValueCell(worksheet, row, i + 1, itemArray[i], false, -1, itemArray[i].GetType().ToString(), bgcolor_temp, colToAdjusts, indexNoDataImage, false);
                                }
                                else if (itemArray[i].ToString().Contains("base64"))
                                {
                                    // Pictures always go in the zero-based column
                                    // indexNoDataImage, which is the Snapshot column, whichever
                                    // column held the base64 text.
                                    setValueCell(worksheet, row, (i + 1), itemArray[i], false, -1, "base64", bgcolor_temp, colToAdjusts, indexNoDataImage, false);
                                }
                                else if (itemArray[i].ToString().Contains("imagepath:"))
                                {
                                    setValueCell(worksheet, row, i, itemArray[i], false, -1, "imagepath", bgcolor_temp, colToAdjusts, indexNoDataImage, false);
                                }
                            }
                        }
                        row++;
                        if (_bIsMultiThread)
                        {
                            _progress = (int)((((double)row) / _dtMyDataTable.Rows.Count) * 100);
                        }
                    }

                    for (int j = 0; j < _dtMyDataTable.Columns.Count; j++)
                    {
                        if (colToAdjusts.Contains(_dtMyDataTable.Columns[j].ColumnName))
                        {
                            worksheet.Column(j + 1).Width = 50.0;
                        }
                        else { 
                        worksheet.Column(j + 1).AutoFit();
                        }
                    }
                    if(indexNoDataImage >= 0)
                    {
                        // indexNoDataImage is zero-based, so + 1 addresses the Snapshot column in
                        // Excel's 1-based numbering.
                        worksheet.Column(indexNoDataImage + 1).Width = 40;
                    }
                    foreach (var item in worksheet.Drawings.Where(pic => pic.Name.StartsWith(_SNAPSHOT)))
                    {
                        ((ExcelPicture)item).SetSize(100);
                    }
                    pck.SaveAs(outputFile);
                }
                finally
                {
                    if (pck != null)
                        ((IDisposable)pck).Dispose();
                }
            }
            catch (Exception)
            {
                throw;
            }

            User user = ((User)HttpContext.Current.Session["currentUser"]);

            if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "")
            {
                WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient webService = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                Byte[] bytes = File.ReadAllBytes(outputFile.FullName);
                webService.SendMail(user._strEMail, outputFile.Name, "", outputFile.Name, bytes);
            }
            else
            {
                // Unlike the incident layout, this path also writes an audit log entry after
                // delivery.
                RedirectToFile(urlFile);
            }
            SaveLog(user._iUserID);
            return urlFile;
        }
        return "";
    }

    /// <summary>
    /// The short-lived "fileReady" cookie lets the page detect that the file exists. Redirect with
    /// endResponse false, followed by CompleteRequest, ends the request without aborting the
    /// thread.
    /// </summary>
    private void RedirectToFile(string urlFile)
    {
        HttpCookie cookie = new HttpCookie("fileReady");
        cookie.Value = "true";
        cookie.Expires = DateTime.Now.AddMinutes(5);
        _context.Response.SetCookie(cookie);

        _context.Response.Redirect(urlFile, false);
        _context.ApplicationInstance.CompleteRequest();
    }

    private void FillHeaderColumn(ExcelWorksheet worksheet, DataColumn[] dataColumnCollection, int firstRowData)
    {
        for (int i = 0; i < dataColumnCollection.Length; i++)
        {
            if (_page.Contains("SystemOverview"))
            {
                // On SystemOverview the last column holds the row colour used by ExcelSave, so it
                // gets no header.
                if (i != (dataColumnCollection.Length - 1))
                {
                    setHeaderCell(worksheet.Cells[firstRowData, (i + 1)], dataColumnCollection[i].ColumnName);
                }
            }
            else
            {
                setHeaderCell(worksheet.Cells[firstRowData, (i + 1)], dataColumnCollection[i].ColumnName);
            }
        }
    }
    
    private void FillHeaderColumnIncidentReport(ExcelWorksheet worksheet, DataColumn[] dataColumnCollection, int firstRowData, List<string> headerSections = null)
    {
        for (int i = 0; i < dataColumnCollection.Length; i++)
        {
            // Headers run down column A, one row per column, matching the vertical value layout of
            // ExcelSaveIncidentReport.
            setHeaderCell(worksheet.Cells[firstRowData + i, 1], dataColumnCollection[i].ColumnName);

            if (headerSections != null && headerSections.Contains(dataColumnCollection[i].ColumnName))
            {
                setHeaderCell(worksheet.Cells[firstRowData + i, 2], "");
            }
        }
    }

    /// <summary>
    /// Converts a 1-based column number to Excel letters. For 28: (27 % 26) = 1 gives 'B' and
    /// leaves 1, then 0 gives 'A', so the result is "AB". For 26 the result is "Z", and for zero or
    /// a negative number it is "".
    /// </summary>
    public static string GetColNameFromIndex(int columnNumber)
    {
        int dividend = columnNumber;
        string columnName = String.Empty;

        while (dividend > 0)
        {
            int modulo = (dividend - 1) % 26;
            columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
            dividend = (dividend - modulo) / 26;
        }
        return columnName;
    }

    private void SaveLog(int UserID)
    {
        try
        {
            WebDesktopApp.WS_Access.WS_Access2 ws = new WebDesktopApp.WS_Access.WS_Access2();

            string page = Path.GetFileNameWithoutExtension(_page);


            // These three pages use resource keys with a "Label" suffix. Other page names are
            // looked up as they are.
            if (page == "LiveStatus" || page == "HistoricalStatus" || page == "EventReports")
                page += "Label";
            string title = TranslateString("MenuResources", page);
            string[] objectsLog = new string[] { };
            string[] valuesLog = new string[] { };
            System.Collections.ArrayList tmpAObjectsLog = new System.Collections.ArrayList(objectsLog);
            System.Collections.ArrayList tmpAValuesLog = new System.Collections.ArrayList(valuesLog);
            tmpAObjectsLog.Add("Page");
            tmpAValuesLog.Add(title);
            tmpAObjectsLog.Add("Report Type");
            if (_isExportDownload)
            {
                tmpAValuesLog.Add("Zip package");
            }
            else
            {
                tmpAValuesLog.Add("Excel File");
            }
            // Logs one EXPORT_MANAGEMENT Report Run entry with two name/value pairs: the
            // translated page title and the report type.
            ws.LogUserAction(UserID, "EXPORT_MANAGEMENT", "Report", "Run", "", -1, tmpAObjectsLog.ToArray(), tmpAValuesLog.ToArray());

        }
        catch (Exception ex)
        {
            // Logging failures are written at debug level and swallowed, so they never change the
            // export result.
            Logger.Debug("Log Error Export: " + ex);
        }
    }
}
