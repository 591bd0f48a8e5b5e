/*
 * Defines row classes for parking houses, parking signs, signal groups and vehicles, each with a
 * list wrapper that carries a separately set row count, plus a page that exports status report
 * tables. On first load the exporter reads the report kind, filter, date range, area, sort and
 * column lists from the query string, merges the area into the filter and checks the sort. It then
 * asks the status web service for a single page of at most MAX_SIZE rows. Alarm, controller,
 * detector, detection unit, roadside unit and vehicle results go through helpers that localize
 * columns and rebuild the table in sorted order, and alarm results are also filtered. The table
 * then goes to DataExport, while the vms report instead queues an export request with SQL-ready
 * parameters and sets a fileReady cookie. The remaining classes are plain data carriers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using WebDesktopApp.WS_Configuration;
using System.Data.SqlClient;
using WebDesktopApp.WS_Map;

public partial class StatusReport : OMNIAPage
{
    #region PARKINGHOUSE
    /// <summary>
    /// class with properties for parking house
    /// </summary>
    public partial class ParkingHouse
    {
        #region PROPERTIEs

        /// <summary>
        /// Every ParkingHouse property passes straight through to its backing field with no checks.
        /// TypeID, StatusID and StatusTime are nullable, so missing values stay null. AreaID is a
        /// plain int and reads 0 when never set.
        /// </summary>
        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }

        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }

        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }

        public Int32 AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        #endregion PROPERTIEs
    }

    /// <summary>
    /// Pairs a list of ParkingHouse rows with a count. The two are not linked: RowCount is never
    /// computed from the list.
    /// </summary>
    public class ParkingHouseList
    {
        #region FIELDs

        /// <summary>
        /// Public and created empty, so callers can Add right away. It is null only if someone
        /// assigns null to it.
        /// </summary>
        public List<ParkingHouse> lstParkingHouses = new List<ParkingHouse>();

        private int _rowCount;

        #endregion FIELDs

        #region PROPERTIEs

        /// <summary>
        /// Holds whatever value the caller stores, for example a total row count that can differ
        /// from the number of rows held in lstParkingHouses.
        /// </summary>
        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        #endregion PROPERTIEs
    }
    #endregion PARKINGHOUSE

    #region PARKINGSIGN
    /// <summary>
    /// class with properties for parking sign
    /// </summary>
    public class ParkingSign
    {
        #region FIELDs

        /// <summary>
        /// ParkingSign carries the same status fields as ParkingHouse plus ID, DeviceID,
        /// Description and ExternalCode, all exposed through plain get/set properties.
        /// </summary>
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        #endregion FIELDs

        #region PROPERTIEs

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }

        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }

        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }

        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }

        public Int32 AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        #endregion PROPERTIEs
    }

    /// <summary>
    /// Same shape as ParkingHouseList. RowCount is set by the caller and is never derived from
    /// lstParkingSigns.Count.
    /// </summary>
    public class ParkingSignList
    {
        #region FIELDs

        public List<ParkingSign> lstParkingSigns = new List<ParkingSign>();

        private int _rowCount;

        #endregion FIELDs

        #region PROPERTIEs

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        #endregion PROPERTIEs
    }
    #endregion PARKINGSIGN

    #region SIGNALGROUP
    /// <summary>
    /// class with properties for signal group
    /// </summary>
    public class SignalGroup
    {
        #region FIELDs

        /// <summary>
        /// SignalGroup has the same status fields as ParkingSign but no color field.
        /// </summary>
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;

        #endregion FIELDs

        #region PROPERTIEs

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }

        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }

        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }

        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }

        public Int32 AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }

        #endregion PROPERTIEs
    }

    /// <summary>
    /// The list and RowCount are independent, as in the other list wrappers.
    /// </summary>
    public class SignalGroupList
    {
        #region FIELDs

        public List<SignalGroup> lstSignalGroups = new List<SignalGroup>();

        private int _rowCount;

        #endregion FIELDs

        #region PROPERTIEs

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        #endregion PROPERTIEs
    }
    #endregion SIGNALGROUP

    #region VEHICLE
    /// <summary>
    /// class with properties for vehicle
    /// </summary>
    public class Vehicle
    {
        #region FIELDs

        /// <summary>
        /// Vehicle has the same field set as ParkingSign, including a color value.
        /// </summary>
        private string _ID;
        private string _DeviceID;
        private string _Description;
        private string _ExternalCode;
        private string _GUID;
        private int? _TypeID;
        private string _TypeName;
        private int? _StatusID;
        private string _StatusDescription;
        private DateTime? _StatusTime;
        private int _AreaID;
        private string _color;

        #endregion FIELDs

        #region PROPERTIEs

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string ExternalCode
        {
            get { return _ExternalCode; }
            set { _ExternalCode = value; }
        }

        public string GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public int? TypeID
        {
            get { return _TypeID; }
            set { _TypeID = value; }
        }

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }

        public int? StatusID
        {
            get { return _StatusID; }
            set { _StatusID = value; }
        }

        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }

        public DateTime? StatusTime
        {
            get { return _StatusTime; }
            set { _StatusTime = value; }
        }

        public Int32 AreaID
        {
            get { return _AreaID; }
            set { _AreaID = value; }
        }

        public string Color
        {
            get { return _color; }
            set { _color = value; }
        }

        #endregion PROPERTIEs
    }

    /// <summary>
    /// RowCount must be set by whoever fills lstVehicles. Nothing here keeps the two in step.
    /// </summary>
    public class VehicleList
    {
        #region FIELDs

        public List<Vehicle> lstVehicles = new List<Vehicle>();

        private int _rowCount;

        #endregion FIELDs

        #region PROPERTIEs

        public int RowCount
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        #endregion PROPERTIEs
    }
    #endregion VEHICLE
}

/// <summary>
/// A page that builds a status report export from query string parameters during its first,
/// non-postback load.
/// </summary>
public class StatusReportExporter : System.Web.UI.Page
{
    /// <summary>
    /// Used as the page size with page number 1, so each service call returns at most 50000 rows.
    /// </summary>
    private const int MAX_SIZE = 50000;
    /// <summary>
    /// Static, so the last DataExport built here is shared by every instance of this page in the
    /// application domain, not held per request.
    /// </summary>
    private static DataExport _StatusDataExport = null;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Receives "1" or "0" to signal whether the export or the queued request succeeded.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtSendMailOK;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs first so that culture settings are in place before the resource lookups below.
        OMNIAPage.MyInitializeCulture(this.Session, this.Request);

        if (!IsPostBack)
        {
            // One proxy serves whichever report branch the switch picks.
            WebDesktopApp.WS_Status.WS_Status2 CommandProxy = new WebDesktopApp.WS_Status.WS_Status2();

            #region Set largequeries timeout
            WebDesktopApp.WS_Configuration.WS_Configuration oConf = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The service parameter is read as seconds, and "3600" is the fallback if the
            // parameter is missing.
            string sLargeQueriesTimeout = oConf.GetParameterValueFromSystemParameters("WsLargeQueriesTimeout", "3600");
            int iLargeQueriesTimeout;
            // A value that is not an integer, such as "abc", falls back to 3600.
            iLargeQueriesTimeout = int.TryParse(sLargeQueriesTimeout, out iLargeQueriesTimeout) ? int.Parse(sLargeQueriesTimeout) : 3600;
            // The proxy timeout is in milliseconds, so the default becomes 3600 * 1000 = 3,600,000
            // ms, one hour.
            CommandProxy.Timeout = iLargeQueriesTimeout * 1000;
            #endregion Set largequeries timeout

            System.Data.DataTable DataFields = null;

            // The table parameter must be present. It is lower-cased in the switch below, and here
            // too whenever area is given.
            string table = Request.QueryString["tabella"];
            string where = Request.QueryString["where"];
            string from = Request.QueryString["from"];
            string to = Request.QueryString["to"];
            string area = Request.QueryString["area"];
            string fields = Request.QueryString["fields"];
            string headers = Request.QueryString["headersField"];
            string sort = Request.QueryString["sort"];
            string device = Request.QueryString["device"];

            //add area filter
            if (area != null && !table.ToLower().Equals("service") && !table.ToLower().Equals("vms"))
            {
                // The area clause is ANDed onto any existing filter. The service and vms reports
                // skip this; vms handles area on its own path.
                if (where != null)
                {
                    where += " AND " + area;
                }
                else
                {
                    where = area;
                }
            }
            where = StatusReport.SafeWhere(where);

            // swhereConditions is the lower-cased copy sent to the service. where keeps its case
            // because parseAlarm applies it locally as a DataView filter.
            string swhereConditions = null;
            if (!string.IsNullOrEmpty(where))
            {
                //convert device status tables filter text
                swhereConditions = where.ToLowerInvariant();
                //convert alarm typedescrioption string
                if (swhereConditions.Contains("and alarmtypedescription like '%"))
                {
                    // Only pieces [0] and [1] of the split are kept. The alarm type clause is cut
                    // from the service filter, but where still holds it, so parseAlarm still
                    // applies that like test locally.
                    var comodo = swhereConditions.Split(new string[] { "and alarmtypedescription like '%" }, StringSplitOptions.None);
                    // For example, "a = 1 and alarmtypedescription like '%x%' and b = 2" splits
                    // into "a = 1 " and "x%' and b = 2". IndexOf("%'") is 1, so the second piece
                    // from index 3 gives "a = 1  and b = 2".
                    swhereConditions = comodo[0] + comodo[1].Substring(comodo[1].IndexOf("%'") + 2);
                }
            }


            // Both bounds become null when missing or malformed, and null is passed on to the
            // service.
            DateTime? fromDate = getDate(from);
            DateTime? toDate = getDate(to);

            bool bOkIsSent = false;
            // Accepts a single identifier, optionally dotted, with an optional ASC or DESC.
            // "StatusTime DESC" passes, while "a,b" or anything with quotes is replaced by null.
            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, "^[A-Za-z_][A-Za-z0-9_.]*( (ASC|DESC))?$", RegexOptions.IgnoreCase))
                sort = null;
            if (!string.IsNullOrEmpty(sort))
            {
                // Severity holds a translated label once parseAlarm runs, so sorting is pointed at
                // the SeverityID column.
                sort = sort.Replace("Severity", "SeverityID");
            }
            // Each case adds its default sort column, fetches rows from the service and, for some
            // kinds, passes them through a localizing parse helper. Alarm kinds call SRGetAlarms
            // with a category code; device kinds call SRGetDevices with a query name.
            switch (table.ToLower())
            {
                case "alarmcet":
                    sort = GetSortConditions(sort, "AlarmTime");
                    // With no sort given, sort is "AlarmTime DESC" both for the service call and
                    // for the DataView sort in parseAlarm.
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "CET");
                    // Gets the original-case where, so the local filter matches column names and
                    // the translated values produced inside parseAlarm.
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "controller":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetControllers(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate);
                    DataFields = parseController(DataFields, sort);
                    break;
                case "roadsideunit":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetRoadsideUnits");
                    DataFields = parseRsu(DataFields, sort);
                    break;
                case "detector":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetDetectors");
                    DataFields = parseDetector(DataFields, sort);
                    break;
                case "detectionunit":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetDetectionUnits");
                    DataFields = parseDetectionUnit(DataFields, sort);
                    break;
                case "alarmcctv":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "CCTV");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "camera":
                    sort = GetSortConditions(sort, "StatusTime");
                    // Camera rows are exported as returned, with no localization or local re-sort.
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetCameras");
                    break;
                case "vbidunit":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetVbidUnits");
                    break;
                case "alarmvms":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "VMS");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "vms":
                    string vmsIds = "";

                    #region FILTERS
                    string[] separatingStrings = { "and" };
                    // Splits the lower-cased filter on "and". The resulting pieces keep their
                    // surrounding spaces and are rejoined with " and " below.
                    string[] conditionsList = (swhereConditions ?? "").Split(separatingStrings, System.StringSplitOptions.RemoveEmptyEntries);

                    // The area clause starts the filter used to pick VMS devices.
                    string filterOnArea = area != null && area != "" ? area : "";
                    swhereConditions = "";
                    foreach (var item in conditionsList)
                    {
                        // Conditions on the sign code or id go to the device lookup. Because the
                        // text is lower-case here, the replace turns vmsexternalcode into
                        // ExternalCode.
                        if (item.ToLower().Contains("vmsexternalcode") || item.ToLower().Contains("variablemessagesignid"))
                        {
                            filterOnArea += (filterOnArea != "" ? " and " : "") + item.Replace("vmsexternalcode", "ExternalCode");
                        }
                        else
                        {
                            // All other conditions are rebuilt into the where clause handed to the
                            // queued export.
                            swhereConditions += (swhereConditions != "" ? " and " : "") + item;
                        }

                    }
                    // Both rebuilt clauses pass through StatusReport.SafeWhere again, since they
                    // were put together after the first call.
                    filterOnArea = StatusReport.SafeWhere(filterOnArea);
                    swhereConditions = StatusReport.SafeWhere(swhereConditions);
                    #endregion FILTERS

                    if (filterOnArea != "")
                    {
                        // Only called when a device filter exists. Otherwise vmsIds stays "" and
                        // is passed as the GUID list.
                        vmsIds = CommandProxy.SRGetVMSbyArea(filterOnArea);
                    }
                    sort = GetSortConditions(sort, "StatusTime");

                    // The export is queued rather than built now. Dates use the fixed "yyyy-MM-dd
                    // HH:mm:ss" format, and a null bound stays null.
                    var parameters = new Dictionary<string, string>
                    {
                        {"p_page", "1"},
                        {"p_page_size", MAX_SIZE.ToString().Trim() },
                        {"p_where_clause", swhereConditions},
                        {"p_order_by", sort},
                        {"p_from_date", fromDate == null ? null : fromDate.Value.ToString("yyyy-MM-dd HH:mm:ss")},
                        {"p_to_date",  toDate == null ? null : toDate.Value.ToString("yyyy-MM-dd HH:mm:ss")},
                        {"p_vmsGuidList", vmsIds},
                        {"p_statusTranslated", GetVMSStatusTranslated() }
                    };

                    WebDesktopApp.Classes.ExportExcelRequest request = new WebDesktopApp.Classes.ExportExcelRequest();
                    // The no-data image and the VMS status SQL are computed now and stored with
                    // the request, along with the field and header lists.
                    bool bInsert = request.InsertRequest(WebDesktopApp.Classes.ReportsCode.SRVMS, parameters, fields, headers, GetNoDataImage("vms"));

                    // "1" means the request was recorded, "0" means it was not.
                    txtSendMailOK.Text = bInsert ? "1" : "0";

                    HttpCookie aCookie = new HttpCookie("fileReady");
                    aCookie.Value = "true";
                    aCookie.Expires = DateTime.Now.AddMinutes(5);
                    // The cookie is named fileReady, set to true, and expires five minutes from
                    // now.
                    HttpContext.Current.Response.SetCookie(aCookie);
                    // Stops the shared export step after the switch from running for vms.
                    bOkIsSent = true;
                    break;
                case "alarmlpr":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "LPR");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "lpr":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetLprs");
                    break;
                case "service":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetServices");
                    break;
                case "alarmserv":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SERV");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "adapter":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetAdapters");
                    break;
                case "environmentsensor":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetEnvironmentSensors");
                    break;
                case "parkinghouse":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetParkingHouses");
                    break;
                case "parkingsign":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetParkingSigns");
                    break;
                case "signalgroup":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetSignalGroups");
                    break;
                case "vehicle":
                    sort = GetSortConditions(sort, "StatusTime");
                    DataFields = CommandProxy.SRGetDevices(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "SRGetVehicles");
                    // Vehicle rows are localized and re-sorted by ParseVehicle.
                    DataFields = ParseVehicle(DataFields, sort);
                    break;

                case "alarmpark":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "PARK");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "alarmenv":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "ENV");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "alarmavl":
                    sort = GetSortConditions(sort, "AlarmTime");
                    DataFields = CommandProxy.SRGetAlarms(1, MAX_SIZE, swhereConditions, sort, fromDate, toDate, "AVL");
                    DataFields = parseAlarm(DataFields, where, sort);
                    break;
                case "accumulatedalarms":
                    // DeviceCode is the default sort column here, not a time column.
                    sort = GetSortConditions(sort, "DeviceCode");
                    // Takes the device parameter and the original-case where, not the lower-cased
                    // filter.
                    DataFields = CommandProxy.SRAccumulatedAlarms(1, MAX_SIZE, device, fromDate, toDate, where, null);

                    break;
                // An unknown table name leaves DataFields null, so no export runs below.
                default:
                    break;

            }

            // Runs for every branch that produced a table, except vms.
            if (!bOkIsSent && DataFields != null)
            {
                // Builds the exporter from the table, the current response and context, and the
                // fields and headers lists, keeps it in the static field, and records whether
                // SaveToExcel returned true.
                bool res = (_StatusDataExport = new DataExport(DataFields, HttpContext.Current.Response, HttpContext.Current, false, fields, headers, "StatusReport")).SaveToExcel(false);
                txtSendMailOK.Text = res ? "1" : "0";
            }
        }
    }


    /// <summary>
    /// Generate NoData device image
    /// </summary>
    /// <param name="deviceType">Device type</param>
    /// <returns>Base64 image</returns>
    private string GetNoDataImage(string deviceType)
    {
        // Picks the bold and regular captions for the device type and lets the configuration
        // service build the image from them.
        WebDesktopApp.WS_Configuration.WS_Configuration oConf = new WebDesktopApp.WS_Configuration.WS_Configuration();

        string boldText = "";
        string regularText = "";
        // Only "vms" and "camera" have captions. Any other type sends two empty strings. A missing
        // resource entry throws on ToString.
        if (deviceType.ToLower().Equals("vms"))
        {
            boldText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataBoldText").ToString();
            regularText = HttpContext.GetGlobalResourceObject("WebResources", "DMSNoDataRegularText").ToString();
        }
        else if (deviceType.ToLower().Equals("camera"))
        {
            boldText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataBoldText").ToString();
            regularText = HttpContext.GetGlobalResourceObject("WebResources", "CameraNoDataRegularText").ToString();
        }

        return oConf.GetNoDataImage(boldText, regularText);
    }

    /// <summary>
    /// Generate SQL required to insert translation for VmsStatus
    /// </summary>
    /// <returns>SQL for VmsStatus</returns>
    private string GetVMSStatusTranslated()
    {
        // Builds a SQL script of one INSERT per status code, 0, 10, 20, 100, 200 and 999, into
        // #VmsStatus, which the script does not create. Single quotes in labels are doubled so
        // each label stays one literal; for example, a label Don't becomes 'Don''t'.
        return @"
            INSERT INTO #VmsStatus VALUES (0, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUp").ToString().Replace("'", "''") + @"')
            INSERT INTO #VmsStatus VALUES (10, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusDown").ToString().Replace("'", "''") + @"')
            INSERT INTO #VmsStatus VALUES (20, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusNoData").ToString().Replace("'", "''") + @"')
            INSERT INTO #VmsStatus VALUES (100, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKO").ToString().Replace("'", "''") + @"')
            INSERT INTO #VmsStatus VALUES (200, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUpDiagnoKODisabling").ToString().Replace("'", "''") + @"')
            INSERT INTO #VmsStatus VALUES (999, '" + HttpContext.GetGlobalResourceObject("StatusReport", "VmsStatusUnknown").ToString().Replace("'", "''") + @"')
        ";
    }

    /// <summary>
    /// Makes sure the default column is part of the ordering. For example, "DeviceCode ASC" with
    /// default StatusTime gives "DeviceCode ASC,StatusTime DESC", and an empty sort gives
    /// "StatusTime DESC".
    /// </summary>
    private string GetSortConditions(string sSort, string defaultColumnToSort)
    {
        if (!string.IsNullOrEmpty(sSort))
        {
            // A case-insensitive substring check, so any sort text that contains the default
            // column name is returned unchanged.
            if (sSort.ToLowerInvariant().Contains(defaultColumnToSort.ToLowerInvariant()))
            {
                return sSort;
            }
            else
            {
                return sSort + "," + defaultColumnToSort + " DESC";
            }
        }
        else
        {
            return defaultColumnToSort + " DESC";
        }
    }


    /// <summary>
    /// Expects "month/day/year hour:minute". Seconds are always 0, and any tokens after the minute
    /// are ignored.
    /// </summary>
    private DateTime? getDate(string sDate)
    {
        int y, m, d, h;
        int mi = 0;

        DateTime? sRet;

        sRet = null;
        try
        {
            // Null input, a missing time part, non-numeric pieces or an impossible date all throw
            // and fall into the catch, so the result is null.
            string[] tmpArray = sDate.Split(' ');
            string[] tmpArrayDate = tmpArray[0].Split('/');
            string[] tmpArrayTime = tmpArray[1].Split(':');

            // Index 2 is the year, index 0 the month and index 1 the day of the slash-separated
            // date.
            y = Convert.ToInt32(tmpArrayDate[2]);
            m = Convert.ToInt32(tmpArrayDate[0]);
            d = Convert.ToInt32(tmpArrayDate[1]);
            h = Convert.ToInt32(tmpArrayTime[0]);
            mi = Convert.ToInt32(tmpArrayTime[1]);
            sRet = new DateTime(y, m, d, h, mi, 0);
        }
        catch
        {
            sRet = null;
        }
        return sRet;
    }

    /// <summary>
    /// Parse alarm and localize
    /// </summary>
    /// <param name="tbl">Data alarms</param>
    /// <param name="sWhere">sWhere</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable parseAlarm(DataTable tbl, string sWhere, string sOrderBy)
    {
        // Translates the Object, Severity and AlarmDetails values in place on the input rows, then
        // copies the rows that pass the filter, in sort order, into a clone of the table. A null
        // input returns null.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            // Clone copies the columns only, so the copy loop below can fill rows by column index.
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string rowString = "";
                // The Object, Severity and AlarmDetails columns must exist, or indexing throws.
                if (row["Object"] != DBNull.Value)
                {
                    rowString = row["Object"].ToString();
                    row["Object"] = TranslateString("SystemObjectLabel", rowString);
                }

                if (row["Severity"] != DBNull.Value)
                {
                    rowString = row["Severity"].ToString();
                    row["Severity"] = TranslateSeverity(rowString);
                }

                if (row["AlarmDetails"] != DBNull.Value)
                {
                    // Line-break tags become real newlines for the export.
                    rowString = row["AlarmDetails"].ToString().Replace("<br />", Environment.NewLine);
                    row["AlarmDetails"] = rowString;
                }

            }

            // The view is created after translation, so filtering and sorting see the translated
            // values.
            DataView dv = new DataView(tbl);
            if (null != sWhere)
            {
                // Object values are now translated, so a filter literal of 'Controller' is
                // replaced with the translated controller label to keep matching.
                if (sWhere.Contains("Object = 'Controller'"))
                    sWhere = sWhere.Replace("Object = 'Controller'", string.Format("Object = '{0}'", TranslateString("SystemObjectLabel", "controller")));

                // Uses DataView expression syntax. Text that is not a valid expression throws
                // here.
                dv.RowFilter = sWhere;
            }

            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                // Only rows visible in the filtered, sorted view are added, in view order.
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }

        return dtC;
    }
    /// <summary>
    /// Translates Severity in place and returns the same table instance. A null table is returned
    /// as null.
    /// </summary>
    private DataTable parseAccumulatedAlarm(DataTable tbl)
    {
        if (tbl != null)
        {
            DataRow row;

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string sOriginalString = "";
                if (row["Severity"] != DBNull.Value)
                {
                    sOriginalString = row["Severity"].ToString();
                    row["Severity"] = TranslateSeverity(sOriginalString);
                }
            }
        }

        return tbl;
    }

    /// <summary>
    /// TranslateString
    /// </summary>
    /// <param name="resourcesName">resourcesName</param>
    /// <param name="originalString">originalString</param>
    /// <returns>Translated string</returns>
    protected static string TranslateString(string resourcesName, string originalString)
    {
        // Looks the value up as a key in the named global resource for the session culture. An
        // empty string is returned untouched, and a null argument throws before the try.
        string sRet = originalString;

        // do not translate if there isn't a string
        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            // Session["Culture"] must hold a culture name. A missing key or culture, or a missing
            // resource entry, throws and is caught.
            sRet = (HttpContext.GetGlobalResourceObject(resourcesName, originalString,
            new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
        }
        catch
        {
            sRet = "";
        }

        // Any failed or empty lookup falls back to the original text.
        if (sRet.Length <= 0)
        {
            return originalString;
        }
        return sRet;
    }

    /// <summary>
    /// TranslateSeverity
    /// </summary>
    /// <param name="originalSeverity">originalSeverity</param>
    /// <returns>Translated severity</returns>
    private static string TranslateSeverity(string originalSeverity)
    {
        // Delegates to Util.TranslateSeverity. Any exception is swallowed and the input is
        // returned unchanged.
        string sRet = originalSeverity;

        try
        {
            sRet = Util.TranslateSeverity(originalSeverity);
        }
        catch { }

        return sRet;
    }

    /// <summary>
    /// Parse controller and localize
    /// </summary>
    /// <param name="tbl">Data controller</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable parseController(DataTable tbl, string sOrderBy)
    {
        // Localizes four controller columns in place, then copies all rows into a clone in the
        // requested order. No local filter is applied here.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string rowString = "";
                if (row["ControllerStatusDescription"] != DBNull.Value)
                {
                    rowString = row["ControllerStatusDescription"].ToString();
                    row["ControllerStatusDescription"] = LocalizeString(rowString);
                }

                if (row["ControllerType"] != DBNull.Value)
                {
                    rowString = row["ControllerType"].ToString();
                    row["ControllerType"] = LocalizeString(rowString);
                }

                if (row["OperativeMode"] != DBNull.Value)
                {
                    rowString = row["OperativeMode"].ToString();
                    row["OperativeMode"] = LocalizeString(rowString);
                }

                if (row["Source"] != DBNull.Value)
                {
                    rowString = row["Source"].ToString();
                    row["Source"] = LocalizeString(rowString);
                }
            }

            // A null sort keeps the order in which rows arrived from the service.
            DataView dv = new DataView(tbl);
            //se ho un ordinamento lo passo e resetto i valori
            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }
        return dtC;
    }

    /// <summary>
    /// Parse detection unit and localize
    /// </summary>
    /// <param name="tbl">Data detetion unit station</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable parseDetectionUnit(DataTable tbl, string sOrderBy)
    {
        // Only the Status column is localized before the rows are re-sorted into a clone.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string rowString = "";
                if (row["Status"] != DBNull.Value)
                {
                    rowString = row["Status"].ToString();
                    row["Status"] = LocalizeString(rowString);
                }
            }

            DataView dv = new DataView(tbl);
            //se ho un ordinamento lo passo e resetto i valori
            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }
        return dtC;
    }

    /// <summary>
    /// Parse detector and localize
    /// </summary>
    /// <param name="tbl">Data detector</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable parseDetector(DataTable tbl, string sOrderBy)
    {
        // DetectorType is looked up in the Detector global resource, and StatusDescription in the
        // device status viewer resources.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string rowString = "";
                if (row["DetectorType"] != DBNull.Value)
                {
                    rowString = row["DetectorType"].ToString();
                    row["DetectorType"] = LocalizeDetector(rowString);
                }

                if (row["StatusDescription"] != DBNull.Value)
                {
                    rowString = row["StatusDescription"].ToString();
                    row["StatusDescription"] = LocalizeString(rowString);
                }
            }

            DataView dv = new DataView(tbl);
            //se ho un ordinamento lo passo e resetto i valori
            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }
        return dtC;
    }

    /// <summary>
    /// Parse rsu and localize
    /// </summary>
    /// <param name="tbl">Data rsu</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable parseRsu(DataTable tbl, string sOrderBy)
    {
        // Localizes the status description and always rewrites RestartDescription from RestartID,
        // then re-sorts the rows into a clone.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];

                // description
                string rowString = "";
                if (row["RoadsideUnitStatusDescription"] != DBNull.Value)
                {
                    rowString = row["RoadsideUnitStatusDescription"].ToString();
                    row["RoadsideUnitStatusDescription"] = LocalizeString(rowString);
                }

                // restart
                rowString = row["RestartID"].ToString();
                // For example, RestartID 2 is looked up as key "restart_2", and "2" is used if no
                // entry exists. A DBNull RestartID gives key "restart_" and falls back to "".
                row["RestartDescription"] = LocalizeString(rowString, "restart_");
            }

            DataView dv = new DataView(tbl);
            //se ho un ordinamento lo passo e resetto i valori
            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }

        return dtC;
    }

    /// <summary>
    /// Localize a status inside a device list
    /// </summary>
    /// <param name="originalString">Status</param>
    /// <returns>Status localzied</returns>
    protected static string LocalizeString(string originalString)
    {
        // Looks the value up in the local resources of the device status viewer control, for the
        // session culture. An empty or failed lookup returns the input unchanged.
        string sRet = originalString;

        // do not translate if there isn't a string
        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            sRet = (HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString,
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
        }
        catch
        {
            sRet = "";
        }

        if (sRet.Length <= 0)
        {
            return originalString;
        }

        return sRet;
    }

    /// <summary>
    /// Localize a status inside a device list, with prefix
    /// </summary>
    /// <param name="originalString">Status to translate</param>
    /// <param name="prefix">prefix for Resource String</param>
    /// <returns>Status localized</returns>
    protected static string LocalizeString(string originalString, string prefix)
    {
        // The key is the prefix followed by the value, and is empty only when both parts are
        // empty.
        string sRet = prefix + originalString;

        // do not translate if there isn't a string
        if (sRet.Length <= 0)
        {
            return "";
        }

        try
        {
            sRet = (HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", sRet,
                new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
        }
        catch
        {
            sRet = "";
        }

        if (sRet.Length <= 0)
        {
            // On failure the fallback is the unprefixed original, not the prefixed key.
            return originalString;
        }

        return sRet;
    }

    /// <summary>
    /// Localize a detector
    /// </summary>
    /// <param name="originalString">Detector to localize</param>
    /// <returns>Detector localized</returns>
    protected static string LocalizeDetector(string originalString)
    {
        // Uses the Detector global resource. With no culture argument, the lookup uses the
        // thread's current UI culture, not Session["Culture"].
        string sRet = originalString;

        // do not translate if there isn't a string
        if (originalString.Length <= 0)
        {
            return originalString;
        }

        try
        {
            sRet = (HttpContext.GetGlobalResourceObject("Detector", originalString)).ToString();
        }
        catch
        {
            sRet = "";
        }

        if (sRet.Length <= 0)
        {
            return originalString;
        }

        return sRet;
    }

    /// <summary>
    /// Class to parse the vehicle status/type
    /// </summary>
    /// <param name="tbl">Data list of vehicle</param>
    /// <param name="sOrderBy">sOrderBy</param>
    /// <returns>Data localized</returns>
    private DataTable ParseVehicle(DataTable tbl, string sOrderBy)
    {
        // StatusDescription is translated from MenuResources and TypeName from DBResources. Both
        // use the current UI culture.
        DataRow row;
        DataTable dtC = null;

        if (tbl != null)
        {
            dtC = tbl.Clone();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                row = tbl.Rows[i];
                string rowString = "";

                if (row["StatusDescription"] != DBNull.Value)
                {
                    rowString = row["StatusDescription"].ToString();
                    if (!string.IsNullOrEmpty(rowString))
                    {
                        try
                        {
                            // If the lookup throws, the catch leaves the cell at its original
                            // value.
                            row["StatusDescription"] = (HttpContext.GetGlobalResourceObject("MenuResources", rowString).ToString());
                        }
                        catch
                        {

                        }
                    }
                }
                if (row["TypeName"] != DBNull.Value)
                {
                    rowString = row["TypeName"].ToString();
                    if (!string.IsNullOrEmpty(rowString))
                    {
                        try
                        {
                            row["TypeName"] = (HttpContext.GetGlobalResourceObject("DBResources", rowString).ToString());
                        }
                        catch
                        {

                        }
                    }
                }
            }

            // Sorting runs on the translated values, so a TypeName sort orders rows by the
            // localized names.
            DataView dv = new DataView(tbl);
            //se ho un ordinamento lo passo e resetto i valori
            if (null != sOrderBy)
            {
                dv.Sort = sOrderBy;
            }

            foreach (DataRowView drv in dv)
            {
                DataRow nuovaRiga = dtC.NewRow();
                for (int i = 0; i < dtC.Columns.Count; ++i)
                {
                    nuovaRiga[i] = drv[i];
                }
                dtC.Rows.Add(nuovaRiga);
            }
        }
        return dtC;
    }
}




/// <summary>
/// A page with a form field and an empty load handler.
/// </summary>
public class SymbolList : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

/// <summary>
/// Plain auto-property carrier for one sensor parameter value, along with its key, label, type,
/// editability and group.
/// </summary>
class EnvironmentSensorParameterValueData
{
    public int EnvironmentSensorID { get; set; }
    public int EnvironmentSensorParameterID { get; set; }
    public string ParameterKey { get; set; }
    public string ParameterLabel { get; set; }
    public int ParameterTypeID { get; set; }
    public string ParameterValue { get; set; }
    public bool UserEditable { get; set; }
    public string GroupDescription { get; set; }
    public int GroupId { get; set; }
}

/// <summary>
/// Pairs an integer id with a string value.
/// </summary>
class ParamValue
{
    public int Id { get; set; }
    public string Value { get; set; }
}
