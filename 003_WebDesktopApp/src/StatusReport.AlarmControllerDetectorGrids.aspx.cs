/*
 * Serves the status report page's grids through static page web methods that return alarms,
 * accumulated alarms, controllers and detectors, plus JavaScript array literals for the device
 * tree and the alarm filters. Each grid method follows the same path. It turns the client's filter
 * arrays and area string into a WHERE-style filter, parses the date bounds and settles on a sort
 * clause. It then asks WS_Status2 for a total count and one page of rows and copies each DataRow
 * into the result objects. Controllers and detectors sorted on a localized text column are handled
 * in memory instead: up to MAXROWS rows are fetched unsorted, translated, sorted and then cut down
 * to the requested page.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using WebDesktopApp;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using WebDesktopApp.Utility;

public partial class StatusReport : OMNIAPage {
    /// <summary>
    /// Restituisce la lista degli allarmi da visualizzare
    /// </summary>
    /// <param name="PageNumber"></param>
    /// <param name="MaximumRows"></param>
    /// <param name="SortField"></param>
    /// <param name="Direction"></param>
    /// <param name="filters"></param>
    /// <param name="sFrom"></param>
    /// <param name="sTo"></param>
    /// <param name="sArea"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static StatusReport.AlarmList GetAlarms(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea) {
        // The result starts empty, and it is returned unchanged when no area code is supplied.
        StatusReport.AlarmList rp = new AlarmList();

        // ToCharArray makes the separator the single character '*', so any run of asterisks splits
        // the string, and RemoveEmptyEntries drops the gaps.
        char[] separator = "***".ToCharArray();
        sArea = (sArea == null) ? "" : sArea;
        string pArea = "", area = "";
        // For example, "CET***ObjectID IN (1,2)" gives ["CET", "ObjectID IN (1,2)"]. The first
        // part is the area code passed to the service, and the second is an optional extra
        // condition. Only the first two parts are read.
        string[] areaPeriodSplitter = sArea.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        if (areaPeriodSplitter.Length > 0)
            area = areaPeriodSplitter[0];
        // With no area code the method returns before any service call, so the grid gets an empty
        // list and a RowCount that was never set.
        if (area == "") return rp;
        // The area condition goes through SafeWhere before it is joined into the filter text.
        if (areaPeriodSplitter.Length > 1)
            pArea = SafeWhere(areaPeriodSplitter[1]);

        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();

        // sFilter stays null when there are neither column filters nor an area condition.
        // Otherwise it is the column filter, the area condition, or both joined by " AND ".
        string sFilter = null;
        if (filters != null) {
            sFilter = buildTextFiltert(filters);
            if (pArea != null && pArea != "") sFilter = sFilter + " AND " + pArea;
        } else {
            if (pArea != null && pArea != "") sFilter = pArea;
        }

        // The date bounds are parsed only when they are non-empty. A null bound is passed to the
        // service as is.
        DateTime? dFrom = null;
        if (sFrom != null && sFrom.Length > 0 )
            dFrom = getDate(sFrom);

        DateTime? dTo = null;
        if (sTo != null && sTo.Length > 0)
            dTo = getDate(sTo);
            

        // The sort clause always ends with a descending AlarmTime order. It is the requested
        // column plus AlarmTime as a tie-breaker, AlarmTime alone when that is the requested
        // column, or the default when SafeSort rejects the input.
        string sorter = null;
        if (SortField != "") {
            // Sorting on Severity is done on the SeverityID column instead. This is a substring
            // replacement, so any field name containing "Severity" is rewritten.
            SortField = SortField.Replace("Severity", "SeverityID");
            string sortClause = SafeSort(SortField, Direction);
            // A null from SafeSort means the field or direction was not accepted, and the default
            // newest-first order is used.
            if (sortClause == null) {
                sorter = "AlarmTime DESC";
            } else if (SortField != "AlarmTime") {
                sorter = sortClause + ", AlarmTime DESC";
            } else {
                sorter = sortClause;
            }
        } else {
            sorter = "AlarmTime DESC";
        }

        

        // The count uses the same filter, dates and area as the page query, so the client pager's
        // total matches the rows it can request.
        rp.RowCount = ws.SRCountAlarms(sFilter, dFrom, dTo, area);
        // PageNumber is the zero-based index of the first row, not a page number. For example,
        // PageNumber 40 with MaximumRows 20 gives 40/20+1 = page 3, which holds rows 41 to 60.
        DataTable myDataTable = ws.SRGetAlarms(PageNumber / MaximumRows + 1, MaximumRows, sFilter, sorter, dFrom, dTo, area);

        // A null table leaves the list empty while keeping RowCount from the count call.
        if (myDataTable != null) {
            for (int k = 0; k < myDataTable.Rows.Count; k++) {
                DataRow myDataRow = myDataTable.Rows[k];
                string _obj = "";
                string _extCode = "";
                string _devType = "";
                string _devDescr = "";
                string _alDescr = ""; /*Alarm description*/
                string _alRetDescr = ""; /*Retentive alarm description*/

                // Text columns that are DBNull become empty strings, so the client never receives
                // null for these six fields.
                if (myDataRow["Object"] != DBNull.Value)
                    _obj = myDataRow["Object"].ToString().Trim();
                if (myDataRow["ExternalCode"] != DBNull.Value)
                    _extCode = myDataRow["ExternalCode"].ToString();
                if (myDataRow["DeviceType"] != DBNull.Value)
                    _devType = myDataRow["DeviceType"].ToString();
                if (myDataRow["DeviceDescription"] != DBNull.Value)
                    _devDescr = myDataRow["DeviceDescription"].ToString();
                if (myDataRow["AlarmDescription"] != DBNull.Value)
                    _alDescr = myDataRow["AlarmDescription"].ToString();
                if (myDataRow["AlarmTypeDescription"] != DBNull.Value)
                    _alRetDescr = myDataRow["AlarmTypeDescription"].ToString();

                // The device description is trimmed and has apostrophes removed before it is sent
                // to the client.
                _devDescr = _devDescr.Trim().Replace("'", "").Replace("'", "");
                StatusReport.Alarm myTreeNode = new StatusReport.Alarm();
                // The ID only numbers rows within this page ("gen-0", "gen-1", ...), so the same
                // alarm can get a different ID on another page or sort.
                myTreeNode.ID = "gen-" + k.ToString();
                // The direct casts on ObjectID, ObjectAlarmInstanceID, AlarmTime and AlarmCount
                // need non-null values of exactly those types. A DBNull or another numeric type
                // throws InvalidCastException and fails the whole call.
                myTreeNode.ObjectID = (int)myDataRow["ObjectID"];
                // Object holds the label that TranslateString returns for the trimmed object code,
                // and ObjectType holds what GetObjectName returns for the same code.
                myTreeNode.Object = TranslateString("SystemObjectLabel", _obj);
                myTreeNode.ObjectType = GetObjectName(_obj);
                myTreeNode.DeviceDescription = _devDescr;
                myTreeNode.DeviceType = _devType;
                myTreeNode.ExternalCode = _extCode;
                myTreeNode.AlarmInstanceId = (int)myDataRow["ObjectAlarmInstanceID"];
                myTreeNode.AlarmTime = (DateTime)myDataRow["AlarmTime"];
                // A non-null value is kept through "as DateTime?", and DBNull becomes null, which
                // the client sees as an alarm that has not ended.
                myTreeNode.AlarmEndTime = (myDataRow["AlarmEndTime"] != DBNull.Value ? myDataRow["AlarmEndTime"] : null) as DateTime?;
                myTreeNode.AlarmDescription = _alDescr;
                myTreeNode.AlarmDetails = (myDataRow["AlarmDetails"] != DBNull.Value ? myDataRow["AlarmDetails"] : null) as string;
                myTreeNode.AlarmCount = (int)myDataRow["AlarmCount"];
                myTreeNode.AlarmCode = (myDataRow["AlarmCode"] != DBNull.Value ? myDataRow["AlarmCode"] : null) as string;
                myTreeNode.ServerTime = (myDataRow["ServerTime"] != DBNull.Value ? myDataRow["ServerTime"] : null) as DateTime?;
                // A null Acknowledged or Blocked flag is reported as false, not null.
                myTreeNode.Acknowledged = (bool)(myDataRow["Acknowledged"] != DBNull.Value ? myDataRow["Acknowledged"] : false);
                myTreeNode.Note = myDataRow["Note"] != DBNull.Value ? myDataRow["Note"].ToString() : null;
                myTreeNode.Blocked = (bool)(myDataRow["Blocked"] != DBNull.Value ? myDataRow["Blocked"] : false);
                myTreeNode.BlockedBy = (myDataRow["BlockedBy"] != DBNull.Value ? myDataRow["BlockedBy"] : null) as string;
                myTreeNode.AcknowledgedBy = (myDataRow["AcknowledgedBy"] != DBNull.Value ? myDataRow["AcknowledgedBy"] : null) as string;
                // With "as int?", any boxed value that is not an Int32 also yields null, not only
                // DBNull.
                myTreeNode.ControllerErrorNumber = (myDataRow["ControllerErrorNumber"] != DBNull.Value ? myDataRow["ControllerErrorNumber"] : null) as int?;
                myTreeNode.AlarmTypeDescription = _alRetDescr;
                myTreeNode.AlarmTypeCode = (myDataRow["AlarmTypeCode"] != DBNull.Value ? myDataRow["AlarmTypeCode"] : null) as string;
                // A null severity is passed to Util.TranslateSeverity as null.
                myTreeNode.Severity = Util.TranslateSeverity((myDataRow["Severity"] != DBNull.Value ? myDataRow["Severity"] : null) as string);
                myTreeNode.Color = myDataRow["Color"].ToString();
                // WorkOrder is read only when the result set has that column. Otherwise every row
                // gets 1.
                myTreeNode.WorkOrder = myDataTable.Columns.Contains("WorkOrder") ? (int)myDataRow["WorkOrder"] : 1;
                // AreaID falls back to 0 when the column is null.
                myTreeNode.AreaID = (int)(myDataRow["AreaID"] != DBNull.Value? myDataRow["AreaID"] : 0);
                // The CET area's rows also carry AnvCode, CreatedBy and ClosedBy. For other areas
                // these fields keep their defaults, and the columns are not read.
                if (area == "CET")
                {
                    myTreeNode.AnvCode = myDataRow["AnvCode"].ToString();
                    myTreeNode.CreatedBy = (myDataRow["CreatedBy"] != DBNull.Value? myDataRow["CreatedBy"] : null) as string;
                    myTreeNode.ClosedBy = (myDataRow["ClosedBy"] != DBNull.Value ? myDataRow["ClosedBy"] : null) as string;
                }
                rp.lstAlarms.Add(myTreeNode);
            }
        }

        return rp;
    }

    /// <summary>
    /// Restituisce la lista dei dispositivi da visualizzare
    /// </summary>
    /// <param name="PageNumber"></param>
    /// <param name="MaximumRows"></param>
    /// <param name="SortField"></param>
    /// <param name="Direction"></param>
    /// <param name="filters"></param>
    /// <param name="sFrom"></param>
    /// <param name="sTo"></param>
    /// <param name="sArea"></param>
    /// <param name="sDev"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static StatusReport.AccumulatedAlarmsList GetAccumulatedAlarmsGrid(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea, string sDev) {
        // Builds one page of per-device, per-alarm totals: total time and occurrence count for
        // each device and alarm code within the date range.
        StatusReport.AccumulatedAlarmsList rp = new StatusReport.AccumulatedAlarmsList();
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        System.Data.DataTable myDataTable;
        DateTime? dFrom = null;
        DateTime? dTo = null;

        string sFilter = string.Empty;

        // The area condition is retargeted from object to device columns. For example, "ObjectID
        // IN (5) AND ObjectTypeID = 2" becomes "DeviceID IN (5) AND ObjectTypeID = 2" and is then
        // cut at " AND Object", leaving "DeviceID IN (5)".
        sArea = (SafeWhere(sArea) ?? "").Replace("ObjectID", "DeviceID");
        // Everything from the first " AND Object" on is dropped, so only the leading device
        // condition reaches the service.
        sArea = sArea.Split(new string[] { " AND Object" }, StringSplitOptions.None)[0];

    
        // Unlike the other grids, an absent filter is sent as an empty string, not null, and the
        // area is passed as a separate argument.
        if (filters != null)
            sFilter = buildTextFiltert(filters);

        if (!string.IsNullOrEmpty(sFrom))
            dFrom = getDate(sFrom);

        if (!string.IsNullOrEmpty(sTo))
            dTo = getDate(sTo);

        // The count and the page use identical arguments, so the pager total matches the rows
        // served.
        rp.RowCount = ws.SRCountAccumulatedAlarms(sDev, dFrom, dTo, sFilter, sArea);

        // PageNumber is again a row offset, turned into a one-based page index as in GetAlarms.
        myDataTable = ws.SRAccumulatedAlarms(PageNumber / MaximumRows + 1, MaximumRows, sDev, dFrom, dTo, sFilter, sArea);

        if (myDataTable != null) {
            for (int k = 0; k < myDataTable.Rows.Count; k++) {
                DataRow myDataRow = myDataTable.Rows[k];

                int _tTime = 0;
                // TotalTime falls back to 0 when it is null or cannot be parsed as an integer.
                // Parse errors are swallowed.
                if (myDataRow["TotalTime"] != DBNull.Value)
                    try { _tTime = int.Parse(myDataRow["TotalTime"].ToString()); } catch (Exception) { }

                // AlarmCount starts at 1, not 0, so a null or unparsable count shows as a single
                // occurrence.
                int _totCnt = 1;
                if (myDataRow["AlarmCount"] != DBNull.Value)
                    try { _totCnt = int.Parse(myDataRow["AlarmCount"].ToString()); } catch (Exception) { }

                // DBNull.ToString() gives an empty string, which is then replaced by the localized
                // "Unassigned" label from WebResources.
                string alType = myDataRow["AlarmTypeDescription"].ToString();
                if (myDataRow["AlarmTypeDescription"] == DBNull.Value) {
                    alType = HttpContext.GetGlobalResourceObject("WebResources", "Unassigned")?.ToString();
                }

                StatusReport.AccumulatedAlarmItem item = new StatusReport.AccumulatedAlarmItem();
                // IDs here have no hyphen ("gen0", "gen1", ...) and only number rows within the
                // page.
                item.ID = "gen" + k.ToString();
                item.DeviceCode = myDataRow["DeviceCode"].ToString();
                item.DeviceDescription = myDataRow["DeviceDescription"].ToString();
                item.AlarmCode = myDataRow["AlarmCode"].ToString();
                item.AlarmDescription = myDataRow["AlarmDescription"].ToString();
                item.AlarmTypeDescription = alType;
                item.TotalTime = _tTime;
                item.AlarmCount = _totCnt;

                rp.lst.Add(item);
            }
        }
        return rp;
    }

    /// <summary>
    /// Genera il file javascript contenente i riferimenti all'albero dei dispositivi 
    /// </summary>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static string GetSystemDevices() {
        // Returns JavaScript source that declares arrDevices, listing one [group, code, label]
        // entry for each device kind the current user has active.
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        // session
        User mU = (User)HttpContext.Current.Session["currentUser"];
        // The user comes from the "currentUser" session entry. If that entry is missing, reading
        // _iUserID throws NullReferenceException.
        DataTable dt = ws.SOSRCountDevices(mU._iUserID);
        string arrDevices = "var arrDevices = [";
        // With no result row the output is just "var arrDevices = [];".
        if (dt != null && dt.Rows.Count > 0) {
            DataRow row = dt.Rows[0];
            // Each active kind adds an entry such as ['CET', 'DET', 'Detectors'], with a trailing
            // comma. The label is the localized menu resource, inserted into the literal as is.
            if ((int)row["nControllersAttivi"] > 0)
                arrDevices += "['CET', 'CET', '" + HttpContext.GetGlobalResourceObject("MenuResources", "Controllers")?.ToString() + "'],";
            if ((int)row["nRoadsideUnitsAttivi"] > 0)
                arrDevices += "['CET', 'RSU', '" + HttpContext.GetGlobalResourceObject("WebResources", "RoadsideUnits")?.ToString() + "'],";
            if ((int)row["nDetectorsAttivi"] > 0)
                arrDevices += "['CET', 'DET', '" + HttpContext.GetGlobalResourceObject("MenuResources", "Detectors")?.ToString() + "'],";
            if ((int)row["nDetectionUnitsAttivi"] > 0)
                arrDevices += "['CET', 'DU', '" + HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits")?.ToString() + "'],";
            if ((int)row["nSignalGroupsAttivi"] > 0)
                arrDevices += "['CET', 'SG', '" + HttpContext.GetGlobalResourceObject("MenuResources", "SignalGroupsLabel")?.ToString() + "'],";
            if ((int)row["nParkingHousesAttivi"] > 0)
                arrDevices += "['PARK', 'PH', '" + HttpContext.GetGlobalResourceObject("MenuResources", "ParkingHouse")?.ToString() + "'],";
            if ((int)row["nParkingSignsAttivi"] > 0)
                arrDevices += "['PARK', 'PS', '" + HttpContext.GetGlobalResourceObject("MenuResources", "ParkingSign")?.ToString() + "'],";
            if ((int)row["nCamerasAttive"] > 0)
                arrDevices += "['CCTV', 'CAM', '" + HttpContext.GetGlobalResourceObject("MenuResources", "Cameras")?.ToString() + "'],";
            if ((int)row["nVbidUnitsAttivi"] > 0)
                arrDevices += "['CCTV', 'VBID', '" + HttpContext.GetGlobalResourceObject("MenuResources", "VBIDUnits")?.ToString() + "'],";
            if ((int)row["nVariableMessageSignsAttivi"] > 0)
                arrDevices += "['VMS', 'VMS', '" + HttpContext.GetGlobalResourceObject("MenuResources", "VariableMessageSignsLabel")?.ToString() + "'],";
            if ((int)row["nLprUnitsAttivi"] > 0)
                arrDevices += "['LPR', 'LPR', '" + HttpContext.GetGlobalResourceObject("MenuResources", "LprUnits")?.ToString() + "'],";
            if ((int)row["nEnvironmentSensorsAttivi"] > 0)
                arrDevices += "['ENV', 'ENV', '" + HttpContext.GetGlobalResourceObject("MenuResources", "EnvironmentSensors")?.ToString() + "'],";
            if ((int)row["nVehiclesAttivi"] > 0)
                arrDevices += "['AVL', 'VEH', '" + HttpContext.GetGlobalResourceObject("MenuResources", "TrafficDataMeasuresVehiclesCountLabel")?.ToString() + "'],";
            // The services entry is added whenever a count row exists, whatever the counts are, so
            // the list is never empty at this point.
            arrDevices += "['SERV', 'SERV', '" + HttpContext.GetGlobalResourceObject("MenuResources", "Services")?.ToString() + "'],";
            if ((int)row["nAdaptersAttivi"] > 0)
                arrDevices += "['SERV', 'ADAP', '" + HttpContext.GetGlobalResourceObject("MenuResources", "AdaptersLabel")?.ToString() + "'],";

            // Strips the trailing comma of the last entry. Because the services entry was just
            // appended, there is always one to remove.
            arrDevices = arrDevices.Remove(arrDevices.Length - 1); 
        }
        arrDevices += "];";

        return arrDevices;
    }

    /// <summary>
    /// Genera il file javascript contenente le tipologie di allarme per ogni dispositivo
    /// </summary>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static string GetAlarmFilters() {
        // Returns JavaScript source declaring FilterArrayAlarm, one [ID, 'AlarmCode', AlarmTypeID,
        // 'dev'] entry per configured alarm.
        WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = ws.GetAlarms();
        // The array always starts with the [-1,'Unassigned', -1, 'ALL'] entry, followed by a
        // comma.
        string res = "var FilterArrayAlarm = [\r\n" +
                                    "                                    [-1,'Unassigned', -1, 'ALL']," +
                                    "";
        if (dt != null) {
            for (int k = 0; k < dt.Rows.Count; k++) {
                // Alarm codes and device codes are inserted between single quotes without
                // JavaScript encoding.
                res += "[" + dt.Rows[k]["ID"].ToString() + ",'"
                            + dt.Rows[k]["AlarmCode"].ToString() + "', "
                            + dt.Rows[k]["AlarmTypeID"].ToString() + ", '"
                            + dt.Rows[k]["dev"].ToString() + "']";
                // A comma is written only between rows, so the last row needs no trimming.
                if (k != dt.Rows.Count - 1)
                    res += ",";
            }
        }
        res += "];";
        return res;
    }
    /// <summary>
    /// Genera il file javascript contenente le tipologie di allarme per ogni dispositivo
    /// </summary>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static string GetAlarmTypeFilters() {
        WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = new DataTable();
        // These fifteen device codes are the same codes that GetSystemDevices can emit, so every
        // tree node has a matching set of error-type filters.
        string[] devices = "CET,RSU,DET,DU,SG,PH,PS,CAM,VBID,VMS,LPR,ENV,VEH,SERV,ADAP".Split(',');
        string res = "var FilterArray = [";
        // Builds JavaScript source declaring FilterArray, grouped per device as [ID,
        // 'description', 'deviceCode'] entries.
        foreach (var d in devices) {
            // Every device gets a [-1,'Unassigned', code] entry before its configured error types.
            res += "[-1,'Unassigned', '" + d + "'],";
            dt = ws.GetErrorTypeSystemSettings(d, false);
            if (dt != null) {
                for (int k = 0; k < dt.Rows.Count; k++) {
                    // Error-type descriptions pass through JavaScriptStringEncode, so quotes in
                    // the text cannot break the literal.
                    res += "[" + dt.Rows[k]["ID"].ToString() + ",'"
                                + HttpUtility.JavaScriptStringEncode(dt.Rows[k]["TYPEDESCR"].ToString()) + "', '"
                                + d + "'],";
                }
            }
        }
        // The fifteen Unassigned entries guarantee at least one trailing comma to strip.
        res = res.Remove(res.Length - 1);
        res += "];";
        return res;
    }

    /// <summary>
    /// Get the device list data
    /// </summary>
    /// <param name="PageNumber"></param>
    /// <param name="MaximumRows"></param>
    /// <param name="SortField"></param>
    /// <param name="Direction"></param>
    /// <param name="filters"></param>
    /// <param name="sFrom"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static StatusReport.ControllerList GetControllers(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea) {
        // Builds one page of controller status rows as dictionaries, because each row also carries
        // the configurable extra columns listed by GetMoreControllerFields.
        StatusReport.ControllerList rp = new StatusReport.ControllerList();
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();
        // Each dtParameters row has a ParameterKey naming an extra column that the controller rows
        // are expected to contain. Both loops below read those columns by that name.
        DataTable dtParameters = ws.GetMoreControllerFields();
        string sFilter = null;
        // A null from SafeWhere means no area condition, and the filter is then just the column
        // filters or null.
        sArea = SafeWhere(sArea);
        if (filters != null) {
            sFilter = buildTextFiltert(filters);
            if (sArea != null) sFilter = sFilter + " AND " + sArea;
        } else {
            if (sArea != null) sFilter = sArea;
        }

        DateTime? dFrom = null;
        if (sFrom != null && sFrom.Length > 0)
            dFrom = getDate(sFrom);

        DateTime? dTo = null;
        if (sTo != null && sTo.Length > 0)
            dTo = getDate(sTo);

        // When the sort column holds text that is localized after reading, the database order
        // would not match the translated text. In that case the sort is done in memory instead.
        bool bLocalizeEnumField = false;
        string sorter = null;
        if (SortField != "") {
            switch (SortField) {
                // For the three localized columns the sorter is built from the raw SortField and
                // the upper-cased Direction, and it is applied only to the in-memory DataView,
                // never sent to the service.
                case "ControllerStatusDescription":
                    sorter = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocalizeEnumField = true;
                    break;
                case "OperativeMode":
                    sorter = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";                  
                    bLocalizeEnumField = true;
                    break;
                case "Source":
                    sorter = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocalizeEnumField = true;
                    break;
                default:
                    // Other columns use SafeSort, with StatusTime DESC as the tie-breaker or
                    // fallback, mirroring the alarm grid.
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null) {
                        sorter = "StatusTime DESC";
                    } else if (SortField != "StatusTime") {
                        sorter = sortClause + ", StatusTime DESC";
                    } else {
                        sorter = sortClause;
                    }
                    break;
            }
        } else {
            sorter = "StatusTime DESC";
        }

        // The total is counted through the service's SRCountControllers query with the same filter
        // and dates as the page query.
        rp.RowCount = ws.SRCountDevices(sFilter, dFrom, dTo, "SRCountControllers");

        DataTable myDataTable = null;

        if (bLocalizeEnumField) {
            // Ottimizzazione del meccanismo di localizzazione del sort restituisce tutti i risultati tradotti e ordinati  
            // in una sola volta (solo fino ad un massimo definito)
            int iRowMAX = (rp.RowCount > MAXROWS) ? MAXROWS : rp.RowCount;
            // In the in-memory path the reported total is capped at MAXROWS, so the pager never
            // asks for rows beyond the set fetched below.
            rp.RowCount = iRowMAX;
            // A single unsorted "page" of up to iRowMAX rows is fetched. For example, 350 matches
            // with MAXROWS 200 loads rows 1 to 200 only.
            myDataTable = ws.SRGetControllers(1, iRowMAX, sFilter, null, dFrom, dTo);
        } else {
            // Database-side sorting and paging for all other columns.
            myDataTable = ws.SRGetControllers(PageNumber / MaximumRows + 1, MaximumRows, sFilter, sorter, dFrom, dTo);
        }

        if (myDataTable != null) {
            if (bLocalizeEnumField) {
                // The three text columns are overwritten with their localized values in the
                // DataTable itself, so the DataView below sorts on what the user actually sees.
                for (int k = 0; k < myDataTable.Rows.Count; k++) {
                    DataRow myDataRow = myDataTable.Rows[k];
                    // variabili per il sort
                    string statD = "", opMods = "", source = "";
                    // localizzo lo stato che e' un dato che viene derivato nella query
                    if (myDataRow["ControllerStatusDescription"] != DBNull.Value) {
                        statD = myDataRow["ControllerStatusDescription"].ToString();
                        myDataRow["ControllerStatusDescription"] = LocalizeString(statD);
                    }

                    if (myDataRow["OperativeMode"] != DBNull.Value) {
                        opMods = myDataRow["OperativeMode"].ToString();
                        myDataRow["OperativeMode"] = LocalizeString(opMods);
                    }

                    if (myDataRow["Source"] != DBNull.Value) {
                        source = myDataRow["Source"].ToString();
                        myDataRow["Source"] = LocalizeString(source);
                    }
                }

                //ordino
                DataView view = new DataView(myDataTable);
                // DataView sorting runs on the already localized values, with StatusTime as the
                // tie-breaker.
                view.Sort = sorter;

                // rowID is renumbered 1..n in sorted order. Assigning through the DataRowView
                // needs a writable rowID column in the table returned by the service.
                int rowid = 1;
                foreach (DataRowView dv in view) {
                    dv["rowID"] = rowid;
                    rowid++;
                }
                // The page window is rows PageNumber+1 through the end of the page holding that
                // offset. For example, PageNumber 20 with MaximumRows 10 keeps rowID 21 to 30.
                int ir = PageNumber + 1;
                int fr = (PageNumber / MaximumRows + 1) * MaximumRows;
                // The RowFilter keeps the sort order, so the loop below walks just the requested
                // page in localized order.
                view.RowFilter = "rowID >= " + ir.ToString() + " AND rowID <= " + fr.ToString();

                // The page-local counter builds the IDs, because k from the earlier loop refers to
                // unsorted table positions.
                int _iCount = 0;
                // mi fanno schifo le colonne col nome alfabetico che mi tirano fuori da un datarow
                foreach (DataRowView mDataRow in view) {
                    string _extCode = "";
                    string _ctrType = "";
                    string _road = "";
                    string _statD = ""; /*Status description*/
                    string _plan = "";
                    string _cusMod = "";
                    string _opMod = ""; string _source = "";

                    if (mDataRow["ControllerExternalCode"] != DBNull.Value)
                        _extCode = mDataRow["ControllerExternalCode"].ToString();
                    if (mDataRow["ControllerType"] != DBNull.Value)
                        _ctrType = mDataRow["ControllerType"].ToString();
                    if (mDataRow["IntersectionDescription"] != DBNull.Value)
                        _road = mDataRow["IntersectionDescription"].ToString();
                    if (mDataRow["ControllerStatusDescription"] != DBNull.Value)
                        _statD = mDataRow["ControllerStatusDescription"].ToString().Trim();
                    if (mDataRow["PlanName"] != DBNull.Value)
                        _plan = mDataRow["PlanName"].ToString();
                    // The custom mode shows as "ID - description", for example "3 - Manual". It
                    // shows as the ID alone when the description is null and stays empty when the
                    // ID is null.
                    if (mDataRow["ControllerCustomModeID"] != DBNull.Value) {
                        _cusMod = mDataRow["ControllerCustomModeID"].ToString();
                        if (mDataRow["ControllerCustomModeDescription"] != DBNull.Value) _cusMod += " - " + mDataRow["ControllerCustomModeDescription"].ToString();
                    }

                    if (mDataRow["OperativeMode"] != DBNull.Value) _opMod = mDataRow["OperativeMode"].ToString();
                    if (mDataRow["Source"] != DBNull.Value) _source = mDataRow["Source"].ToString();

                    // A dictionary is used so the extra parameter columns can be added under their
                    // own keys. The fifteen fixed keys above them must stay unique, and so must
                    // the extra ones, or Add throws.
                    Dictionary<string, object> item = new Dictionary<string, object>();

                    item.Add("ID", "gen-" + _iCount.ToString());
                    item.Add("ControllerExternalCode", _extCode);
                    item.Add("ControllerType", _ctrType);
                    item.Add("BlockedAlarms", (int)(mDataRow["BlockedAlarms"] != DBNull.Value ? mDataRow["BlockedAlarms"] : 0));
                    item.Add("IntersectionDescription", _road);
                    item.Add("StatusTime", (DateTime)mDataRow["StatusTime"]);
                    item.Add("ControllerStatusDescription", _statD);
                    item.Add("OperativeMode", _opMod);
                    item.Add("Source", _source);
                    item.Add("PlanName", _plan);
                    item.Add("ControllerCustomModeDescription", _cusMod);
                    item.Add("OperationContractor", mDataRow["OperationContractor"]);
                    item.Add("OperationResponsible", mDataRow["OperationResponsible"]);
                    item.Add("LastUpdateTime", (DateTime)mDataRow["LastUpdateTime"]);
                    item.Add("Color", mDataRow["Color"]);
                    
                    // item.Count is 15 here, so k runs from 16 to 15+N and the loop body runs once
                    // per parameter row. For example, 3 parameters run k = 16, 17, 18 with j = 0,
                    // 1, 2. Adding or removing a fixed key above changes this iteration count.
                    int j = 0;
                    for (int i = item.Count, k = 16; k <= (i + dtParameters.Rows.Count); k++) {
                        string colName = dtParameters.Rows[j]["ParameterKey"].ToString();
                        item.Add(colName, mDataRow[colName]);
                        j++;
                    }

                    rp.lstControllers.Add(item);

                    _iCount++;
                }
            } else {
                // In the database-paged path the rows are already ordered, so each enum text is
                // localized only as it is copied into the dictionary.
                for (int k = 0; k < myDataTable.Rows.Count; k++) {
                    DataRow myDataRow = myDataTable.Rows[k];
                    string _extCode = "";
                    string _ctrType = "";
                    string _road = "";
                    string _statD = ""; /*Status description*/
                    string _plan = "";
                    string _cusMod = "";

                    if (myDataRow["ControllerExternalCode"] != DBNull.Value)
                        _extCode = myDataRow["ControllerExternalCode"].ToString();
                    if (myDataRow["ControllerType"] != DBNull.Value)
                        _ctrType = myDataRow["ControllerType"].ToString();
                    if (myDataRow["IntersectionDescription"] != DBNull.Value)
                        _road = myDataRow["IntersectionDescription"].ToString();
                    // Here the status text is localized while copying. In the in-memory path it
                    // was localized earlier, directly in the table.
                    if (myDataRow["ControllerStatusDescription"] != DBNull.Value)
                        _statD = LocalizeString(myDataRow["ControllerStatusDescription"].ToString());
                    if (myDataRow["PlanName"] != DBNull.Value)
                        _plan = myDataRow["PlanName"].ToString();
                    if (myDataRow["ControllerCustomModeID"] != DBNull.Value) {
                        _cusMod = myDataRow["ControllerCustomModeID"].ToString();
                        if (myDataRow["ControllerCustomModeDescription"] != DBNull.Value) _cusMod += " - " + myDataRow["ControllerCustomModeDescription"].ToString();
                    }

                    string _opMod = "";
                    if (myDataRow["OperativeMode"] != DBNull.Value) _opMod = LocalizeString(myDataRow["OperativeMode"].ToString());

                    string _source = "";
                    if (myDataRow["Source"] != DBNull.Value) _source = LocalizeString(myDataRow["Source"].ToString());

                    Dictionary<string, object> item = new Dictionary<string, object>();

                    item.Add("ID", "gen-" + k.ToString());
                    item.Add("ControllerExternalCode", _extCode);
                    item.Add("ControllerType", _ctrType);
                    item.Add("BlockedAlarms", (int)(myDataRow["BlockedAlarms"] != DBNull.Value ? myDataRow["BlockedAlarms"] : 0));
                    item.Add("IntersectionDescription", _road);
                    item.Add("StatusTime", (DateTime)myDataRow["StatusTime"]);
                    item.Add("ControllerStatusDescription", _statD);
                    item.Add("OperativeMode", _opMod);
                    item.Add("Source", _source);
                    item.Add("PlanName", _plan);
                    item.Add("ControllerCustomModeDescription", _cusMod);
                    item.Add("OperationContractor", myDataRow["OperationContractor"]);
                    item.Add("OperationResponsible", myDataRow["OperationResponsible"]);
                    item.Add("LastUpdateTime", myDataRow["LastUpdateTime"]);
                    item.Add("Color", myDataRow["Color"]);

                    // This is the same loop as in the sorted path: with 15 fixed keys it adds one
                    // entry per ParameterKey row, reading the column of that name.
                    int j = 0;
                    for (int i = item.Count, l = 16; l <= (i + dtParameters.Rows.Count); l++) {
                        string colName = dtParameters.Rows[j]["ParameterKey"].ToString();
                        item.Add(colName, myDataRow[colName]);
                        j++;
                    }

                    rp.lstControllers.Add(item);
                }
            }
        }
        return rp;
    }

    /// <summary>
    /// Get the detector list data
    /// </summary>
    /// <param name="PageNumber"></param>
    /// <param name="MaximumRows"></param>
    /// <param name="SortField"></param>
    /// <param name="Direction"></param>
    /// <param name="filters"></param>
    /// <param name="sFrom"></param>
    /// <returns></returns>
    [System.Web.Services.WebMethod]
    public static StatusReport.DetectorList GetDetectors(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters, string sFrom, string sTo, string sArea) {
        // Builds one page of detector status rows, using the same filter, date, sort and in-memory
        // localization scheme as GetControllers.
        StatusReport.DetectorList rp = new StatusReport.DetectorList();
        WebDesktopApp.WS_Status.WS_Status2 ws = new WebDesktopApp.WS_Status.WS_Status2();

        string sFilter = null;
        // The area condition is joined to the column filters in the same way as for controllers.
        sArea = SafeWhere(sArea);
        if (filters != null) {
            sFilter = buildTextFiltert(filters);
            if (sArea != null) sFilter = sFilter + " AND " + sArea;
        } else {
            if (sArea != null) sFilter = sArea;
        }

        DateTime? dFrom = null;
        if (sFrom != null && sFrom.Length > 0)
            dFrom = getDate(sFrom);

        DateTime? dTo = null;
        if (sTo != null && sTo.Length > 0)
            dTo = getDate(sTo);

        bool bLocalizeEnumField = false;
        string sorter = null;
        if (SortField != "") {
            switch (SortField) {
                // Detector type and status description are localized after reading, so sorting on
                // either one switches to the in-memory path.
                case "DetectorType":
                    sorter = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocalizeEnumField = true;
                    break;
                case "StatusDescription":
                    sorter = SortField + " " + Direction.ToUpper() + ", StatusTime DESC";
                    bLocalizeEnumField = true;
                    break;
                default:
                    // Other columns use SafeSort, with StatusTime DESC as the tie-breaker or
                    // default.
                    string sortClause = SafeSort(SortField, Direction);
                    if (sortClause == null) {
                        sorter = "StatusTime DESC";
                    } else if (SortField != "StatusTime") {
                        sorter = sortClause + ", StatusTime DESC";
                    } else {
                        sorter = sortClause;
                    }
                    break;
            }
        } else {
            sorter = "StatusTime DESC";
        }

        // Counting uses the service's SRCountDetectors query through the generic SRCountDevices
        // call.
        rp.RowCount = ws.SRCountDevices(sFilter, dFrom, dTo, "SRCountDetectors");

        DataTable myDataTable = null;

        if (bLocalizeEnumField) {
            // Ottimizzazione del meccanismo di localizzazione del sort restituisce tutti i risultati tradotti e ordinati  
            // in una sola volta (solo fino ad un massimo definito)
            int iRowMAX = (rp.RowCount > MAXROWS) ? MAXROWS : rp.RowCount;
             // The total is capped at MAXROWS so paging stays inside the rows fetched in one call.
             rp.RowCount = iRowMAX;
            // Fetches up to iRowMAX unsorted detector rows as a single page for in-memory sorting.
            myDataTable = ws.SRGetDevices(1, iRowMAX, sFilter, null, dFrom, dTo, "SRGetDetectors");
        } else {
            // Normal path: the service sorts and pages, and PageNumber is converted from a row
            // offset to a page index.
            myDataTable = ws.SRGetDevices(PageNumber / MaximumRows + 1, MaximumRows, sFilter, sorter, dFrom, dTo, "SRGetDetectors");
        }

        if (myDataTable != null) {
            if (bLocalizeEnumField) {
                // Localized values are written back into the table so that the DataView sort
                // orders them by their displayed text.
                for (int k = 0; k < myDataTable.Rows.Count; k++) {
                    DataRow myDataRow = myDataTable.Rows[k];
                    // variabili per il sort
                    string _type = "", _stDescr = "";
                    // localizzo lo stato che e' un dato che viene derivato nella query
                    if (myDataRow["DetectorType"] != DBNull.Value) {
                        _type = myDataRow["DetectorType"].ToString().Trim();
                        // Detector types are translated with LocalizeDetector, while status
                        // descriptions use the generic LocalizeString.
                        myDataRow["DetectorType"] = LocalizeDetector(_type);
                    }
                    if (myDataRow["StatusDescription"] != DBNull.Value) {
                        _stDescr = myDataRow["StatusDescription"].ToString().Trim();
                        myDataRow["StatusDescription"] = LocalizeString(_stDescr);
                    }
                }

                //ordino
                DataView view = new DataView(myDataTable);
                // Sorts on the localized column, with StatusTime DESC as the tie-breaker.
                view.Sort = sorter;


                // Numbers rows 1..n in sorted order through the table's rowID column, which the
                // page filter below relies on.
                int rowid = 1;
                foreach (DataRowView dv in view) {
                    dv["rowID"] = rowid;
                    rowid++;
                }
                // Page bounds follow the same arithmetic as for controllers. For example,
                // PageNumber 0 with MaximumRows 25 keeps rowID 1 to 25.
                int ir = PageNumber + 1;
                int fr = (PageNumber / MaximumRows + 1) * MaximumRows;
                view.RowFilter = "rowID >= " + ir.ToString() + " AND rowID <= " + fr.ToString();

                int _iCount = 0;
                // mi fanno schifo le colonne col nome alfabetico che mi tirano fuori da un datarow
                foreach (DataRowView mDataRow in view) {

                    // Null columns become empty strings, and the code-like columns that are
                    // trimmed here are trimmed again in the database-paged branch.
                    string _prgID = "", _extCode = "", _mtnCode = "", _controllerExtCode = "", _detectionUnitExtCode = "", _detType = "", _road = "", _stDescr = "";

                    if (mDataRow["ProgressID"] != DBNull.Value)
                        _prgID = mDataRow["ProgressID"].ToString();
                    if (mDataRow["ExternalCode"] != DBNull.Value)
                        _extCode = mDataRow["ExternalCode"].ToString();
                    if (mDataRow["MaintenanceCode"] != DBNull.Value)
                        _mtnCode = mDataRow["MaintenanceCode"].ToString().Trim();
                    if (mDataRow["ControllerExternalCode"] != DBNull.Value)
                        _controllerExtCode = mDataRow["ControllerExternalCode"].ToString();
                    if (mDataRow["DetectionUnitExternalCode"] != DBNull.Value)
                        _detectionUnitExtCode = mDataRow["DetectionUnitExternalCode"].ToString();
                    if (mDataRow["DetectorType"] != DBNull.Value)
                        _detType = mDataRow["DetectorType"].ToString().Trim();
                    if (mDataRow["Road"] != DBNull.Value)
                        _road = mDataRow["Road"].ToString().Trim();
                    if (mDataRow["StatusDescription"] != DBNull.Value)
                        _stDescr = mDataRow["StatusDescription"].ToString().Trim();

                    StatusReport.Detector item = new StatusReport.Detector();
                    item.ID = "gen-" + _iCount.ToString();
                    item.ProgressID = _prgID;
                    item.ExternalCode = _extCode;
                    item.ControllerExternalCode = _controllerExtCode;
                    item.DetectionUnitExternalCode = _detectionUnitExtCode;
                    item.MaintenanceCode = _mtnCode;
                    item.Road = _road;
                    item.DetectorType = _detType;
                    item.StatusTime = (DateTime)mDataRow["StatusTime"];
                    item.StatusDescription = _stDescr;
                    // Color is cast directly to string, so a DBNull color throws
                    // InvalidCastException, whereas the alarm grid uses ToString().
                    item.Color = (string)mDataRow["Color"];

                    rp.lstDetectors.Add(item);

                    _iCount++;
                }
            } else {
                // Database-paged path: rows arrive sorted, and detector type and status are
                // localized while copying.
                for (int k = 0; k < myDataTable.Rows.Count; k++) {
                    DataRow myDataRow = myDataTable.Rows[k];

                    string _prgID = "", _extCode = "", _mtnCode = "", _controllerExtCode = "", _detectionUnitExtCode = "", _detType = "", _road = "", _stDescr = "";

                    if (myDataRow["ProgressID"] != DBNull.Value)
                        _prgID = myDataRow["ProgressID"].ToString();
                    if (myDataRow["ExternalCode"] != DBNull.Value)
                        _extCode = myDataRow["ExternalCode"].ToString();
                    if (myDataRow["MaintenanceCode"] != DBNull.Value)
                        _mtnCode = myDataRow["MaintenanceCode"].ToString().Trim();
                    if (myDataRow["ControllerExternalCode"] != DBNull.Value)
                        _controllerExtCode = myDataRow["ControllerExternalCode"].ToString();
                    if (myDataRow["DetectionUnitExternalCode"] != DBNull.Value)
                        _detectionUnitExtCode = myDataRow["DetectionUnitExternalCode"].ToString();
                    if (myDataRow["DetectorType"] != DBNull.Value)
                        _detType = myDataRow["DetectorType"].ToString().Trim();
                    if (myDataRow["Road"] != DBNull.Value)
                        _road = myDataRow["Road"].ToString().Trim();
                    if (myDataRow["StatusDescription"] != DBNull.Value)
                        _stDescr = myDataRow["StatusDescription"].ToString().Trim();

                    StatusReport.Detector item = new StatusReport.Detector();
                    item.ID = "gen-" + k.ToString();
                    item.ProgressID = _prgID;
                    item.ExternalCode = _extCode;
                    item.ControllerExternalCode = _controllerExtCode;
                    item.DetectionUnitExternalCode = _detectionUnitExtCode;
                    item.MaintenanceCode = _mtnCode;
                    item.Road = _road;
                    // The trimmed type and status are translated here, matching what the in-memory
                    // path stored in the table before sorting.
                    item.DetectorType = LocalizeDetector(_detType);
                    item.StatusTime = (DateTime)myDataRow["StatusTime"];
                    item.StatusDescription = LocalizeString(_stDescr);
                    item.Color = (string)myDataRow["Color"];

                    rp.lstDetectors.Add(item);
                }
            }
        }

        // Returns the list with RowCount from the count call, or MAXROWS at most in the in-memory
        // path.
        return rp;
    }
}
