/*
 * Serves a traffic measurement report page: the first request reads the arc table configuration
 * into static fields and writes client script variables, and static web methods then return grids,
 * chart series and Excel workbooks for the selected elements. Every web method gets its elements
 * as one string, cut by the separator into groups of five fields, and handles each group in order.
 * For each group the data comes through GetGridData or GetChartData, then FillData, which picks
 * GetData, the sensor, parking or profile fetch, cuts values to two decimals, and has multi-day
 * ranges folded into hourly rows. The static arc fields are shared by all requests in the
 * application and hold whatever the latest first page load stored; arc requests read them. Exports
 * write a time-stamped .xlsx file into the temp folder and return its URL, or mail it and return
 * "1", or return "0" or "" on failure.
 */
using HtmlAgilityPack;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Drawing.Chart;
using OfficeOpenXml.Style;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Linq;
using WS_Access = WebDesktopApp.WS_Access;
using WS_Configuration = WebDesktopApp.WS_Configuration;
using WS_TrafficData = WebDesktopApp.WS_TrafficData;

public class TrafficDataReport : OMNIAPage
{
    /// <summary>
    /// The ordinal of each member is the integer provider type the client sends, so DETECTOR is 0,
    /// ENVIRONMENT_SENSOR 4, PARKING 5, ARC 7 and PATH 8; the literal 4, 5 and 7 checks elsewhere
    /// compare against these ordinals.
    /// </summary>
    protected enum ElementTypes
    {
        DETECTOR,
        STATION,
        MOVEMENT,
        STAGE,
        ENVIRONMENT_SENSOR,
        PARKING,
        SIGNAL_GROUP,
        ARC,
        PATH
    };

    /// <summary>
    /// Each element in the request string takes five fields in this order: provider type,
    /// controller ID, provider ID, measure type, description. The element count is the field count
    /// divided by five with integer division, so leftover fields past the last full group are
    /// ignored, and index i + 4 always exists for every counted element.
    /// </summary>
    const int nElementsParameters = 5;

    public override string GetPageAccessFunctionCode()
    {
        return "TRAFFICDATA_ACCESS";
    }

    #region prevent recalculation of table internal structures

    /// <summary>
    /// Set on each first page load and read by the static web methods, so every user in the
    /// application shares one copy. -1 means no table name was given. When a name is given, the
    /// value is the number after the last underscore, in minutes, and it becomes 0 if that text is
    /// not numeric. For example, a name ending in "_15" gives 15, which GetTimeResolution
    /// multiplies by 60 and later divides back to 15 minutes.
    /// </summary>
    private static int ObsTableMinResolution = -1;
    private static int AsnTableMinResolution = -1;
    private static int PredTableShortTermMinResolution = -1;
    /// <summary>
    /// getOutputFile joins the physical path and the URL folder to place export files under "temp"
    /// and to build their download URL.
    /// </summary>
    private static string applicationPath;
    private static string urlSite;
    private static string ArcObsTable;
    private static string ArcAsnTable;
    private static string ArcPredTableShortTerm;
    /// <summary>
    /// The number of short-term prediction steps. getArcDataTypeArray turns it into PRE1 up to
    /// PREn. It is 1 when the service value is not an integer.
    /// </summary>
    private static int ArcPredTableShortTermSteps;
    /// <summary>
    /// The arc contexts in a fixed order (OBS, ASN, then PRE1..PREn), each added only when its
    /// table is set. Arc elements in a request are matched to it by position, so the n-th arc
    /// element reads the n-th context.
    /// </summary>
    private static string[] ArcDataTypeArray;

    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs only on the first request. Postbacks skip it and keep the static arc
        // fields from the latest first load.
        if (!this.IsPostBack)
        {
            OMNIA myMasterApp = (OMNIA)this.Master;
            myMasterApp.FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            this.Layout.is4Layout = true;

            // Reads the culture from session state and writes it into a JavaScript global. A
            // session without "Culture" throws here.
            myMasterApp.RegisterClientScriptResourceInHeader(" var userLang = '" + HttpContext.Current.Session["Culture"].ToString() + "';", false);

            // The handler is attached only on the first load. It registers the translation
            // scripts, the class list and the report script after the header setup here.
            PreRender += new EventHandler(TrafficDataReport_PreRender);
            Layout.RenderAnyWay = true;

            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;

            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

            applicationPath = this.Request.PhysicalApplicationPath;
            urlSite = this.Request.Url.AbsolutePath;
            // Keeps the request path up to and including the last slash, so
            // "/app/pages/TrafficDataReport.aspx" becomes "/app/pages/". The "temp/" folder and
            // the file name are appended to this later.
            urlSite = urlSite.Substring(0, urlSite.LastIndexOf("/") + 1);

            #region prevent recalculation of table internal structures

            WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
            // The array is read by position: 0 is the observed table, 1 the assigned table, 2 the
            // short-term prediction table, and 3 the prediction step count.
            string[] arcMeasuresParameters = ws.GetArcMeasuresParameters();

            ArcObsTable = arcMeasuresParameters[0]; //ObsTable
            if (ArcObsTable != "")
            {
                // Drops everything up to the last underscore and parses the rest. A name with no
                // underscore gives LastIndexOf -1, so the whole name is parsed. A failed parse
                // sets the out field to 0.
                Int32.TryParse(ArcObsTable.Remove(0, ArcObsTable.LastIndexOf("_") + 1), out ObsTableMinResolution);
            }

            ArcAsnTable = arcMeasuresParameters[1];//AsnTable
            if (ArcAsnTable != "")
            {
                Int32.TryParse(ArcAsnTable.Remove(0, ArcAsnTable.LastIndexOf("_") + 1), out AsnTableMinResolution);
            }

            ArcPredTableShortTerm = arcMeasuresParameters[2];//PredTable  
            if (ArcPredTableShortTerm != "")
            {
                Int32.TryParse(ArcPredTableShortTerm.Remove(0, ArcPredTableShortTerm.LastIndexOf("_") + 1), out PredTableShortTermMinResolution);
            }

            // A missing or non-numeric step count falls back to one prediction step.
            if (!Int32.TryParse(arcMeasuresParameters[3], out ArcPredTableShortTermSteps))
            {
                ArcPredTableShortTermSteps = 1;
            }

            // Must run after the three table names above are set, because it reads them to decide
            // which contexts exist.
            ArcDataTypeArray = getArcDataTypeArray();

            #endregion

        }
    }

    void TrafficDataReport_PreRender(object sender, EventArgs e)
    {
        // Only the first request registers scripts. The order matters: translations and variables
        // come before TrafficDataReport.js, which is registered last and reads them.
        if (!IsPostBack)
        {
            // register translations
            OMNIA myMasterApp = (OMNIA)this.Master;
            myMasterApp.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTrafficDataToolbar.js");
            myMasterApp.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");

            // Get Class Array

            string sourceClass;
            string enabledProfiles;

            // Paths have no class list and no profiles. Arcs use the "gartatro" classes and have no
            // profiles.
            if (TrafficData.SelectedType != null && TrafficData.SelectedType.ToUpper() == "PATH")
            {
                // A null class source makes GetClassArray emit an empty array, and the sourceClass
                // variable below becomes an empty string.
                sourceClass = null;                
                enabledProfiles = "false";
            }
            else if (TrafficData.SelectedType != null && TrafficData.SelectedType.ToUpper() == "ARC")
            {
                sourceClass = "gartatro";
                enabledProfiles = "false";
            }
            else
            {
                sourceClass = "omnia";
                // With no setting, profiles are enabled. A present setting goes through
                // Convert.ToBoolean, so text other than a boolean throws and stops page rendering.
                enabledProfiles = ConfigurationManager.AppSettings["EnableTrafficDataProfiles"] != null
                    ? Convert.ToBoolean(ConfigurationManager.AppSettings["EnableTrafficDataProfiles"]) ? "true" : "false"
                    : "true";
            }

            // Emits a "var ClassArray = [...]" statement built from the chosen class source.
            myMasterApp.RegisterClientScriptResourceInHeader(GetClassArray(sourceClass), false);
            myMasterApp.RegisterClientScriptResourceInHeader(" var EnabledProfiles = " + enabledProfiles + "; ", false);

            // Null or blank sources are written as an empty JavaScript string.
            myMasterApp.RegisterClientScriptResourceInHeader(" var sourceClass = '" + (string.IsNullOrWhiteSpace(sourceClass) ? string.Empty : sourceClass) + "'; ", false);
            //automatic date selection
            int monthIndex = int.Parse(TrafficData.SelectedDate.ToString("MM")) - 1;
            // JavaScript Date months count from zero, so the month number minus one is written;
            // the third month becomes 2. Day and year are written as formatted text.
            myMasterApp.RegisterClientScriptResourceInHeader(" var _selectedDate = new Date(" + TrafficData.SelectedDate.ToString("yyyy") + ", " + monthIndex.ToString().Trim() + ", " + TrafficData.SelectedDate.ToString("dd") + "); ", false);

            //minSamplesAccuracy settings
            WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();
            // Looks up PathMeasuresMinSamplesAccuracy in the MeasurementReport section and uses
            // "0" when it is absent. int.Parse throws on a non-numeric value. ExportExcelChart
            // reads the same parameter to decide the accuracy overlay.
            var res = ws.GetSystemParametersBySection("MeasurementReport")
            .AsEnumerable()
            .Where(r => r.Field<string>("ParamName").Equals("PathMeasuresMinSamplesAccuracy")).FirstOrDefault()?.Field<string>("ParamValue") ?? "0";
            int minSamplesAccuracy = int.Parse(res);
            myMasterApp.RegisterClientScriptResourceInHeader(" var minSamplesAccuracy = " + minSamplesAccuracy.ToString() + ";", false);

            //printer
            myMasterApp.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/print4/Printer.js");

            myMasterApp.RegisterClientScriptResourceInHeader("Scripts/TrafficDataReport.js");
        }
    }

    /// <summary>
    ///  Retrieve the localization of the resource
    /// </summary>
    /// <param name="classKey"></param>
    /// <param name="virtualPath"></param>
    /// <param name="resourceKey"></param>
    /// <returns></returns>
    [WebMethod]
    public static string Localize(string classKey, string virtualPath, string resourceKey)
    {
        //se la classKey è vuota uso le resources locali
        if (classKey == "")
            return HttpContext.GetLocalResourceObject(virtualPath, resourceKey).ToString();
        else
            return HttpContext.GetGlobalResourceObject(classKey, resourceKey).ToString();
    }

    /// <summary>
    /// Re-reads each element's grid through GetGridData and reshapes it into a DataTable with one
    /// row per hour. A single day gets one column per resolution step of the hour; a longer range
    /// gets one column per calendar day. All tables go into one workbook through the list overload
    /// of ExportDataTableToExcel.
    /// </summary>
    [WebMethod]
    public static string ExportExcelGrid(string iFrameParameters, string tabTitle, DateTime dtBegin, DateTime dtEnd, int ClassID, int SelectedProfileID, string mesureTitle)
    {
        string[] arrElements = { "*?*?*" };
        string[] sElements = iFrameParameters.Split(arrElements, StringSplitOptions.None);

        int nTotElements = sElements.Length / nElementsParameters;
        // These are declared outside the loop and not reset for each element, so a field that
        // fails to parse keeps the previous element's value, or -1 for the first element.
        int nProviderType = -1;
        int nControllerID = -1;
        int nProviderID = -1;
        int nMeasureType = -1;
        String strDescription = "";
        int nPoint;

        List<ExportExcelDataDto> data = new List<ExportExcelDataDto>();

        for (int h = 0; h < nTotElements; h++)
        {
            nPoint = h * nElementsParameters;
            ExportExcelDataDto exportDataRow = new ExportExcelDataDto();
            //nProviderType
            try
            {
                // Each field is parsed on its own, and a parse failure is swallowed. The DTO
                // property then keeps its default while the local variable keeps its last value.
                nProviderType = int.Parse(sElements[nPoint]);
                exportDataRow.ProviderType = nProviderType;
            }
            catch { }

            //nControllerID
            try
            {
                nControllerID = int.Parse(sElements[nPoint + 1]);
                exportDataRow.ControllerID = nControllerID;
            }
            catch { }

            //nProviderID
            try
            {
                nProviderID = int.Parse(sElements[nPoint + 2]);
                exportDataRow.ProviderID = nProviderID;
            }
            catch { }

            //nMeasureType
            try
            {
                nMeasureType = int.Parse(sElements[nPoint + 3]);
                exportDataRow.nMeasureType = nMeasureType;
            }
            catch { }

            //strDescription
            try
            {
                // The description is both the row description and the worksheet name.
                strDescription = sElements[nPoint + 4];
                exportDataRow.Description = strDescription;
                exportDataRow.TabTitle = strDescription;
            }
            catch { }

            exportDataRow.mesureTitle = mesureTitle;

            ArrayList list = new ArrayList();
            string arcDataType = "";
            DataTable dtArc = null;
            // For arcs, the context is read back from the localized initials in the tab title,
            // checked in order: observed, assigned, then predicted. The predicted marker has no
            // closing parenthesis because the step minutes follow it, and getStepIndex turns those
            // into the PRE step number.
            if (nProviderType == 7)
            {
                string obsProf = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsObserved").ToString() + ")";
                string asnProf = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsAssigned").ToString() + ")";
                string preProf = " (" + HttpContext.GetGlobalResourceObject("TrafficData", "InitialsPredicted").ToString();
                if (tabTitle.IndexOf(obsProf) >= 0)
                {
                    arcDataType = "OBS";
                }
                else if (tabTitle.IndexOf(asnProf) >= 0)
                {
                    arcDataType = "ASN";
                }
                else if (tabTitle.IndexOf(preProf)>=0)
                {
                    arcDataType = "PRE" + getStepIndex(tabTitle, preProf);
                }
            }

            // A tab titled exactly with the description is the raw data tab, fetched with profile
            // -1. Any other title is a profile tab and uses SelectedProfileID.
            if (tabTitle == strDescription)
            {
                // dtArc is passed by reference, so the arc table fetched for the first arc element
                // is reused by later elements in this loop.
                list = GetGridData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, -1, arcDataType, ref dtArc);
            }
            else
            {
                
                list = GetGridData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, SelectedProfileID, arcDataType, ref dtArc);
            }
            // The resolution in minutes. It sets the minute columns and the slot stride used when
            // reading GetGridData's rows.
            int timeResolution = GetTimeResolution(nMeasureType, nProviderType, nProviderID, arcDataType);

            // Counts days inclusively: equal begin and end dates give 1, and the next day gives 2.
            // Fractional days are truncated.
            Int32 days = (int)(dtEnd - dtBegin).TotalDays + 1;

            DataTable dtGrid = new DataTable();
            dtGrid.Columns.Add(new DataColumn("H"));
            if (days == 1) //un giorno, uso i minuti per l'intestazione delle colonne
            {
                int samples = 60 / timeResolution;

                // Produces one column per resolution step. A resolution of 15 gives "00", "15",
                // "30" and "45".
                for (int minute = 0; minute < 60; minute += timeResolution)
                {
                    string stime = ("0" + minute.ToString().Trim());
                    // Left-pads with a zero and keeps the last two characters, so "05" stays "05"
                    // and "015" becomes "15".
                    DataColumn dc = new DataColumn(stime.Substring(stime.Length - 2)); //ho solo due caratteri, quindi con la substring mi prendo solo i due minuti
                    dtGrid.Columns.Add(dc);
                }

                // Only the 24 hour rows are copied. The 25th entry in the list is GetGridData's
                // metadata row (resolution and description).
                for (int l = 0; l < 24; l++)
                {
                    DataRow newRow = dtGrid.NewRow();
                    newRow[0] = ((object[])list[l])[0];
                    for (int j = 1; j < dtGrid.Columns.Count; j++)
                    {
                        // GetGridData stores each step at slot minute + 1. Column j therefore
                        // reads (j - 1) * resolution + 1; with 15 minutes, column 3 ("30") reads
                        // slot 31.
                        int valuesIndex = (j - 1) * timeResolution + 1;
                        // getValue strips the accuracy "A" prefix and turns numbers into doubles.
                        // Anything else, such as enumeration markup, stays text.
                        newRow[j] = getValue(((object[])list[l])[valuesIndex]);
                    }
                    dtGrid.Rows.Add(newRow);
                }
            }
            else
            {
                DateTime tmpDate = dtBegin;
                for (int k = 0; k < days; k++)
                {
                    // Column names are dates in the server's current culture short format.
                    DataColumn dc = new DataColumn(tmpDate.ToShortDateString());
                    dtGrid.Columns.Add(dc);
                    tmpDate = tmpDate.AddDays(1);
                }

                for (int l = 0; l < 24; l++)
                {
                    DataRow newRow = dtGrid.NewRow();
                    newRow[0] = ((object[])list[l])[0];
                    for (int j = 1; j < dtGrid.Columns.Count; j++)
                        newRow[j] = getValue(((object[])list[l])[j]);

                    dtGrid.Rows.Add(newRow);
                }
            }

            exportDataRow.Data = dtGrid;

            data.Add(exportDataRow);
        }
        return ExportDataTableToExcel(data);
    }

    /// <summary>
    /// Takes the text after the last predicted marker, removes ")" and divides the parsed minutes
    /// by the short-term table resolution with integer division. With "30)" after the marker and a
    /// resolution of 15, the step is 2, giving "PRE2". Non-numeric text gives step 1.
    /// </summary>
    private static string getStepIndex(string tabTitle, string pre)
    {
        string sstep = tabTitle.Remove(0, tabTitle.LastIndexOf(pre) + pre.Length).Replace(")", "");
        int intStep = 0;
        int index = 1;
        if (Int32.TryParse(sstep, out intStep))
        {
            index = intStep / PredTableShortTermMinResolution;
        }
        return index.ToString().Trim();
    }

    /// <summary>
    /// Converts one grid cell for Excel. DBNull and null stay DBNull. Text starting with "a" or "A"
    /// is an accuracy-flagged value from GetGridData, so "A12.5" becomes 12.5. Other numbers become
    /// doubles, and text that does not parse (such as img or p markup) stays a string.
    /// </summary>
    private static object getValue(object val)
    {
        object retVal = DBNull.Value;
        if (val == DBNull.Value || val == null)
        {
            retVal = DBNull.Value;
        }
        else if (val.ToString().Trim().ToLower().StartsWith("a"))
        {
            retVal = double.Parse(val.ToString().Trim().Substring(1));
        }
        else
        {
            try
            {
                retVal = double.Parse(val.ToString());
            }
            catch
            {
                retVal = val.ToString();
            }
        }

        return retVal;
    }

    private static void setValueCell(ExcelWorksheet worksheet, int row, int col, object value, bool isBold, int fontSize)
    {
        worksheet.Cells[row, col].Value = value;
        worksheet.Cells[row, col].Style.Font.Bold = isBold;
        worksheet.Cells[row, col].Style.Font.Size = fontSize;
    }

    /// <summary>
    /// Accepts raw base64 or a data URI. When "base64" appears, it skips that word plus one more
    /// character (the comma) before decoding. Any decoding or image format error returns null,
    /// which GetGridData uses to tell images from plain text.
    /// </summary>
    private static System.Drawing.Image Base64ToImage(string b64)
    {
        try
        {
            if (b64.IndexOf("base64") >= 0)
            {
                b64 = b64.Substring(b64.IndexOf("base64") + "base64".Length + 1);
            }
            byte[] b = Convert.FromBase64String(b64);
            return System.Drawing.Image.FromStream(new MemoryStream(b));
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Writes one worksheet per DTO: title in row 1 (size 18), tab title in row 2 (size 14),
    /// headers in row 3, and hour rows from row 4. Numeric cells become decimals, and markup cells
    /// become pictures or text. The export is then logged, and the file is either mailed or
    /// returned as a URL.
    /// </summary>
    private static string ExportDataTableToExcel(List<ExportExcelDataDto> data)
    {
        string urlFile = "";
        FileInfo output = getOutputFile(ref urlFile);

        #region REPORT
        // Rows 1 and 2 hold the titles, so the header row is 3 and data starts at row 4.
        int beginPosition = 3;
        int rowIndex;
        WS_Access.User user = (WS_Access.User)HttpContext.Current.Session["currentUser"];
        try
        {
            using (ExcelPackage excel = new ExcelPackage())
            {
                foreach (var ed in data)
                {
                    // Single quotes in the sheet name are replaced with double quotes. The
                    // worksheet itself still shows the original tab title in row 2.
                    string tabTitle = ed.TabTitle.Replace("'", "\"");
                    ExcelWorksheet worksheet = excel.Workbook.Worksheets.Add(tabTitle);
                    setValueCell(worksheet, 1, 1, ed.mesureTitle, true, 18);
                    setValueCell(worksheet, 2, 1, ed.TabTitle, true, 14);
                    //intestazione della tabella
                    for (int i = 0; i < ed.Data.Columns.Count; i++)
                    {
                        // The first header cell is left blank above the hour labels. The others
                        // use the DataTable column names (minutes or dates).
                        setHeaderCell(worksheet.Cells[beginPosition, i + 1],
                            (i == 0) ? "" : ed.Data.Columns[i].ColumnName);
                    }
                    rowIndex = beginPosition + 1;

                    for (int j = 0; j < ed.Data.Rows.Count; j++)
                    {
                        //intestazione riga
                        setHeaderCell(worksheet.Cells[rowIndex, 1], ed.Data.Rows[j][0].ToString());

                        //valori tabella
                        for (int k = 1; k < ed.Data.Columns.Count; k++)
                        {
                            if (ed.Data.Rows[j][k] != DBNull.Value)
                            {
                                decimal dec;
                                // Values that parse as decimal are written as numbers so Excel can
                                // compute with them. Everything else is treated as HTML made by
                                // GetGridData for enumeration measures.
                                if (decimal.TryParse(ed.Data.Rows[j][k].ToString(), out dec))
                                {
                                    worksheet.Cells[rowIndex, k + 1].Value = dec;
                                }
                                else
                                {
                                    try
                                    {
                                        HtmlDocument doc = new HtmlDocument();
                                        doc.LoadHtml(ed.Data.Rows[j][k].ToString());
                                        // The tag name of the first parsed node picks the branch.
                                        // "img" embeds the decoded picture and "p" writes its
                                        // inner text. Any other tag leaves the cell empty.
                                        string image = doc.DocumentNode.FirstChild.Name;
                                        HtmlNode htmlNodeImg =
                                            doc.DocumentNode.Descendants(image).FirstOrDefault();
                                        Image img;
                                        ExcelPicture picture;
                                        switch (image)
                                        {
                                            case "img":
                                                img = Base64ToImage(htmlNodeImg.GetAttributeValue("src", ""));
                                                // The row is made as tall as the image. The picture
                                                // is named "row-column" and placed with the
                                                // zero-based row and column SetPosition expects
                                                // (rowIndex - 1 and k), 2 pixels in from the corner.
                                                worksheet.Row(rowIndex).Height = img.Height;
                                                picture = worksheet.Drawings.AddPicture(rowIndex + "-" + (k + 1),
                                                    img);
                                                picture.SetSize(img.Width, img.Height);
                                                picture.SetPosition(rowIndex - 1, 2, k, 2);
                                                break;
                                            case "p":
                                                //  <p><span style="font-size: 10pt;">'Normal'</span></p>
                                                worksheet.Cells[rowIndex, k + 1].Value = htmlNodeImg.InnerText;
                                                break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure here, such as Base64ToImage returning null
                                        // so that img.Height throws, leaves the cell empty instead
                                        // of stopping the export.
                                        worksheet.Cells[rowIndex, k + 1].Value = null;
                                    }
                                }
                            }
                        }

                        rowIndex++;
                    }
                }

                excel.SaveAs(output);
                // Logged only after the file has been saved successfully. SaveLog swallows its own
                // errors.
                SaveLog(user._iUserID);

                // Users whose export preference is mail and who have a non-empty address get the
                // file as an attachment and "1" back. The file still stays in the temp folder.
                if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "")
                {
                    WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient server = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                    byte[] binaryOutput = File.ReadAllBytes(output.FullName);
                    server.SendMail(user._strEMail, output.Name, "", output.Name, binaryOutput);
                    return "1";
                }
                else
                    return urlFile;
            }

        }
        catch (Exception e)
        {
            // On any failure, mail users get "0". Everyone else gets "", and the exception is
            // written to the debug log.
            if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "") return "0";
            else Logger.Debug("Excel Export Failed - " + e.ToString());
            return "";
        }
        #endregion
    }

    /// <summary>
    /// Writes a single DataTable with the same layout as the list overload: titles in rows 1 and 2,
    /// headers in row 3, data from row 4. Unlike that overload, it does not call SaveLog.
    /// </summary>
    private static string ExportDataTableToExcel(DataTable dt, string title, string mesureTitle)
    {
        string urlFile = "";
        FileInfo output = getOutputFile(ref urlFile);

        #region REPORT
        int beginPosition = 3;
        int rowIndex;
        WS_Access.User user = (WS_Access.User)HttpContext.Current.Session["currentUser"];
        try
        {
            using (ExcelPackage excel = new ExcelPackage())
            {
                string tabTitle = title.Replace("'", "\"");
                ExcelWorksheet worksheet = excel.Workbook.Worksheets.Add(tabTitle);
                setValueCell(worksheet, 1, 1, mesureTitle, true, 18);
                setValueCell(worksheet, 2, 1, title, true, 14);

                //intestazione della tabella
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    setHeaderCell(worksheet.Cells[beginPosition, i + 1],
                        (i == 0) ? "" : dt.Columns[i].ColumnName);
                }

                rowIndex = beginPosition + 1;

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    //intestazione riga
                    setHeaderCell(worksheet.Cells[rowIndex, 1], dt.Rows[j][0].ToString());

                    //valori tabella
                    for (int k = 1; k < dt.Columns.Count; k++)
                    {
                        if (dt.Rows[j][k] != DBNull.Value)
                        {
                            decimal dec;
                            if (decimal.TryParse(dt.Rows[j][k].ToString(), out dec))
                            {
                                worksheet.Cells[rowIndex, k + 1].Value = dec;
                            }
                            else
                            {
                                try
                                {
                                    HtmlDocument doc = new HtmlDocument();
                                    doc.LoadHtml(dt.Rows[j][k].ToString());
                                    string image = doc.DocumentNode.FirstChild.Name;
                                    HtmlNode htmlNodeImg = doc.DocumentNode.Descendants(image).FirstOrDefault();
                                    Image img;
                                    ExcelPicture picture;
                                    switch (image)
                                    {
                                        case "img":
                                            img = Base64ToImage(htmlNodeImg.GetAttributeValue("src", ""));
                                            worksheet.Row(rowIndex).Height = img.Height;
                                            picture = worksheet.Drawings.AddPicture(rowIndex + "-" + (k + 1), img);
                                            picture.SetSize(img.Width, img.Height);
                                            picture.SetPosition(rowIndex - 1, 2, k, 2);
                                            break;
                                        case "p":
                                            //  <p><span style="font-size: 10pt;">'Normal'</span></p>
                                            worksheet.Cells[rowIndex, k + 1].Value = htmlNodeImg.InnerText;
                                            break;
                                    }
                                }
                                catch (Exception)
                                {
                                    worksheet.Cells[rowIndex, k + 1].Value = null;
                                }
                            }
                        }
                    }

                    rowIndex++;
                }

                excel.SaveAs(output);

                if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "")
                {
                    WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient server = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                    byte[] binaryOutput = File.ReadAllBytes(output.FullName);
                    server.SendMail(user._strEMail, output.Name, "", output.Name, binaryOutput);
                    return "1";
                }
                else
                    return urlFile;
            }

        }
        catch (Exception e)
        {
            if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "") return "0";
            else Logger.Debug("Excel Export Failed - " + e.ToString());
            return "";
        }
        #endregion
    }

    /// <summary>
    /// Header style for both the table and the chart exports: bold, centered, with a solid light
    /// green fill.
    /// </summary>
    private static void setHeaderCell(ExcelRange cell, object value)
    {
        cell.Value = value;
        cell.Style.Font.Bold = true;
        cell.Style.Fill.PatternType = ExcelFillStyle.Solid;
        cell.Style.Fill.BackgroundColor.SetColor(Color.LightGreen);
        cell.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
    }

    /// <summary>
    /// Returns one grid per element, plus a second grid with the profile applied when a profile is
    /// selected, as [grid][row 0..24][slot 0..60]. Arc elements take their context from
    /// ArcDataTypeArray by position. With a class, every arc uses "CLASS", and the loop stops after
    /// the first arc element.
    /// </summary>
    [WebMethod]
    public static object[] GetGridsData(string sElements, System.DateTime dtBegin, System.DateTime dtEnd, int ClassID, int SelectedProfileID)
    {
        string[] arrElements = { "*?*?*" };
        string[] sArrElements = sElements.Split(arrElements, StringSplitOptions.None);

        int nTotElements = sArrElements.Length / nElementsParameters;

        int nProviderType = -1;
        int nControllerID = -1;
        int nProviderID = -1;
        int nMeasureType = -1;

        String strDescription;

        ArrayList arrList = new ArrayList();
        DataTable dtArc = null;
        int arcIndex = 0;
        int i;

        for (int h = 0; h < nTotElements; h++)
        {
            i = h * nElementsParameters;

            // Reset for each element, so a field that fails to parse stays -1 instead of taking
            // the previous element's value.
            nProviderType = -1;
            nControllerID = -1;
            nProviderID = -1;
            nMeasureType = -1;

            try
            {
                nProviderType = int.Parse(sArrElements[i]);
            }
            catch
            {
            }

            try
            {
                nControllerID = int.Parse(sArrElements[i + 1]);
            }
            catch
            {
            }

            try
            {
                nProviderID = int.Parse(sArrElements[i + 2]);
            }
            catch
            {
            }

            try
            {
                nMeasureType = int.Parse(sArrElements[i + 3]);
            }
            catch
            {
            }

            // The integer division used for nTotElements makes index i + 4 always valid here.
            strDescription = sArrElements[i + 4];


            //prendo i dati grezzi sempre, solo qui, senza profilo
            string arcDataType = "";
            if (nProviderType == 7)
            {
                // arcIndex counts only arc elements. With observed and assigned tables and two
                // steps, the first four arc elements get OBS, ASN, PRE1 and PRE2.
                arcDataType = ArcDataTypeArray[arcIndex];
                arcIndex++;
                if (ClassID >= 0)
                {
                    arcDataType = "CLASS";
                }
            }
            // The raw grid is always fetched with profile -1. dtArc is shared by reference, so
            // GetArcMeasures is called only for the first arc element of the request, and later
            // arcs filter that cached table.
            ArrayList rowList = GetGridData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, -1, arcDataType, ref dtArc);
            arrList.Add(rowList);
            // The profile grid follows its raw grid directly, so the client receives the two as
            // pairs.
            if (SelectedProfileID >= 0)
            {
                //Se ho scelto il profilo lo aggiungo dopo la griglia originale 
                strDescription = strDescription + " - " + GetProfilo(SelectedProfileID);
                ArrayList rowList2 = GetGridData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, SelectedProfileID, arcDataType, ref dtArc);
                arrList.Add(rowList2);
            }
            // Matches GetChartsData and ExportExcelChart, which also keep only the first arc
            // element when a class is chosen.
            if (nProviderType == 7 && ClassID >= 0) //per gli arc con classe, non guardo gli altri arc
                break;
        }


        object[][][] RetValue = new object[arrList.Count][][];

        for (int j = 0; j < arrList.Count; j++)
        {
            // Every grid is copied as 25 rows of 61 slots: 24 hours plus GetGridData's metadata
            // row. Slot 0 holds the label and slots 1 to 60 hold the values.
            RetValue[j] = new object[25][];
            for (int t = 0; t < 25; t++)
            {
                RetValue[j][t] = new object[61];
                for (int nKind = 0; nKind < 61; nKind++)
                {
                    RetValue[j][t][nKind] = ((object[])((ArrayList)arrList[j])[t])[nKind];
                }
            }
        }

        return RetValue;
    }

    /// <summary>
    /// Lists the arc contexts in a fixed order: OBS if an observed table is set, ASN if an assigned
    /// table is set, and PRE1..PREn only if the prediction table name ends in a number after its
    /// last underscore. The array's positions are what GetGridsData and GetChartsData match arc
    /// elements against.
    /// </summary>
    private static string[] getArcDataTypeArray()
    {
        List<string> arcDataTypeList = new List<string>();
        if (ArcObsTable != "")
        {
            arcDataTypeList.Add("OBS");
        }
        if (ArcAsnTable != "")
        {
            arcDataTypeList.Add("ASN");
        }
        if (ArcPredTableShortTerm != "")
        {
            int predStep = -1;
            if (Int32.TryParse(ArcPredTableShortTerm.Remove(0, ArcPredTableShortTerm.LastIndexOf("_") + 1), out predStep))
            {
                for (int j = 1; j <= ArcPredTableShortTermSteps; j++)
                {
                    arcDataTypeList.Add("PRE" + j.ToString().Trim());
                }
            }
        }

        return arcDataTypeList.ToArray();
    }

    // Create the Matrix with data!
    public static ArrayList GetGridData(int ProviderType, int ControllerID, int ProviderID, int nMeasureType, string Description, DateTime dtBegin, DateTime dtEnd, int ClassID, int SelectedProfileID, string arcDataType, ref DataTable dtArc)
    {
        // Builds 24 hour rows of 61 slots, plus a final row with the resolution in slot 0 and the
        // description in slot 1. For a single day, a value at minute m of hour h goes to slot m +
        // 1 of row h. For several days, day k goes to slot k + 1. Values whose accuracy is too low
        // are prefixed with "A".
        ArrayList arrayList = new ArrayList();

        // Get data
        int timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
        // One day is added to the end so the last selected day is fetched in full. FillData may
        // replace the resolution through ref, for example with the detector or station parameter.
        DataTable trafficData = FillData(ProviderType, ControllerID, ProviderID, nMeasureType, dtBegin, dtEnd.AddDays(1), ClassID, SelectedProfileID, ref timeResolution, arcDataType, ref dtArc);

        if (trafficData != null)
        {
            // The accuracy cutoff: a value with accuracy at or below 70 gets the "A" prefix.
            int nTimeResolutionHours = 70;
            // se la data table contiene la colonna "Accuracy" allora significa che devo utilizzare le classi per discriminare se il dato è affidabile oppure no
            bool isAccuracyAvailable = trafficData.Columns.Contains("Accuracy");

            // Only IDs above zero switch to the profile layout (column "Data", timestamp in column
            // 1). FillData already fetches a profile for any ID of zero or more.
            bool isProfileSelected = SelectedProfileID > 0;
            bool isEnumerationMeasure = false;

            try
            {
                // Field<int> throws if IsEnumeration is missing or not an int. The exception is
                // swallowed and the table counts as numeric.
                isEnumerationMeasure = trafficData.AsEnumerable().FirstOrDefault(myRow => myRow.Field<int>("IsEnumeration") == 1) != null;
            }
            catch { }

            // control column 0 is DateTime
            int idxCol = isProfileSelected ? 1 : 0;
            // Profile tables carry the timestamp in column 1 and raw tables in column 0. If that
            // column is not a DateTime, the first DateTime column is used instead.
            if (trafficData.Columns[idxCol].DataType.Name.ToUpper() != "DATETIME")
            {
                for (int i = 0; i < trafficData.Columns.Count; i++)
                {
                    if (trafficData.Columns[i].DataType.Name.ToUpper() == "DATETIME")
                    {
                        idxCol = i;
                        break;
                    }
                }
            }

            DataColumn[] keys = new DataColumn[1];
            keys[0] = trafficData.Columns[idxCol];


            // The timestamp column becomes the primary key so Rows.Find can look rows up by time.
            // Duplicate timestamps make this assignment throw.
            trafficData.PrimaryKey = keys;


            // if required, aggregate values (in case of multi-days)
            int nDays = (int)(dtEnd - dtBegin).TotalDays + 1;
            
            int nIndex;
            if (nDays > 1 && trafficData != null)
            {
                if (!isEnumerationMeasure)
                {
                    // Folds the table into one row per calendar date and hour before the lookups
                    // below, so each hourly lookup for each day hits one row.
                    AggregateNumericValues(trafficData, nMeasureType);
                }
                else
                {
                    AggregateEnumerationValues(trafficData);
                }
                // Several days give one slot per day. A single day gives one slot per step, so a
                // resolution of 15 gives 4 steps per hour.
                nIndex = nDays;
            }
            else
            {
                nIndex = 60 / timeResolution;
            }

            // create the array
            DateTime tmpDate = dtBegin;

            DataRow row = null;
            for (int h = 0; h < 24; h++)
            {
                object[] arrValues = new object[61];

                if (nDays > 1)
                {
                    // For several days, each hour restarts from the begin date plus h hours and
                    // then moves on one day per slot. For a single day, tmpDate keeps moving
                    // forward in resolution steps across all hours.
                    tmpDate = dtBegin.AddHours(h);
                }

                // Two-digit hour label, so 7 becomes "07".
                arrValues[0] = (h < 10 ? "0" + h.ToString().Trim() : h.ToString().Trim());
                for (int k = 0; k < nIndex; k++)
                {
                    if (isProfileSelected)
                    {
                        // Looks for the exact timestamp first. If there is none, it takes the
                        // first profile row whose column 1 time of day matches, ignoring the date.
                        foreach (DataRow resRow in trafficData.Rows)
                        {
                            row = trafficData.Rows.Find(tmpDate);
                            if (row == null)
                            {
                                if (Convert.ToDateTime(resRow[1]).TimeOfDay == tmpDate.TimeOfDay)
                                {
                                    //il dato esiste per la data cercata ma il TimeOfDay ha un secondo di scarto (e.g. 23:59:59)
                                    row = resRow;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        row = trafficData.Rows.Find(tmpDate);
                    }

                    if (nDays == 1)
                    {
                        // Slot index is minute + 1. At a resolution of 15 the steps land in slots
                        // 1, 16, 31 and 46.
                        int p = k * timeResolution + 1;
                        if (row != null)
                        {
                            if (isProfileSelected)
                            {
                                if (nMeasureType != 7)
                                {
                                    arrValues[p] = row["Data"];
                                }
                                else
                                {
                                    //rapportato ad 1 minuto
                                    arrValues[p] = Math.Round(Convert.ToDouble(row["Data"]) * ((Convert.ToDouble(timeResolution) / 60)), 2);
                                }
                            }
                            else if (isEnumerationMeasure && row["IsEnumeration"].ToString() == "1")
                            {
                                try
                                {
                                    // Image content that decodes as base64 becomes an img tag.
                                    // Anything else is wrapped in a p tag. The Excel export later
                                    // parses these two tags back.
                                    if (Base64ToImage(row["Image"].ToString()) != null)
                                    {
                                        arrValues[p] = "<img src='" + row["Image"].ToString() + "'/>";
                                    }
                                    else
                                    {
                                        arrValues[p] = "<p>" + row["Image"].ToString() + "</p>";
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                arrValues[p] = row["TrafficData"];
                            }

                            if (isAccuracyAvailable)
                            {
                                double accuracy = 100;
                                // Missing accuracy, or -1, counts as 100, so it never triggers the
                                // flag. The cast needs the Accuracy column to hold doubles.
                                if (row["Accuracy"] != DBNull.Value && ((double)row["Accuracy"] != -1))
                                {
                                    accuracy = (double)row["Accuracy"];
                                }

                                if (accuracy <= nTimeResolutionHours)
                                {
                                    // The flag is a text prefix, so an empty slot becomes "A".
                                    // getValue and the client read the prefix.
                                    arrValues[p] = "A" + arrValues[p]?.ToString();
                                }
                            }

                        }
                        // Moves forward only for single-day grids. The multi-day branch below
                        // moves forward by days.
                        tmpDate = tmpDate.AddMinutes(timeResolution);
                    }
                    else
                    {
                        if (row != null)
                        {
                            if (isProfileSelected)
                            {
                                arrValues[k + 1] = row["Data"];
                            }
                            else if (isEnumerationMeasure && row["IsEnumeration"].ToString() == "1")
                            {
                                try
                                {
                                    // The multi-day enumeration branch always writes an img tag,
                                    // without testing the base64 content first.
                                    arrValues[k + 1] = "<img src='" + row["Image"].ToString() + "'/>";
                                }
                                catch { }
                            }
                            else
                            {
                                arrValues[k + 1] = row["TrafficData"];
                            }

                            if (isAccuracyAvailable)
                            {
                                double accuracy = 100;
                                if (row["Accuracy"] != DBNull.Value && ((double)row["Accuracy"] != -1))
                                {
                                    accuracy = (double)row["Accuracy"];
                                }

                                if (accuracy <= nTimeResolutionHours)
                                {
                                    arrValues[k + 1] = "A" + arrValues[k + 1]?.ToString();
                                }
                            }
                        }
                        tmpDate = tmpDate.AddDays(1);
                    }
                }

                arrayList.Add(arrValues);
            }

            // The 25th row carries the resolution (slot 0) and the description (slot 1). Grid
            // consumers read these after the 24 hour rows.
            object[] oLast = new object[61];
            oLast[0] = timeResolution;
            oLast[1] = Description;
            arrayList.Add(oLast);
        }

        return arrayList;
    }

    /// <summary>
    /// Gets chart rows from GetChartsData and lays them out in a DataTable: a DateTime column, then
    /// for each series a value column, then a sample-count column, then an accuracy overlay column.
    /// ExportChartToExcel draws the values as lines and the overlay as shaded areas.
    /// </summary>
    [WebMethod]
    public static string ExportExcelChart(string sElements, System.DateTime dtBegin, System.DateTime dtEnd, int ClassID, int SelectedProfileID, string mesureTitle, string mesureUnitLabel, string ClassDescription)
    {
        string[] arrElements = { "*?*?*" };
        string[] sArrElements = sElements.Split(arrElements, StringSplitOptions.None);
        int nTotElements = sArrElements.Length / nElementsParameters;
        //Primo Elemento: ProviderType
        int nProviderType;
        // Only the first element's type decides the arc and path handling below.
        int.TryParse(sArrElements[0], out nProviderType);

        object[] chartData = GetChartsData(sElements, dtBegin, dtEnd, ClassID, SelectedProfileID);

        // An arc with a class yields only the first arc element.
        if (nProviderType == (int)ElementTypes.ARC && ClassID >= 0)
        {
            // Keeps the series count in step with GetChartsData, which stops after the first arc
            // element when a class is chosen.
            nTotElements = Math.Min(nTotElements, 1);
        }
        if (SelectedProfileID >= 0)
        {
            // With a profile, GetChartsData fills two series slots per element (raw, then
            // profile), so the count doubles.
            nTotElements = nTotElements * 2;
        }
        // valori per l'asse x = intervalli temporali
        DataTable dt = new DataTable();
        dt.Columns.Add(new DataColumn("DateTime"));
        for (int j = 0; j < nTotElements; j++)
        {
            // Each chart row has 26 slots: 0 is the index, 1 the time, 2–9 the descriptions, 10–17
            // the values and 18–25 the sample counts, which leaves room for eight series. Column
            // names add the class description to each series description.
            var dc = new DataColumn(((object[])chartData[0])[j + 2].ToString() + ClassDescription);
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
        }
        for (int j = 0; j < nTotElements; j++)
        {
            var dc = new DataColumn(((object[])chartData[0])[j + 2].ToString() + ClassDescription + " " + HttpContext.GetGlobalResourceObject("TrafficData", "NumSamplesLabel").ToString());
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
        }
        for (int j = 0; j < nTotElements; j++)
        {
            var dc = new DataColumn(((object[])chartData[0])[j + 2].ToString() + ClassDescription + " " + HttpContext.GetGlobalResourceObject("TrafficData", "AccuracyLabel").ToString());
            dc.DataType = Type.GetType("System.Decimal");
            dt.Columns.Add(dc);
        }

        WS_Configuration.WS_Configuration ws = new WS_Configuration.WS_Configuration();
        string nSamplesMin = ws.GetSystemParametersBySection("MeasurementReport")
            .AsEnumerable()
            .FirstOrDefault(r => r.Field<string>("ParamName").Equals("PathMeasuresMinSamplesAccuracy"))?.Field<string>("ParamValue") ?? "0";
        // int.Parse throws on a non-numeric setting. A value of 0 turns off the sample column and
        // the overlay for paths.
        int nSamplesMinValue = int.Parse(nSamplesMin);

        // The largest value across all rows and series. It sets the height of the accuracy overlay
        // so shaded areas reach the top of the plotted data.
        decimal maxValue = 0;
        for (int x = 0; x < chartData.Length; x++)
        {
            for (int j = 0; j < nTotElements; j++)
            {
                // The ternary binds last, so null or a boxed false (GetChartData's marker for an
                // empty slot) reads as 0 and anything else is converted.
                decimal value = Convert.ToDecimal(((object[])chartData[x])[j + 10] == null || ((object[])chartData[x])[j + 10].GetType() == typeof(bool) && (bool)((object[])chartData[x])[j + 10] == false ? 0 : ((object[])chartData[x])[j + 10]);
                if (value > maxValue)
                    maxValue = value;
            }
        }

        for (int j = 0; j < chartData.Length; j++)
        {
            DataRow row = dt.NewRow();
            // Slot 1 is the DateTime from MakeArray.
            row[0] = ((object[])chartData[j])[1];
            for (int k = 0; k < nTotElements; k++)
            {
                // Empty slots become DBNull so the chart shows gaps instead of zeros.
                row[k + 1] = ((object[])chartData[j])[k + 10] == null || ((object[])chartData[j])[k + 10].GetType() == typeof(bool) && (bool)((object[])chartData[j])[k + 10] == false ? DBNull.Value : ((object[])chartData[j])[k + 10];
            }
            for (int k = 0; k < nTotElements; k++)
            {
                int? numSamples = null;
                object o = ((object[])chartData[j])[k + 18];
                if (o != null && o.GetType() != typeof(System.DBNull))
                    numSamples = (int)((object[])chartData[j])[k + 18];
                row[k + 1 + nTotElements] = numSamples ?? 0;

                // The overlay equals maxValue only when there is a sample count and it is below
                // the minimum. With a minimum of 3 and a peak of 80, 2 samples give 80, while 5
                // samples or no count give 0.
                row[k + 1 + 2 * nTotElements] = !numSamples.HasValue ? 0 : (numSamples >= nSamplesMinValue) ? 0 : maxValue;
            }

            dt.Rows.Add(row);
        }

        // The sample column is shown and the overlay added only for path charts with a positive
        // minimum.
        return ExportChartToExcel(dt, mesureTitle, mesureUnitLabel, dtBegin, dtEnd, nTotElements, nSamplesMinValue > 0 && nProviderType == (int)ElementTypes.PATH, nSamplesMinValue > 0 && nProviderType == (int)ElementTypes.PATH);
    }

    private static FileInfo getOutputFile(ref string urlFile)
    {
        // The name is the local time to the second followed by the unpadded milliseconds, so 7 ms
        // gives "…7.xlsx" and 70 ms "…70.xlsx".
        string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + DateTime.Now.Millisecond.ToString().Trim() + ".xlsx";
        string folderName = applicationPath + "temp\\";
        string pathString = folderName + fileName;

        // Returned through ref as the download URL, built from the folder URL stored in Page_Load.
        urlFile = urlSite + "temp/" + fileName;
        FileInfo output = new FileInfo(pathString);
        // Deletes any file with the same name and creates a fresh FileInfo for the path.
        if (output.Exists)
        {
            output.Delete();
            output = new FileInfo(pathString);
        }

        return output;
    }

    /// <summary>
    /// Workaround for a bug in OfficeOpenXml.
    /// Why this is done can be found here:
    /// http://stackoverflow.com/questions/7927968/adding-axis-titles-to-excel-chart-using-epplus/10041436#10041436
    /// </summary>
    /// <param name="chart"></param>
    private static void RotateXAxisLabel(ExcelLineChart chart)
    {
        // Navigating to catAx node.
        XmlNamespaceManager ns = chart.WorkSheet.Drawings.NameSpaceManager;
        XmlDocument chartXml = chart.ChartXml;
        // Finds the category axis and its tickLblPos child. The new text properties are inserted
        // right after tickLblPos, which is where the chart schema places txPr in a category axis.
        XmlNode catAx = chart.ChartXml.SelectSingleNode("c:chartSpace/c:chart/c:plotArea/c:catAx", ns);
        XmlNode tickLblPos = chart.ChartXml.SelectSingleNode("c:chartSpace/c:chart/c:plotArea/c:catAx/c:tickLblPos", ns);

        //Creating rotated txPr

        XNamespace cNs = XNamespace.Get(ns.LookupNamespace("c"));
        XNamespace aNs = XNamespace.Get(ns.LookupNamespace("a"));

        // A rot value of -2700000 is -45 degrees in DrawingML's units of 1/60000 of a degree, so
        // the time labels on the x axis are drawn slanted.
        XElement xtxPr = new XElement(cNs + "txPr",
            new XAttribute(XNamespace.Xmlns + "c", cNs),
            new XElement(aNs + "bodyPr",
                new XAttribute("rot", -2700000),
                new XAttribute("vert", "horz"),
                new XAttribute(XNamespace.Xmlns + "a", aNs)),
            new XElement(aNs + "lstStyle", new XAttribute(XNamespace.Xmlns + "a", aNs)),
            new XElement(aNs + "p",
                new XAttribute(XNamespace.Xmlns + "a", aNs),
                new XElement(aNs + "pPr", new XElement(aNs + "defRPr")),
                new XElement(aNs + "endParaRPr", new XAttribute("lang", "en-US"))));

        //Adding rotated txPr after tickLblPos in catAx

        using (var xmlReader = xtxPr.CreateReader())
        {
            var newSpPr = chartXml.ReadNode(xmlReader);
            catAx.InsertAfter(newSpPr, tickLblPos);
        }
    }

    private static void SetMarkerColor(ExcelLineChart chart, int serieIndex, string color)
    {
        // Navigating to the marker node of the serie.
        XmlNamespaceManager ns = chart.WorkSheet.Drawings.NameSpaceManager;
        XmlDocument chartXml = chart.ChartXml;
        // Takes the n-th marker shape-properties node in the chart XML as series n's. That is why
        // ExportChartToExcel calls this right after adding series n and setting its marker line
        // color.
        XmlNode marker = chart.ChartXml.SelectNodes("//c:marker/c:spPr", ns)[serieIndex - 1];

        //Creating solid fill

        XNamespace aNs = XNamespace.Get(ns.LookupNamespace("a"));

        // srgbClr takes a six-digit hex value without "#", so "#1060A6" is written as "1060A6".
        XElement xtxPr = new XElement(aNs + "solidFill", new XAttribute(XNamespace.Xmlns + "a", aNs),
                    new XElement(aNs + "srgbClr", new XAttribute(XNamespace.Xmlns + "a", aNs), new XAttribute("val", color.Replace("#", ""))));

        //Adding solid fill at the beginning of the marker spPr

        using (var xmlReader = xtxPr.CreateReader())
        {
            var newSpPr = chartXml.ReadNode(xmlReader);
            // Prepended because a fill element comes before the line element inside spPr.
            marker.PrependChild(newSpPr);
        }
    }

    /// <summary>
    /// Puts the line chart (1200×500) at the top left of the sheet and the supporting table from
    /// row 26 down. Column A holds the full date and time, column B holds sparse axis labels, and
    /// columns from C on hold the DataTable's value, sample and overlay columns. Overlay columns
    /// are hidden but still plotted.
    /// </summary>
    private static string ExportChartToExcel(DataTable dt, string mesureTitle, string mesureUnitLabel, DateTime dtBegin, DateTime dtEnd, int nElements, bool showNumSamplesColumn, bool addAccuracyOverlay)
    {
        string urlFile = "";
        FileInfo output = getOutputFile(ref urlFile);

        #region REPORT
        int nDays = (int)(dtEnd - dtBegin).TotalDays + 1;
        int beginPosition = 26;
        int i, j, k;
        int rowIndexPosition;

        WS_Access.User user = (WS_Access.User)HttpContext.Current.Session["currentUser"];
        try
        {

            using (ExcelPackage excel = new ExcelPackage())
            {
            //name of worksheet
                ExcelWorksheet worksheet = excel.Workbook.Worksheets.Add(mesureTitle);

                setHeaderCell(worksheet.Cells[beginPosition, 1], "");
                setHeaderCell(worksheet.Cells[beginPosition, 2], "");

                //intestazione della tabella per la tabella di supporto
                for (int h = 1; h < dt.Columns.Count; h++)
                {
                    // DataTable column h goes to sheet column h + 2, because DataTable column 0
                    // (the time) fills sheet columns A and B.
                    setHeaderCell(worksheet.Cells[beginPosition, h + 2], dt.Columns[h].ColumnName);
                }

                rowIndexPosition = beginPosition + 1;

            //tabella impostata con DateTime su colonna A, numero di elementi valori dinamici per le colonne successive
                string shortDateTime;
                DateTime currentDateTime = new DateTime();

                // A row gets a label in column B when (whole hours since begin × 100 + minute) is
                // divisible by nDays × 300, and the last row is always labeled. For one day this
                // labels 00:00, 03:00, 06:00 and so on; for two days, every 6 hours.
                int nDaysMillisec = nDays * 300;
                string dateFormat = nDays == 1 ? "HH:mm" : "MM/dd HH:mm";
                for (j = 0; j < dt.Rows.Count; j++)
                {
                    shortDateTime = "";
                    try
                    {
                        // If the text does not parse, the catch leaves the previous time in column
                        // A and column B blank.
                        currentDateTime = DateTime.Parse(dt.Rows[j][0].ToString());
                        if (((int)(currentDateTime - dtBegin).TotalHours * 100 + currentDateTime.Minute) % nDaysMillisec == 0
                            || j == dt.Rows.Count - 1)
                        {
                            shortDateTime = currentDateTime.ToString(dateFormat);
                        }
                    }
                    catch { }


                    //intestazione riga
                    setHeaderCell(worksheet.Cells[rowIndexPosition, 1], currentDateTime.ToShortDateString() + " " + currentDateTime.ToShortTimeString());

                    setHeaderCell(worksheet.Cells[rowIndexPosition, 2], shortDateTime);

                    //valori tabella
                    for (k = 1; k < dt.Columns.Count; k++)
                    {
                        // The columns are typed Decimal, so the cast works and blank values stay
                        // empty cells.
                        decimal? temp = dt.Rows[j][k] == DBNull.Value ? (decimal?)null : (decimal?)dt.Rows[j][k];
                        worksheet.Cells[rowIndexPosition, k + 2].Value = temp;
                    }

                    rowIndexPosition++;

                }

                worksheet.Column(1).AutoFit();
                worksheet.Column(2).AutoFit();

                //Disabilito la visualizzazione Layout delle colonne senza dati TrafficData (titolo in alto e righelli su sinistra e in alto),
                //in modo tale da poterle ridimensionare
                worksheet.View.PageLayoutView = false;

                for (i = 1; i <= nElements; i++)
                {
                    worksheet.Column(2 + i).AutoFit();
                    worksheet.Column(2 + nElements + i).AutoFit();
                    // Sample-count columns are hidden unless requested. Overlay columns are always
                    // hidden, and ShowHiddenData below keeps them plotted.
                    worksheet.Column(2 + nElements + i).Hidden = !showNumSamplesColumn;
                    worksheet.Column(2 + nElements * 2 + i).Hidden = true;
                }

                ExcelLineChart chart = worksheet.Drawings.AddChart("charttest", eChartType.LineMarkers) as ExcelLineChart;
                chart.Title.Text = mesureTitle;
                chart.SetPosition(0, 0, 0, 0);
                chart.SetSize(1200, 500);

                int colNumber = 3; //la prima colonna dove sono disposti i dati
                int fromRow = beginPosition + 1;
                int toRow = fromRow + dt.Rows.Count - 1;
                ExcelAddress eAddrX = new ExcelAddress(fromRow, colNumber, toRow, colNumber + dt.Columns.Count - 2);

                ExcelLineChartSerie serie;

                // An area chart type is added to the same plot area. It only gets series when the
                // overlay is requested.
                var primaryChartType = chart.PlotArea.ChartTypes.Add(eChartType.Area);
                primaryChartType.ShowHiddenData = true;

                // One color per line series. Eight entries match the eight series slots in each
                // chart row.
                string[] colors = { "#1060A6", "#94AE0A", "#A61020", "#d2a826", "#02b10f", "#C44B6C", "#999999", "#090909" };

                int currentCol = colNumber;
                for (k = 1; k <= nElements; k++)
                {
                    // Values come from sheet columns C, D and on. Categories come from column B,
                    // so only the sparse labels appear on the x axis.
                    serie = chart.Series.Add(getAddressSerie(fromRow, toRow, currentCol), getAddressSerie(fromRow, toRow, 2)) as ExcelLineChartSerie;
                    serie.LineColor = ColorTranslator.FromHtml(colors[k - 1]);
                    serie.MarkerLineColor = ColorTranslator.FromHtml(colors[k - 1]);

                    // Runs right after the series is added, so the node index k matches this
                    // series' marker.
                    SetMarkerColor(chart, k, colors[k - 1]);
                    
                    serie.Header = dt.Columns[k].ColumnName;
                    currentCol++;
                }

                if (addAccuracyOverlay)
                {
                    // add the accuracy series as a transparent area overlay.
                    for (k = 1; k <= nElements; k++)
                    {
                        // Overlay k reads sheet column 2 + 2n + k, the k-th hidden overlay column,
                        // against column A.
                        var s = primaryChartType.Series.Add(getAddressSerie(fromRow, toRow, 2 + 2 * nElements + k), getAddressSerie(fromRow, toRow, 1));
                        s.Header = dt.Columns[2 * nElements + k].ColumnName;
                        s.Fill.Transparancy = 80;
                        // The overlay uses the color of its line series at 80% transparency,
                        // shading the hours where the sample count is too low.
                        s.Fill.Color = (chart.Series[k - 1] as ExcelLineChartSerie).MarkerLineColor;
                    }
                }


                chart.Legend.Position = eLegendPosition.Top;
                chart.Legend.Border.LineStyle = eLineStyle.Solid;
                chart.Legend.Border.Fill.Style = eFillStyle.SolidFill;

                chart.YAxis.Title.Text = mesureUnitLabel;

                // Empty cells show as gaps, so missing data breaks the line instead of dropping to
                // zero.
                chart.DisplayBlanksAs = eDisplayBlanksAs.Gap;

                // Edits the chart XML directly. It runs after all series are added and before
                // saving.
                RotateXAxisLabel(chart);

                excel.SaveAs(output);
                SaveLog(user._iUserID);

                if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "")
                {
                    WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient server = new WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient();
                    byte[] binaryOutput = File.ReadAllBytes(output.FullName);
                    server.SendMail(user._strEMail, output.Name, "", output.Name, binaryOutput);
                    return "1";
                }
                else
                    return urlFile;
            }
        }
        catch (Exception e)
        {
            if (user._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && user._strEMail != null && user._strEMail != "") return "0";
            else Logger.Debug("Excel Export Failed - " + e.ToString());
            return "";
        }
        #endregion
    }

    private static string getAddressSerie(int rowFrom, int nToRow, int col)
    {
        // Turns a column number into one letter by adding 64, so 1 is "A" and 3 is "C"; only
        // columns up to 26 map to single letters. getAddressSerie(27, 50, 3) returns "C27:C50".
        string s = ((char)(col + 64)).ToString();
        return s + rowFrom.ToString().Trim() + ":" + s + nToRow.ToString().Trim();
    }

    // Create all the charts
    [WebMethod]
    public static object[] GetChartsData(string sElements, System.DateTime dtBegin, System.DateTime dtEnd, int ClassID, int SelectedProfileID)
    {
        // Returns one row per time step, from MakeArray, shared by all series. Each element fills
        // its own series slots through GetChartData, and a profile series goes in the next slot.
        string[] arrElements = { "*?*?*" };
        string[] sArrElements = sElements.Split(arrElements, StringSplitOptions.None);
        int nTotElements = sArrElements.Length / nElementsParameters;

        int nProviderType = -1;
        int nControllerID = -1;
        int nProviderID = -1;
        int nMeasureType = -1;
        string strDescription;
        int i;
        ArrayList list = new ArrayList();
        int maxValue = -1;
        int j = 0;
        string arcDataType = "";
        DataTable dtArc = null;
        int arcIndex = 0;

        //Primo Elemento: ProviderType
        int.TryParse(sArrElements[0], out nProviderType);
        // For arcs, a first pass finds the finest resolution among all arc elements so the shared
        // time axis has a row for every step of each series.
        if (nProviderType == 7)
        {
            //per valutare il timeResolution da usare (min esistente), prima di tutto ciclo.
            arcDataType = "";
            if (ClassID >= 0)
            {
                arcDataType = "CLASS";
            }
            for (int h = 0; h < nTotElements; h++)
            {

                i = h * nElementsParameters;

                nProviderType = -1;
                nProviderID = -1;
                nMeasureType = -1;
                int.TryParse(sArrElements[i], out nProviderType);

                int.TryParse(sArrElements[i + 2], out nProviderID);
                int.TryParse(sArrElements[i + 3], out nMeasureType);
                // Once "CLASS" is chosen it stays for every arc. Otherwise the n-th arc element
                // takes the n-th context.
                arcDataType = arcDataType == "CLASS" ? arcDataType : ArcDataTypeArray[arcIndex];
                arcIndex++;
                int curTimeResolution = GetTimeResolution(nMeasureType, nProviderType, nProviderID, arcDataType);
                // Keeps the smallest resolution seen. Resolutions 15, 5 and 60 leave 5.
                maxValue = (maxValue > 0 && maxValue <= curTimeResolution) ? maxValue : curTimeResolution;
            }
            // The extra day makes the axis cover the whole last day. arcIndex is reset so the main
            // loop matches contexts from the start again.
            list = MakeArray(maxValue, dtBegin, dtEnd.AddDays(1));
            arcIndex = 0;
        }

        for (int h = 0; h < nTotElements; h++)
        {

            i = h * nElementsParameters;

            nProviderType = -1;
            nControllerID = -1;
            nProviderID = -1;
            nMeasureType = -1;

            int.TryParse(sArrElements[i], out nProviderType);
            int.TryParse(sArrElements[i + 1], out nControllerID);
            int.TryParse(sArrElements[i + 2], out nProviderID);
            int.TryParse(sArrElements[i + 3], out nMeasureType);
            strDescription = sArrElements[i + 4];
            arcDataType = "";
            if (nProviderType == 7)
            {
                arcDataType = ArcDataTypeArray[arcIndex];
                arcIndex++;
                if (ClassID >= 0)
                {
                    arcDataType = "CLASS";
                }
            }
            // For other types, the axis comes from the first element: its own resolution for a
            // single day, or 60 minutes for longer ranges, matching the hourly aggregation. Later
            // elements reuse this axis.
            if (maxValue < 0)
            {
                maxValue = (int)(dtEnd - dtBegin).TotalDays + 1 <= 1 ? GetTimeResolution(nMeasureType, nProviderType, nProviderID, arcDataType) : 60;
                list = MakeArray(maxValue, dtBegin, dtEnd.AddDays(1));
            }
            // j is the series slot. The raw series takes j, and a profile series takes j + 1 with
            // the profile name on a second line of the description.
            GetChartData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, -1, j, ref list, arcDataType, ref dtArc);
            if (SelectedProfileID >= 0)
            {
                j++;
                strDescription = strDescription + "\r\n" + GetProfilo(SelectedProfileID);
                GetChartData(nProviderType, nControllerID, nProviderID, nMeasureType, strDescription, dtBegin, dtEnd, ClassID, SelectedProfileID, j, ref list, arcDataType, ref dtArc);
            }
            j++;
            // Stops after the first arc element when a class is chosen, matching
            // ExportExcelChart's series count.
            if (nProviderType == 7 && ClassID >= 0) //per gli arc con classe, non guardo gli altri arc
                break;
        }

        return ((object[][])list.ToArray(typeof(object[])));
    }


    /// <summary>
    /// Makes one 26-slot row for each step from begin up to, but not including, end. Slot 0 is the
    /// running index and slot 1 the time. A resolution of 15 over one day makes 96 rows.
    /// </summary>
    private static ArrayList MakeArray(int timeResolution, DateTime dtBegin, DateTime dtEnd)
    {
        var result = new ArrayList();
        int samples = 60 / timeResolution;
        //data e ora giuste per ogni intervallo
        for (DateTime curTime = dtBegin; curTime < dtEnd; curTime = curTime.AddMinutes(timeResolution))
        {
            object[] arrValues = new object[26];

            arrValues[0] = result.Count;
            arrValues[1] = curTime;

            result.Add(arrValues);
        }
        return result;
    }

    // Fill chart data
    public static void GetChartData(int ProviderType, int ControllerID, int ProviderID, int nMeasureType, string Description, DateTime dtBegin, DateTime dtEnd, int ClassID, int SelectedProfileID, int index, ref ArrayList list, string arcDataType, ref DataTable dtArc)
    {
        // Get data
        //
        int timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
        // The end is moved one day later here, on top of the day GetChartsData already added to
        // the axis.
        DataTable trafficData = FillData(ProviderType, ControllerID, ProviderID, nMeasureType, dtBegin, dtEnd.AddDays(1), ClassID, SelectedProfileID, ref timeResolution, arcDataType, ref dtArc);
        // control column 0 is DateTime

        bool isProfileSelected = SelectedProfileID > 0;

        int idxCol = isProfileSelected ? 1 : 0;
        // Same key column rule as GetGridData: column 1 for profiles, column 0 for raw data, or
        // else the first DateTime column.
        if (trafficData.Columns[idxCol].DataType.Name.ToUpper() != "DATETIME")
        {
            for (int i = 0; i < trafficData.Columns.Count; i++)
            {
                if (trafficData.Columns[i].DataType.Name.ToUpper() == "DATETIME")
                {
                    idxCol = i;
                    break;
                }
            }
        }

        DataColumn[] keys = new DataColumn[1];
        keys[0] = trafficData.Columns[idxCol];

        try
        {
            // Needs unique timestamps so Rows.Find can look up by time.
            trafficData.PrimaryKey = keys;
        }
        catch (Exception x)
        {
            throw x;
        }

        // if required, aggregate values (in case of multi-days)
        bool isEnumerationMeasure = false;

        try
        {
            isEnumerationMeasure = trafficData.AsEnumerable().FirstOrDefault(myRow => myRow.Field<int>("IsEnumeration") == 1) != null;
        }
        catch { }

        int nDays = (int)(dtEnd - dtBegin).TotalDays + 1;
        // Several days fold the table into hourly rows, which line up with the 60-minute axis
        // GetChartsData builds for ranges longer than a day.
        if (nDays > 1 && trafficData != null)
        {
            if (!isEnumerationMeasure)
            {
                AggregateNumericValues(trafficData, nMeasureType);
            }
            else
            {
                AggregateEnumerationValues(trafficData);
            }
        }
        // fill data into output array

        //intestazioni esportazione

        int nElement = index + 2;

        DateTime tmpDate;

        DataRow row = null;
        // A table with no rows only writes the description into the first axis row, so the series
        // still has a name.
        if (trafficData.Rows.Count > 0)
        {
            foreach (object[] arr in list)
            {
                tmpDate = (DateTime)arr[1];
                if (isProfileSelected)
                {
                    foreach (DataRow resRow in trafficData.Rows)
                    {
                        // Profile lookup: an exact timestamp match first, then the first row whose
                        // time of day matches, ignoring the date.
                        row = trafficData.Rows.Find(tmpDate);
                        if (row == null)
                        {
                            if (Convert.ToDateTime(resRow[1]).TimeOfDay == tmpDate.TimeOfDay)
                            {
                                //il dato esiste per la data cercata ma il TimeOfDay ha un secondo di scarto (e.g. 23:59:59)
                                row = resRow;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    row = trafficData.Rows.Find(tmpDate);
                }
                // Each series stores its description in slot index + 2, its value in index + 10
                // and its sample count in index + 18.
                arr[nElement] = Description;
                if (row != null)
                {
                    if (isProfileSelected)
                    {
                        // For profiles, DBNull becomes false, which ExportExcelChart reads as an
                        // empty slot.
                        if (nMeasureType != 7)
                        {
                            //no examination for sum values (not live)
                            arr[nElement + 8] = row["Data"] == DBNull.Value ? false : row["Data"];
                        }
                        else
                        {
                            //rapportato ad 1 minuto
                            arr[nElement + 8] = Math.Round(Convert.ToDouble(row["Data"]) * ((Convert.ToDouble(timeResolution) / 60)), 2);

                        }
                    }
                    else
                    {
                        // DBNull becomes false so the Excel chart leaves a gap.
                        arr[nElement + 8] = row["TrafficData"] == DBNull.Value ? false : row["TrafficData"];
                        bool T = trafficData.Columns["NumSamples"] != null;
                        // The sample count is copied only when the table has a NumSamples column;
                        // otherwise the slot is set to null.
                        arr[nElement + 16] = T ? row["NumSamples"] : null;
                    }
                }
                else
                {
                    // With no data row, only times that line up with this series' resolution are
                    // marked false. On a 5-minute axis with a 15-minute series, 10:15 is marked
                    // and 10:05 stays null.
                    if (tmpDate.Minute % timeResolution == 0)
                    {
                        arr[nElement + 8] = false;
                    }
                }
            }
        }
        else
        {
            ((object[])list[0])[nElement] = Description;
        }
    }

    // Get Data from Database
    private static DataTable GetData(int ProviderType, int ControllerID, int ProviderID, int nMeasureType, DateTime Begin, DateTime End, int ClassID, ref int timeResolution, string arcDataType, ref DataTable dtArc)
    {
        // Get data from database with some exception (string come from iFrame html)
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
        // Chooses the service call by provider type and returns the named table from the resulting
        // data set, or null when that type and measure have no source. The resolution in minutes
        // goes back through ref.
        WS_TrafficData.OMNIA_workDataSet ds = null;
        string sTableName = "";
        DataTable dt = new DataTable();
        bool isArc = false;
        // Starts at -1 so that types with no resolution source fall back to GetTimeResolution in
        // FillData.
        timeResolution = -1;

        switch (ProviderType)
        {
            case (int)ElementTypes.DETECTOR:
                // Detectors and stations handle only measure types 0–4 and 7. Any other type
                // leaves ds null, and the method returns null.
                if ((nMeasureType >= 0 && nMeasureType <= 4) || nMeasureType == 7)
                {
                    if (ClassID < 0)
                    {
                        ds = ws.GetDetectorTrafficMeasures(ProviderID, nMeasureType, Begin, End, ref sTableName);
                    }
                    else
                    {
                        // A class ID of zero or more switches to the classified query, whose table
                        // is wrapped in a new data set so the code below handles both paths the
                        // same way.
                        dt = ws.GetDetectorClass(ProviderID, -1, ClassID, Begin, End, nMeasureType);
                        dt.TableName = "Classified";
                        sTableName = dt.TableName;

                        ds = new WS_TrafficData.OMNIA_workDataSet();
                        ds.Tables.Add(dt);
                    }
                }

                if (ds != null)
                {
                    string errMsg = "";
                    WS_TrafficData.OMNIA_workDataSet parData = ws.GetDetectorParameter(ProviderID, ref errMsg);
                    if (parData != null && parData.TM_DetectorParameters.Rows.Count > 0)
                    {
                        WS_TrafficData.OMNIA_workDataSet.TM_DetectorParametersRow dr = parData.TM_DetectorParameters.Rows[0] as WS_TrafficData.OMNIA_workDataSet.TM_DetectorParametersRow;
                        // The parameter is in seconds and is floored to minutes, so 300 gives 5
                        // and 90 gives 1. Values under 60 give 0, and FillData then asks
                        // GetTimeResolution, which returns 5.
                        timeResolution = (int)Math.Floor(dr.TimeResolution / 60.0);
                    }
                }
                break;
            case (int)ElementTypes.STATION:
                if ((nMeasureType >= 0 && nMeasureType <= 4) || nMeasureType == 7)
                {
                    if (ClassID < 0)
                    {
                        ds = ws.GetStationTrafficMeasures(ProviderID, nMeasureType, Begin, End, ref sTableName);
                    }
                    else
                    {
                        dt = ws.GetStationClass(ProviderID, -1, ClassID, Begin, End, nMeasureType);
                        dt.TableName = "Classified";
                        sTableName = dt.TableName;

                        ds = new WS_TrafficData.OMNIA_workDataSet();
                        ds.Tables.Add(dt);
                    }
                }

                if (ds != null)
                {
                    string errMsg = "";
                    WS_TrafficData.OMNIA_workDataSet parData = ws.GetStationParameter(ProviderID, ref errMsg);
                    if(parData != null && parData.TM_StationParameters.Rows.Count > 0)
                    {
                        WS_TrafficData.OMNIA_workDataSet.TM_StationParametersRow dr = parData.TM_StationParameters.Rows[0] as WS_TrafficData.OMNIA_workDataSet.TM_StationParametersRow;
                        timeResolution = (int)Math.Floor(dr.TimeResolution / 60.0);
                    }
                }
                break;
            case (int)ElementTypes.MOVEMENT:
                // call new data access function base on nMeasureType
                switch (nMeasureType)
                {
                    // Movements have data only for measure types 16, 17, 19 and 36. Their
                    // resolution comes from the fixed table in GetTimeResolution.
                    case 16:
                    case 17:
                    case 19:
                        ds = ws.GetMovementTrafficMeasures(ProviderID, nMeasureType, Begin, End, ref sTableName);
                        break;
                    case 36:
                        dt = ws.GetCapacityMeasures(ProviderID, Begin, End);
                        dt.TableName = "Capacity";
                        sTableName = dt.TableName;

                        ds = new WS_TrafficData.OMNIA_workDataSet();
                        ds.Tables.Add(dt);
                        break;
                }

                timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
                break;
            case (int)ElementTypes.STAGE:
                if (nMeasureType == 18)
                {
                    ds = ws.GetControllerStageTrafficMeasures(ControllerID, ProviderID, nMeasureType, Begin, End, ref sTableName);
                }
                break;
            case (int)ElementTypes.SIGNAL_GROUP:
                if (nMeasureType == 37)
                {
                    dt = ws.GetGreenSplitMeasures(ProviderID, Begin, End);
                    dt.TableName = "GreenSplit";
                    sTableName = dt.TableName;
                    ds = new WS_TrafficData.OMNIA_workDataSet();
                    ds.Tables.Add(dt);
                }
                timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
                break;
            case (int)ElementTypes.ARC:
                isArc = true;
                // The arc table is fetched once, for all contexts, and kept in the caller's dtArc.
                // Each later call only filters it.
                if (dtArc == null)
                {
                    dtArc = ws.GetArcMeasures(ProviderID, Begin, End, nMeasureType, "", ClassID, ArcDataTypeArray, ArcPredTableShortTerm, ArcAsnTable, ArcObsTable);
                }
                // Clone copies only the schema. Rows whose "contest" column equals the context,
                // for example "PRE2", are copied across column by column.
                DataTable dt2 = dtArc.Clone();
                foreach (var arc in dtArc.Select("contest = '" + arcDataType + "'"))
                {
                    try
                    {
                        DataRow newRow = dt2.NewRow();
                        for (int i = 0; i < dt2.Columns.Count; i++)
                        {
                            newRow[i] = arc[i];
                        }
                        dt2.Rows.Add(newRow);
                    }
                    catch (Exception x)
                    {
                        throw x;
                    }
                }
                // The table name includes the context, such as "ArcOBS", and is used to read it
                // back from the data set.
                dt2.TableName = "Arc" + arcDataType;
                sTableName = dt2.TableName;
                ds = new WS_TrafficData.OMNIA_workDataSet();
                ds.Tables.Add(dt2);

                timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
                break;
            case (int)ElementTypes.PATH:
                // Paths set isArc too, so their timestamps are not shifted below.
                isArc = true;
                timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
                DataTable dt1 = ws.GetPathMeasures(ProviderID, Begin, End, nMeasureType);
                dt1.TableName = "Path";
                sTableName = dt1.TableName;
                ds = new WS_TrafficData.OMNIA_workDataSet();
                ds.Tables.Add(dt1);
                break;
        }
        if (ds != null)
        {
            // For other types, each timestamp moves back by one resolution step, so 00:05 becomes
            // 00:00 at 5 minutes. Leading rows that now fall before Begin are then deleted,
            // stopping at the first row at or after Begin; this expects rows in ascending time
            // order.
            if (timeResolution > 0 && !isArc)
            {
                // patch para que no marque algo a las 00:05 los viernes anteriores
                // restamos el timeResolution a todos los timestamp (al fin y al cabo sumamos timeResolution a todos)
                DateTime itemTimestamp, itemTimestampPatched;
                DataTable dtds = ds.Tables[sTableName];

                for (int i = 0; i < dtds.Rows.Count; i++)
                {
                    itemTimestamp = Convert.ToDateTime(dtds.Rows[i]["Timestamp"]);
                    itemTimestampPatched = itemTimestamp.Subtract(TimeSpan.FromMinutes(timeResolution));
                    dtds.Rows[i]["Timestamp"] = itemTimestampPatched;
                }

                for (int i = 0; i < dtds.Rows.Count; i++)
                {
                    if ((DateTime)dtds.Rows[i]["Timestamp"] < Begin)
                    {
                        dtds.Rows[i].Delete();
                    }
                    else
                    {
                        break;
                    }
                }
                // Commits the shifted times and removes the deleted rows before the table is
                // returned.
                dtds.AcceptChanges();
            }

            return ds.Tables[sTableName];
        }

        return null;
    }

    // Get Data from Database for Sensor
    private static DataTable GetDataSensor(int SensorCod, int MeasureType, DateTime Begin, DateTime End)
    {
        // Get data from database with some exception (string come from iFrame html)
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();

        // Environment sensor measures (provider type 4) come straight from the service, with no
        // timestamp shift.
        return ws.DM_GetEnviromentSensorMeasures(SensorCod, MeasureType, Begin, End);
    }

    // Get Data from Database for ParkingHouses
    private static DataTable GetDataParkingHouses(int ParkingCod, int MeasureType, DateTime Begin, DateTime End)
    {
        // Get data from database with some exception (string come from iFrame html)
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();

        // Parking measures (provider type 5) come straight from the service, with no timestamp
        // shift.
        return ws.DM_GetParkingHouseMeasures(ParkingCod, MeasureType, Begin, End);
    }

    // Get the elaborated Profile
    private static DataTable GetProfile(int ProviderType, int ControllerID, int ProviderID, int MeasureType, int ProfileID, int timeResolution = -1)
    {
        // Get data from database with some exception (string come from iFrame html)
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
        // Profiles exist only for detectors, stations, movements and stages; other types return
        // null. With a positive resolution, every profile timestamp moves back by one step, as
        // GetData does, but no rows are trimmed.
        WS_TrafficData.OMNIA_workDataSet ds = null;
        string sTableName = "";

        switch (ProviderType)
        {
            case (int)ElementTypes.DETECTOR:
                ds = ws.GetDetectorProfile(ProviderID, ProfileID, MeasureType, ref sTableName);
                break;
            case (int)ElementTypes.STATION:
                ds = ws.GetStationProfile(ProviderID, ProfileID, MeasureType, ref sTableName);
                break;
            case (int)ElementTypes.MOVEMENT:
                ds = ws.GetMovementProfile(ProviderID, ProfileID, MeasureType, ref sTableName);
                break;
            case (int)ElementTypes.STAGE:
                ds = ws.GetControllerStageProfile(ControllerID, ProviderID, ProfileID, MeasureType, ref sTableName);
                break;
        }

        if (timeResolution > 0 && ds != null)
        {
            // patch para que no marque algo a las 00:05 los viernes anteriores
            // restamos el timeResolution a todos los timestamp (al fin y al cabo sumamos timeResolution a todos)
            DateTime itemTimestamp, itemTimestampPatched;
            DataTable dtds = ds.Tables[sTableName];

            for (int i = 0; i < dtds.Rows.Count; i++)
            {
                itemTimestamp = Convert.ToDateTime(dtds.Rows[i]["Timestamp"]);
                itemTimestampPatched = itemTimestamp.Subtract(TimeSpan.FromMinutes(timeResolution));
                dtds.Rows[i]["Timestamp"] = itemTimestampPatched;
            }
            dtds.AcceptChanges();
        }

        if (ds != null)
        {
            return ds.Tables[sTableName];
        }
        return null;
    }

    // Get the TimeResolution of Traffic Data
    private static int GetTimeResolution(int MeasurementType, int ProviderType, int ProviderID, string arcDataType)
    {
        // Returns the resolution in minutes. Configured values in seconds come from parameters or
        // fixed values by type and are divided by 60. Anything that divides to 0 becomes 5, and
        // types with no source stay -1.
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
        WS_TrafficData.OMNIA_workDataSet ds = null;
        string sTableName = "";
        int nTimeResolution = -1;

        switch (ProviderType)
        {
            // Parking (5) and environment sensors (4) ask their parameter service and use 300
            // seconds when it returns -1.
            case 5:
                int nvalueP = ws.DM_GetParkingHouseParameter(ProviderID);
                if (nvalueP == -1)
                {
                    nvalueP = 300;
                }
                nTimeResolution = nvalueP;
                break;
            case 4:
                int nvalue1 = ws.DM_GetEnvironmentSensorParameter(ProviderID);
                if (nvalue1 == -1)
                {
                    nvalue1 = 300;
                }
                nTimeResolution = nvalue1;
                break;
            case (int)ElementTypes.DETECTOR:
                ds = ws.GetDetectorParameter(ProviderID, ref sTableName);
                // Detectors and stations read TimeResolution from the first parameter row and fall
                // back to 300 seconds when there is none.
                if (ds != null && ds.Tables[sTableName].Rows.Count > 0)
                {
                    nTimeResolution = ((WS_TrafficData.OMNIA_workDataSet.TM_DetectorParametersRow)ds.Tables[sTableName].Rows[0]).TimeResolution;
                }
                else
                {
                    nTimeResolution = 300;
                }
                break;
            case (int)ElementTypes.STATION:
                ds = ws.GetStationParameter(ProviderID, ref sTableName);
                if (ds != null && ds.Tables[sTableName].Rows.Count > 0)
                {
                    nTimeResolution = ((WS_TrafficData.OMNIA_workDataSet.TM_StationParametersRow)ds.Tables[sTableName].Rows[0]).TimeResolution;
                }
                else
                {
                    nTimeResolution = 300;
                }
                break;
            case (int)ElementTypes.MOVEMENT:
                // Movement measure 18, and any other measure not listed, leaves -1. Measures 16
                // and 19 use 300 seconds; 17 and 36 use 900.
                switch (MeasurementType)
                {
                    case 18:
                        break;
                    case 16:
                        nTimeResolution = 300;
                        break;
                    case 19:
                        nTimeResolution = 300;
                        break;
                    case 17:
                        nTimeResolution = 900;
                        break;
                    case 36:
                        nTimeResolution = 900;
                        break;
                }
                break;
            case (int)ElementTypes.STAGE:
                nTimeResolution = 1800;
                break;
            case (int)ElementTypes.SIGNAL_GROUP:
                nTimeResolution = 900;
                break;
            case (int)ElementTypes.ARC:
                // The arc resolution depends on the context. "CLASS" or an empty context matches
                // none of these branches and keeps -1.
                if (arcDataType == "OBS")
                {
                    nTimeResolution = ObsTableMinResolution * 60;
                }
                else if (arcDataType == "ASN")
                {
                    nTimeResolution = AsnTableMinResolution * 60;
                }
                else if (arcDataType.StartsWith("PRE"))
                {
                    nTimeResolution = PredTableShortTermMinResolution * 60;
                }

                break;
            case (int)ElementTypes.PATH:
                nTimeResolution = 300;
                break;


            default:
                ds = null;
                break;
        }

        //Conversione da secondi a minuti
        if (nTimeResolution > 0)
        {
            // Integer division: 900 gives 15, and 30 gives 0, which the next step turns into 5.
            nTimeResolution = nTimeResolution / 60;
        }

        //Ho riscontrato il problema di aggregazioni a tempi minori di 5 minuti
        if (nTimeResolution == 0)
        {
            nTimeResolution = 5;
        };

        return nTimeResolution;
    }

    // Fill DataTable with Data
    private static DataTable FillData(int ProviderType, int ControllerID, int ProviderID, int nMeasureType, DateTime Begin, DateTime End, int ClassID, int SelectedProfileID, ref int timeResolution, string arcDataType, ref DataTable dtArc)
    {
        // Fetches raw data when no profile is selected and profile data otherwise, fills in a
        // missing resolution, and truncates the value column to two decimals. Returns null when
        // nothing was fetched.
        DataTable dt = null;

        // Only raw requests reach this switch. Sensors and parking use their own services and
        // leave the resolution passed in unchanged.
        if (SelectedProfileID < 0)
        {
            // ProviderType : 0 = Detector, 1 = Station
            switch (ProviderType)
            {
                case 4:
                    dt = GetDataSensor(ProviderID, nMeasureType, Begin, End);
                    break;
                case 5:
                    dt = GetDataParkingHouses(ProviderID, nMeasureType, Begin, End);
                    break;
                default:
                    dt = GetData(ProviderType, ControllerID, ProviderID, nMeasureType, Begin, End, ClassID, ref timeResolution, arcDataType, ref dtArc);
                    break;
            }
        }

        // A resolution still at or below zero, for example a floored detector value of 0 or a type
        // GetData does not set, is replaced by GetTimeResolution's value.
        if (timeResolution <= 0)
        {
            timeResolution = GetTimeResolution(nMeasureType, ProviderType, ProviderID, arcDataType);
        }

        // A profile replaces the data. When any ID of zero or more is selected, raw data is never
        // fetched.
        if (SelectedProfileID >= 0)
        {
            dt = GetProfile(ProviderType, ControllerID, ProviderID, nMeasureType, SelectedProfileID, timeResolution);
        }

        // Changing data in the same column
        string sColumnName = "TrafficData";

        // Raw tables name the value column TrafficData and profiles name it Data. Neither name
        // being present, or a null table (whose access throws and is caught), leaves the name
        // empty and skips truncation.
        try
        {
            dt.Columns[sColumnName].ReadOnly = false;
        }
        catch
        {
            sColumnName = "Data";
            try
            {
                dt.Columns[sColumnName].ReadOnly = false;
            }
            catch
            {
                sColumnName = "";
            }
        }

        if (sColumnName != "")
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][sColumnName].ToString() != "")
                {
                    // Truncates toward zero to two decimals: 12.349 becomes 12.34 and -1.239
                    // becomes -1.23. Empty values are skipped.
                    dt.Rows[i][sColumnName] = (int)(double.Parse(dt.Rows[i][sColumnName].ToString()) * 100) / 100.0;
                }
            }
        }
        return dt;
    }

    // the trafficData DataTable contains a timestamp column of type DateTime and a trafficdata column of type string to be converted - 
    // the data: trafficdata measures should be aggregated every hour; the "timestamp" column should report DateTime with minutes as 0;
    private static void AggregateNumericValues(DataTable trafficData, int MeasurementType)
    {
        int i;

        // Tables without both TrafficData and Timestamp are left as they are.
        if (trafficData.Columns["TrafficData"] == null || trafficData.Columns["Timestamp"] == null)
        {
            return;
        }

        bool isAccuracyAvailable = trafficData.Columns["Accuracy"] != null;

        bool isNumSamplesAvailable = trafficData.Columns["NumSamples"] != null;

        trafficData.Columns["TrafficData"].ReadOnly = false;
        trafficData.Columns["Timestamp"].ReadOnly = false;

        if (isAccuracyAvailable)
        {
            trafficData.Columns["Accuracy"].ReadOnly = false;
        }

        // A temporary column that counts how many rows fall into each hour. It is removed at the
        // end.
        trafficData.Columns.Add("nSamples");

        DataTable localdt = trafficData.Clone();
        /*                          TimeStamp   TrafficData
         *      R1     R1.2            0           1
         *      R2     R2.2            1           4     
         *      R3     R3.2            2           3     
         *            --------   +   --------  +  --------
         *              0 + 3      1    + 4 +7     32   +5    
         */
        for (i = 0; i < trafficData.Rows.Count; i++)
        {
            DataRow item = trafficData.Rows[i];

            DateTime timestamp = Convert.ToDateTime(item["Timestamp"]);
            // The hour key keeps the date and hour and drops the minutes, so 10:45 becomes 10:00
            // on the same date.
            DateTime dtReference = timestamp.Date + (TimeSpan.FromHours(timestamp.Hour));

            // Find for the ref element. 
            DataRow resultRow = localdt.AsEnumerable().FirstOrDefault(dd => dd.Field<DateTime>("Timestamp").Equals(dtReference));
            if (resultRow == null)
            {
                resultRow = localdt.NewRow();
                resultRow["Timestamp"] = dtReference;

                resultRow["nSamples"] = 0;
                // NaN marks a new hour that has no value yet. The first value replaces it, and
                // later values are added.
                resultRow["TrafficData"] = double.NaN;
                if (isAccuracyAvailable)
                {
                    resultRow["Accuracy"] = double.NaN;
                }
                if (isNumSamplesAvailable)
                {
                    resultRow["NumSamples"] = DBNull.Value;
                }
                localdt.Rows.Add(resultRow);
            }

            double resTrafficData = Convert.ToDouble(resultRow["TrafficData"]);

            resultRow["TrafficData"] = double.IsNaN(resTrafficData) ? Convert.ToDouble(item["TrafficData"]) : Convert.ToDouble(item["TrafficData"]) + resTrafficData;
            resultRow["nSamples"] = Convert.ToInt32(resultRow["nSamples"]) + 1;
            if (isAccuracyAvailable)
            {
                double resAccuracy = Convert.ToDouble(resultRow["Accuracy"]);
                double itemAccuracy = 100;
                // Missing or -1 accuracy counts as 100 in the sum.
                if (item["Accuracy"] != DBNull.Value && ((double)item["Accuracy"] != -1))
                {
                    itemAccuracy = Convert.ToDouble(item["Accuracy"]);
                }

                resultRow["Accuracy"] = double.IsNaN(resAccuracy) ? itemAccuracy : resAccuracy + itemAccuracy;
            }
            if (isNumSamplesAvailable)
            {
                int? resNumSamples = resultRow.Field<int?>("NumSamples");
                int? itemNumSamples = item.Field<int?>("NumSamples");
                // An item with no count writes int.MaxValue into the total. An item with a count
                // adds it to the running total, reading null as 0.
                if (resNumSamples != int.MaxValue && itemNumSamples == null)
                {
                    resultRow["NumSamples"] = int.MaxValue;
                }
                if (itemNumSamples != null)
                {
                    resultRow["NumSamples"] = (resNumSamples ?? 0) + itemNumSamples;
                }
            }
        }

        localdt.AcceptChanges();

        // The grouped rows replace the originals. There is one row per date and hour, so the
        // caller's timestamp key stays unique.
        trafficData.Clear();
        foreach (DataRow row in localdt.AsEnumerable())
        {
            trafficData.ImportRow(row);
        }

        trafficData.AcceptChanges();
        i = 0;
        /*                          TimeStamp   TrafficData
         *      R1+R2+R3       =     0              4  
         *      R1+R2+R3       =     1              8 
         *      R1+R2+R3       =     2              8
         *      
         *      to  :       
         *                             0              1.333
         *                             1              4 
         *                             2              2.666
         */
        for (i = 0; i < trafficData.Rows.Count; i++)
        {
            DataRow row = trafficData.Rows[i];
            // Every grouped row was counted at least once when it was created. For example, twelve
            // 5-minute values summing to 600 average to 50.
            int nDaysCount = Convert.ToInt32(row["nSamples"]);
            double nValue = Convert.ToDouble(row["TrafficData"]);
            double elementAccuracy = 100;
            if (isAccuracyAvailable && row["Accuracy"] != DBNull.Value && ((double)row["Accuracy"] != -1))
            {
                elementAccuracy = Convert.ToDouble(row["Accuracy"]);
            }

            if (nDaysCount > 0)
            {
                if (MeasurementType == 7)
                {   //Arcs Occupancy
                    row["TrafficData"] = nValue;
                }
                else
                {
                    row["TrafficData"] = Math.Round(nValue / nDaysCount, 2);
                }
                if (isAccuracyAvailable)
                {
                    // The summed accuracy is averaged the same way, so twelve values of 100 give
                    // 100.
                    row["Accuracy"] = elementAccuracy / nDaysCount;
                }
                if (isNumSamplesAvailable)
                {
                    // Integer division, so counts summing to 25 over 12 samples give 2.
                    row["NumSamples"] = (row.Field<int>("NumSamples")) / nDaysCount;
                }
            }
            else
            {
                row.Delete();
            }

        }
        trafficData.AcceptChanges();

        trafficData.Columns.Remove("nSamples");
    }

    // the trafficData DataTable contains a timestamp column of type DateTime and a trafficdata column of type string to be converted - 
    // the data: trafficdata measures should be aggregated every hour; the "timestamp" column should report DateTime with minutes as 0;
    private static void AggregateEnumerationValues(DataTable trafficData)
    {
        // Keeps, for each date and hour, the enumeration value that occurs most often, with its
        // image. Needs DateTime timestamps and IsEnumeration and Image columns.
        if (trafficData.Columns["TrafficData"] == null || trafficData.Columns["Timestamp"] == null)
        {
            return;
        }

        trafficData.Columns["TrafficData"].ReadOnly = false;
        trafficData.Columns["Timestamp"].ReadOnly = false;

        // Groups rows by hour and value and keeps each group's first image and its size.
        var groups = from r in trafficData.AsEnumerable().Select(r => new { TimestampGB = new DateTime(((DateTime)r["Timestamp"]).Year, ((DateTime)r["Timestamp"]).Month, ((DateTime)r["Timestamp"]).Day, ((DateTime)r["Timestamp"]).Hour, 0, 0), TrafficDataGB = r["TrafficData"], Image = r["Image"] })
                     group r by new { r.TimestampGB, r.TrafficDataGB } into g
                     select new { g.First().TimestampGB, g.First().TrafficDataGB, g.First().Image, Count = g.Count() };

        // OrderBy is a stable sort, so sorting by hour after sorting by count keeps the most
        // frequent value first within each hour. An hour with "x" three times and "y" nine times
        // puts "y" first.
        var ordered = groups
                       .OrderByDescending(g => g.Count)
                       .OrderBy(g => g.TimestampGB)
                       .ToList();

        trafficData.Rows.Clear();
        DateTime lastTimeStamp = new DateTime();
        foreach (var group in ordered)
        {
            // Only the first group of each hour is written back, which is the most frequent value.
            // Ties go to the group that came first in the source rows.
            if (lastTimeStamp != group.TimestampGB)
            {
                DataRow newRow = trafficData.NewRow();
                newRow["Timestamp"] = group.TimestampGB;
                newRow["IsEnumeration"] = 1;
                newRow["TrafficData"] = group.TrafficDataGB;
                newRow["Image"] = group.Image;
                trafficData.Rows.Add(newRow);
                lastTimeStamp = group.TimestampGB;
            }
        }

        trafficData.AcceptChanges();
    }

    /// <summary>
    /// return a JSON structure representing the array of class names (relative to the input source).
    /// it can input eventually be used to discriminate the show /hide of profiles options (instructions coded in TrafficDataReport.js file)
    /// </summary>
    /// <param name="sourceClass"></param>
    /// <returns></returns>
    public string GetClassArray(string sourceClass)
    {
        // An empty source gives an empty array; this is the case for paths.
        if (string.IsNullOrEmpty(sourceClass))
        {
            return "var ClassArray = [];";
        }

        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
        var result = ws.CD_ClassesList(sourceClass);

        var str = new System.Text.StringBuilder();
        // -1 "Unclassified" always comes first. Service IDs follow as quoted, escaped strings, for
        // example [[-1,'Unclassified'],['3','Cars']].
        str.Append("var ClassArray = [[-1,'Unclassified'],");

        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                str.Append("['" + HttpUtility.JavaScriptStringEncode(result.Rows[i]["ClassID"].ToString()) + "','" + HttpUtility.JavaScriptStringEncode(result.Rows[i]["Description"].ToString()) + "']");
                if (i < result.Rows.Count - 1)
                {
                    str.Append(",");
                }
            }
        }

        str.Append("];");

        return str.ToString();
    }


    /// <summary>
    /// gets class array 
    /// </summary>
    /// <param name="sourceClass"></param>
    /// <returns></returns>
    [WebMethod]
    public static object[][] GetClassArrayByObjID(string sourceClass, string providerType, string objID)
    {
        // Detectors ("0") and stations ("1") get the classes linked to the given object, and a
        // blank ID leaves the result null. Any other type gets the list for the class source.
        WS_TrafficData.WS_TrafficData2 ws = new WS_TrafficData.WS_TrafficData2();
        DataTable result = null;
        switch(providerType)
        {
            case "0": //detector
                if (!string.IsNullOrWhiteSpace(objID))
                    result = ws.CD_ClassesListByDetectorID(objID);
                break;
            case "1": //station
                if (!string.IsNullOrWhiteSpace(objID))
                    result = ws.CD_ClassesListByMeasuramentStationID(objID);
                break;
            default:
                result = ws.CD_ClassesList(sourceClass);
                break;
        }
        // ritorno tabella di classificatori

        ArrayList array = new ArrayList();
        // -1 "Unclassified" is always the first entry, even when the lookup returns nothing.
        // Service IDs keep their database types.
        object[] element = new object[2];
        element[0] = -1;
        element[1] = "Unclassified";
        array.Add(element);
        if (result != null)
        {
            for (int i = 0; i < result.Rows.Count; i++)
            {
                object[] element2 = new object[2];
                element2[0] = result.Rows[i]["ClassID"];
                element2[1] = result.Rows[i]["Description"];
                array.Add(element2);
            }
        }
        return ((object[][])array.ToArray(typeof(object[])));
    }

    private static string GetProfilo(int p)
    {
        string sReturn = "";
        // Maps profile IDs 1–7 and 11–17 to localized names from the TrafficData resources. Other
        // IDs give an empty string.
        switch (p)
        {
            case 1:
                return HttpContext.GetGlobalResourceObject("TrafficData", "usnn").ToString();
            case 2:
                return HttpContext.GetGlobalResourceObject("TrafficData", "msnn").ToString();
            case 3:
                return HttpContext.GetGlobalResourceObject("TrafficData", "tsnn").ToString();
            case 4:
                return HttpContext.GetGlobalResourceObject("TrafficData", "wsnn").ToString();
            case 5:
                return HttpContext.GetGlobalResourceObject("TrafficData", "hsnn").ToString();
            case 6:
                return HttpContext.GetGlobalResourceObject("TrafficData", "fsnn").ToString();
            case 7:
                return HttpContext.GetGlobalResourceObject("TrafficData", "ssnn").ToString();
            case 11:
                return HttpContext.GetGlobalResourceObject("TrafficData", "ussn").ToString();
            case 12:
                return HttpContext.GetGlobalResourceObject("TrafficData", "mssn").ToString();
            case 13:
                return HttpContext.GetGlobalResourceObject("TrafficData", "tssn").ToString();
            case 14:
                return HttpContext.GetGlobalResourceObject("TrafficData", "wssn").ToString();
            case 15:
                return HttpContext.GetGlobalResourceObject("TrafficData", "hssn").ToString();
            case 16:
                return HttpContext.GetGlobalResourceObject("TrafficData", "fssn").ToString();
            case 17:
                return HttpContext.GetGlobalResourceObject("TrafficData", "ssnn").ToString();
        }
        return sReturn;
    }

    private static void SaveLog(int UserID)
    {
        // Records an Excel export in the user action log. Errors only go to the debug log, so a
        // failed log entry never fails an export that has already been saved.
        try
        {
            WS_Access.WS_Access2 ws = new WS_Access.WS_Access2();
            ArrayList Params = new ArrayList();
            ArrayList Values = new ArrayList();

            Params.Add("Page");
            Values.Add("Measurement Report");

            Params.Add("Report Type");
            Values.Add("Excel File");


            ws.LogUserAction(UserID, "EXPORT_MANAGEMENT", "Report", "Run", "", -1, Params.ToArray(), Values.ToArray());
        }
        catch (Exception ex)
        {
            Logger.Debug("Log Error Export: " + ex.ToString());

        }
    }
}
