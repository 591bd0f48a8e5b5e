/*
 * Backs the status report grids with static page web methods that return one page of Vbid unit,
 * VMS, LPR unit, service or adapter rows, plus show flags, a no-data image and a device count
 * summary. A grid call turns the client's filter array into query text with buildTextFiltert,
 * parses the optional from/to strings with getDate, picks an order clause and asks a WS_Status2
 * service for the rows; the Vbid, VMS and LPR grids first pass their area text through SafeWhere.
 * Except for VMS, a grid asks SRCountDevices for the total and SRGetDevices for the page, and when
 * the sort column is one of two per-grid text columns it instead fetches up to MAXROWS rows,
 * localizes those columns, then sorts and pages them in a DataView. The VMS grid moves an external
 * code filter into the area text, resolves the area to asset IDs and reads the total from the
 * returned rows. A Valorizza method per grid maps each DataRow to the client object, numbering IDs
 * as gen-N.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp;
using System.Web.Services;
using System.Web.Script.Serialization;
using WebDesktopApp.WS_Status;


public partial class StatusReport : OMNIAPage
{
    /// <summary>
    /// Returns one page of Vbid units. PageNumber is used as a zero-based row offset, not a page
    /// index: it is divided by MaximumRows to get the one-based page for the service, and one is
    /// added to it to get the first row number when paging locally. MaximumRows must be non-zero
    /// for that division.
    /// </summary>
    [WebMethod]
    public static VbidUnitList GetVbidUnits(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        VbidUnitList oVbidUnitList = new VbidUnitList();
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        string sDeviceListQuery = null;
        // Area text is checked before anything else, so a malformed area throws ArgumentException
        // and no service call is made; a null area stays null.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            // With filters, the area clause is joined after the filter text with AND. With no
            // filters, the area alone is the query, and with neither the query stays null.
            sDeviceListQuery = buildTextFiltert(filters);
            // concat WHERE clauses
            if (sArea != null)
                sDeviceListQuery += " AND " + sArea;
        }
        else if (sArea != null)
            sDeviceListQuery = sArea;

        //Assegno un valore di default
        DateTime? dDateFrom = null;

        // Empty or null date strings leave the bound null rather than reaching getDate.
        if (sFrom != null && sFrom.Length > 0)
            dDateFrom = getDate(sFrom);

        //Assegno un valore di default
        DateTime? dDateTo = null;

        if (sTo != null && sTo.Length > 0)
            dDateTo = getDate(sTo);

        // readAll switches to fetching every row, up to MAXROWS, and sorting locally; it is set
        // only for the two localized columns below.
        bool readAll = false;
        string orderByClause = null;
        if (SortField != "")
        {
            // A null SortField also passes the != "" test and lands in the default case, where
            // SafeSort rejects it and the order falls back to StatusTime DESC.
            switch (SortField)
            {
                // These two columns are localized after reading, so the service's order on stored
                // text would not match the displayed text. The order clause built here is applied
                // later to the DataView, not sent to the service.
                case "VbidUnitType":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                case "VbidUnitStatusDescription":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                default:
                    // Any other column goes through SafeSort. A rejected field or direction gives
                    // the plain StatusTime DESC order, and StatusTime itself is not repeated as a
                    // tiebreaker. Example: SortField AreaID with Direction asc gives AreaID ASC,
                    // StatusTime DESC.
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null)
                        orderByClause = "StatusTime DESC";
                    else if (SortField != "StatusTime")
                        orderByClause = sortClause + ", StatusTime DESC";
                    else
                        orderByClause = sortClause;
                    break;
            }
        }
        else
            orderByClause = "StatusTime DESC";

        // The last argument names the count query on the service; this total drives the grid's
        // paging.
        oVbidUnitList.RowCount = endPoint.SRCountDevices(sDeviceListQuery, dDateFrom, dDateTo, "SRCountVbidUnits");

        DataTable dt = null;
        if (readAll)
        {
            // Local sorting caps the read at MAXROWS and overwrites RowCount with that cap, so the
            // grid never pages past the rows actually fetched. Page 1 is requested with no order
            // clause because the order is applied locally.
            int rowCount = oVbidUnitList.RowCount > MAXROWS ? MAXROWS : oVbidUnitList.RowCount;
            oVbidUnitList.RowCount = rowCount;
            dt = endPoint.SRGetDevices(1, rowCount, sDeviceListQuery, null, dDateFrom, dDateTo, "SRGetVbidUnits");
        }
        else
            dt = endPoint.SRGetDevices((PageNumber / MaximumRows) + 1, MaximumRows, sDeviceListQuery, orderByClause, dDateFrom, dDateTo, "SRGetVbidUnits");

        // A null table leaves the list empty, with RowCount as already set.
        if (dt != null)
        {
            if (readAll)
            {
                // Localizing in place before sorting makes the DataView order follow the
                // translated text; only this fetched table is changed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string sVal = "";
                    string sVal2 = "";
                    // Null cells stay DBNull; only non-null values are trimmed and replaced by the
                    // result of LocalizeString.
                    if (row["VbidUnitType"] != DBNull.Value)
                    {
                        sVal = row["VbidUnitType"].ToString().Trim();
                        row["VbidUnitType"] = LocalizeString(sVal);
                    }
                    if (row["VbidUnitStatusDescription"] != DBNull.Value)
                    {
                        sVal2 = row["VbidUnitStatusDescription"].ToString().Trim();
                        row["VbidUnitStatusDescription"] = LocalizeString(sVal2);
                    }
                }
                // The view sorts by orderByClause, for example VbidUnitType ASC, StatusTime DESC.
                DataView dw = new DataView(dt);
                dw.Sort = orderByClause;
                // Numbers the rows 1..n in sorted order in the table's rowID column, which must
                // exist and accept writes. The sort keys don't include rowID, so writing it does
                // not reorder the view.
                int indec = 1;
                foreach (DataRowView rw in dw)
                {
                    rw["rowID"] = indec;
                    indec++;
                }
                // Keeps only the requested page by rowID. Example: PageNumber 40 with MaximumRows
                // 20 gives start 41 and end ((40/20)+1)*20 = 60, so rows ranked 41 to 60 remain;
                // the filtered view keeps the sort order.
                int start = PageNumber + 1;
                int end = ((PageNumber / MaximumRows) + 1) * MaximumRows;
                dw.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();
                // cont restarts at zero for each page, so IDs run gen-0, gen-1 and so on within
                // the page.
                int cont = 0;
                foreach (DataRowView rw in dw)
                {
                    oVbidUnitList.lstVbidUnits.Add(ValorizzaVbidUnit(rw.Row, cont));
                    cont++;
                }
            }
            else
            {
                // On the server-sorted path, rows are taken in the order the service returned
                // them.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    oVbidUnitList.lstVbidUnits.Add(ValorizzaVbidUnit(row, i));
                }
            }
        }

        return oVbidUnitList;
    }

    /// <summary>
    /// Returns "field DIR" only when the field is a plain identifier (letters, digits, underscores
    /// and dots, not starting with a digit) and the direction trims to empty, ASC or DESC in any
    /// case. Anything else, including a null field, gives null. Examples: ("AreaID", " desc ")
    /// gives "AreaID DESC"; ("AreaID", null) gives "AreaID " with a trailing space; ("1x", "ASC")
    /// gives null.
    /// </summary>
    internal static string SafeSort(string sortField, string direction)
    {
        if (sortField == null || !Regex.IsMatch(sortField, "^[A-Za-z_][A-Za-z0-9_.]*$"))
            return null;
        string dir = (direction ?? "").Trim().ToUpper();
        if (dir != "" && dir != "ASC" && dir != "DESC")
            return null;
        return sortField + " " + dir;
    }

    /// <summary>
    /// The area and where texts of the status pages and their exports are where clauses that the
    /// page's script builds: columns compared with numbers or quoted text, IN lists, IS NULL and
    /// LIKE, joined by AND/OR. Text of any other form throws instead of reaching the query.
    /// </summary>
    internal static string SafeWhere(string where)
    {
        // The pattern consumes the text token by token inside an atomic group. It accepts
        // parentheses and commas, runs of comparison characters, signed numbers, single-quoted
        // text with doubled quotes, and the listed keywords. It accepts a column name only when a
        // comparison, IN, LIKE, NOT IN/LIKE or IS follows. Example: AreaID IN (1,2) AND Name LIKE
        // 'a''b%' matches. AreaID alone fails because nothing follows the name, and a semicolon
        // fails because no token accepts it. A blank string matches and is returned.
        if (where != null && !Regex.IsMatch(where, @"^(?>\s*(?:[(),]|[<>=!]+|-?[0-9]+(?:\.[0-9]+)?|'(?:[^']|'')*'|(?:AND|OR|NOT|IN|IS|NULL|LIKE)\b|[A-Za-z_][A-Za-z0-9_.]*(?=\s*(?:[<>=!]|(?:NOT\s+)?(?:IN|LIKE)\b|IS\b))))*\s*$", RegexOptions.IgnoreCase))
            throw new ArgumentException("The where clause is not of the form the page sends.", "where");
        return where;
    }

    /// <summary>
    /// Maps one Vbid unit row. Text columns that are DBNull become empty strings, and the
    /// description, GuiID, type and status texts are trimmed. VbidUnitTypeID, AreaID and Color are
    /// cast directly, so those columns must be present and non-null in every row, while status ID
    /// and StatusTime map DBNull to null. nRec only feeds the gen-N ID.
    /// </summary>
    private static VbidUnit ValorizzaVbidUnit(DataRow row, int nRec)
    {
        string sVbidUnitID = "";
        string sVbidUnitDescription = "";
        string sVbidUnitExternalCode = "";
        string sGuiID = "";
        string sVbidUnitType = "";
        string sVbidUnitStatusDescription = "";

        if (row["VbidUnitID"] != DBNull.Value)
            sVbidUnitID = row["VbidUnitID"].ToString();

        if (row["VbidUnitDescription"] != DBNull.Value)
            sVbidUnitDescription = row["VbidUnitDescription"].ToString().Trim();

        if (row["VbidUnitExternalCode"] != DBNull.Value)
            sVbidUnitExternalCode = row["VbidUnitExternalCode"].ToString();

        if (row["GuiID"] != DBNull.Value)
            sGuiID = row["GuiID"].ToString().Trim();

        if (row["VbidUnitType"] != DBNull.Value)
            sVbidUnitType = row["VbidUnitType"].ToString().Trim();

        if (row["VbidUnitStatusDescription"] != DBNull.Value)
            sVbidUnitStatusDescription = row["VbidUnitStatusDescription"].ToString().Trim();

        VbidUnit oVbidUnit = new VbidUnit
        {
            ID = "gen-" + nRec.ToString(),
            VbidUnitID = sVbidUnitID,
            VbidUnitDescription = sVbidUnitDescription,
            VbidUnitExternalCode = sVbidUnitExternalCode,
            GuiID = sGuiID,
            VbidUnitTypeID = (int)row["VbidUnitTypeID"],
            VbidUnitType = sVbidUnitType,
            VbidUnitStatusID = row["VbidUnitStatusID"] != DBNull.Value ? (int?)row["VbidUnitStatusID"] : null,
            VbidUnitStatusDescription = sVbidUnitStatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : null,
            AreaID = (int)row["AreaID"],
            Color = (String)row["Color"],
        };
        return oVbidUnit;
    }

    /// <summary>
    /// Returns one page of VMS rows. Unlike the other grids, it restricts by area through asset
    /// IDs, sorts only on the service and reads the total from the returned rows. PageNumber is a
    /// row offset, as in GetVbidUnits.
    /// </summary>
    [WebMethod]
    public static VMSList GetVMS(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        VMSList oVMSList = new VMSList();
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        string newVmsExternalCode = "";
        sArea = SafeWhere(sArea);

        // A VmsExternalCode filter is taken out of the filter array and turned into a LIKE on
        // ExternalCode added to the area text, so it is applied through the area lookup rather
        // than through buildTextFiltert. The entry's second element must be a dictionary with a
        // value key.
        if (filters != null && filters.Count() > 0)
        {
            if (filters.Where(f => (string)f[0] == "VmsExternalCode").Count() > 0)
            {
                // A failed cast inside the loop is swallowed. filters is reassigned only after the
                // loop, so in that case it keeps its original entries, including the external code
                // one, and the area text is left unchanged.
                try
                {
                    List<Object[]> lFilters = new List<object[]>();
                    foreach (object[] f in filters)
                    {
                        if ((string)f[0] == "VmsExternalCode")
                        {
                            // If several entries name VmsExternalCode, the value of the last one
                            // wins.
                            newVmsExternalCode = (string)((Dictionary<string, object>)f[1])["value"];
                        }
                        else
                        {
                            lFilters.Add(f);
                        }
                    }

                    filters = lFilters.ToArray();
                    // Quotes are doubled, and the term is prefixed with AND only when area text
                    // already exists. Example: area AreaID = 3 with value A'1 gives AreaID = 3 AND
                    // ExternalCode like '%A''1%'. With no area, the result starts at ExternalCode,
                    // and a null value gives like '%%'.
                    newVmsExternalCode = (sArea != null && sArea != "" ? " AND " : "") + "ExternalCode like '%" + (newVmsExternalCode ?? "").Replace("'", "''") + "%'";
                    sArea += newVmsExternalCode;
                }
                catch
                { }
            }
        }

        // The service resolves the area text into a comma-separated asset ID list. With no area
        // text the list stays an empty string, which is what sets it apart from the Empty marker
        // below.
        string assetIDsCommaSeparated = "";
        if ((sArea != null) && (sArea != ""))
        {
            assetIDsCommaSeparated = endPoint.SRGetVMSbyArea(sArea);
            if (string.IsNullOrEmpty(assetIDsCommaSeparated))
                assetIDsCommaSeparated = "Empty"; //when the assetIDsCommaSeparated is empty, because not exist VMS associated to the filter.
        }

        string query = null;
        // Only the remaining filters go into the query text, since the area is carried by the
        // asset ID list. A null filters array leaves the query null.
        if (filters != null)
            query = buildTextFiltert(filters);

        DateTime? dFrom = null;
        if (sFrom != null && sFrom.Length > 0)
            dFrom = getDate(sFrom);

        DateTime? dTo = null;
        if (sTo != null && sTo.Length > 0)
            dTo = getDate(sTo);

        // Follows the same rules as the default sort case in GetVbidUnits, but with no locally
        // sorted columns. A null or rejected sort keeps StatusTime DESC, and every accepted field
        // is sorted on the service.
        string sortExpression = "StatusTime DESC";
        if (SortField != "")
        {
            string sortClause = SafeSort(SortField, Direction);
            if (sortClause != null && SortField != "StatusTime")
                sortExpression = sortClause + ", StatusTime DESC";
            else if (sortClause != null)
                sortExpression = sortClause;
        }

        endPoint.Timeout = 300 * 1000; //5 minutes Timeout (for not hung the PTV AVL window)
        // The page index is (PageNumber / MaximumRows) + 1; for example, offset 0 with 25 rows per
        // page asks for page 1.
        DataTable dt = endPoint.SRGetVMS(
            (PageNumber / MaximumRows) + 1,
            MaximumRows,
            query,
            sortExpression,
            dFrom,
            dTo,
            assetIDsCommaSeparated,
            Util.GetVMSStatusTranslated());

        #region GetRowCount
        // The total comes from the TotRows column of the first returned row, and an empty page
        // sets RowCount to 0. A missing or unparsable TotRows is swallowed, leaving RowCount at
        // the value VMSList started with.
        try
        {
            int total = 0;
            if (dt.Rows.Count > 0)
            {
                total = int.Parse(dt.Rows[0]["TotRows"].ToString());
                oVMSList.RowCount = total;
            }
            else
            {
                oVMSList.RowCount = total;
            }
        }
        catch
        { }
        #endregion GetRowCount

        // Row index i becomes the gen-i ID, restarting at zero for each page.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            DataRow row = dt.Rows[i];
            oVMSList.lstVMS.Add(ValorizzaVMS(row, i));
        }

        return oVMSList;
    }
    /// <summary>
    /// Maps one VMS row. Strings default to empty on DBNull, the type ID defaults to 0, and status
    /// ID and StatusTime default to null, while AreaID and Color must be non-null.
    /// </summary>
    private static VMS ValorizzaVMS(DataRow row, int nRec)
    {
        string sVariableMessageSignID = "";
        string sVmsDescription = "";
        string sVmsExternalCode = "";
        string sVmsTypeName = "";
        string sVmsStatusDescription = "";
        string sSnapshot = string.Empty;


        if (row["VariableMessageSignID"] != DBNull.Value)
            sVariableMessageSignID = row["VariableMessageSignID"].ToString();
        if (row["Snapshot"] != DBNull.Value)
            sSnapshot = row["Snapshot"].ToString();
        if (row["VmsDescription"] != DBNull.Value)
            sVmsDescription = row["VmsDescription"].ToString().Trim();
        if (row["VmsExternalCode"] != DBNull.Value)
        {
            // Pads the external code on the left to four characters and keeps the last four. For
            // example, 7 becomes 00007 minus its first character, giving 0007, and 12345 becomes
            // 000012345 minus five characters, giving 2345.
            sVmsExternalCode = "0000" + row["VmsExternalCode"].ToString();
            sVmsExternalCode = sVmsExternalCode.Remove(0, sVmsExternalCode.Length - 4);
        }
        if (row["VmsTypeName"] != DBNull.Value)
            sVmsTypeName = row["VmsTypeName"].ToString().Trim();
        if (row["VmsStatusDescription"] != DBNull.Value)
            sVmsStatusDescription = row["VmsStatusDescription"].ToString().Trim();

        VMS oVMS = new VMS
        {
            ID = "gen-" + nRec.ToString(),
            VariableMessageSignID = sVariableMessageSignID,
            VmsDescription = sVmsDescription,
            Snapshot = sSnapshot,
            VmsExternalCode = sVmsExternalCode,
            VariableMessageSignTypeID = row["VariableMessageSignTypeID"] == DBNull.Value ? 0 : (int)row["VariableMessageSignTypeID"],
            VmsTypeName = sVmsTypeName,
            VariableMessageSignStatusID = row["VariableMessageSignStatusID"] != DBNull.Value ? (int?)row["VariableMessageSignStatusID"] : null,
            VmsStatusDescription = sVmsStatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : null,
            AreaID = (int)row["AreaID"],
            Color = (String)row["Color"],
            MessageContent = row["MessageContent"] == DBNull.Value ? "" : row["MessageContent"].ToString(),
        };
        return oVMS;
    }

    /// <summary>
    /// Returns one page of LPR units by the same steps as GetVbidUnits. LprUnitTypeName and
    /// LprUnitStatusDescription are the locally sorted, localized columns, and SRCountLprs and
    /// SRGetLprs are the service query names.
    /// </summary>
    [WebMethod]
    public static LprList GetLprs(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        LprList oLprList = new LprList();
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        string sDeviceListQuery = null;
        // Area text is validated first, and a malformed one throws before any service call; it is
        // then joined to the filter text with AND, or used alone.
        sArea = SafeWhere(sArea);
        if (filters != null)
        {
            sDeviceListQuery = buildTextFiltert(filters);
            // concat WHERE clauses
            if (sArea != null)
                sDeviceListQuery += " AND " + sArea;
        }
        else if (sArea != null)
            sDeviceListQuery = sArea;

        //Assegno un valore di default
        DateTime? dDateFrom = null;

        if (sFrom != null && sFrom.Length > 0)
            dDateFrom = getDate(sFrom);

        //Assegno un valore di default
        DateTime? dDateTo = null;

        if (sTo != null && sTo.Length > 0)
            dDateTo = getDate(sTo);

        bool readAll = false;
        string orderByClause = null;
        // A null SortField takes the default case and ends at StatusTime DESC, because SafeSort
        // rejects it.
        if (SortField != "")
        {
            switch (SortField)
            {
                case "LprUnitTypeName":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                case "LprUnitStatusDescription":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                default:
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null)
                        orderByClause = "StatusTime DESC";
                    else if (SortField != "StatusTime")
                        orderByClause = sortClause + ", StatusTime DESC";
                    else
                        orderByClause = sortClause;
                    break;
            }
        }
        else
            orderByClause = "StatusTime DESC";

        oLprList.RowCount = endPoint.SRCountDevices(sDeviceListQuery, dDateFrom, dDateTo, "SRCountLprs");

        DataTable dt = null;
        if (readAll)
        {
            // Caps the read at MAXROWS and reports that cap as RowCount, so paging stays within
            // the fetched rows.
            int rowCount = oLprList.RowCount > MAXROWS ? MAXROWS : oLprList.RowCount;
            oLprList.RowCount = rowCount;
            dt = endPoint.SRGetDevices(1, rowCount, sDeviceListQuery, null, dDateFrom, dDateTo, "SRGetLprs");
        }
        else
            dt = endPoint.SRGetDevices((PageNumber / MaximumRows) + 1, MaximumRows, sDeviceListQuery, orderByClause, dDateFrom, dDateTo, "SRGetLprs");

        if (dt != null)
        {
            if (readAll)
            {
                // Localizing before the DataView sort makes the order follow the displayed text
                // rather than the stored values.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string sVal = "";
                    string sVal2 = "";
                    if (row["LprUnitTypeName"] != DBNull.Value)
                    {
                        sVal = row["LprUnitTypeName"].ToString().Trim();
                        row["LprUnitTypeName"] = LocalizeString(sVal);
                    }
                    if (row["LprUnitStatusDescription"] != DBNull.Value)
                    {
                        sVal2 = row["LprUnitStatusDescription"].ToString().Trim();
                        row["LprUnitStatusDescription"] = LocalizeString(sVal2);
                    }
                }
                DataView dw = new DataView(dt);
                dw.Sort = orderByClause;
                int indec = 1;
                foreach (DataRowView rw in dw)
                {
                    rw["rowID"] = indec;
                    indec++;
                }
                // Uses the same rowID window as GetVbidUnits; for example, offset 0 with 10 rows
                // per page keeps rows ranked 1 to 10.
                int start = PageNumber + 1;
                int end = ((PageNumber / MaximumRows) + 1) * MaximumRows;
                dw.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();
                int cont = 0;
                foreach (DataRowView rw in dw)
                {
                    oLprList.lstLprs.Add(ValorizzaLpr(rw.Row, cont));
                    cont++;
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    oLprList.lstLprs.Add(ValorizzaLpr(row, i));
                }
            }
        }

        return oLprList;
    }

    /// <summary>
    /// Maps one LPR row with the same null rules as ValorizzaVbidUnit: LprUnitTypeID, AreaID and
    /// Color must be non-null, while status ID and StatusTime may be null.
    /// </summary>
    private static Lpr ValorizzaLpr(DataRow row, int nRec)
    {
        string sLprUnitID = "";
        string sLprUnitDescription = "";
        string sLprUnitExternalCode = "";
        string sGuiID = "";
        string sLprUnitTypeName = "";
        string sLprUnitStatusDescription = "";


        if (row["LprUnitID"] != DBNull.Value)
            sLprUnitID = row["LprUnitID"].ToString();

        if (row["LprUnitDescription"] != DBNull.Value)
            sLprUnitDescription = row["LprUnitDescription"].ToString().Trim();

        if (row["LprUnitExternalCode"] != DBNull.Value)
            sLprUnitExternalCode = row["LprUnitExternalCode"].ToString();

        if (row["GuiID"] != DBNull.Value)
            sGuiID = row["GuiID"].ToString().Trim();

        if (row["LprUnitTypeName"] != DBNull.Value)
            sLprUnitTypeName = row["LprUnitTypeName"].ToString().Trim();

        if (row["LprUnitStatusDescription"] != DBNull.Value)
            sLprUnitStatusDescription = row["LprUnitStatusDescription"].ToString().Trim();

        Lpr oLpr = new Lpr
        {
            ID = "gen-" + nRec.ToString(),
            LprUnitID = sLprUnitID,
            LprUnitDescription = sLprUnitDescription,
            LprUnitExternalCode = sLprUnitExternalCode,
            GuiID = sGuiID,
            LprUnitTypeID = (int)row["LprUnitTypeID"],
            LprUnitTypeName = sLprUnitTypeName,
            LprUnitStatusID = row["LprUnitStatusID"] != DBNull.Value ? (int?)row["LprUnitStatusID"] : null,
            LprUnitStatusDescription = sLprUnitStatusDescription,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : null,
            AreaID = (int)row["AreaID"],
            Color = (String)row["Color"],
        };
        return oLpr;
    }


    /// <summary>
    /// Returns one page of software service rows with the count, read and local-sort steps of
    /// GetVbidUnits. ExeName and Description are the locally sorted, localized columns, and
    /// SRCountServices and SRGetServices are the query names.
    /// </summary>
    [WebMethod]
    public static ServList GetServ(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        ServList oServList = new ServList();
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        string sDeviceListQuery = null;
        // With no filters, the query stays null and the service calls get no filter text.
        if (filters != null)
        {
            sDeviceListQuery = buildTextFiltert(filters);
        }


        //Assegno un valore di default
        DateTime? dDateFrom = null;

        if (sFrom != null && sFrom.Length > 0)
            dDateFrom = getDate(sFrom);

        //Assegno un valore di default
        DateTime? dDateTo = null;

        if (sTo != null && sTo.Length > 0)
            dDateTo = getDate(sTo);

        bool readAll = false;
        string orderByClause = null;
        if (SortField != "")
        {
            switch (SortField)
            {
                case "ExeName":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                case "Description":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                default:
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null)
                        orderByClause = "StatusTime DESC";
                    else if (SortField != "StatusTime")
                        orderByClause = sortClause + ", StatusTime DESC";
                    else
                        orderByClause = sortClause;
                    break;
            }
        }
        else
            orderByClause = "StatusTime DESC";

        oServList.RowCount = endPoint.SRCountDevices(sDeviceListQuery, dDateFrom, dDateTo, "SRCountServices");

        DataTable dt = null;
        if (readAll)
        {
            // Caps the read at MAXROWS and lowers RowCount to match, so the local pager cannot ask
            // for rows that were not fetched.
            int rowCount = oServList.RowCount > MAXROWS ? MAXROWS : oServList.RowCount;
            oServList.RowCount = rowCount;
            dt = endPoint.SRGetDevices(1, rowCount, sDeviceListQuery, null, dDateFrom, dDateTo, "SRGetServices");
        }
        else
            dt = endPoint.SRGetDevices((PageNumber / MaximumRows) + 1, MaximumRows, sDeviceListQuery, orderByClause, dDateFrom, dDateTo, "SRGetServices");

        if (dt != null)
        {
            if (readAll)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string sVal = "";
                    string sVal2 = "";
                    if (row["ExeName"] != DBNull.Value)
                    {
                        sVal = row["ExeName"].ToString().Trim();
                        row["ExeName"] = LocalizeString(sVal);
                    }
                    if (row["Description"] != DBNull.Value)
                    {
                        sVal2 = row["Description"].ToString().Trim();
                        row["Description"] = LocalizeString(sVal2);
                    }
                }
                DataView dw = new DataView(dt);
                dw.Sort = orderByClause;
                int indec = 1;
                foreach (DataRowView rw in dw)
                {
                    rw["rowID"] = indec;
                    indec++;
                }
                // For example, offset 20 with 20 rows per page keeps rows ranked 21 to 40 of the
                // locally sorted set.
                int start = PageNumber + 1;
                int end = ((PageNumber / MaximumRows) + 1) * MaximumRows;
                dw.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();
                int cont = 0;
                foreach (DataRowView rw in dw)
                {
                    oServList.lstServ.Add(ValorizzaServ(rw.Row, cont));
                    cont++;
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    oServList.lstServ.Add(ValorizzaServ(row, i));
                }
            }
        }

        return oServList;
    }

    /// <summary>
    /// Maps one service row, reading every column with a DBNull check. Text becomes empty, and
    /// TCP_port, StatusTime and SoftwareStatusID become null, so no column here must be non-null.
    /// </summary>
    private static Serv ValorizzaServ(DataRow row, int nRec)
    {
        string _SoftwareModuleID = "";
        string _WorkstationID = "";
        string _Name = "";
        string _ExeName = "";
        string _Version = "";
        string _Description = "";
        string _WorkstationName = "";
        string _WorkstationDescription = "";


        if (row["SoftwareModuleID"] != DBNull.Value)
            _SoftwareModuleID = row["SoftwareModuleID"].ToString();

        if (row["WorkstationID"] != DBNull.Value)
            _WorkstationID = row["WorkstationID"].ToString().Trim();

        if (row["Name"] != DBNull.Value)
            _Name = row["Name"].ToString();

        if (row["ExeName"] != DBNull.Value)
            _ExeName = row["ExeName"].ToString().Trim();

        if (row["Version"] != DBNull.Value)
            _Version = row["Version"].ToString().Trim();

        if (row["Description"] != DBNull.Value)
            _Description = row["Description"].ToString().Trim();

        if (row["WorkstationName"] != DBNull.Value)
            _WorkstationName = row["WorkstationName"].ToString().Trim();

        if (row["WorkstationDescription"] != DBNull.Value)
            _WorkstationDescription = row["WorkstationDescription"].ToString().Trim();

        Serv oServ = new Serv
        {
            ID = "gen-" + nRec.ToString(),
            SoftwareModuleID = _SoftwareModuleID,
            WorkstationID = _WorkstationID,
            Name = _Name,
            ExeName = _ExeName,
            Version = _Version,
            TCP_port = row["TCP_port"] != DBNull.Value ? (int?)row["TCP_port"] : null,
            StatusTime = row["StatusTime"] != DBNull.Value ? (DateTime?)row["StatusTime"] : null,
            SoftwareStatusID = row["SoftwareStatusID"] != DBNull.Value ? (int?)row["SoftwareStatusID"] : null,
            Description = _Description,
            WorkstationName = _WorkstationName,
            WorkstationDescription = _WorkstationDescription
        };
        return oServ;
    }

    /// <summary>
    /// bool.TryParse leaves showVms false when the service returns null or any text other than true
    /// or false in any case, so a bad answer yields false rather than an exception.
    /// </summary>
    [WebMethod]
    public static bool GetShowVms()
    {
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        bool showVms = false;
        bool.TryParse(endPoint.GetShowVms(), out showVms);
        return showVms;
    }

    /// <summary>
    /// Picks the bold and regular texts from the WebResources global resources by device type,
    /// compared case-insensitively with vms or camera. Any other type sends two empty strings to
    /// the configuration service's GetNoDataImage, whose string result is returned.
    /// </summary>
    [WebMethod]
    public static string GetNoDataImage(string deviceType)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration endPoint = new WebDesktopApp.WS_Configuration.WS_Configuration();

        string boldTranslate = "";
        string regularTranslate = "";

        if (deviceType.ToLower().Equals("vms"))
        {
            boldTranslate = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
            regularTranslate = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
        }
        else if (deviceType.ToLower().Equals("camera"))
        {
            boldTranslate = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
            regularTranslate = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
        }

        return endPoint.GetNoDataImage(boldTranslate, regularTranslate);
    }


    /// <summary>
    /// As in GetShowVms, any reply that does not parse as a boolean gives false.
    /// </summary>
    [WebMethod]
    public static bool GetShowCamera()
    {
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        bool showCamera = false;
        bool.TryParse(endPoint.GetShowCamera(), out showCamera);
        return showCamera;
    }
    /// <summary>
    /// Builds a single-row grid for the client from the first row of the per-user device count
    /// table; the user comes from the currentUser session entry.
    /// </summary>
    [WebMethod]
    public static object[][] GetCountDevices()
    {
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        WebDesktopApp.WS_Access.User oUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
        DataTable dt = endPoint.SOSRCountDevices(oUser._iUserID);
        //preparo la struttura dati per il client
        ArrayList grid = new ArrayList();
        if (dt != null && dt.Rows.Count > 0)
        {
            object[] row;
            DataRow oRow = dt.Rows[0];
            // Slot 0 holds the row ID gen-1. Slots 1 to 28 hold fourteen pairs of a total and its
            // active count, with totals in odd slots and active counts in even slots; for example,
            // 9 and 10 are cameras. Cells are assigned as the DataTable holds them, DBNull
            // included.
            row = new object[29];
            row[0] = "gen-1";
            row[1] = oRow["nControllers"];
            row[2] = oRow["nControllersAttivi"];
            row[3] = oRow["nRoadsideUnits"];
            row[4] = oRow["nRoadsideUnitsAttivi"];
            row[5] = oRow["nDetectors"];
            row[6] = oRow["nDetectorsAttivi"];
            row[7] = oRow["nDetectionUnits"];
            row[8] = oRow["nDetectionUnitsAttivi"];
            row[9] = oRow["nCameras"];
            row[10] = oRow["nCamerasAttive"];
            row[11] = oRow["nVbidUnits"];
            row[12] = oRow["nVbidUnitsAttivi"];
            row[13] = oRow["nVariableMessageSigns"];
            row[14] = oRow["nVariableMessageSignsAttivi"];
            row[15] = oRow["nLprUnits"];
            row[16] = oRow["nLprUnitsAttivi"];
            row[17] = oRow["nParkingHouses"];
            row[18] = oRow["nParkingHousesAttivi"];
            row[19] = oRow["nParkingSigns"];
            row[20] = oRow["nParkingSignsAttivi"];
            row[21] = oRow["nEnvironmentSensors"];
            row[22] = oRow["nEnvironmentSensorsAttivi"];
            row[23] = oRow["nAdapters"];
            row[24] = oRow["nAdaptersAttivi"];
            row[25] = oRow["nSignalGroups"];
            row[26] = oRow["nSignalGroupsAttivi"];
            row[27] = oRow["nVehicles"];
            row[28] = oRow["nVehiclesAttivi"];

            grid.Add(row);
        }
        // With no table or no rows, the result is an empty array rather than null.
        return (object[][])grid.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Returns one page of adapter rows by the GetVbidUnits steps. TypeName and StatusDescription
    /// are the locally sorted, localized columns, and SRCountAdapters and SRGetAdapters are the
    /// query names.
    /// </summary>
    [WebMethod]
    public static AdapterList GetAdapters(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea)
    {
        AdapterList oAdapterList = new AdapterList();
        WebDesktopApp.WS_Status.WS_Status2 endPoint = new WebDesktopApp.WS_Status.WS_Status2();
        string sDeviceListQuery = null;
        if (filters != null)
        {
            sDeviceListQuery = buildTextFiltert(filters);
        }

        //Assegno un valore di default
        DateTime? dDateFrom = null;

        if (sFrom != null && sFrom.Length > 0)
            dDateFrom = getDate(sFrom);

        //Assegno un valore di default
        DateTime? dDateTo = null;

        if (sTo != null && sTo.Length > 0)
            dDateTo = getDate(sTo);

        bool readAll = false;
        string orderByClause = null;
        if (SortField != "")
        {
            switch (SortField)
            {
                case "TypeName":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                case "StatusDescription":
                    orderByClause = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    readAll = true;
                    break;
                default:
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null)
                        orderByClause = "StatusTime DESC";
                    else if (SortField != "StatusTime")
                        orderByClause = sortClause + ", StatusTime DESC";
                    else
                        orderByClause = sortClause;
                    break;
            }
        }
        else
            orderByClause = "StatusTime DESC";

        oAdapterList.RowCount = endPoint.SRCountDevices(sDeviceListQuery, dDateFrom, dDateTo, "SRCountAdapters");

        DataTable dt = null;
        if (readAll)
        {
            // Caps the read at MAXROWS, and RowCount is set to the same cap so the pager stays
            // within the fetched rows.
            int rowCount = oAdapterList.RowCount > MAXROWS ? MAXROWS : oAdapterList.RowCount;
            oAdapterList.RowCount = rowCount;
            dt = endPoint.SRGetDevices(1, rowCount, sDeviceListQuery, null, dDateFrom, dDateTo, "SRGetAdapters");
        }
        else
            dt = endPoint.SRGetDevices((PageNumber / MaximumRows) + 1, MaximumRows, sDeviceListQuery, orderByClause, dDateFrom, dDateTo, "SRGetAdapters");

        // A null table returns the list with only RowCount set.
        if (dt != null)
        {
            if (readAll)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    string sVal = "";
                    string sVal2 = "";
                    if (row["TypeName"] != DBNull.Value)
                    {
                        sVal = row["TypeName"].ToString().Trim();
                        row["TypeName"] = LocalizeString(sVal);
                    }
                    if (row["StatusDescription"] != DBNull.Value)
                    {
                        sVal2 = row["StatusDescription"].ToString().Trim();
                        row["StatusDescription"] = LocalizeString(sVal2);
                    }
                }
                DataView dw = new DataView(dt);
                dw.Sort = orderByClause;
                int indec = 1;
                foreach (DataRowView rw in dw)
                {
                    rw["rowID"] = indec;
                    indec++;
                }
                // The window runs from PageNumber + 1 to the end of that page. For example, offset
                // 5 with 10 rows per page gives start 6 and end 10, because 5/10 is 0 in integer
                // division.
                int start = PageNumber + 1;
                int end = ((PageNumber / MaximumRows) + 1) * MaximumRows;
                dw.RowFilter = "rowID >= " + start.ToString() + " AND rowID <= " + end.ToString();
                int cont = 0;
                foreach (DataRowView rw in dw)
                {
                    oAdapterList.lstAdapters.Add(ValorizzaAdapter(rw.Row, cont));
                    cont++;
                }
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    oAdapterList.lstAdapters.Add(ValorizzaAdapter(row, i));
                }
            }
        }

        return oAdapterList;
    }

}
