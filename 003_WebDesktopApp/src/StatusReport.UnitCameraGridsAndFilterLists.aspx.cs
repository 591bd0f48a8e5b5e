/*
 * Serves the status report's page methods: paged grids of detection units, roadside units and
 * cameras, plus the (id, label) lists that fill its filter dropdowns. Each grid method merges the
 * client filters with the area clause, turns the date strings into bounds, asks WS_Status2 for the
 * row count and then for the rows. For most sort columns the service sorts and pages. For columns
 * holding localized text, up to MAXROWS unsorted rows are fetched and localized, then sorted,
 * numbered and cut to the page window in memory. The LocalizeString helpers read the session's
 * Culture and fall back to their input when no resource is found.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Configuration;
using System.Web.DynamicData;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Resources;
using System.Globalization;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Status;


public partial class StatusReport : OMNIAPage
{
    /// <summary>
    /// Returns one page of detection units with the total row count. PageNumber acts as the
    /// zero-based offset of the page's first row: with PageNumber 20 and MaximumRows 10 the service
    /// page is 20/10+1 = 3, which covers rows 21 to 30.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static DetectionUnitList GetDetectionUnits(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        DetectionUnitList DUList = new DetectionUnitList();
        WS_Status2 wsStatusUtility = new WS_Status2();
        String sFilter = null;
        DateTime? dtDateFrom = new DateTime?();
        DateTime? dtDateTo = new DateTime?();
        Boolean bLocal = false;
        String sSortFieldNew = null;

        // The area clause is joined to the text filter with AND. It stands alone when there are no
        // filters, and sFilter stays null when both inputs are null.
        if (filters != null)
        {
            sFilter = buildTextFiltert(filters);
            if (sArea != null)
                sFilter += " AND " + sArea;
        }
        else if (sArea != null)
            sFilter = sArea;

        // A null or empty date string leaves its bound as an empty DateTime? rather than calling
        // getDate.
        if (sFrom != null && sFrom.Length > 0)
            dtDateFrom = getDate(sFrom);

        if (sTo != null && sTo.Length > 0)
            dtDateTo = getDate(sTo);

        // StatusTime DESC is added as a tiebreaker unless it is already the primary key. For
        // example, SortField "ExternalCode" with Direction "asc" gives "ExternalCode ASC,
        // StatusTime DESC". An empty SortField gives plain "StatusTime DESC".
        if (SortField != "")
        {
            switch (SortField)
            {
                // Model and Status are sorted in memory, because Status is replaced by its
                // localized text before sorting, so the order follows the user's language.
                case "Model":
                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                case "Status":
                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                default:
                    
                    if (SortField != "StatusTime")
                        sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";                    
                    else
                        sSortFieldNew = SortField + " " + Direction.ToUpper();

                    break;
            }
        }
        else
            sSortFieldNew = "StatusTime DESC";

        // The count is taken before the rows. On the local path it also sets how many rows are
        // fetched.
        DUList.RowCount = wsStatusUtility.SRCountDevices(sFilter, dtDateFrom, dtDateTo, "SRCountDetectionUnits");
        System.Data.DataTable myDT = null;

        if (bLocal)
        {
            // The fetch is capped at MAXROWS, and the reported RowCount is lowered to the same
            // cap, so the client pager only offers pages that exist in memory. When the count is
            // below the cap, limit equals the count.
            Int32 limit = (DUList.RowCount > MAXROWS ? MAXROWS : DUList.RowCount);
            DUList.RowCount = limit;

            // Page 1 of limit rows with a null sort, because ordering and paging happen below. The
            // other branch passes the computed page and sort string so the service does both.
            myDT = wsStatusUtility.SRGetDevices(1, limit, sFilter, null, dtDateFrom, dtDateTo, "SRGetDetectionUnits");
        }
        else
            myDT = wsStatusUtility.SRGetDevices(((PageNumber / MaximumRows) + 1), MaximumRows, sFilter, sSortFieldNew, dtDateFrom, dtDateTo, "SRGetDetectionUnits");

        // When the service returns no table, the list stays empty but keeps the RowCount set
        // above.
        if (myDT != null)
        {
            if (bLocal)
            {
                // Localization writes into the table itself, so the DataView sort below sees the
                // translated Status text.
                for (Int32 i = 0; i < myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];
                    string strStatus = "";

                    if (row["Status"] != DBNull.Value)
                    {
                        // localize
                        strStatus = row["Status"].ToString().Trim();
                        row["Status"] = LocalizeString(strStatus);
                    }
                }

                // Sorting uses the same string that the server path would send, including the
                // StatusTime tiebreaker.
                DataView vi = new DataView(myDT);
                vi.Sort = sSortFieldNew;

                // rowID is numbered 1, 2, 3… in sorted order. This needs a writable rowID column
                // in the returned table. Writing it does not reorder the view because rowID is not
                // part of the sort key.
                Int32 rowID = 1;
                foreach (DataRowView c in vi)
                {
                    c["rowID"] = rowID;
                    rowID++;
                }

                // These are the inclusive bounds of the page window. With PageNumber 20 and
                // MaximumRows 10, fromRow is 21 and toRow is (2+1)*10 = 30.
                int fromRow = PageNumber + 1;
                int toRow = ((PageNumber / MaximumRows) + 1) * MaximumRows;

                // The row filter keeps the view's sort, so the loop below walks only the page's
                // rows in sorted order.
                vi.RowFilter = "rowID >= " + fromRow.ToString() + " AND rowID <= " + toRow.ToString();

                Int32 j = 0;
                foreach (DataRowView c in vi)
                {
                    String sDeviceID = "";
                    String sExternalCode = "";
                    String sModel = "";
                    String sDescription = "";
                    String sStatus = "";
                    String sAreaID = "";

                    if (c["DetectionUnitID"] != DBNull.Value)
                        sDeviceID = c["DetectionUnitID"].ToString();
                    if (c["ExternalCode"] != DBNull.Value)
                        sExternalCode = c["ExternalCode"].ToString();
                    if (c["Model"] != DBNull.Value)
                        sModel = c["Model"].ToString().Trim();
                    if (c["Description"] != DBNull.Value)
                        sDescription = c["Description"].ToString();
                    if (c["Status"] != DBNull.Value)
                    {
                        sStatus = c["Status"].ToString().Trim();
                    }
                    if (c["AreaID"] != DBNull.Value)
                    {
                        sAreaID = c["AreaID"].ToString().Trim();
                    }

                    DetectionUnit DU = new DetectionUnit();

                    // IDs restart at gen-1 on every page, so they are unique only within one
                    // response.
                    DU.ID = "gen-" + (j + 1).ToString();
                    DU.DetectionUnitID = sDeviceID;
                    DU.ExternalCode = sExternalCode;
                    DU.Model = sModel;
                    DU.Description = sDescription;
                    // StatusTime, StatusID and Color are cast without a DBNull check, so a null in
                    // any of them throws InvalidCastException. StatusID must also be a boxed int
                    // to unbox as int?.
                    DU.StatusTime = (DateTime)c["StatusTime"];
                    // Status already holds localized text from the loop above. A second lookup
                    // returns its input unchanged when that text is not itself a resource key.
                    DU.Status = LocalizeString(sStatus);
                    DU.StatusID = (int?)c["StatusID"];
                    DU.AreaID = sAreaID;
                    DU.Color = (string)c["Color"];

                    DUList.lstDetectionUnits.Add(DU);
                    
                    j++;
                }
            }
            else
            {
                // The service returned exactly this page in order, so rows are mapped directly and
                // Status is localized per object.
                for (Int32 i = 0; i < myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];

                    String sDeviceID = "";
                    String sExternalCode = "";
                    String sModel = "";
                    String sDescription = "";
                    String sStatus = "";
                    String sAreaID = "";

                    if (row["DetectionUnitID"] != DBNull.Value)
                        sDeviceID = row["DetectionUnitID"].ToString();
                    if (row["ExternalCode"] != DBNull.Value)
                        sExternalCode = row["ExternalCode"].ToString();
                    if (row["Model"] != DBNull.Value)
                        sModel = row["Model"].ToString().Trim();
                    if (row["Description"] != DBNull.Value)
                        sDescription = row["Description"].ToString();
                    if (row["Status"] != DBNull.Value)
                    {
                        sStatus = row["Status"].ToString().Trim();
                    }
                    if (row["AreaID"] != DBNull.Value)
                    {
                        sAreaID = row["AreaID"].ToString().Trim();
                    }

                    DetectionUnit DU = new DetectionUnit();

                    // The table index gives gen-1 upward, matching the local path's numbering.
                    DU.ID = "gen-" + (i + 1).ToString();
                    DU.DetectionUnitID = sDeviceID;
                    DU.ExternalCode = sExternalCode;
                    DU.Model = sModel;
                    DU.Description = sDescription;
                    DU.StatusTime = (DateTime)row["StatusTime"];
                    DU.Status = LocalizeString(sStatus);
                    DU.StatusID = (int?)row["StatusID"];
                    DU.AreaID = sAreaID;
                    DU.Color = (string)row["Color"];

                    DUList.lstDetectionUnits.Add(DU);
                }
            }
        }

        return DUList;
    }

    /// <summary>
    /// Same paging, filtering and sort contract as GetDetectionUnits, with a roadside-unit count
    /// and query. The in-memory sort applies to the two columns whose text comes from localization.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static RoadsideUnitList GetRoadsideUnits(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        RoadsideUnitList RSUList = new RoadsideUnitList();
        WS_Status2 wsStatusUtility = new WS_Status2();
        String sFilter = null;
        DateTime? dtDateFrom = new DateTime?();
        DateTime? dtDateTo = new DateTime?();
        Boolean bLocal = false;
        String sSortFieldNew = null;

        if (filters != null)
        {
            sFilter = buildTextFiltert(filters);
            if (sArea != null)
                sFilter += " AND " + sArea;
        }
        else if (sArea != null)
            sFilter = sArea;

        if (sFrom != null && sFrom.Length > 0)
            dtDateFrom = getDate(sFrom);

        if (sTo != null && sTo.Length > 0)
            dtDateTo = getDate(sTo);

        if (SortField != "")
        {
            switch (SortField)
            {
                // RoadsideUnitStatusDescription is translated in place. RestartDescription is
                // rebuilt from RestartID below, so both must be sorted after localization.
                case "RoadsideUnitStatusDescription":

                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                case "RestartDescription":

                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                default:

                    if (SortField != "StatusTime")
                        sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    else
                        sSortFieldNew = SortField + " " + Direction.ToUpper();

                    break;
            }
        }
        else
            sSortFieldNew = "StatusTime DESC";

        // Without filters, area or dates, every argument but the query name is null.
        RSUList.RowCount = wsStatusUtility.SRCountDevices(sFilter, dtDateFrom, dtDateTo, "SRCountRoadsideUnits");

        System.Data.DataTable myDT = null;

        if (bLocal)
        {
            // The cap at MAXROWS works as in GetDetectionUnits, and RowCount is reduced to the
            // number actually fetched.
            Int32 limit = (RSUList.RowCount > MAXROWS ? MAXROWS : RSUList.RowCount);
            RSUList.RowCount = limit;

            myDT = wsStatusUtility.SRGetDevices(1, limit, sFilter, null, dtDateFrom, dtDateTo, "SRGetRoadsideUnits");

        }
        else
        {
            myDT = wsStatusUtility.SRGetDevices(((PageNumber / MaximumRows) + 1), MaximumRows, sFilter, sSortFieldNew, dtDateFrom, dtDateTo, "SRGetRoadsideUnits");

        }

        if (myDT != null)
        {
            if (bLocal)
            {
                // Rewrites the two sortable text columns in the table before the DataView is
                // built.
                for (Int32 i = 0; i < myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];

                    string strStatus = "";
                    string strRestart = "";

                    // take care of localization
                    if (row["RoadsideUnitStatusDescription"] != DBNull.Value)
                    {
                        strStatus = row["RoadsideUnitStatusDescription"].ToString().Trim();
                        row["RoadsideUnitStatusDescription"] = LocalizeString(strStatus);
                    }

                    // take care of localization
                    if (row["RestartID"] != DBNull.Value)
                    {
                        strRestart = row["RestartID"].ToString();
                        row["RestartDescription"] = LocalizeString(strRestart, "restart_");
                    }
                }

                DataView vi = new DataView(myDT);
                vi.Sort = sSortFieldNew;

                // Gives a 1-based position in sorted order, which the row filter below uses to cut
                // the page.
                Int32 rowID = 1;
                foreach (DataRowView c in vi)
                {
                    c["rowID"] = rowID;
                    rowID++;
                }

                // The window bounds are the same as in GetDetectionUnits: the offset PageNumber
                // plus one, up to the end of the page.
                int fromRow = PageNumber + 1;
                int toRow = ((PageNumber / MaximumRows) + 1) * MaximumRows;

                vi.RowFilter = "rowID >= " + fromRow.ToString() + " AND rowID <= " + toRow.ToString();

                // j starts at 0, so roadside IDs on this path begin at gen-0.
                Int32 j = 0;
                foreach (DataRowView c in vi)
                {
                    String sExternalCode = "";
                    String sModel = "";
                    String sDescription = "";
                    String sStatus = "";
                    String sRestart = "";
                    String sRestartDescription = "";
                    String sRoadsideUnitPlanName = "";

                    if (c["ExternalCode"] != DBNull.Value)
                        sExternalCode = c["ExternalCode"].ToString();
                    if (c["RoadsideUnitTypeName"] != DBNull.Value)
                        sModel = c["RoadsideUnitTypeName"].ToString().Trim();
                    if (c["RoadsideUnitStatusDescription"] != DBNull.Value)
                    {
                        sDescription = c["RoadsideUnitStatusDescription"].ToString().Trim();
                    }
                    if (c["IntersectionDescription"] != DBNull.Value)
                        sStatus = c["IntersectionDescription"].ToString().Trim();

                    if (c["RestartID"] != DBNull.Value)
                    {
                        sRestart = c["RestartID"].ToString();
                    }
                    if (c["RoadsideUnitPlanName"] != DBNull.Value)
                    {
                        sRoadsideUnitPlanName = c["RoadsideUnitPlanName"].ToString().Trim();
                    }
                    if (c["RoadsideUnitStatusDescription"] != DBNull.Value)
                    {
                        sDescription = c["RoadsideUnitStatusDescription"].ToString();
                    }
                    if (c["RestartDescription"] != DBNull.Value)
                    {
                        sRestartDescription = c["RestartDescription"].ToString();
                    }
                    
                    RoadsideUnit RSU = new RoadsideUnit();

                    RSU.ID = "gen-" + (j).ToString(); ;
                    RSU.ExternalCode = sExternalCode;
                    RSU.RoadsideUnitTypeName = sModel;
                    RSU.IntersectionDescription = sStatus;
                    RSU.StatusTime = (DateTime)c["StatusTime"];
                    RSU.RoadsideUnitStatusDescription = sDescription;
                    RSU.RestartID = sRestart;
                    // The ternary yields an object, so DBNull becomes a null DateTime? while any
                    // other value must be a boxed DateTime.
                    RSU.RestartTime = (DateTime?)(c["RestartTime"] != DBNull.Value ? c["RestartTime"] : null);
                    RSU.RoadsideUnitPlanName = sRoadsideUnitPlanName;
                    RSU.RestartDescription = sRestartDescription;
                    // Color is cast straight to string, so a DBNull in that column throws
                    // InvalidCastException.
                    RSU.Color = (string)c["Color"];

                    RSUList.lstRoadsideUnits.Add(RSU);
                    
                    j++;
                }
            }
            else
            {
                // Server-sorted page: localization happens while the objects are built rather than
                // in the table.
                for (Int32 i = 0; i < myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];

                    String sExternalCode = "";
                    String sModel = "";
                    String sDescription = "";
                    String sStatus = "";
                    String sRestart = "";
                    String sRoadsideUnitPlanName = "";

                    if (row["ExternalCode"] != DBNull.Value)
                        sExternalCode = row["ExternalCode"].ToString();
                    if (row["RoadsideUnitTypeName"] != DBNull.Value)
                        sModel = row["RoadsideUnitTypeName"].ToString().Trim();
                    if (row["RoadsideUnitStatusDescription"] != DBNull.Value)
                    {
                        sDescription = row["RoadsideUnitStatusDescription"].ToString().Trim();
                    }
                    if (row["IntersectionDescription"] != DBNull.Value)
                        sStatus = row["IntersectionDescription"].ToString().Trim();

                    if (row["RestartID"] != DBNull.Value)
                        sRestart = row["RestartID"].ToString();
                    if (row["RoadsideUnitPlanName"] != DBNull.Value)
                        sRoadsideUnitPlanName = row["RoadsideUnitPlanName"].ToString().Trim();

                    RoadsideUnit RSU = new RoadsideUnit();

                    // The zero-based index gives gen-0 upward, matching the local roadside path.
                    RSU.ID = "gen-" + i.ToString();
                    RSU.ExternalCode = sExternalCode;
                    RSU.RoadsideUnitTypeName = sModel;
                    RSU.IntersectionDescription = sStatus;
                    RSU.StatusTime = (DateTime)row["StatusTime"];
                    RSU.RoadsideUnitStatusDescription = LocalizeString(sDescription);
                    RSU.RestartID = sRestart;
                    RSU.RestartTime = (DateTime?)(row["RestartTime"] != DBNull.Value ? row["RestartTime"] : null);
                    RSU.RoadsideUnitPlanName = sRoadsideUnitPlanName;
                    // With a null RestartID, sRestart is "" and the key is just "restart_". If
                    // that key is missing, the lookup fails and the empty string is returned.
                    RSU.RestartDescription = LocalizeString(sRestart, "restart_");
                    RSU.Color = (string)row["Color"];
                    RSUList.lstRoadsideUnits.Add(RSU);
                }
            }
        }

        return RSUList;
    }

    /// <summary>
    /// Looks up originalString as a key in the local resources of DeviceStatusViewer.ascx for the
    /// session culture. A null argument throws at the Length check, because that check is outside
    /// the try.
    /// </summary>
    protected static string LocalizeString(string originalString)
    {
        string retString = originalString;

        if (originalString.Length <= 0)
            return originalString;

        try
        {
            // Any failure is caught: a missing Session Culture, an unknown culture name, or a
            // missing key whose null result throws on ToString.
            retString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch
        {
            retString = "";
        }

        // An empty lookup result, whether from the catch or from an empty resource, falls back to
        // the original text.
        if (retString.Length <= 0)
            return originalString;
        else
            return retString;
    }

    /// <summary>
    /// Prefixed variant: the key is prefix + originalString, but the fallback is originalString
    /// alone. For example, prefix "restart_" with "7" looks up "restart_7" and returns "7" when
    /// that key is missing.
    /// </summary>
    protected static string LocalizeString(string originalString, string prefix)
    {
        string strKey = prefix + originalString;

        // Concatenation turns null parts into "", so the key is empty only when both parts are
        // null or empty.
        if (strKey.Length <= 0)
            return "";

        string retString = null;

        try
        {
            retString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", strKey, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
        }
        catch
        {
            retString = "";
        }

        // Unlike the single-argument form, a null originalString reaches this point and is
        // returned as null when the lookup fails.
        if (retString == null || retString.Length <= 0)
            return originalString;
        else
            return retString;
    }

    /// <summary>
    /// Translates detector names from the global "Detector" resource class, not the session-culture
    /// local resources. It follows the same empty-input and fallback rules as LocalizeString.
    /// </summary>
    protected static string LocalizeDetector(string originalString)
    {
        string retString = originalString;

        if (originalString.Length <= 0)
            return originalString;

        try
        {
            retString = HttpContext.GetGlobalResourceObject("Detector", originalString).ToString();
        }
        catch
        {
            retString = "";
        }

        if (retString.Length <= 0)
            return originalString;
        else
            return retString;
    }

    /// <summary>
    /// Each filter list is an array of [id, label] pairs. In this list the first entry is a blank
    /// choice with a null id, and controller type names are returned untranslated.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetControllerTypeList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetControllerTypeList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        object[] blank = new object[2];
        blank[0] = null;
        // The blank label is the raw global resource object, so it is null if the MenuResources
        // key is missing.
        blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");

        filterTypes.Add(blank);

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["ControllerTypeID"].ToString();
                string strName = row["Name"].ToString();

                object[] controller = new object[2];
                controller[0] = strID;
                controller[1] = strName;

                filterTypes.Add(controller);
            }
        }

        // ToArray with typeof(object[]) builds a real object[][], which makes the cast valid.
        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Same shape as the controller type list, with each status description run through
    /// LocalizeString.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetControllerStatusList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetControllerStatusList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        object[] blank = new object[2];
        blank[0] = null;
        blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");

        filterTypes.Add(blank);

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["ControllerStatusID"].ToString();
                string strName = row["Description"].ToString();

                object[] controlller = new object[2];
                controlller[0] = strID;
                controlller[1] = LocalizeString(strName);

                filterTypes.Add(controlller);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Operating modes follow the status list's pattern: a leading blank, then localized
    /// descriptions keyed by ControllerOpModeID.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetControllerOpModeList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetControllerOpModeList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        object[] blank = new object[2];
        blank[0] = null;
        blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");

        filterTypes.Add(blank);

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["ControllerOpModeID"].ToString();
                string strName = row["Description"].ToString();

                object[] controlller = new object[2];
                controlller[0] = strID;
                controlller[1] = LocalizeString(strName);

                filterTypes.Add(controlller);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// The status source list is built the same way, with ControllerStatusSourceID as the id.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetControllerSourceList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetControllerSourceList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        object[] blank = new object[2];
        blank[0] = null;
        blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");

        filterTypes.Add(blank);

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["ControllerStatusSourceID"].ToString();
                string strName = row["Description"].ToString();

                object[] controlller = new object[2];
                controlller[0] = strID;
                controlller[1] = LocalizeString(strName);

                filterTypes.Add(controlller);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// There is no leading blank entry here. Names are translated through the Detector global
    /// resources rather than the control's local resources.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetDetectorTypeList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetDetectorTypeList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["DetectorTypeID"].ToString() ;
                string strName = row["Name"].ToString();

                object[] detector = new object[2];
                detector[0] = strID;
                detector[1] = LocalizeDetector(strName);

                filterTypes.Add(detector);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Detector statuses also have no blank entry. Their descriptions use the session-culture
    /// lookup.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetDetectorStatusList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetDetectorStatusList();

        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["DetectorStatusID"].ToString();
                string strName = row["Description"].ToString();

                object[] detector = new object[2];
                detector[0] = strID;
                detector[1] = LocalizeString(strName);

                filterTypes.Add(detector);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Roadside unit statuses get a leading blank, followed by localized descriptions keyed by
    /// RoadsideUnitStatusID.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetRoadsideUnitStatusList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetRoadsideUnitStatusList();
        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        object[] blank = new object[2];
        blank[0] = null;
        blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");

        filterTypes.Add(blank);

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["RoadsideUnitStatusID"].ToString();
                string strName = row["Description"].ToString();

                object[] rsu = new object[2];
                rsu[0] = strID;
                rsu[1] = LocalizeString(strName);

                filterTypes.Add(rsu);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Entries are [id, label, model] triples covering every model type, so the client can split
    /// one response into per-model dropdowns.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetDeviceStatusList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();
        // The service is queried once per entry here, so adding a model here adds one service call
        // and one block of entries.
        string[] myModels = { "DetectionUnit", "SignalGroup", "ParkingHouse", "ParkingSign", "Camera", "VbidUnit", "EnvironmentSensor", "VariableMessageSign", "LprUnit", "Vehicle", "SoftwareModule", "Adapter" };
        DataTable dt = new DataTable();
        System.Collections.ArrayList modelTypes = new System.Collections.ArrayList();

        foreach (string strModel in myModels)
        {
            // Every model's block starts with its own blank entry, with a null id, tagged with the
            // model name.
            object[] blank = new object[3];
            blank[0] = null;
            blank[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");
            blank[2] = strModel;

            modelTypes.Add(blank);

            // Util.GetVMSStatusTranslated() is passed unchanged for every model. A null table adds
            // only that model's blank entry.
            dt = wsStatusUtility.SRGetDeviceStatusList(strModel, Util.GetVMSStatusTranslated());
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    string strID = row["StatusID"].ToString();
                    string strName = row["Description"].ToString();

                    object[] vdsStatus = new object[3];
                    vdsStatus[0] = strID;
                    vdsStatus[1] = LocalizeString(strName);
                    vdsStatus[2] = strModel;

                    modelTypes.Add(vdsStatus);
                }
            }
        }

        return (object[][])modelTypes.ToArray(typeof(object[]));
    }


    /// <summary>
    /// RestartID values are listed raw without localization, and there is no separate blank entry.
    /// An empty RestartID, which DBNull's ToString also yields, is shown with the blank label and
    /// keeps "" as its id.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetRoadsideUnitRestartList()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetRoadsideUnitRestartList();
        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                string strID = myBlankDT.Rows[i]["RestartID"].ToString();

                object[] restart = new object[2];
                restart[0] = strID;

                if (strID.Length > 0)
                {
                    restart[1] = strID;
                }
                else
                {
                    restart[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");
                }
                filterTypes.Add(restart);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Reads the same restart table as GetRoadsideUnitRestartList, but labels each ID with its
    /// "restart_" localized text. The id slot keeps the raw RestartID string.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetRoadsideUnitRestartDescription()
    {
        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.SRGetRoadsideUnitRestartList();
        System.Collections.ArrayList filterTypes = new System.Collections.ArrayList();

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                string strID = row["RestartID"].ToString();
                string strDescription = "";
                // DBNull leaves strDescription empty, so the lookup key becomes "restart_" alone.
                if (row["RestartID"] != DBNull.Value)
                    strDescription = row["RestartID"].ToString();

                string locDesc = LocalizeString(strDescription, "restart_");
                object[] restart = new object[2];
                restart[0] = strID;
                // An empty result, which occurs for an empty ID whose "restart_" key is missing,
                // is shown with the blank filter label.
                if (locDesc.Length > 0) {
                    restart[1] = locDesc;
                }
                else {
                    restart[1] = HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel");
                }
                filterTypes.Add(restart);
            }
        }

        return (object[][])filterTypes.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Returns [AreaID, parentAreaID, description, AreaType] for the areas of the session's user,
    /// which the client can assemble into a tree through the parent id.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static object[][] GetAreasList()
    {
        // A missing currentUser in the session leaves currUser null, and the next service call
        // then throws NullReferenceException.
        User currUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];

        WS_Status2 wsStatusUtility = new WS_Status2();

        System.Data.DataTable myBlankDT = wsStatusUtility.PRGetAreas(currUser._iUserID);
        System.Collections.ArrayList filterAreas = new System.Collections.ArrayList();

        if (myBlankDT != null)
        {
            for (Int32 i = 0; i < myBlankDT.Rows.Count; i++)
            {
                DataRow row = myBlankDT.Rows[i];

                // AreaID and AreaType are unboxed directly, so they must be non-null ints. A
                // DBNull description becomes "".
                int intID = (int)row["AreaID"];
                string strDescription = "";
                if (row["Description"] != DBNull.Value)
                    strDescription = row["Description"].ToString();

                object[] restart = new object[4];
                restart[0] = intID;
                // The parent is passed as the raw column value, so a root area carries
                // DBNull.Value rather than null.
                restart[1] = row["parentAreaID"];
                restart[2] = strDescription;
                restart[3] = (int)row["AreaType"];

                filterAreas.Add(restart);
            }
        }

        return (object[][])filterAreas.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Same paging, filtering and sort contract as GetDetectionUnits. Row mapping is shared through
    /// ValorizzaCamera, and the in-memory sort applies to camera type and status text.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static CameraList GetCameras(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        CameraList CamList = new CameraList();
        WS_Status2 wsStatusUtility = new WS_Status2();
        String sFilter = null;
        DateTime? dtDateFrom = new DateTime?();
        DateTime? dtDateTo = new DateTime?();
        Boolean bLocal = false;
        String sSortFieldNew = null;

        if (filters != null)
        {
            sFilter = buildTextFiltert(filters);
            if (sArea != null)
                sFilter += " AND " + sArea;
        }
        else if (sArea != null)
            sFilter = sArea;

        if (sFrom != null && sFrom.Length > 0)
            dtDateFrom = getDate(sFrom);

        if (sTo != null && sTo.Length > 0)
            dtDateTo = getDate(sTo);

        if (SortField != "")
        {
            switch (SortField)
            {
                // CameraType and CameraStatusDescription are both localized in the table before
                // sorting, so both use the in-memory path.
                case "CameraType":
                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                case "CameraStatusDescription":
                    sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocal = true;
                    break;

                default:
                    if (SortField != "StatusTime")
                        sSortFieldNew = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    else
                        sSortFieldNew = SortField + " " + Direction.ToUpper();

                    break;
            }
        }
        else
            sSortFieldNew = "StatusTime DESC";

        // The row count is taken from SRCountCameras before fetching, and on the local path it
        // caps the fetch at MAXROWS.
        CamList.RowCount = wsStatusUtility.SRCountDevices(sFilter, dtDateFrom, dtDateTo, "SRCountCameras");
        System.Data.DataTable myDT = null;

        if (bLocal)
        {
            Int32 limit = (CamList.RowCount > MAXROWS ? MAXROWS : CamList.RowCount);
            CamList.RowCount = limit;

            myDT = wsStatusUtility.SRGetDevices(1, limit, sFilter, null, dtDateFrom, dtDateTo, "SRGetCameras");
        }
        else
            myDT = wsStatusUtility.SRGetDevices(((PageNumber / MaximumRows) + 1), MaximumRows, sFilter, sSortFieldNew, dtDateFrom, dtDateTo, "SRGetCameras");

        if (myDT != null)
        {
            if (bLocal)
            {
                // Both sortable camera columns are overwritten in place. ValorizzaCamera then
                // reads the translated values from c.Row.
                for (Int32 i = 0; i < myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];
                    string strCamType = "";
                    string strCamStatus = "";

                    if (row["CameraType"] != DBNull.Value)
                    {
                        // localize
                        strCamType = row["CameraType"].ToString().Trim();
                        row["CameraType"] = LocalizeString(strCamType);
                    }

                    if (row["CameraStatusDescription"] != DBNull.Value)
                    {
                        strCamStatus = row["CameraStatusDescription"].ToString().Trim();
                        // localize
                        row["CameraStatusDescription"] = LocalizeString(strCamStatus);
                    }
                }

                DataView vi = new DataView(myDT);
                vi.Sort = sSortFieldNew;

                Int32 rowID = 1;
                foreach (DataRowView c in vi)
                {
                    c["rowID"] = rowID;
                    rowID++;
                }

                int fromRow = PageNumber + 1;
                int toRow = ((PageNumber / MaximumRows) + 1) * MaximumRows;

                vi.RowFilter = "rowID >= " + fromRow.ToString() + " AND rowID <= " + toRow.ToString();

                Int32 j = 0;
                foreach (DataRowView c in vi)
                {
                    // c.Row is the underlying DataRow, and j gives IDs gen-0 upward within the
                    // page.
                    CamList.lstCameras.Add(ValorizzaCamera(c.Row, j));
                    j++;
                }
            }
            else
            {
                // On this path rows are mapped as the service returned them. Only the local-sort
                // path rewrites CameraType and CameraStatusDescription to localized text.
                for (Int32 i = 0; i <myDT.Rows.Count; i++)
                {
                    DataRow row = myDT.Rows[i];
                    CamList.lstCameras.Add(ValorizzaCamera(row, i));
                }
            }
        }

        return CamList;
    }

    /// <summary>
    /// Builds a Camera from one result row, using nRec to form the ID "gen-" + nRec. Text columns
    /// are checked for DBNull and default to empty. The other columns are cast directly.
    /// </summary>
    private static Camera ValorizzaCamera(DataRow row, int nRec)
    {
        String sCamID = "";
        String sExternalCode = "";
        String sSnapshot = string.Empty;
        String sGuiID = "";
        String sCameraType = "";
        String sCameraStatusDescription = "";
        String sCameraDescription = "";

        if (row["CameraID"] != DBNull.Value)
            sCamID = row["CameraID"].ToString();
        if (row["Snapshot"] != DBNull.Value)
            sSnapshot = row["Snapshot"].ToString();
        if (row["CameraDescription"] != DBNull.Value)
            sCameraDescription = row["CameraDescription"].ToString().Trim();
        if (row["CameraExternalCode"] != DBNull.Value)
            sExternalCode = row["CameraExternalCode"].ToString();
        if (row["GuiID"] != DBNull.Value)
        {
            sGuiID = row["GuiID"].ToString().Trim();
        }
        if (row["CameraType"] != DBNull.Value)
            sCameraType = row["CameraType"].ToString().Trim();
        if (row["CameraStatusDescription"] != DBNull.Value)
            sCameraStatusDescription = row["CameraStatusDescription"].ToString().Trim();

        // CameraPtz, CameraTypeID, CameraStatusID, StatusTime, LastUpdateTime, AreaID and Color
        // must be non-null and of the exact boxed types (Boolean, Int32, DateTime, string),
        // otherwise the initializer throws InvalidCastException.
        Camera Cam = new Camera()
        {
            ID = "gen-" + nRec.ToString(),
            Snapshot = sSnapshot,
            CameraID = sCamID,
            CameraDescription = sCameraDescription,
            CameraExternalCode = sExternalCode,
            GuiID = sGuiID,
            CameraPtz = (Boolean)row["CameraPtz"],
            CameraTypeID = (Int32)row["CameraTypeID"],
            CameraType = sCameraType,
            CameraStatusID = (Int32)row["CameraStatusID"],
            CameraStatusDescription = sCameraStatusDescription,
            StatusTime = (DateTime)row["StatusTime"],
            LastUpdateTime = (DateTime)row["LastUpdateTime"],
            AreaID = (Int32)row["AreaID"],
            Color = (string)row["Color"]
        };
        return Cam;
    }
}
