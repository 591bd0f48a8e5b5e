/*
 * Builds a spreadsheet export of one system overview grid. On first load the page reads the query
 * string, picks a dataset by the `tabella` value, fetches a DataTable from the status web service
 * and passes it to a parse method. The parse methods share one pattern. They overwrite text
 * columns of the fetched rows in place with localized values. They then apply the request's row
 * filter and sort through a DataView and copy the visible rows, by column index, into a
 * schema-only clone. Controller exports also strip two custom clauses from the filter and test
 * them in code against counter columns. Parking houses are rebuilt into a derived table with an
 * occupancy percentage and free-space strings. The resulting table goes to DataExport, and the
 * boolean it returns is stored in txtSendMailOK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Globalization;
using ImageLibrary;

public partial class SystemOverviewExporter : System.Web.UI.Page
{

    private const int MAX_SIZE = 50000;

    /// <summary>
    /// Runs the whole export during page load. Every input comes from the query string: `tabella`
    /// picks the dataset, `where` and `sort` are DataView filter and sort expressions, `area` is
    /// passed to the service, and `fields`/`headersField` go unchanged to DataExport.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before any resource lookup below, with the current Session and Request.
        OMNIAPage.MyInitializeCulture(Session, Request);

        // The export runs only on the first request, not on postbacks. A postback leaves
        // txtSendMailOK as it was.
        if (!IsPostBack)
        {
            //esporta il Grid
            WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();

            // Stays null when `tabella` matches no case. In that case nothing is exported and
            // txtSendMailOK is not set.
            DataTable dt = null;
            string tabella = Request.QueryString["tabella"];
            string where = Request.QueryString["where"];
            string area = Request.QueryString["area"];
            string fields = Request.QueryString["fields"];
            string headersField = Request.QueryString["headersField"];
            string sort = Request.QueryString["sort"];
            // A missing flag defaults to "false". Convert.ToBoolean accepts "true" or "false" in
            // any letter case and throws FormatException for any other text.
            bool hideBCK = Convert.ToBoolean(Request.QueryString["hbck"] != null ? Request.QueryString["hbck"] : "false");
            bool hideACK = Convert.ToBoolean(Request.QueryString["hack"] != null ? Request.QueryString["hack"] : "false");
            bool isObject = Convert.ToBoolean(Request.QueryString["isobject"] != null ? Request.QueryString["isobject"] : "false");
            // The parse methods replace Severity with translated text, so a sort on it is
            // redirected to the SeverityID column. Only the second space-separated token is kept
            // as the direction: "Severity DESC" becomes "SeverityID DESC". The sort value must
            // contain a space, or the index [1] throws.
            if (sort != null && sort.ToLowerInvariant().Contains("severity"))
            {
                sort = "SeverityID " + sort.Split(' ')[1];
            }
            // Each case sets a default sort when none was given, fetches its table and chooses a
            // parse method. Alarm grids default to "AlarmTime DESC", object grids to "StatusTime
            // DESC", and detection units to "Time DESC".
            switch (tabella)
            {
                // All alarm grids except parking alarms go through parseAlarm, so only they honour
                // the hbck/hack flags.
                case "alarm":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "controller":
                    sort = sort != null ? sort : "StatusTime DESC";
                    dt = ws.SOGetControllers(area);
                    dt = parseController(dt, where, sort);
                    break;

                case "roadsideunit":
                    sort = sort != null ? sort : "StatusTime DESC";
                    dt = ws.SOGetRoadsideUnits(area);
                    dt = parseRsu(dt, where, sort);
                    break;

                case "detector":
                    sort = sort != null ? sort : "StatusTime DESC";
                    dt = ws.SOGetDetectors(area);
                    dt = parseDetector(dt, where, sort);
                    break;

                // The service lists are fetched without the area argument, so `area` has no effect
                // for "service" or "gridServiceAlarmId".
                case "service":
                    sort = sort != null ? sort : "StatusTime DESC";
                    dt = ws.SOGetServices();
                    dt = parseService(dt, where, sort);
                    break;

                case "gridParkingAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetParkingAlarms(area);
                    dt = parseParkingAlarms(dt, where, sort);
                    break;

                case "gridParkingHouseId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    // Parking houses are not taken straight from the service. They are rebuilt
                    // locally with computed occupancy and space columns before the shared
                    // parseObject filtering and translation.
                    DataTable dtParkingHouse = getParkingHousesDataTable(area);
                    dt = parseObject(dtParkingHouse, where, sort, tabella);
                    break;

                case "gridParkingSignId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtParkingSigns = ws.SOGetParkingSigns(area);
                    dt = parseObject(dtParkingSigns, where, sort, tabella);
                    break;

                case "gridVideoAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetCameraAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridVideoCameraId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtVideoCamera = ws.SOGetCameras(area);
                    dt = parseObject(dtVideoCamera, where, sort, tabella);
                    break;

                case "gridEnvironmentSensorAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetEnvironmentSensorAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridEnvironmentSensorId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtEnvironmentSensor = ws.SOGetEnvironmentSensors(area);
                    dt = parseObject(dtEnvironmentSensor, where, sort, tabella);
                    break;

                case "gridVbidUnitId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtVbidUnit = ws.SOGetVbidUnits(area);
                    dt = parseObject(dtVbidUnit, where, sort, tabella);
                    break;

                case "gridVmsAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetVmsAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridVmsId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    // The VMS fetch also receives the translated VMS status list from Util, in
                    // addition to the area.
                    DataTable dtVms = ws.SOGetVms(area, Util.GetVMSStatusTranslated());
                    dt = parseObject(dtVms, where, sort, tabella);
                    break;

                case "gridLprAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetLprUnitAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridLprId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtLpr = ws.SOGetLprUnits(area);
                    dt = parseObject(dtLpr, where, sort, tabella);
                    break;

                case "gridServiceAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetServiceAlarms();
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridVehicleAlarmId":
                    sort = sort != null ? sort : "AlarmTime DESC";
                    dt = ws.SOGetVehicleAlarms(area);
                    dt = parseAlarm(dt, where, sort, hideBCK, hideACK);
                    break;

                case "gridVehicleId":
                    sort = sort != null ? sort : "StatusTime DESC";

                    DataTable dtVehicle = ws.SOGetVehicles(area);
                    dt = parseObject(dtVehicle, where, sort, tabella);
                    break;

                // Detection units have their own parse method, which localizes only the Status
                // column.
                case "detectionUnit":
                    sort = sort != null ? sort : "Time DESC";
                    dt = ws.SOGetDetectionUnits(area);
                    dt = parseDetectionUnit(dt, where, sort);
                    break;

            }

            // A null table occurs for an unknown `tabella`. It also occurs when a fetch returns
            // null, because every parse method returns null for null input.
            if (dt != null)
            {
                // `fields`, `headersField` and `isObject` go to DataExport exactly as they came
                // from the query string. "SystemOverview" is passed as a fixed string argument.
                DataExport excel = new DataExport(dt, HttpContext.Current.Response, HttpContext.Current, false, fields, headersField, "SystemOverview", isObject);
                Boolean ret = excel.SaveToExcel(false);//Send direct mail
                // Records the outcome of SaveToExcel in the hidden text box: "1" when it returned
                // true, "0" otherwise.
                txtSendMailOK.Text = ret ? "1" : "0";
            }


        }
    }

    /// <summary>
    /// Get the table of parking houses
    /// </summary>
    /// <param name="filterAreas"> areas </param>
    /// <returns></returns>
    private DataTable getParkingHousesDataTable(string filterAreas)
    {
        // Each inner array holds nine values in a fixed order. That order must match the nine
        // columns added below, because rows are filled by position.
        object[][] Items = GetParkingHouses(filterAreas);
        // All columns except StatusTime are untyped, so they take the default string type.
        // Occupancy and the space columns therefore hold text such as "75" or "15 (60)", not
        // numbers.
        DataTable dt = new DataTable();

        dt.Columns.Add("ID");
        dt.Columns.Add("ParkingHouseExternalCode");
        dt.Columns.Add("ParkingHouseDescription");
        dt.Columns.Add("ParkingHouseType");
        dt.Columns.Add("Occupancy");
        dt.Columns.Add("Spaces");
        dt.Columns.Add("ReservedSpaces");
        dt.Columns.Add("ParkingHouseStatusDescription");
        // StatusTime is typed DateTime, so a sort such as "StatusTime DESC" orders chronologically
        // rather than alphabetically.
        dt.Columns.Add(new DataColumn("StatusTime", typeof(DateTime)));

        // An empty service result gives an empty array, and the table keeps its columns with zero
        // rows.
        for (int i = 0; i < Items.Length; i++)
        {
            DataRow r = dt.NewRow();

            r[0] = Items[i][0];
            r[1] = Items[i][1];
            r[2] = Items[i][2];
            r[3] = Items[i][3];
            r[4] = Items[i][4];
            r[5] = Items[i][5];
            r[6] = Items[i][6];
            r[7] = Items[i][7];
            // A DataRow cannot hold a CLR null, so a missing status time is stored as
            // DBNull.Value.
            r[8] = Items[i][8] == null ? DBNull.Value : Items[i][8];

            dt.Rows.Add(r);
        }

        return dt;
    }

    private DataTable setAlarmTypeUnknown(DataTable dt)
    {
        if (dt.Columns["AlarmTypeID"] != null && dt.Columns["AlarmTypeDescription"] != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["AlarmTypeID"] == DBNull.Value)
                {
                    dt.Rows[i]["AlarmTypeDescription"] = TranslateString("MenuResources", "SOLabelUnknown");
                }
            }
        }

        return dt;
    }

    /// <summary>
    /// get parking houses state from DB
    /// </summary>
    /// <param name="filterAreas"> list of area </param>
    /// <returns>  array of object </returns>
    private object[][] GetParkingHouses(string filterAreas)
    {
        // crea un'istanza del modulo web services
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();

        // get della tabella con la lista delle parking houses 
        DataTable dt = ws.SOGetParkingHouses(filterAreas != null ? filterAreas : "");
        // Collects one nine-element object[] per source row. It is converted to object[][] at the
        // end.
        System.Collections.ArrayList list = new System.Collections.ArrayList();

        // A null table from the service yields an empty array, not an exception.
        if (dt != null)
        {
            // ciclo di elaborazione della tabella
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];

                string extdCode = "";
                string parkhouseStatusDesc = "";
                string descr = "";
                string phouseType = "";
                string occup = "";
                string totalplaces = "";
                string totalReservedplaces = "";
                // The four counters stay 0 when their column is DBNull or its text does not parse
                // as an int; parse errors are swallowed by the empty catch blocks. Every later
                // calculation therefore treats unreadable values as zero.
                int reservedPlaces = 0;
                int notReservedPlaces = 0;
                int reserverdOccupancy = 0;
                int occupancy = 0;

                if (row["ParkingHouseExternalCode"] != DBNull.Value)
                    extdCode = row["ParkingHouseExternalCode"].ToString();
                if (row["ParkingHouseDescription"] != DBNull.Value)
                    descr = row["ParkingHouseDescription"].ToString().Trim();

                if (row["ReservedPlaces"] != DBNull.Value)
                {
                    try
                    {
                        reservedPlaces = int.Parse(row["ReservedPlaces"].ToString());
                    }
                    catch
                    {
                    }
                }
                if (row["NotReservedPlaces"] != DBNull.Value)
                {
                    try
                    {
                        notReservedPlaces = int.Parse(row["NotReservedPlaces"].ToString());
                    }
                    catch
                    {
                    }
                }
                if (row["ReservedOccupancy"] != DBNull.Value)
                {
                    try
                    {
                        reserverdOccupancy = int.Parse(row["ReservedOccupancy"].ToString());
                    }
                    catch
                    {
                    }
                }
                if (row["NotReservedOccupancy"] != DBNull.Value)
                {
                    try
                    {
                        occupancy = int.Parse(row["NotReservedOccupancy"].ToString());
                    }
                    catch
                    {
                    }
                }

                if (row["ParkingHouseType"] != DBNull.Value)
                    phouseType = row["ParkingHouseType"].ToString();
                if (row["ParkingHouseStatusDescription"] != DBNull.Value)
                    parkhouseStatusDesc = row["ParkingHouseStatusDescription"].ToString();

                // Occupancy percent counts only non-reserved places. With no non-reserved places
                // it reports "100".
                if (notReservedPlaces != 0)
                {
                    // Worked example: 45 occupied of 60 places gives 45/60*100 = 75, so "75".
                    // Math.Floor truncates, so 59 of 60 gives "98", not "99". Occupancy above
                    // capacity can exceed 100, for example 70 of 60 gives "116".
                    occup = (Math.Floor((Double)occupancy / notReservedPlaces * 100)).ToString() ;
                }
                else
                    occup = "100";

                // The free-places string has the form "free (total)". A negative place count also
                // falls into the "0 (0)" branch here, although the percentage above was still
                // computed from it.
                if (notReservedPlaces > 0)
                {
                    if (occupancy <= notReservedPlaces)
                    {
                        // Example: 60 places with 45 occupied gives "15 (60)".
                        totalplaces = (notReservedPlaces - occupancy).ToString() + " (" + notReservedPlaces.ToString() + ")";
                    }
                    else
                    {
                        // Over-occupancy is clamped to zero free places: 70 occupied of 60 gives
                        // "0 (60)".
                        totalplaces = "0 (" + notReservedPlaces.ToString() + ")";
                    }
                }
                else
                {
                    // No usable non-reserved capacity at all.
                    totalplaces = "0 (0)";
                }

                // Reserved places use the same "free (total)" form, with reserved occupancy
                // subtracted from reserved capacity.
                if (reservedPlaces > 0)
                {
                    if (reserverdOccupancy <= reservedPlaces)
                    {
                        totalReservedplaces = (reservedPlaces - reserverdOccupancy).ToString() + " (" + reservedPlaces.ToString() + ")";
                    }
                    else
                    {
                        totalReservedplaces = "0 (" + reservedPlaces.ToString() + ")";
                    }
                }
                else
                {
                    totalReservedplaces = "0 (0)";
                }

                // A house with no capacity in either category is reported as "Full" even if the
                // source status says "Free". The comparison is case-sensitive and only the exact
                // text "Free" is replaced.
                if (totalplaces == "0 (0)" && totalReservedplaces == "0 (0)" && parkhouseStatusDesc == "Free")
                {
                    parkhouseStatusDesc = "Full";
                }

                //aggiunge i dati all'array
                object[] infoRow = new object[9];
                // The ID is generated from the row position, "gen-0", "gen-1" and so on. It is not
                // taken from the source data, so it changes if the service returns rows in a
                // different order.
                infoRow[0] = ("gen-" + i.ToString());
                infoRow[1] = extdCode;
                infoRow[2] = descr;
                infoRow[3] = phouseType;
                infoRow[4] = occup;
                infoRow[5] = totalplaces;
                infoRow[6] = totalReservedplaces;
                infoRow[7] = parkhouseStatusDesc;
                // Null is used here for a missing time; getParkingHousesDataTable converts it back
                // to DBNull when filling its row.
                infoRow[8] = row["StatusTime"] != DBNull.Value ? row["StatusTime"] : null;

                list.Add(infoRow);
            }
        }

        // ritorna l'array con le informazioni sui parcheggi per far popolare il grid
        return (object[][])list.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Parse alarm values
    /// </summary>
    /// <param name="tbl"></param>
    /// <param name="sWhere"></param>
    /// <param name="sOrderBy"></param>
    /// <param name="hideBCK"></param>
    /// <param name="hideACK"></param>
    /// <returns></returns>
    private DataTable parseAlarm(DataTable tbl, string sWhere, string sOrderBy, bool hideBCK, bool hideACK)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            // Clone copies only the schema. The translated source rows are filtered into this
            // empty copy below, and the copy is returned; the source table is still modified in
            // place.
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";
                // Object and Severity are replaced before filtering and sorting. Any `where`
                // clause on these columns must therefore match the translated text, not the
                // original value.
                if (r["Object"] != DBNull.Value)
                {
                    x = r["Object"].ToString();
                    r["Object"] = TranslateString("SystemObjectLabel", x);
                }
                // Severity is translated through Util. This is why Page_Load redirects severity
                // sorting to SeverityID.
                if (r["Severity"] != DBNull.Value)
                {
                    x = r["Severity"].ToString();
                    r["Severity"] = Util.TranslateSeverity(x);
                }

                // Only one details column is processed. ObjectAlarmDetails wins when present, and
                // AlarmDetails is used only when it is absent. Each "<br />" becomes a line break,
                // so the exported cell shows the text on separate lines.
                if (tbl.Columns.Contains("ObjectAlarmDetails"))
                {
                    if (r["ObjectAlarmDetails"] != DBNull.Value)
                    {
                        x = r["ObjectAlarmDetails"].ToString();
                        x = x.Replace("<br />", Environment.NewLine);
                        r["ObjectAlarmDetails"] = x;
                    }
                }
                else if (tbl.Columns.Contains("AlarmDetails"))
                {
                    if (r["AlarmDetails"] != DBNull.Value)
                    {
                        x = r["AlarmDetails"].ToString();
                        x = x.Replace("<br />", Environment.NewLine);
                        r["AlarmDetails"] = x;
                    }
                }
            }

            // An invalid filter or sort expression throws from these setters and is not caught
            // here.
            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            // Rows are copied by column index, which relies on Clone keeping the same column order
            // as the source view.
            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }

                // The two flags combine as follows. Both set keeps rows that are neither blocked
                // nor acknowledged. Only hbck keeps non-blocked rows. Only hack keeps
                // non-acknowledged rows. Neither keeps every filtered row.
                if (hideBCK && hideACK)
                {
                    if (!Convert.ToBoolean(r["Blocked"]) && !Convert.ToBoolean(r["Acknowledged"]))
                    {
                        Tbl.Rows.Add(r);
                    }
                }
                else
                {
                    if (hideBCK && !hideACK)
                    {
                        if (!Convert.ToBoolean(r["Blocked"]))
                        {
                            Tbl.Rows.Add(r);
                        }
                    }
                    else
                    {
                        if (!hideBCK && hideACK)
                        {
                            if (!Convert.ToBoolean(r["Acknowledged"]))
                            {
                                Tbl.Rows.Add(r);
                            }
                        }
                        else
                        {
                            Tbl.Rows.Add(r);
                        }
                    }
                }
            }

            // Clears the "by" columns of rows that are not blocked or not acknowledged, so the
            // export never shows a user name next to a false flag.
            for (int i = 0; i < Tbl.Rows.Count; i++)
            {
                DataRow drowprende = Tbl.Rows[i];
                if (!Convert.ToBoolean(drowprende["Blocked"]))
                {
                    Tbl.Rows[i]["BlockedBy"] = "";
                }
                if (!Convert.ToBoolean(drowprende["Acknowledged"]))
                {
                    Tbl.Rows[i]["AcknowledgedBy"] = "";
                }
            }
        }
        
        return Tbl;
    }

    /// <summary>
    /// Looks the status up in the global "SystemOverview" resources. If the lookup or its ToString
    /// fails, for example because the key is missing, the catch keeps the original status.
    /// </summary>
    private static string TranslateStates(string originalStatus)
    {
        string translatedString = originalStatus;
        try
        {
            translatedString = HttpContext.GetGlobalResourceObject("SystemOverview", originalStatus).ToString();
        }
        catch
        {
            //if translation string for status not exist the original value is used without translation
        }
        return translatedString;
    }

    /// <summary>
    /// Translates the status column that belongs to the given grid, in place. The returned table is
    /// the same instance that was passed in. Grid ids not listed, such as "gridParkingSignId" … ,
    /// are handled; any id outside the switch leaves the table unchanged.
    /// </summary>
    private DataTable translateObjects(DataTable tbl, string sObject)
    {
        DataTable Tbl = tbl;
        switch (sObject)
        {
            case "gridParkingHouseId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["ParkingHouseStatusDescription"] = TranslateStates(dr["ParkingHouseStatusDescription"].ToString());
                }
                break;
            case "gridParkingSignId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["ParkingSignStatusDescription"] = TranslateStates(dr["ParkingSignStatusDescription"].ToString());
                }
                break;
            case "gridVideoCameraId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["CameraStatusDescription"] = TranslateStates(dr["CameraStatusDescription"].ToString());
                }
                break;
            case "gridEnvironmentSensorId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["EnvironmentSensorStatusDescription"] = TranslateStates(dr["EnvironmentSensorStatusDescription"].ToString());
                }
                break;
            case "gridVbidUnitId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["VbidUnitStatusDescription"] = TranslateStates(dr["VbidUnitStatusDescription"].ToString());
                }
                break;
            case "gridVmsId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["VmsStatusDescription"] = TranslateStates(dr["VmsStatusDescription"].ToString());
                }
                break;
            case "gridLprId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["LprUnitStatusDescription"] = TranslateStates(dr["LprUnitStatusDescription"].ToString());
                }
                break;
            case "gridVehicleId":
                foreach (DataRow dr in Tbl.Rows)
                {
                    dr["VehicleStatusDescription"] = TranslateStates(dr["VehicleStatusDescription"].ToString());
                    // Vehicle types are translated from the "DBResources" global resources. An
                    // empty type stays "", and a key with no resource keeps the original value
                    // through the ?? fallback.
                    dr["VehicleType"] = string.IsNullOrEmpty(dr["VehicleType"].ToString()) ? "" : (HttpContext.GetGlobalResourceObject("DBResources", dr["VehicleType"].ToString()) ?? dr["VehicleType"]).ToString();
                }
                break;
        }

        return Tbl;
    }

    /// <summary>
    /// Used for every object grid. Unlike the alarm methods, this one filters and sorts on the
    /// untranslated values and translates only the copied rows. A `where` on a status column must
    /// therefore use the original status text.
    /// </summary>
    private DataTable parseObject(DataTable tbl, string sWhere, string sOrderBy, string grid)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            // Tbl gets the column layout of tbl. Rows are then copied from the filtered, sorted
            // view over tbl as received, and their status text is translated afterwards.
            Tbl = tbl.Clone();

            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
            // The return value is not needed, because translateObjects modifies Tbl itself.
            translateObjects(Tbl, grid);
        }
        return Tbl;
    }

    /// <summary>
    /// Parse controller values
    /// </summary>
    /// <param name="tbl"></param>
    /// <param name="sWhere"></param>
    /// <param name="sOrderBy"></param>
    /// <returns></returns>
    private DataTable parseController(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            // As in parseAlarm, the status, operative mode and source columns are localized in the
            // source rows before the DataView is built. Filters on those columns must use
            // localized text.
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";

                if (r["ControllerStatusDescription"] != DBNull.Value)
                {
                    x = r["ControllerStatusDescription"].ToString();
                    r["ControllerStatusDescription"] = LocalizeString(x);
                }

                if (r["OperativeMode"] != DBNull.Value)
                {
                    x = r["OperativeMode"].ToString();
                    r["OperativeMode"] = LocalizeString(x);
                }
                if (r["Source"] != DBNull.Value)
                {
                    x = r["Source"].ToString();
                    r["Source"] = LocalizeString(x);
                }

            }

            DataView dv = new DataView(tbl);
            string[] ControllerAlarmStatusIds = null;
            // ControllerAlarmStatus and ControllerBlockedAlarms clauses are taken out of the
            // filter string. They are then evaluated in code against counter columns instead of by
            // the DataView. sWhere is replaced with the remaining filter.
            if (sWhere != null && sWhere.IndexOf("ControllerAlarmStatus") >= 0)
            {
                ControllerAlarmStatusIds = GetControllerAlarmStatusFiltersId(sWhere, out sWhere);
            }
            string[] ControllerBlockedAlarmsIds = null;

            if (sWhere != null && sWhere.IndexOf("ControllerBlockedAlarms") >= 0)
            {
                ControllerBlockedAlarmsIds = GetControllerBlockedAlarmsFiltersId(sWhere, out sWhere);
            }
            // Only the remaining part of the filter reaches the DataView.
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                // A row passes this check when no alarm-status ids were extracted or when at least
                // one extracted id matches the row.
                if ((ControllerAlarmStatusIds == null || ControllerAlarmStatusIds.Length == 0) ||
                    (ControllerAlarmStatusIds != null && ControllerAlarmStatusIds.Length > 0 && ControllerAlarmStatusFilterOK(ControllerAlarmStatusIds, v)))
                {
                    // The blocked-alarms test is applied only to rows that already passed the
                    // alarm-status test, so both custom filters must hold.
                    if ((ControllerBlockedAlarmsIds == null || ControllerBlockedAlarmsIds.Length == 0) ||
                        (ControllerBlockedAlarmsIds != null && ControllerBlockedAlarmsIds.Length > 0 && ControllerBlockedAlarmsFilterOK(ControllerBlockedAlarmsIds, v)))
                    {
                        r = Tbl.NewRow();
                        for (int i = 0; i < Tbl.Columns.Count; i++)
                        {
                            r[i] = v[i];
                        }
                        Tbl.Rows.Add(r);
                    }
                }
            }
        }
        return Tbl;
    }

    /// <summary>
    /// Parses a ControllerAlarmStatus clause in one of two forms, "= 'x'" or "IN ('x', 'y')". It
    /// returns the ids and outputs the filter without that clause. If neither form is found, the
    /// filter is returned unchanged with an empty array.
    /// </summary>
    private string[] GetControllerAlarmStatusFiltersId(string sWhere, out string sWhereOut)
    {
        List<string> lstControllerAlarmStatusFiltersId = new List<string>();
        sWhereOut = sWhere;
        if (sWhere.IndexOf("ControllerAlarmStatus = ") >= 0)
        {
            // Drops everything up to and including the opening quote, leaving the id followed by
            // the rest of the filter.
            string str = sWhere.Remove(0, sWhere.IndexOf("ControllerAlarmStatus") + "ControllerAlarmStatus = '".Length);
            // Only the first character is kept, so the "=" form handles one-character ids only.
            // Example: "Area = 'N' AND ControllerAlarmStatus = '2'" yields the id "2".
            str = str.Remove(1);//first char is id of status
            // The clause is removed only when it appears exactly as "AND ControllerAlarmStatus =
            // 'x'" with single spaces. In the example above the output filter is "Area = 'N' ".
            sWhereOut = sWhere.Replace("AND ControllerAlarmStatus = '" + str + "'", "");
            lstControllerAlarmStatusFiltersId.Add(str);
        }
        else if (sWhere.IndexOf("ControllerAlarmStatus IN ") >= 0)
        {
            // Drops everything up to and including "IN (", leaving the quoted list and the rest of
            // the filter.
            string str = sWhere.Remove(0, sWhere.IndexOf("ControllerAlarmStatus") + "ControllerAlarmStatus IN (".Length);
            // Cuts at the first ")" after the list. Example: "... AND ControllerAlarmStatus IN
            // ('1', '3')" leaves "'1', '3'".
            str = str.Remove(str.IndexOf(")"));
            // The removal again needs the exact "AND ControllerAlarmStatus IN (...)" text. The
            // list is then unquoted and split, giving the ids "1" and "3".
            sWhereOut = sWhere.Replace("AND ControllerAlarmStatus IN (" + str + ")", "");
            //Remove ' ' and ',' and transforms a list of controller alarm status in a list of id
            str = str.Replace("'", "");
            string[] ctrlAlarmStatus = str.Split(',');
            foreach (string controllerAlarmStatusName in ctrlAlarmStatus)
            {
                lstControllerAlarmStatusFiltersId.Add(controllerAlarmStatusName.Trim());//Trim to remove the space
            }
        }
        return lstControllerAlarmStatusFiltersId.ToArray();
    }

    /// <summary>
    /// 1 = ActiveWorkOnSite > 0
    /// 2 = (ActiveAlarms - ActiveManualAlarms) > 0
    /// 3 = ActiveManualAlarms > 0
    /// 4 = ActiveAlarms > 0 && ActiveAlarms == ActiveAckAlarms
    /// </summary>
    /// <param name="ControllerAlarmStatusIds"></param>
    /// <param name="view"></param>
    /// <returns></returns>
    private bool ControllerAlarmStatusFilterOK(string[] ControllerAlarmStatusIds, DataRowView view)
    {
        // Any failure reading the four counters leaves the row excluded, because the catch falls
        // through to false. This includes DBNull or a value that is not a boxed int.
        try
        {
            // The unboxing casts require the columns to hold Int32 values exactly; another numeric
            // type throws and is caught.
            int WorkOnSite = (int)view["ActiveWorkOnSite"];
            int ManualAlarm = (int)view["ActiveManualAlarms"];
            int Alarm = (int)view["ActiveAlarms"];
            int Ack = (int)view["ActiveAckAlarms"];
            // The ids are combined with OR: the first id whose condition holds accepts the row.
            // Unknown ids are ignored.
            foreach (string controllerAlarmStatusId in ControllerAlarmStatusIds)
            {
                switch (controllerAlarmStatusId)
                {
                    case "1":
                        if (WorkOnSite > 0) return true;
                        break;
                    case "2":
                        if (Alarm > ManualAlarm) return true;
                        break;
                    case "3":
                        if (ManualAlarm > 0) return true;
                        break;
                    case "4":
                        // Example: 3 active alarms with all 3 acknowledged matches id 4. With 3
                        // alarms and 2 acknowledged it does not match.
                        if (Ack > 0 && Ack == Alarm) return true;
                        break;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Same parsing as GetControllerAlarmStatusFiltersId, applied to the ControllerBlockedAlarms
    /// clause. It has the same one-character limit for "=" and the same exact "AND ..." text needed
    /// for removal.
    /// </summary>
    private string[] GetControllerBlockedAlarmsFiltersId(string sWhere, out string sWhereOut)
    {
        List<string> lstControllerBlockedAlarmsFiltersId = new List<string>();
        sWhereOut = sWhere;
        if (sWhere.IndexOf("ControllerBlockedAlarms = ") >= 0)
        {
            string str = sWhere.Remove(0, sWhere.IndexOf("ControllerBlockedAlarms") + "ControllerBlockedAlarms = '".Length);
            str = str.Remove(1);//first char is id of status
            sWhereOut = sWhere.Replace("AND ControllerBlockedAlarms = '" + str + "'", "");
            lstControllerBlockedAlarmsFiltersId.Add(str);
        }
        else if (sWhere.IndexOf("ControllerBlockedAlarms IN ") >= 0)
        {
            // Example: "AND ControllerBlockedAlarms IN ('1', '2')" yields the ids "1" and "2".
            string str = sWhere.Remove(0, sWhere.IndexOf("ControllerBlockedAlarms") + "ControllerBlockedAlarms IN (".Length);
            str = str.Remove(str.IndexOf(")"));
            sWhereOut = sWhere.Replace("AND ControllerBlockedAlarms IN (" + str + ")", "");
            //Remove ' ' and ',' and transforms a list of controller blocked alarms filters in a list of id
            str = str.Replace("'", "");
            string[] ctrlBlockedAlarms = str.Split(',');
            foreach (string controllerAlarmStatusName in ctrlBlockedAlarms)
            {
                lstControllerBlockedAlarmsFiltersId.Add(controllerAlarmStatusName.Trim());//Trim to remove the space
            }
        }
        return lstControllerBlockedAlarmsFiltersId.ToArray();
    }

    /// <summary>
    /// 1 = Blocked Alarms > 0
    /// 2 = Blocked Alarms = 0
    /// </summary>
    /// <param name="ControllerBlockedAlarmsIds"></param>
    /// <param name="view"></param>
    /// <returns></returns>
    private bool ControllerBlockedAlarmsFilterOK(string[] ControllerBlockedAlarmsIds, DataRowView view)
    {
        try
        {
            // A BlockedAlarms value that is not a boxed Int32 throws and is caught, so the row is
            // rejected.
            int BlockedAlarms = (int)view["BlockedAlarms"];
            // Ids are combined with OR. Id 1 accepts rows with blocked alarms and id 2 rows
            // without, so requesting both accepts every row with a readable count.
            foreach (string controllerBlockedAlarmsId in ControllerBlockedAlarmsIds)
            {
                switch (controllerBlockedAlarmsId)
                {
                    case "1":
                        if (BlockedAlarms > 0) return true;
                        break;
                    case "2":
                        if (BlockedAlarms == 0) return true;
                        break;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Same localize-then-filter pattern as the other parse methods, applied only to the Status
    /// column.
    /// </summary>
    private DataTable parseDetectionUnit(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";
                if (r["Status"] != DBNull.Value)
                {
                    x = r["Status"].ToString();
                    r["Status"] = LocalizeString(x);
                }
            }

            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
        }
        return Tbl;
    }

    /// <summary>
    /// Detector types are translated from the global "Detector" resources, and status text from the
    /// device-status local resources.
    /// </summary>
    private DataTable parseDetector(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";
                if (r["DetectorType"] != DBNull.Value)
                {
                    x = r["DetectorType"].ToString();
                    // A type with no resource entry keeps its original text, through
                    // TranslateString's fallback.
                    r["DetectorType"] = TranslateString("Detector", x);
                }
                if (r["StatusDescription"] != DBNull.Value)
                {
                    x = r["StatusDescription"].ToString();
                    r["StatusDescription"] = LocalizeString(x);
                }
            }

            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
        }
        return Tbl;
    }

    /// <summary>
    /// Roadside units get a localized status. Their RestartDescription is also rebuilt from
    /// RestartID.
    /// </summary>
    private DataTable parseRsu(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;
        if (tbl != null)
        {
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";
                if (r["RoadsideUnitStatusDescription"] != DBNull.Value)
                {
                    x = r["RoadsideUnitStatusDescription"].ToString();
                    r["RoadsideUnitStatusDescription"] = LocalizeString(x);
                }

                // RestartID is read even when it is DBNull; ToString then gives "", so the lookup
                // key is just "restart_".
                x = r["RestartID"].ToString();
                // The key is "restart_" followed by the id, for example RestartID 3 looks up
                // "restart_3". When no resource exists, the description becomes the bare id text
                // "3", not the prefixed key.
                r["RestartDescription"] = LocalizeString(x, "restart_");

            }

            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
        }
        return Tbl;
    }

    /// <summary>
    /// Services are only filtered and sorted. No column is translated.
    /// </summary>
    private DataTable parseService(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;
        if (tbl != null)
        {
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];

            }

            // Filter and sort are applied to the untranslated service data.
            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
        }
        return Tbl;
    }

    /// <summary>
    /// Parse alarm values related to ParkingHouses Grid and ParkingSign Grid
    /// </summary>
    /// <param name="tbl"></param>
    /// <param name="sWhere"></param>
    /// <param name="sOrderBy"></param>
    /// <returns></returns>
    private DataTable parseParkingAlarms(DataTable tbl, string sWhere, string sOrderBy)
    {
        System.Data.DataRow r;
        DataTable Tbl = null;

        if (tbl != null)
        {
            // Like parseAlarm, but it also localizes AlarmDescription, ignores the hbck/hack
            // flags, leaves the details and "by" columns untouched, and does not require Blocked
            // or Acknowledged columns.
            Tbl = tbl.Clone();
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                r = tbl.Rows[i];
                string x = "";
                if (r["Object"] != DBNull.Value)
                {
                    x = r["Object"].ToString();
                    r["Object"] = TranslateString("SystemObjectLabel", x);
                }
                if (r["Severity"] != DBNull.Value)
                {
                    x = r["Severity"].ToString();
                    r["Severity"] = Util.TranslateSeverity(x);
                }

                // AlarmDescription is localized before filtering, so a `where` on it must match
                // the localized text.
                if (r["AlarmDescription"] != DBNull.Value)
                {
                    x = r["AlarmDescription"].ToString();
                    r["AlarmDescription"] = LocalizeString(x);
                }

            }

            DataView dv = new DataView(tbl);
            if (sWhere != null) dv.RowFilter = sWhere;
            if (sOrderBy != null) dv.Sort = sOrderBy;

            foreach (DataRowView v in dv)
            {
                r = Tbl.NewRow();
                for (int i = 0; i < Tbl.Columns.Count; i++)
                {
                    r[i] = v[i];
                }
                Tbl.Rows.Add(r);
            }
        }
        return Tbl;
    }

    /// <summary>
    /// translate string into local
    /// </summary>
    /// <param name="originalString"></param>
    /// <returns></returns>
    protected static string LocalizeString(string originalString)
    {
        // Returns the input unchanged when it is empty or when no non-empty translation is found.
        // A null argument is not accepted, because Length is read first; callers pass
        // DBNull-checked values.
        string tmpString = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                // Translations come from the local resources of the DeviceStatusViewer control, in
                // the culture name stored in Session["Culture"]. A missing session value, an
                // invalid culture name or a missing key throws. The catch turns any of these into
                // "", which falls back to the original.
                tmpString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx",
                    originalString, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
            catch
            {
                tmpString = "";
            }

            // An empty translation also falls back to the original string.
            if (tmpString.Length <= 0)
                return originalString;
        }
        return tmpString;
    }

    /// <summary>
    /// Same lookup as LocalizeString(string), but with the key built as prefix plus value. The
    /// fallback is the unprefixed value.
    /// </summary>
    protected static string LocalizeString(string originalString, string prefix)
    {
        // With a non-empty prefix the key is never empty, so a lookup is always attempted, even
        // for an empty value.
        string searchKey = prefix + originalString;
        string tmpString = searchKey;
        if (searchKey.Length > 0)
        {
            try
            {
                tmpString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx",
                    searchKey, new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
            catch
            {
                tmpString = "";
            }

            // On failure the caller gets the original value, for example "3" rather than
            // "restart_3".
            if (tmpString.Length <= 0)
                return originalString;
        }
        return tmpString;
    }

    /// <summary>
    /// translate string into Global
    /// </summary>
    /// <param name="resourcesName"></param>
    /// <param name="originalString"></param>
    /// <returns></returns>
    protected static string TranslateString(string resourcesName, string originalString)
    {
        // Looks the string up in the named global resource set, using the request's current
        // culture. An empty input is returned as is.
        string tmpString = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                // A missing resource set or key throws, either in the lookup or in the ToString on
                // its null result. The catch turns that into "", which falls back to the original.
                tmpString = HttpContext.GetGlobalResourceObject(resourcesName,
                    originalString).ToString();
            }
            catch
            {
                tmpString = "";
            }

            // Empty or failed translations return the original string, so unknown values are
            // exported untranslated rather than blank.
            if (tmpString.Length <= 0)
                return originalString;
        }
        return tmpString;
    }
   
}
