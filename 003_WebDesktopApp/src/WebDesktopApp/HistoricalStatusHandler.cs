/*
 * Serves the JSON behind a historical-status grid, choosing among three paths by the action
 * request value. "tabs" turns the tab configuration table from the status web service into
 * NDataTab records. "getdata" builds WHERE and ORDER BY strings from sorters, filters, the user's
 * areas, an optional object and a date range, calls the service procedure chosen by code, and maps
 * each returned DataRow into a typed or dynamic record. "getfilter" returns ID/Value pairs for one
 * column's filter list. Apart from the early 401 return, every path reaches a single exit that
 * writes one JSON string, "[]" when nothing was produced, and ends the response; the session
 * supplies the current user and, for adapters, the last filter and record count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using WebDesktopApp.Classes;
using System.Dynamic;

namespace WebDesktopApp
{
    /// <summary>
    /// Declares no reuse and requires session state because ProcessRequest reads the currentUser
    /// session entry and the adapter path keeps its last filter and record count in the session
    /// between requests.
    /// </summary>
    public class HistoricalStatusHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// One configured tab as sent to the client by the tabs action; each member is filled from
        /// the column of the same name in the table returned by GetTabsStatus.
        /// </summary>
        public class NDataTab
        {
            public int ConfigID { get; set; }
            public string Code { get; set; }
            public string System { get; set; }
            public string Description { get; set; }
            public string IconClass { get; set; }
            public string Endpoint { get; set; }
            /// <summary>
            /// Column list for the tab: the stored value with the text from
            /// Util.GetAditionalDeviceColumns appended for the tab's System and Code.
            /// </summary>
            public string Fields { get; set; }
            public int RecordNumber { get; set; }
            public string ContextCode { get; set; }
            public int ProgressID { get; set; }
            public bool Enabled { get; set; }
            public string RowClassFunction { get; set; }
            public byte[] Icon { get; set; }
        }
        /// <summary>
        /// Envelope for every JSON reply. For getdata, Count is the TotRows value read from the
        /// first returned row, so it can be larger than list.Count when the page holds only part of
        /// the matches; tabs and getfilter set it to list.Count.
        /// </summary>
        public class ListResponse<T>
        {
            /// <summary>
            /// Lower-case property name, so the JSON key is "list" while the count key is "Count".
            /// </summary>
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// Alarm record for the Alarms code. Nullable members stay null when their column is
        /// DBNull, and the text members read through local defaults come out as empty strings
        /// instead.
        /// </summary>
        public class NDataAlarm
        {
            /// <summary>
            /// Synthetic key "gen-" plus the row index within the returned page, so it restarts at
            /// gen-0 on every page and is not a database identifier.
            /// </summary>
            public string ID { get; set; }
            public int ObjectID { get; set; }
            public string Object { get; set; }
            public string DeviceDescription { get; set; }
            public string DeviceType { get; set; }
            public string ExternalCode { get; set; }
            public int ObjectAlarmInstanceID { get; set; }
            public DateTime AlarmTime { get; set; }
            public DateTime? AlarmEndTime { get; set; }
            public string AlarmDescription { get; set; }
            public string AlarmDetails { get; set; }
            public int AlarmCount { get; set; }
            public DateTime? ServerTime { get; set; }
            public bool Acknowledged { get; set; }
            public string Note { get; set; }
            public bool Blocked { get; set; }
            public string BlockedBy { get; set; }
            public string AcknowledgedBy { get; set; }
            public int? ControllerErrorNumber { get; set; }
            public string AlarmCode { get; set; }
            public string AlarmTypeDescription { get; set; }
            public string AlarmTypeCode { get; set; }
            public int AreaID { get; set; }
            /// <summary>
            /// Set only when the request's system value is "CET"; for any other system it stays
            /// null.
            /// </summary>
            public string AnvCode { get; set; }
            public string Severity { get; set; }
            public string Color { get; set; }
            /// <summary>
            /// Takes the WorkOrder column when the result table has one and 1 when it does not.
            /// </summary>
            public int WorkOrder { get; set; }
            public string CreatedBy { get; set; }
            public string ClosedBy { get; set; }
        }
        /// <summary>
        /// Detector record for the Detectors code; every text member defaults to an empty string
        /// when its column is DBNull, and ProgressID is carried as text.
        /// </summary>
        public class NDataDetector
        {
            public string ID { get; set; }
            public string ProgressID { get; set; }
            public string ExternalCode { get; set; }
            public string DetectorType { get; set; }
            public string ControllerExternalCode { get; set; }
            public string DetectionUnitExternalCode { get; set; }
            public string MaintenanceCode { get; set; }
            public string Road { get; set; }
            public DateTime StatusTime { get; set; }
            public string StatusDescription { get; set; }
            public string Color { get; set; }
        }

        /// <summary>
        /// Detection unit record; Status holds the text after Util.LocalizeString for the request
        /// culture, while StatusID keeps the raw number.
        /// </summary>
        public class NDataDetectorUnit
        {
            public string ID { get; set; }
            public string DetectionUnitID { get; set; }
            public string ExternalCode { get; set; }
            public string Model { get; set; }
            public string Description { get; set; }
            public DateTime StatusTime { get; set; }
            public string Status { get; set; }
            public int? StatusID { get; set; }
            /// <summary>
            /// Kept as trimmed text here, unlike the integer AreaID of the camera, VMS and Vbid
            /// records.
            /// </summary>
            public string AreaID { get; set; }
            public string Color { get; set; }
        }
        /// <summary>
        /// Camera record; unlike most text members, the boolean, numeric, time and Color members
        /// are cast straight from the row, so those columns need non-null values of exactly those
        /// types.
        /// </summary>
        public class NDataCamera
        {
            public string ID { get; set; }
            public string CameraID { get; set; }
            public string Snapshot { get; set; }
            public string CameraDescription { get; set; }
            public string CameraExternalCode { get; set; }
            public string GuiID { get; set; }
            public bool CameraPtz { get; set; }
            public int CameraTypeID { get; set; }
            public string CameraType { get; set; }
            public int CameraStatusID { get; set; }
            public string CameraStatusDescription { get; set; }
            public DateTime StatusTime { get; set; }
            public DateTime LastUpdateTime { get; set; }
            public int AreaID { get; set; }
            public string Color { get; set; }
        }
        /// <summary>
        /// Vbid unit record; its ID is built from the service's rowID column rather than from the
        /// loop index.
        /// </summary>
        public class NDataVbid
        {
            public string ID { get; set; }
            public string VbidUnitID { get; set; }
            public string VbidUnitDescription { get; set; }
            public string VbidUnitExternalCode { get; set; }
            public string GuiID { get; set; }
            public int VbidUnitTypeID { get; set; }
            public string VbidUnitType { get; set; }
            public int? VbidUnitStatusID { get; set; }
            public string VbidUnitStatusDescription { get; set; }
            public DateTime? StatusTime { get; set; }
            public int AreaID { get; set; }
            public string Color { get; set; }
        }
        /// <summary>
        /// Variable message sign record; OperationMode is filled only for ControlMode values "2",
        /// "4" and "5", and SourceType and SourceDetails fall back to empty strings.
        /// </summary>
        public class NDataVMS
        {
            public string ID { get; set; }
            public string VariableMessageSignID { get; set; }
            public string VmsDescription { get; set; }
            public string Snapshot { get; set; }
            public string VmsExternalCode { get; set; }
            public int VariableMessageSignTypeID { get; set; }
            public string VmsTypeName { get; set; }
            public int? VariableMessageSignStatusID { get; set; }
            public string VmsStatusDescription { get; set; }
            public DateTime? StatusTime { get; set; }
            public int AreaID { get; set; }
            public string Color { get; set; }
            public string OperationMode { get; set; }
            public string SourceType { get; set; }
            public string SourceDetails { get; set; }
        }

        /// <summary>
        /// Software service record for the Services code; it carries no AreaID or Color because
        /// that branch neither filters by area nor reads those columns.
        /// </summary>
        public class NDataService
        {
            public string ID { get; set; }
            public string SoftwareModuleID { get; set; }
            public string WorkstationID { get; set; }
            public string Name { get; set; }
            public string ExeName { get; set; }
            public string Version { get; set; }
            public int? TCP_port { get; set; }
            public DateTime? StatusTime { get; set; }
            public int? SoftwareStatusID { get; set; }
            public string Description { get; set; }
            public string WorkstationName { get; set; }
            public string WorkstationDescription { get; set; }
        }
        /// <summary>
        /// Adapter record; like NDataService it has no AreaID or Color member.
        /// </summary>
        public class NDataAdapter
        {
            public string ID { get; set; }
            public string DeviceID { get; set; }
            public string Description { get; set; }
            public string ExternalCode { get; set; }
            public string GUID { get; set; }
            public int? TypeID { get; set; }
            public string TypeName { get; set; }
            public int? StatusID { get; set; }
            public string StatusDescription { get; set; }
            public DateTime? StatusTime { get; set; }
        }

        /// <summary>
        /// Context of the request being served. Because IsReusable returns false, ASP.NET creates a
        /// fresh handler per request, so this field is not shared between requests.
        /// </summary>
        private HttpContext _context;

        public bool IsReusable { get { return false; } }

        /// <summary>
        /// Dispatches on the action value, leaves the JSON in strResult, and writes it once at the
        /// end; an unknown or missing action, or a branch whose service call returned null, falls
        /// through with strResult still empty.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string strResult = string.Empty;
            // Paging inputs. int.TryParse later writes 0 into these when the parameter is missing
            // or not a number, so the -1 starting values never reach a service call.
            int iStart = -1;
            int iLimit = -1;
            int iPage = -1;
            // Defaults to "en"; the value is only used by Util.LocalizeString in the
            // DetectionUnits and Controllers branches.
            string culture = context.Request["culture"] == null ? "en" : context.Request["culture"].ToString();

            _context = context;
            // Set before any branch, so the 401 response and the "[]" fallback carry the JSON
            // content type too.
            _context.Response.ContentType = "application/json";

            if (_context.Request["action"] != null)
            {
                if (context.Request["action"].Equals("tabs"))
                {
                    // An absent contextcode is passed to the service as an empty string.
                    string contextCode = "";
                    if (_context.Request["contextcode"] != null)
                    {
                        contextCode = _context.Request["contextcode"];
                    }

                    WS_Status.WS_Status2 ws = new WS_Status.WS_Status2();
                    // The literal "HistoricalStatus" selects which tab set the service returns; a
                    // null table leaves strResult empty so the client gets "[]".
                    DataTable dtTabs = ws.GetTabsStatus("HistoricalStatus", contextCode);
                    if (dtTabs != null)
                    {
                        List<NDataTab> list = new List<NDataTab>();
                        for (int i = 0; i < dtTabs.Rows.Count; i++)
                        {
                            DataRow drTab = dtTabs.Rows[i];
                            var tab = new NDataTab();
                            // The "as string" reads turn DBNull into null, but the Convert calls
                            // for ConfigID, RecordNumber, ProgressID and Enabled throw on DBNull,
                            // so those columns need values.
                            tab.ConfigID = Convert.ToInt32(drTab["ConfigID"]);
                            tab.Code = drTab["Code"] as string;
                            tab.System = drTab["System"] as string;
                            tab.Description = drTab["Description"] as string;
                            tab.IconClass = drTab["IconClass"] as string;
                            tab.Endpoint = drTab["Endpoint"] as string;
                            tab.Fields = drTab["Fields"] as string;
                            tab.RecordNumber = Convert.ToInt32(drTab["RecordNumber"]);
                            tab.ContextCode = drTab["ContextCode"] as string;
                            tab.ProgressID = Convert.ToInt32(drTab["ProgressID"]);
                            tab.Enabled = Convert.ToBoolean(drTab["Enabled"]);
                            tab.RowClassFunction = drTab["RowClassFunction"] as string;
                            tab.Icon = drTab["Icon"] as byte[];

                            // Concatenating onto a null Fields yields just the appended text,
                            // because string concatenation treats null as empty.
                            tab.Fields += Util.GetAditionalDeviceColumns(tab.System,  tab.Code);
                            list.Add(tab);
                        }
                        strResult = JsonConvert.SerializeObject(new ListResponse<NDataTab> { list = list, Count = list.Count });
                    }

                }
                else if (context.Request["action"].Equals("getdata"))
                {
                    // Request state for one getdata call; where and orderby are plain SQL
                    // fragments built up step by step and handed to the chosen service method.
                    string code = ""; 
                    DateTime? from = null; 
                    DateTime? to = null;
                    string system;
                    int totrows = 0;
                    string where = "";
                    string orderby = "";
                    string objectid = "";
                    string objecttype = "";
                    string sorters;
                    string filters;

                    string areaId = "";
                    DataTable areaIdList = new DataTable();


                    // Each read returns null when the parameter is absent; later steps rely on
                    // that null to skip sorting, filtering and the object filter.
                    code = _context.Request["code"];
                    system = _context.Request["system"];
                    sorters = _context.Request["sorters"];
                    filters = _context.Request["filters"];
                    objectid = _context.Request["objectid"];
                    objecttype = _context.Request["objecttypeid"];


                    // A missing or non-numeric start or limit becomes 0 through TryParse.
                    int.TryParse(_context.Request["start"], out iStart);
                    int.TryParse(_context.Request["limit"], out iLimit);
                    List<Util.Sorter> qryOrderBy = new List<Util.Sorter>();
                    List<Util.Filter> qryWhere = new List<Util.Filter>();

                    // An explicit page wins; otherwise the page is derived from the offset, e.g.
                    // start 50 and limit 25 give 1 + 50/25 = 3, and start 0 gives page 1.
                    if (!int.TryParse(_context.Request["page"], out iPage))
                        iPage = 1 + (iStart / iLimit);

                    // Sort and filter specs are parsed by Util into lists; qryWhere is also read
                    // again in the VMS branch to find a VmsExternalCode filter.
                    if (sorters != null)
                        qryOrderBy = Util.GetSortConditions(_context.Request["sorters"].ToString());

                    if (filters != null)
                        qryWhere = Util.GetFilterConditions(_context.Request["filters"].ToString());

                    if (qryOrderBy.Count > 0)
                        orderby = Util.GetOrderString(qryOrderBy);

                        // Every query is finally ordered by time, newest first: AlarmTime for
                        // alarms, StatusTime for every other code.
                        string Orden = code == "Alarms" ? "AlarmTime" : "StatusTime"; 
                        

                    // Worked example: client sort "Description ASC" gives "Description ASC,
                    // StatusTime DESC"; with no sort the result is just "StatusTime DESC". The
                    // Contains test is a substring match, so any client sort text that already
                    // mentions the time column skips the append.
                    if (orderby != "")
                    {
                        if (!orderby.Contains(Orden))
                            orderby = orderby + ", " + Orden + " DESC";
                    }
                    else
                        orderby = Orden + " DESC";
                
                    // The filter clause is built before the area and object clauses, which are
                    // then appended with AND.
                    if (qryWhere.Count > 0)
                        where = Util.GetWhereString(qryWhere);

                    if (iStart == 0)
                        iStart = 1;

                    // CheckDate first rejects missing or unparseable dates so Convert.ToDateTime
                    // only sees parseable text; a rejected bound stays null and is passed to the
                    // service as null.
                    if (CheckDate(_context.Request["from"]))
                        from = Convert.ToDateTime(_context.Request["from"]);

                    if (CheckDate(_context.Request["to"]))
                        to = Convert.ToDateTime(_context.Request["to"]);

                    // One status service proxy serves the whole getdata call, including the
                    // Adapters count query.
                    var ws = new WS_Status.WS_Status2();
                    // A missing session entry yields null here and sends the request down the
                    // userID/sessionID path below.
                    var currentUser = (WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
                    var wsconf = new WebDesktopApp.WS_Configuration.WS_Configuration();
                    if (currentUser == null)
                    {
                        // Without a session only an export is served (OmniaGridHandler), for the user
                        // whose userID and sessionID pair is current.
                        int userId;
                        // Short-circuit order matters: the access service is contacted only after
                        // userID parses and sessionID is present. Failing any check returns 401
                        // with no body and skips the final write.
                        if (!int.TryParse(_context.Request["userID"], out userId) || _context.Request["sessionID"] == null
                            || !new WebDesktopApp.WS_Access.WS_Access2().CheckCurrentAccessByUserAndSession(userId, _context.Request["sessionID"]))
                        {
                            _context.Response.StatusCode = 401;
                            return;
                        }
                        // Areas of the user proven by the userID/sessionID pair, since there is no
                        // session user to take them from.
                        areaIdList = wsconf.GetUserAreas(userId);
                    }
                    else
                        areaIdList = wsconf.GetUserAreas(currentUser._iUserID);
                    // Joins the AreaID column of every area row into a comma list, e.g. rows 3 and
                    // 7 give "3,7"; with no rows the text is empty and the clause below becomes
                    // "AreaID IN ()".
                    List<string> list = new List<string>();
                    foreach (DataRow dr in areaIdList.Rows)
                    {
                        list.Add(dr["AreaID"].ToString());
                    }
                    string newCsvStringFromTheList = string.Join(",", list);
                    areaId = newCsvStringFromTheList;

                    // Every code except VMS, Services and Adapters gets the area restriction here,
                    // e.g. where "Code = 'X'" becomes "Code = 'X' AND AreaID IN (3,7)"; VMS
                    // applies the areas through SRGetVMSbyArea instead.
                    if (code != "VMS" && code != "Services" && code != "Adapters")
                    {
                        if (where == "")
                            where = "AreaID IN (" + areaId + ")";
                        else
                            where = where + " AND AreaID IN (" + areaId + ")";
                    }


                    // The object filter applies only when both objectid and objecttypeid are sent;
                    // an objectid that fails to parse leaves objectIdValue at 0.
                    if (objectid != null && objecttype != null)
                    {
                        int objectIdValue;
                        int.TryParse(objectid, out objectIdValue);

                        // Non-VMS codes filter on ObjectID, which each code branch below later
                        // renames to its own key column (DetectionUnitID, CameraID, VbidUnitID,
                        // DeviceID and so on). Detectors add only the ID; the others also match
                        // Object against TypeToObject, e.g. objecttypeid 16 adds Object =
                        // 'Camera'. Convert.ToInt32 throws if objecttypeid is not numeric.
                        if (code !="VMS")

                        {
                            if (code == "Detectors")
                            {
                                where = where + " AND ObjectID = " + objectIdValue + " ";
                            }
                            else
                            {
                                where = where + " AND ObjectID = " + objectIdValue + " AND Object = '" + TypeToObject(Convert.ToInt32(objecttype)) + "'";

                            }
                        }
                        else
                        {
                            // For VMS the incoming objectid is looked up through the diagnostic
                            // gateway, whose address is read from the DiagnosticGatewayApiAddress
                            // system parameter, and the panelId from that lookup is what the
                            // status query filters on.
                            DataTable dt= null;
                            WebDesktopApp.WS_Configuration.WS_Configuration conf = new WebDesktopApp.WS_Configuration.WS_Configuration();
                            string wsendpoint = conf.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();

                            DiagnosticGatewayCalls call = new DiagnosticGatewayCalls(wsendpoint);

                            int TotalRows = 0;
                            int TotalPages = 0;

                           // Asks the gateway procedure DG_GetVms for rows matching
                           // VariableMessageSignID equal to the requested ID; TotalRows and
                           // TotalPages receive the gateway's paging counts.
                           dt = call.GetDataTablePaginated("DG_GetVms", "SO", 0, 25, "VariableMessageSignID=" + objectIdValue, "", "", ref TotalRows, ref TotalPages);

                            // Stays -1 when the gateway returns no rows or panelId does not parse,
                            // so the filter then asks for VariableMessageSignID = -1.
                            int panelId = -1;

                            if (dt.Rows.Count > 0)
                            {
                                // Only the first returned row is consulted.
                                int.TryParse(dt.Rows[0]["panelId"].ToString(),out panelId);                                
                            }
                            where = where + (where == null || where == "" ?"": " AND ") +  "VariableMessageSignID = " + panelId;

                        }
                
                    }

                    // Alarms is the only code whose query also receives the request's system
                    // value; all other device codes go through SRGetDevices or their own methods
                    // without it.
                    if (code == "Alarms")
                    {


                        // Page number and page size go to the service, which applies where and
                        // orderby and returns one page plus a TotRows column.
                        DataTable alarm = ws.SRGetAlarms(iPage, iLimit, where, orderby, from, to, system);

                        // Count for the envelope comes from TotRows in the first row; it stays 0
                        // when the table is null, empty or the value does not parse.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataAlarm> listAlarm = new List<NDataAlarm>();
                        // When the service returns null the branch writes nothing and the client
                        // receives "[]" rather than an envelope with Count 0.
                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];
                                
                                string tObject = "";
                                string tDeviceID = "";
                                string tDeviceDescription = "";
                                string tDeviceType = "";
                                string tAlarmDescription = "";
                                string tAlarmTypeDescription = String.Empty;
                                

                                // Text columns are copied into locals that default to an empty
                                // string, so DBNull never reaches the record as DBNull; Object is
                                // trimmed because it is used as the lookup key for
                                // Util.TranslateString.
                                if (drAlarm["Object"] != DBNull.Value)
                                    tObject = drAlarm["Object"].ToString().Trim(); 
                           

                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    tDeviceID = drAlarm["ExternalCode"].ToString(); 
                            

                                if (drAlarm["DeviceType"] != DBNull.Value)
                                    tDeviceType = drAlarm["DeviceType"].ToString(); 

                                if (drAlarm["DeviceDescription"] != DBNull.Value)
                                    tDeviceDescription = drAlarm["DeviceDescription"].ToString();

                                if (drAlarm["AlarmDescription"] != DBNull.Value)
                                    tAlarmDescription = drAlarm["AlarmDescription"].ToString();



                                // The description is trimmed and single quotes are removed before
                                // it goes into the record.
                                tDeviceDescription = tDeviceDescription.Trim();
                                tDeviceDescription = tDeviceDescription.Replace("'", "");
                                tDeviceDescription = tDeviceDescription.Replace("'", "");
                            

                                if (drAlarm["AlarmTypeDescription"] != DBNull.Value)
                                    tAlarmTypeDescription = drAlarm["AlarmTypeDescription"].ToString();



                                var alarmObj2 = new NDataAlarm();
                                // Index within this page only, so IDs repeat across pages.
                                alarmObj2.ID = "gen-" + row.ToString();
                                // Direct unboxing casts: ObjectID, ObjectAlarmInstanceID,
                                // AlarmTime and AlarmCount must be non-null and of exactly these
                                // types, or the cast throws.
                                alarmObj2.ObjectID = (int)drAlarm["ObjectID"];
                                alarmObj2.Object = Util.TranslateString("SystemObjectLabel", tObject);
                                alarmObj2.DeviceDescription = tDeviceDescription;
                                alarmObj2.DeviceType = tDeviceType;
                                alarmObj2.ExternalCode = tDeviceID;
                                alarmObj2.ObjectAlarmInstanceID = (int)drAlarm["ObjectAlarmInstanceID"];
                                alarmObj2.AlarmTime = (DateTime)drAlarm["AlarmTime"];
                                // The "(T)(DBNull check ? value : null)" pattern used from here on
                                // maps DBNull to null for reference and nullable types and to
                                // false for the two booleans.
                                alarmObj2.AlarmEndTime = drAlarm["AlarmEndTime"] != DBNull.Value ? (DateTime?)drAlarm["AlarmEndTime"] : null;
                                alarmObj2.AlarmDescription = tAlarmDescription;
                                alarmObj2.AlarmDetails = (string)(drAlarm["AlarmDetails"] != DBNull.Value ? drAlarm["AlarmDetails"] : null);
                                alarmObj2.AlarmCount = (int)drAlarm["AlarmCount"];
                                alarmObj2.AlarmCode = (string)(drAlarm["AlarmCode"] != DBNull.Value ? drAlarm["AlarmCode"] : null);
                                alarmObj2.ServerTime = (DateTime?)(drAlarm["ServerTime"] != DBNull.Value ? drAlarm["ServerTime"] : null);
                                alarmObj2.Acknowledged = (bool)(drAlarm["Acknowledged"] != DBNull.Value ? drAlarm["Acknowledged"] : false);
                                alarmObj2.Note = drAlarm["Note"] != DBNull.Value ? drAlarm["Note"].ToString() : null;
                                alarmObj2.Blocked = (bool)(drAlarm["Blocked"] != DBNull.Value ? drAlarm["Blocked"] : false);
                                alarmObj2.BlockedBy = (string)(drAlarm["BlockedBy"] != DBNull.Value ? drAlarm["BlockedBy"] : null);
                                alarmObj2.AcknowledgedBy = (string)(drAlarm["AcknowledgedBy"] != DBNull.Value ? drAlarm["AcknowledgedBy"] : null);
                                alarmObj2.ControllerErrorNumber = (int?)(drAlarm["ControllerErrorNumber"] != DBNull.Value ? drAlarm["ControllerErrorNumber"] : null);
                                alarmObj2.AlarmTypeDescription = tAlarmTypeDescription;
                                alarmObj2.AlarmTypeCode = (string)(drAlarm["AlarmTypeCode"] != DBNull.Value ? drAlarm["AlarmTypeCode"] : null);
                                // Severity is passed through Util.TranslateSeverity, receiving
                                // null when the column is DBNull.
                                alarmObj2.Severity = Util.TranslateSeverity((string)(drAlarm["Severity"] != DBNull.Value ? drAlarm["Severity"] : null));
                                // DBNull.ToString returns an empty string, so a missing color
                                // becomes "".
                                alarmObj2.Color = drAlarm["Color"].ToString();  
                                // The column check runs per row but gives the same answer for the
                                // whole table; when the column exists its values are unboxed as
                                // int.
                                alarmObj2.WorkOrder = alarm.Columns.Contains("WorkOrder") ? (int)drAlarm["WorkOrder"] : 1;
                                // A missing area becomes 0.
                                alarmObj2.AreaID = (int)(drAlarm["AreaID"] != DBNull.Value ? drAlarm["AreaID"] : 0);
                                // AnvCode is read only for system "CET", so only that system's
                                // result set has to contain the column.
                                if (system == "CET")
                                {
                                    alarmObj2.AnvCode = drAlarm["AnvCode"].ToString();
                                }
                                alarmObj2.CreatedBy = (string)(drAlarm["CreatedBy"] != DBNull.Value ? drAlarm["CreatedBy"] : null);
                                alarmObj2.ClosedBy = (string)(drAlarm["ClosedBy"] != DBNull.Value ? drAlarm["ClosedBy"] : null);
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataAlarm> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Detectors")
                    {

                        where = where.Replace("ObjectID", "DetectionUnitID");

                        // Before this call every ObjectID in where, including any inside filter
                        // clauses, has been renamed DetectionUnitID; the last argument names the
                        // procedure SRGetDevices runs.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetDetectors");

                        // Same TotRows rule as for alarms: first row only, 0 when absent.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataDetector> listAlarm = new List<NDataDetector>();
                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                // Per-row locals default to empty strings; several are trimmed,
                                // which keeps padded database text out of the grid.
                                string strProgressID = "";
                                string strExternalCode = "";
                                string strMaintenanceCode = "";
                                string strControllerExternalCode = "";
                                string strDetectionUnitExternalCode = "";
                                string strDetectorType = "";
                                string strRoad = "";
                                string tStatusDescription = "";

                                if (drAlarm["ProgressID"] != DBNull.Value)
                                    strProgressID = drAlarm["ProgressID"].ToString();
                                

                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    strExternalCode = drAlarm["ExternalCode"].ToString();


                                if (drAlarm["MaintenanceCode"] != DBNull.Value)
                                    strMaintenanceCode = drAlarm["MaintenanceCode"].ToString().Trim();


                                if (drAlarm["ControllerExternalCode"] != DBNull.Value)
                                    strControllerExternalCode = drAlarm["ControllerExternalCode"].ToString();


                                if (drAlarm["DetectionUnitExternalCode"] != DBNull.Value)
                                    strDetectionUnitExternalCode = drAlarm["DetectionUnitExternalCode"].ToString();


                                if (drAlarm["DetectorType"] != DBNull.Value)
                                    strDetectorType = drAlarm["DetectorType"].ToString().Trim();


                                if (drAlarm["Road"] != DBNull.Value)
                                    strRoad = drAlarm["Road"].ToString().Trim();

                                if (drAlarm["StatusDescription"] != DBNull.Value)
                                    tStatusDescription = drAlarm["StatusDescription"].ToString().Trim();


                                var alarmObj2 = new NDataDetector();
                                // Row index within the page, so IDs restart on every page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.ProgressID = strProgressID;
                                alarmObj2.ExternalCode = strExternalCode;
                                alarmObj2.ControllerExternalCode = strControllerExternalCode;
                                alarmObj2.DetectionUnitExternalCode = strDetectionUnitExternalCode;
                                alarmObj2.MaintenanceCode = strMaintenanceCode;
                                alarmObj2.Road = strRoad;
                                alarmObj2.DetectorType = strDetectorType;
                                // StatusTime and Color are cast directly, so the detector result
                                // needs non-null values in both columns.
                                alarmObj2.StatusTime = (DateTime)drAlarm["StatusTime"];
                                alarmObj2.StatusDescription = tStatusDescription;
                                alarmObj2.Color = (string)drAlarm["Color"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataDetector> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "DetectionUnits")
                    {
                        where = where.Replace("ObjectID", "DetectionUnitID");

                        // where has ObjectID renamed DetectionUnitID just above, the same key the
                        // Detectors branch uses.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetDetectionUnits");

                        // Total for the pager, taken from TotRows of the first row.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataDetectorUnit> listAlarm = new List<NDataDetectorUnit>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string DetectionUnitID = "";
                                string ExternalCode = "";
                                string Model = "";
                                string Description = "";
                                string Status = "";


                                if (drAlarm["DetectionUnitID"] != DBNull.Value)
                                    DetectionUnitID = drAlarm["DetectionUnitID"].ToString();


                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    ExternalCode = drAlarm["ExternalCode"].ToString();


                                if (drAlarm["Model"] != DBNull.Value)
                                    Model = drAlarm["Model"].ToString().Trim();


                                if (drAlarm["Description"] != DBNull.Value)
                                    Description = drAlarm["Description"].ToString();


                                if (drAlarm["Status"] != DBNull.Value)
                                    Status = drAlarm["Status"].ToString().Trim();

                                string AreaID = "";
                                if (drAlarm["AreaID"] != DBNull.Value)
                                    AreaID = drAlarm["AreaID"].ToString().Trim();

                                var alarmObj2 = new NDataDetectorUnit();
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.DetectionUnitID = DetectionUnitID;
                                alarmObj2.ExternalCode = ExternalCode;
                                alarmObj2.Model = Model;
                                alarmObj2.Description = Description;
                                alarmObj2.StatusTime = (DateTime)drAlarm["StatusTime"];
                                // Status text is localized with the request culture; an empty
                                // status is passed to Util.LocalizeString as "".
                                alarmObj2.Status = Util.LocalizeString(Status, culture, 1);
                                // The "as int?" form yields null both for DBNull and for a boxed
                                // value that is not an int.
                                alarmObj2.StatusID = drAlarm["StatusID"] as int?;
                                alarmObj2.AreaID = AreaID;
                                alarmObj2.Color = (string)drAlarm["Color"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataDetectorUnit> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Controllers")
                    {
                        // Two metadata tables describe the extra controller columns; they are
                        // fetched before the rows and later handed to
                        // Util.SetValueAditionalDeviceColumns for every row.
                        DataTable tablaParams = ws.GetObjectParametersFields("Controller");
                        DataTable tablaMoreStatus = ws.GetMoreObjectStatusFields("Controller");
                        // Controllers use their own service method, with ObjectID left as the
                        // column name in where.
                        DataTable alarm = ws.SRGetControllers(iPage, iLimit, where, orderby, from, to);
                        // ExpandoObject is used because the extra columns added per row are known
                        // only at run time from the metadata tables.
                        List<ExpandoObject> listAlarm = new List<ExpandoObject>();

                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        if (alarm != null)
                        {
                            // First pass rewrites ControllerStatusDescription, OperativeMode and
                            // Source inside the DataRows with localized text, so the second pass
                            // below reads already-localized values; DBNull cells are left
                            // untouched.
                            for (int CursorRow = 0; CursorRow < alarm.Rows.Count; CursorRow++)
                            {
                                DataRow drAlarm = alarm.Rows[CursorRow];
                                
                                string tControllerStatusDescription = "";
                                string tOperativeMode = "";
                                string tSource = "";

                                if (drAlarm["ControllerStatusDescription"] != DBNull.Value)
                                {
                                    tControllerStatusDescription = drAlarm["ControllerStatusDescription"].ToString();
                                    drAlarm["ControllerStatusDescription"] = Util.LocalizeString(tControllerStatusDescription, culture, 1);
                                }

                                if (drAlarm["OperativeMode"] != DBNull.Value)
                                {
                                    tOperativeMode = drAlarm["OperativeMode"].ToString();
                                    drAlarm["OperativeMode"] = Util.LocalizeString(tOperativeMode, culture, 1);                                    
                                }

                                if (drAlarm["Source"] != DBNull.Value)
                                {
                                    tSource = drAlarm["Source"].ToString();
                                    drAlarm["Source"] = Util.LocalizeString(tSource, culture, 1);
                                }



                            }

                            // Second pass builds one dynamic record per row from the now-localized
                            // row values.
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];
                                dynamic alarmObj2 = new ExpandoObject();
                                string externalCode = "";
                                string controllerType = "";
                                string intersectionDescription = "";
                                string status = "";
                                string plan = "";
                                string alarmCode = "";
                                string tOperativeMode = "";
                                string tSource = "";

                                  // Missing text columns again become empty strings; the status is
                                  // trimmed.
                                  if (drAlarm["ControllerExternalCode"] != DBNull.Value)
                                    externalCode = drAlarm["ControllerExternalCode"].ToString();

                                  if (drAlarm["ControllerType"] != DBNull.Value)
                                    controllerType = drAlarm["ControllerType"].ToString();
                                    
                                    if (drAlarm["IntersectionDescription"] != DBNull.Value)
                                       intersectionDescription = drAlarm["IntersectionDescription"].ToString();
                                    
                                    if (drAlarm["ControllerStatusDescription"] != DBNull.Value)
                                        status = drAlarm["ControllerStatusDescription"].ToString().Trim();

                                    if (drAlarm["PlanName"] != DBNull.Value)
                                        plan = drAlarm["PlanName"].ToString();

                                    // Combines mode ID and description, e.g. ID 7 with description
                                    // "Night" gives "7 - Night"; a description without an ID is
                                    // dropped and the member stays empty.
                                    if (drAlarm["ControllerCustomModeID"] != DBNull.Value)
                                    {
                                        alarmCode = drAlarm["ControllerCustomModeID"].ToString();
                                        if (drAlarm["ControllerCustomModeDescription"] != DBNull.Value)
                                        {
                                            alarmCode = alarmCode + " - " + drAlarm["ControllerCustomModeDescription"].ToString();
                                        }
                                    }

                                    if (drAlarm["OperativeMode"] != DBNull.Value)
                                     tOperativeMode = drAlarm["OperativeMode"].ToString();


                                    if (drAlarm["Source"] != DBNull.Value)
                                        tSource = drAlarm["Source"].ToString();



                                    alarmObj2.ID = "gen-" + row.ToString();
                                    alarmObj2.ControllerExternalCode = externalCode;
                                    alarmObj2.ControllerType = controllerType;
                                    // A missing blocked-alarm count becomes 0.
                                    alarmObj2.BlockedAlarms = (int)(drAlarm["BlockedAlarms"] != DBNull.Value ? drAlarm["BlockedAlarms"] : 0);
                                    alarmObj2.IntersectionDescription = intersectionDescription;
                                    // StatusTime must be non-null for the cast to succeed.
                                    alarmObj2.StatusTime = (DateTime)drAlarm["StatusTime"];
                                    alarmObj2.ControllerStatusDescription = status;
                                    alarmObj2.OperativeMode = tOperativeMode;
                                    alarmObj2.Source = tSource;
                                    alarmObj2.PlanName = plan;
                                    alarmObj2.ControllerCustomModeDescription = alarmCode;


                                    // These two are assigned as raw column values, DBNull
                                    // included, as is Color further down.
                                    alarmObj2.OperationContractor = drAlarm["OperationContractor"];
                                    alarmObj2.OperationResponsible = drAlarm["OperationResponsible"];

                                    // LastUpdateTime holds either a DateTime or DBNull.Value
                                    // itself, depending on the column.
                                    if (drAlarm["LastUpdateTime"] != DBNull.Value)
                                        alarmObj2.LastUpdateTime = (DateTime)drAlarm["LastUpdateTime"];
                                    else
                                        alarmObj2.LastUpdateTime = DBNull.Value;

                                    alarmObj2.Color = drAlarm["Color"];

                                    // The helper receives the record and returns it, and the
                                    // returned object replaces alarmObj2; the row's extra columns
                                    // are matched through the ParameterKey column of the metadata.
                                    alarmObj2 = Util.SetValueAditionalDeviceColumns(tablaParams, tablaMoreStatus, drAlarm, "ParameterKey", alarmObj2);

                                    listAlarm.Add(alarmObj2);
                            }

                            strResult = JsonConvert.SerializeObject(new ListResponse<ExpandoObject> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Cameras")
                    {
                        where = where.Replace("ObjectID", "CameraID");

                        // where has ObjectID renamed CameraID; the camera procedure is run through
                        // SRGetDevices.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetCameras");

                        // Count for the envelope from TotRows, 0 when absent.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataCamera> listAlarm = new List<NDataCamera>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string CameraID = "";
                                string CameraExternalCode = "";
                                string Snapshot = "";
                                string CameraDescription = "";
                                string GuiID = "";
                                string CameraType = "";
                                string CameraStatusDescription = "";


                                // Text members default to empty strings; description, GUI ID, type
                                // and status are trimmed.
                                if (drAlarm["CameraID"] != DBNull.Value)
                                    CameraID = drAlarm["CameraID"].ToString();
                          

                                if (drAlarm["Snapshot"] != DBNull.Value)
                                    Snapshot = drAlarm["Snapshot"].ToString();
                            

                                if (drAlarm["CameraDescription"] != DBNull.Value)
                                    CameraDescription = drAlarm["CameraDescription"].ToString().Trim();
                     

                                if (drAlarm["CameraExternalCode"] != DBNull.Value)
                                    CameraExternalCode = drAlarm["CameraExternalCode"].ToString();
                         

                                if (drAlarm["GuiID"] != DBNull.Value)
                                    GuiID = drAlarm["GuiID"].ToString().Trim();
                      

                                if (drAlarm["CameraType"] != DBNull.Value)
                                    CameraType = drAlarm["CameraType"].ToString().Trim();


                                if (drAlarm["CameraStatusDescription"] != DBNull.Value)
                                    CameraStatusDescription = drAlarm["CameraStatusDescription"].ToString().Trim();
                           

                                var alarmObj2 = new NDataCamera();
                                // Index within the page, restarting at gen-0 each page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.Snapshot = Snapshot;
                                alarmObj2.CameraID = CameraID;
                                alarmObj2.CameraDescription = CameraDescription;
                                alarmObj2.CameraExternalCode = CameraExternalCode;
                                alarmObj2.GuiID = GuiID;
                                // CameraPtz, the type and status IDs, both times, AreaID and Color
                                // are unboxed directly and must be non-null with matching types.
                                alarmObj2.CameraPtz = (bool)drAlarm["CameraPtz"];
                                alarmObj2.CameraTypeID = (int)drAlarm["CameraTypeID"];
                                alarmObj2.CameraType = CameraType;
                                alarmObj2.CameraStatusID = (int)drAlarm["CameraStatusID"];
                                alarmObj2.CameraStatusDescription = CameraStatusDescription;
                                alarmObj2.StatusTime = (DateTime)drAlarm["StatusTime"];
                                alarmObj2.LastUpdateTime = (DateTime)drAlarm["LastUpdateTime"];
                                alarmObj2.AreaID = (int)drAlarm["AreaID"];
                                alarmObj2.Color = (string)drAlarm["Color"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataCamera> { list = listAlarm, Count = totrows });
                        }
                    }

                    else if (code == "Vbid")
                    {
                        where = where.Replace("ObjectID", "VbidUnitID");

                        // where has ObjectID renamed VbidUnitID before the Vbid procedure runs.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetVbidUnits");

                        // Total from TotRows of the first row.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataVbid> listAlarm = new List<NDataVbid>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string VbidUnitID = "";
                                string VbidUnitDescription = "";
                                string VbidUnitExternalCode = "";
                                string GuiID = "";
                                string VbidUnitType = "";
                                string VbidUnitStatusDescription = "";


                                // Missing text becomes an empty string; description, GUI ID, type
                                // and status description are trimmed.
                                if (drAlarm["VbidUnitID"] != DBNull.Value)
                                    VbidUnitID = drAlarm["VbidUnitID"].ToString();


                                if (drAlarm["VbidUnitDescription"] != DBNull.Value)
                                    VbidUnitDescription = drAlarm["VbidUnitDescription"].ToString().Trim();


                                if (drAlarm["VbidUnitExternalCode"] != DBNull.Value)
                                    VbidUnitExternalCode = drAlarm["VbidUnitExternalCode"].ToString();



                                if (drAlarm["GuiID"] != DBNull.Value)
                                    GuiID = drAlarm["GuiID"].ToString().Trim();



                                if (drAlarm["VbidUnitType"] != DBNull.Value)
                                    VbidUnitType = drAlarm["VbidUnitType"].ToString().Trim();


                                if (drAlarm["VbidUnitStatusDescription"] != DBNull.Value)
                                    VbidUnitStatusDescription = drAlarm["VbidUnitStatusDescription"].ToString().Trim();


                                var alarmObj2 = new NDataVbid();
                                // Uses the rowID column from the result instead of the loop index,
                                // so the ID follows the service's own numbering.
                                alarmObj2.ID = "gen-" + drAlarm["rowID"].ToString();
                                alarmObj2.VbidUnitID = VbidUnitID;
                                alarmObj2.VbidUnitDescription = VbidUnitDescription;
                                alarmObj2.VbidUnitExternalCode = VbidUnitExternalCode;
                                alarmObj2.GuiID = GuiID;
                                alarmObj2.VbidUnitTypeID = (int)drAlarm["VbidUnitTypeID"];
                                alarmObj2.VbidUnitType = VbidUnitType;
                                // Status ID and StatusTime are nullable here, unlike the camera
                                // record where both are required.
                                alarmObj2.VbidUnitStatusID = (drAlarm["VbidUnitStatusID"] != DBNull.Value ? (int?)drAlarm["VbidUnitStatusID"] : null);
                                alarmObj2.VbidUnitStatusDescription = VbidUnitStatusDescription;
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                alarmObj2.AreaID = (int)drAlarm["AreaID"];
                                alarmObj2.Color = (string)drAlarm["Color"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataVbid> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "VMS")
                    {
                        // VDSCode stays empty unless an area or external-code condition exists;
                        // the value from SRGetVMSbyArea is passed on to SRGetVMS unchanged.
                        string VDSCode = "";
                        // Area clause built from the same comma list as elsewhere, or empty when
                        // the user has no areas.
                        string conditionAreas = areaId != "" ? "AreaID IN (" + areaId + ")" : "";

                        // Looks in the parsed filters for a VmsExternalCode entry; only the first
                        // match is used.
                        var f = qryWhere.Where(w => w.Field == "VmsExternalCode").FirstOrDefault();

                        if (f != null)
                        {
                            // Worked example: areas "3,7" and value AB give "AreaID IN (3,7) AND
                            // ExternalCode like '%AB%'". Single quotes in the value are doubled; a
                            // null value leaves the pattern as '%%'.
                            conditionAreas += (conditionAreas != ""? " AND " : "") + "ExternalCode like '%" + f.Value?.ToString().Replace("'", "''") + "%'";
                        }

                        if (conditionAreas != "")
                        {
                            // The area lookup is called only when there is at least one condition
                            // to send.
                            VDSCode = ws.SRGetVMSbyArea(conditionAreas);
                        }

                        // Raises the proxy's Timeout before the VMS query; it is the only call in
                        // this handler whose timeout is changed.
                        ws.Timeout = 300000;

                        where = where.ToLower().StartsWith(" AND ") ? where.Remove(0, 5) : where;
                        where = where.Replace("ObjectID", "VariableMessageSignID");
                        // where now names VariableMessageSignID instead of ObjectID; the
                        // translated status table from Util goes along with the VDSCode text.
                        DataTable alarm = ws.SRGetVMS(iPage, iLimit, where, orderby, from, to, VDSCode, Util.GetVMSStatusTranslated());

                        // Total from TotRows of the first row, 0 when absent.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataVMS> listAlarm = new List<NDataVMS>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string VariableMessageSignID = "";
                                string Snapshot = "";
                                string VmsDescription = "";
                                string VmsExternalCode = "";
                                string VmsTypeName = "";
                                string VmsStatusDescription = "";

                                // Missing text becomes an empty string; description, type name and
                                // status description are trimmed.
                                if (drAlarm["VariableMessageSignID"] != DBNull.Value)
                                    VariableMessageSignID = drAlarm["VariableMessageSignID"].ToString();
                               

                                if (drAlarm["Snapshot"] != DBNull.Value)
                                    Snapshot = drAlarm["Snapshot"].ToString();


                                if (drAlarm["VmsDescription"] != DBNull.Value)
                                    VmsDescription = drAlarm["VmsDescription"].ToString().Trim();



                                if (drAlarm["VmsExternalCode"] != DBNull.Value)
                                    VmsExternalCode = drAlarm["VmsExternalCode"].ToString();



                                if (drAlarm["VmsTypeName"] != DBNull.Value)
                                    VmsTypeName = drAlarm["VmsTypeName"].ToString().Trim();

                                if (drAlarm["VmsStatusDescription"] != DBNull.Value)
                                    VmsStatusDescription = drAlarm["VmsStatusDescription"].ToString().Trim();

                                var alarmObj2 = new NDataVMS();
                                // Index within the page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.VariableMessageSignID = VariableMessageSignID;
                                alarmObj2.VmsDescription = VmsDescription;
                                alarmObj2.Snapshot = Snapshot;
                                alarmObj2.VmsExternalCode = VmsExternalCode;
                                // The type ID, AreaID and Color are unboxed directly; status ID
                                // and StatusTime may be null.
                                alarmObj2.VariableMessageSignTypeID = (int)drAlarm["VariableMessageSignTypeID"];
                                alarmObj2.VmsTypeName = VmsTypeName;
                                alarmObj2.VariableMessageSignStatusID = (drAlarm["VariableMessageSignStatusID"] != DBNull.Value ? (int?)drAlarm["VariableMessageSignStatusID"] : null);
                                alarmObj2.VmsStatusDescription = VmsStatusDescription;
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                alarmObj2.AreaID = (int)drAlarm["AreaID"];
                                alarmObj2.Color = (string)drAlarm["Color"];
                                // Source columns fall back to empty strings rather than null.
                                alarmObj2.SourceType = drAlarm["SourceType"] != DBNull.Value ? drAlarm["SourceType"].ToString() : "";
                                alarmObj2.SourceDetails = drAlarm["SourceDetails"] != DBNull.Value ? drAlarm["SourceDetails"].ToString() : "";

                                // ControlMode is compared as text: "2" takes the LocalMode
                                // resource, "4" or "5" the CentralMode resource, and any other
                                // value or DBNull leaves OperationMode null.
                                string opMode = drAlarm["ControlMode"] == DBNull.Value ? null : drAlarm["ControlMode"].ToString();

                                if (opMode == "2")
                                {
                                    // Text comes from the MenuResources global resource file for
                                    // the current UI culture; a missing key makes ToString throw.
                                    alarmObj2.OperationMode = HttpContext.GetGlobalResourceObject("MenuResources", "LocalMode").ToString();
                                }
                                else if (opMode == "4" || opMode == "5")
                                {
                                    alarmObj2.OperationMode = HttpContext.GetGlobalResourceObject("MenuResources", "CentralMode").ToString();
                                }

                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataVMS> { list = listAlarm, Count = totrows });
                        }
                    }

                    else if (code == "Sensors")
                    {
                        where = where.Replace("ObjectID", "EnvironmentSensorID");

                        // A separate configuration proxy is created for this branch.
                        WebDesktopApp.WS_Configuration.WS_Configuration wsConfiguration = new WebDesktopApp.WS_Configuration.WS_Configuration();

                        wsConfiguration.GetAvailablesEnviromentMeasures(-1, null, null);

                        // where has ObjectID renamed EnvironmentSensorID before the sensor
                        // procedure runs through SRGetDevices.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetEnvironmentSensors");

                        // Sensor records are dynamic, with the same members as the adapter record
                        // plus AreaID and Color.
                        List<ExpandoObject> listAlarm = new List<ExpandoObject>();

                        // Total from TotRows of the first row.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string DeviceID = "";
                                string Description = "";


                                string ExternalCode = "";
                                string GUID = "";
                                string TypeName = "";
                                string StatusDescription = "";


                                // Missing text becomes an empty string; description, GUID, type
                                // name and status are trimmed.
                                if (drAlarm["DeviceID"] != DBNull.Value)
                                    DeviceID = drAlarm["DeviceID"].ToString();


                                if (drAlarm["Description"] != DBNull.Value)
                                    Description = drAlarm["Description"].ToString().Trim();


                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    ExternalCode = drAlarm["ExternalCode"].ToString();


                                if (drAlarm["GUID"] != DBNull.Value)
                                    GUID = drAlarm["GUID"].ToString().Trim();


                                if (drAlarm["TypeName"] != DBNull.Value)
                                    TypeName = drAlarm["TypeName"].ToString().Trim();


                                if (drAlarm["StatusDescription"] != DBNull.Value)
                                    StatusDescription = drAlarm["StatusDescription"].ToString().Trim();

                                dynamic alarmObj2 = new ExpandoObject();
                                // Index within the page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.DeviceID = DeviceID;
                                alarmObj2.Description = Description;
                                alarmObj2.ExternalCode = ExternalCode;
                                alarmObj2.GUID = GUID;
                                // Type and status IDs and StatusTime are nullable; AreaID and
                                // Color are unboxed directly and need values.
                                alarmObj2.TypeID = (drAlarm["TypeID"] != DBNull.Value ? (int?)drAlarm["TypeID"] : null);
                                alarmObj2.TypeName = TypeName;
                                alarmObj2.StatusID = (drAlarm["StatusID"] != DBNull.Value ? (int?)drAlarm["StatusID"] : null);
                                alarmObj2.StatusDescription = StatusDescription;
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                alarmObj2.AreaID = (int)drAlarm["AreaID"];
                                alarmObj2.Color = (string)drAlarm["Color"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<ExpandoObject> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Services")
                    {

                        // Services were left out of the area clause earlier and have no object
                        // rename, so where holds only the client filters and any object condition.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetServices");

                        // Total from TotRows of the first row.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        List<NDataService> listAlarm = new List<NDataService>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                // Missing text becomes an empty string; most members are trimmed,
                                // while SoftwareModuleID and Name are copied as returned.
                                string SoftwareModuleID = "";
                                string WorkstationID = "";
                                string Name = "";



                                string ExeName = "";
                                string Version = "";
                                string Description = "";
                                string WorkstationName = "";
                                string WorkstationDescription = "";


                                if (drAlarm["SoftwareModuleID"] != DBNull.Value)
                                    SoftwareModuleID = drAlarm["SoftwareModuleID"].ToString();


                                if (drAlarm["WorkstationID"] != DBNull.Value)
                                    WorkstationID = drAlarm["WorkstationID"].ToString().Trim();


                                if (drAlarm["Name"] != DBNull.Value)
                                    Name = drAlarm["Name"].ToString();



                                if (drAlarm["ExeName"] != DBNull.Value)
                                    ExeName = drAlarm["ExeName"].ToString().Trim();


                                if (drAlarm["Version"] != DBNull.Value)
                                    Version = drAlarm["Version"].ToString().Trim();

                                if (drAlarm["Description"] != DBNull.Value)
                                    Description = drAlarm["Description"].ToString().Trim();


                                if (drAlarm["WorkstationName"] != DBNull.Value)
                                    WorkstationName = drAlarm["WorkstationName"].ToString().Trim();


                                if (drAlarm["WorkstationDescription"] != DBNull.Value)
                                    WorkstationDescription = drAlarm["WorkstationDescription"].ToString().Trim();


                                var alarmObj2 = new NDataService();
                                // Index within the page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.SoftwareModuleID = SoftwareModuleID;
                                alarmObj2.WorkstationID = WorkstationID;
                                alarmObj2.Name = Name;
                                alarmObj2.ExeName = ExeName;
                                alarmObj2.Version = Version;
                                // Port, StatusTime and status ID are nullable and stay null on
                                // DBNull.
                                alarmObj2.TCP_port = (drAlarm["TCP_port"] != DBNull.Value ? (int?)drAlarm["TCP_port"] : null);
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                alarmObj2.SoftwareStatusID = (drAlarm["SoftwareStatusID"] != DBNull.Value ? (int?)drAlarm["SoftwareStatusID"] : null);
                                alarmObj2.Description = Description;
                                alarmObj2.WorkstationName = WorkstationName;
                                alarmObj2.WorkstationDescription = WorkstationDescription;
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataService> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Adapters")
                    {
                        // Adapters, like Services, get no area clause; the page is fetched before
                        // the count decision below.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetAdapters");

                        // When where, dates or system differ from the values stored in the
                        // session, the count is recomputed with SRCountDevices and cached;
                        // otherwise the cached Session["RecordCount"] is reused. The helper also
                        // stores the new values.
                        if (CheckIfFilterChanged(where, from, to, system))
                        {
                            totrows = ws.SRCountDevices(where, from, to, "SRGetAdapters");
                            HttpContext.Current.Session["RecordCount"] = totrows;

                        }
                        else
                            totrows = Convert.ToInt32(HttpContext.Current.Session["RecordCount"]);

                        // When the page has rows, the TotRows column then replaces the count
                        // chosen above.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        // Adapter records carry no area or color.
                        List<NDataAdapter> listAlarm = new List<NDataAdapter>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string DeviceID = "";
                                string Description = "";


                                string ExternalCode = "";
                                string GUID = "";
                                string TypeName = "";
                                string StatusDescription = "";


                                // Missing text becomes an empty string; description, GUID, type
                                // name and status are trimmed.
                                if (drAlarm["DeviceID"] != DBNull.Value)
                                    DeviceID = drAlarm["DeviceID"].ToString();


                                if (drAlarm["Description"] != DBNull.Value)
                                    Description = drAlarm["Description"].ToString().Trim();


                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    ExternalCode = drAlarm["ExternalCode"].ToString();


                                if (drAlarm["GUID"] != DBNull.Value)
                                    GUID = drAlarm["GUID"].ToString().Trim();


                                if (drAlarm["TypeName"] != DBNull.Value)
                                    TypeName = drAlarm["TypeName"].ToString().Trim();


                                if (drAlarm["StatusDescription"] != DBNull.Value)
                                    StatusDescription = drAlarm["StatusDescription"].ToString().Trim();


                                var alarmObj2 = new NDataAdapter();
                                // Index within the page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.DeviceID = DeviceID;
                                alarmObj2.Description = Description;
                                alarmObj2.ExternalCode = ExternalCode;
                                alarmObj2.GUID = GUID;
                                // Type and status IDs and StatusTime are nullable.
                                alarmObj2.TypeID = (drAlarm["TypeID"] != DBNull.Value ? (int?)drAlarm["TypeID"] : null);
                                alarmObj2.TypeName = TypeName;
                                alarmObj2.StatusID = (drAlarm["StatusID"] != DBNull.Value ? (int?)drAlarm["StatusID"] : null);
                                alarmObj2.StatusDescription = StatusDescription;
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<NDataAdapter> { list = listAlarm, Count = totrows });
                        }
                    }
                    else if (code == "Tunnels")
                    {
                        where = where.Replace("ObjectID", "DeviceID");

                        // where has ObjectID renamed DeviceID before the tunnel procedure runs
                        // through SRGetDevices.
                        DataTable alarm = ws.SRGetDevices(iPage, iLimit, where, orderby, from, to, "SRGetTunnels");

                        // Total from TotRows of the first row.
                        if (alarm != null)
                            if (alarm.Rows.Count > 0)
                                Int32.TryParse(alarm.Rows[0]["TotRows"].ToString(), out totrows);

                        // Dynamic records, so the raw OperativeMode value can be attached as is.
                        List<ExpandoObject> listAlarm = new List<ExpandoObject>();

                        if (alarm != null)
                        {
                            for (int row = 0; row < alarm.Rows.Count; row++)
                            {
                                DataRow drAlarm = alarm.Rows[row];

                                string DeviceID = "";
                                string Description = "";
                                string ExternalCode = "";
                                string GUID = "";
                                string TypeName = "";
                                string StatusDescription = "";

                                // Missing text becomes an empty string; description, GUID, type
                                // name and status are trimmed.
                                if (drAlarm["DeviceID"] != DBNull.Value)
                                    DeviceID = drAlarm["DeviceID"].ToString();

                                if (drAlarm["Description"] != DBNull.Value)
                                    Description = drAlarm["Description"].ToString().Trim();

                                if (drAlarm["ExternalCode"] != DBNull.Value)
                                    ExternalCode = drAlarm["ExternalCode"].ToString();

                                if (drAlarm["GUID"] != DBNull.Value)
                                    GUID = drAlarm["GUID"].ToString().Trim();

                                if (drAlarm["TypeName"] != DBNull.Value)
                                    TypeName = drAlarm["TypeName"].ToString().Trim();

                                if (drAlarm["StatusDescription"] != DBNull.Value)
                                    StatusDescription = drAlarm["StatusDescription"].ToString().Trim();

                                dynamic alarmObj2 = new ExpandoObject();
                                // Index within the page.
                                alarmObj2.ID = "gen-" + row.ToString();
                                alarmObj2.DeviceID = DeviceID;
                                alarmObj2.Description = Description;
                                alarmObj2.ExternalCode = ExternalCode;
                                alarmObj2.GUID = GUID;
                                alarmObj2.TypeID = (drAlarm["TypeID"] != DBNull.Value ? (int?)drAlarm["TypeID"] : null);
                                alarmObj2.TypeName = TypeName;
                                alarmObj2.StatusID = (drAlarm["StatusID"] != DBNull.Value ? (int?)drAlarm["StatusID"] : null);
                                alarmObj2.StatusDescription = StatusDescription;
                                alarmObj2.StatusTime = (drAlarm["StatusTime"] != DBNull.Value ? (DateTime?)drAlarm["StatusTime"] : null);
                                // AreaID and Color are unboxed directly; OperativeMode is passed
                                // through as the raw column value, DBNull included.
                                alarmObj2.AreaID = (int)drAlarm["AreaID"];
                                alarmObj2.Color = (string)drAlarm["Color"];
                                alarmObj2.OperativeMode = drAlarm["OperativeMode"];
                                listAlarm.Add(alarmObj2);
                            }
                            strResult = JsonConvert.SerializeObject(new ListResponse<ExpandoObject> { list = listAlarm, Count = totrows });
                        }
                    }
                }
                else if (context.Request["action"].Equals("getfilter"))
                {
                    // Filter choices for one grid column; contextcode picks between the device
                    // families that share a column name.
                    var lista = new ListResponse<ExpandoObject>();
                    string column = context.Request["column"];
                    string ctx = context.Request["contextcode"];

                    lista.list = GetFilterData(column, ctx);
                    // GetFilterData returns an empty list for an unknown column, so the reply is
                    // then an envelope with Count 0 rather than "[]".
                    lista.Count = lista.list.Count;

                    strResult = JsonConvert.SerializeObject(lista);
                }
            }

            // Branches that produced nothing, and unknown actions, send an empty JSON array.
            if (strResult == string.Empty)
                strResult = "[]";

            _context.Response.Write(strResult);
            // Ends the request right after the write, so nothing later in the pipeline adds to the
            // body.
            _context.Response.End();
        }
        /// <summary>
        /// Fills dt from a service list or from fixed rows, picks which columns hold the key and
        /// the label, then maps every row to an ID/Value object. Keys must be non-null ints and
        /// labels strings, or Field&lt;T&gt; throws; an unmatched column leaves dt empty and
        /// returns an empty list.
        /// </summary>
        dynamic GetFilterData(string column, string context)
        {
            var wsStatus = new WS_Status.WS_Status2();
            var wsSearch = new WS_Search.WS_Search();
            DataTable dt = new DataTable();
            string keyColumn = string.Empty, valueColumn = string.Empty;
            List<ExpandoObject> list;

            switch (column)
            {
                case "Severity":
                    // The service table is assumed to have the key in its first column and the
                    // text in its second, since the extra row is filled by position.
                    dt = wsStatus.GetErrorSeverity();
                    var rowUnassigned = dt.NewRow();
                    // Adds a pseudo-entry with key -1 so the client can filter for alarms without
                    // a severity; its text is translated like the others at the end.
                    rowUnassigned[0] = -1;
                    rowUnassigned[1] = "Unassigned";
                    dt.Rows.Add(rowUnassigned);
                    keyColumn = "ErrorSeverityID";
                    valueColumn = "Description";
                    break;
                case "ControllerErrorTypeDescription":
                    // Same pattern as Severity: a key -1 "Unknown" row is added by position.
                    dt = wsStatus.SOGetControllerErrorTypeList();
                    var rowUnknown = dt.NewRow();
                    rowUnknown[0] = -1;
                    rowUnknown[1] = "Unknown";
                    dt.Rows.Add(rowUnknown);
                    keyColumn = "ControllerErrorTypeID";
                    valueColumn = "ControllerErrorTypeDescription";
                    break;
                case "Object":
                    // Builds a local table of object kinds; the keys here are list positions, not
                    // the type numbers handled by TypeToObject.
                    dt.Columns.Add(new DataColumn("DeviceID", typeof(int)));
                    dt.Columns.Add(new DataColumn("DeviceDescription", typeof(string)));

                    DataRow[] items = null;
                    // The cctv context offers Camera (0) and Vbid Unit (1); every other context
                    // offers Controller (0), Detection Unit (1) and Detector (2).
                    if (context == "cctv")
                    {
                        items = new[] { dt.NewRow(), dt.NewRow() };
                        items[0].SetField<int>("DeviceID", 0);
                        items[0].SetField<string>("DeviceDescription", "Camera");

                        items[1].SetField<int>("DeviceID", 1);
                        items[1].SetField<string>("DeviceDescription", "Vbid Unit");
                    }
                    else
                    {
                        items = new[] { dt.NewRow(), dt.NewRow(), dt.NewRow() };
                        items[0].SetField<int>("DeviceID", 0);
                        items[0].SetField<string>("DeviceDescription", "Controller");

                        items[1].SetField<int>("DeviceID", 1);
                        items[1].SetField<string>("DeviceDescription", "Detection Unit");

                        items[2].SetField<int>("DeviceID", 2);
                        items[2].SetField<string>("DeviceDescription", "Detector");
                    }


                    // Rows are created first and attached in array order, so the keys come out in
                    // that order.
                    items.ForEach(x => dt.Rows.Add(x));

                    keyColumn = "DeviceID";
                    valueColumn = "DeviceDescription";
                    break;
                case "ControllerBlockedAlarms":
                    {
                    // Fixed two-entry list: 0 for not blocked and 1 for blocked.
                    dt.Columns.Add(new DataColumn("BlockedID", typeof(int)));
                    dt.Columns.Add(new DataColumn("BlockedDescription", typeof(string)));
                    var rowBlockedNo = dt.NewRow();
                    var rowBlockedYes = dt.NewRow();
                    rowBlockedNo[0] = 0;
                    rowBlockedYes[0] = 1;
                    rowBlockedNo[1] = "Not Blocked";
                    rowBlockedYes[1] = "Blocked";
                        dt.Rows.Add(rowBlockedNo);
                        dt.Rows.Add(rowBlockedYes);

                    keyColumn = "BlockedID";
                    valueColumn = "BlockedDescription";
                break;
                    }
                case "ControllerType":
                    // Controller lookups come straight from the status service with their own key
                    // and label columns.
                    dt = wsStatus.SRGetControllerTypeList();
                    keyColumn = "ControllerTypeID";
                    valueColumn = "Name";
                    break;
                case "ControllerStatusDescription":
                    dt = wsStatus.SRGetControllerStatusList();
                    keyColumn = "ControllerStatusID";
                    valueColumn = "Description";
                    break;
                case "OperativeMode":
                    dt = wsStatus.SRGetControllerOpModeList();
                    keyColumn = "ControllerOpModeID";
                    valueColumn = "Description";
                    break;
                case "SourceType":
                case "Source":
                    // In the vms context, both Source and SourceType use six fixed entries keyed 0
                    // to 5; the break inside the if leaves the switch so the controller list below
                    // is not loaded.
                    if (context == "vms")
                    {
                        dt.Columns.Add(new DataColumn("SourceID", typeof(int)));
                        dt.Columns.Add(new DataColumn("SourceValue", typeof(string)));

                        var rows = new[] { dt.NewRow(), dt.NewRow(), dt.NewRow(), dt.NewRow(), dt.NewRow(), dt.NewRow() };
                        rows[0].SetField<int>("SourceID", 0);
                        rows[0].SetField<string>("SourceValue", "Unknown");

                        rows[1].SetField<int>("SourceID", 1);
                        rows[1].SetField<string>("SourceValue", "Scenario");

                        rows[2].SetField<int>("SourceID", 2);
                        rows[2].SetField<string>("SourceValue", "Operator");

                        rows[3].SetField<int>("SourceID", 3);
                        rows[3].SetField<string>("SourceValue", "Strategy Manager");

                        rows[4].SetField<int>("SourceID", 4);
                        rows[4].SetField<string>("SourceValue", "Default Value Management");

                        rows[5].SetField<int>("SourceID", 5);
                        rows[5].SetField<string>("SourceValue", "Combined Message");

                        rows.ForEach(x => dt.Rows.Add(x));
                        keyColumn = "SourceID";
                        valueColumn = "SourceValue";
                        break;
                    }

                    // Any context other than vms falls through to the controller source list from
                    // the status service.
                    dt = wsStatus.SRGetControllerSourceList();
                    keyColumn = "ControllerStatusSourceID";
                    valueColumn = "Description";
                    break;
                case "Model":
                case "Name":
                    // Model and Name share the detection-unit model list from the search service.
                    dt = wsSearch.SOGetDetectionUnitModelList();
                    keyColumn = "DetectionUnitTypeID";
                    valueColumn = "Name";
                    break;
                case "Status":
                    // Status, EnvironmentSensorStatusDescription, StatusDescription and
                    // DetectorType each map to one service list with its own key and label
                    // columns.
                    dt = wsSearch.SOGetDetectionUnitStatusList();
                    keyColumn = "DetectionUnitStatusID";
                    valueColumn = "Description";
                    break;
                case "EnvironmentSensorStatusDescription":
                    dt = wsSearch.SOGetEvironmentSensorStatusList();
                    keyColumn = "EnvironmentSensorStatusID";
                    valueColumn = "Description";
                    break;
                case "StatusDescription":
                    dt = wsStatus.SRGetDetectorStatusList();
                    keyColumn = "DetectorStatusID";
                    valueColumn = "Description";
                    break;
                case "DetectorType":
                    dt = wsStatus.SRGetDetectorTypeList();
                    keyColumn = "DetectorTypeID";
                    valueColumn = "Name";
                    break;
                case "ObjectAlarmDetails":
                case "ObjectType":
                    // Fixed object-type list: vms, environment and system contexts get a single
                    // entry with key 0, any other context gets camera (0) and vbid (1).
                    dt.Columns.Add(new DataColumn("DeviceID", typeof(int)));
                    dt.Columns.Add(new DataColumn("DeviceDescription", typeof(string)));

                    if (context == "vms")
                    {
                        var row = dt.NewRow();
                        row[0] = 0;
                        row[1] = "vms";
                        dt.Rows.Add(row);
                    }
                    else if (context == "environment")
                    {
                        var row = dt.NewRow();
                        row[0] = 0;
                        row[1] = "environment";
                        dt.Rows.Add(row);
                    }
                    else if (context == "system")
                    {
                        var row = dt.NewRow();
                        row[0] = 0;
                        row[1] = "Service";
                        dt.Rows.Add(row);
                    }
                    else
                    {
                        var row1 = dt.NewRow();
                        var row2 = dt.NewRow();
                        row1[0] = 0;
                        row2[0] = 1;
                        row1[1] = "camera";
                        row2[1] = "vbid";
                        dt.Rows.Add(row1);
                        dt.Rows.Add(row2);
                    }

                    keyColumn = "DeviceID";
                    valueColumn = "DeviceDescription";
                    break;
                case "AlarmTypeDescription":
                    // Alarm types come from the list for the context: vms, environment, or the
                    // video list for anything else.
                    if (context == "vms")
                    {
                        dt = wsSearch.SOGetVmsAlarmTypeList();
                    }
                    else if (context == "environment")
                    {
                        dt = wsSearch.SOGetEnvironmentSensorAlarmTypeList();
                        DataRow dr = dt.NewRow();
                        // The added Unknown entry takes the current row count as its key, e.g.
                        // four existing types give Unknown the key 4.
                        dr.SetField<int>("AlarmTypeID", dt.Rows.Count);
                        dr.SetField<string>("Description", "Unknown");
                        dt.Rows.Add(dr);
                    } else {
                        dt = wsSearch.SOGetVideoAlarmTypeList();
                    }
                    keyColumn = "AlarmTypeID";
                    valueColumn = "Description";
                    break;
                    case "AlarmCode":

                    // Alarm codes are picked by context the same way as alarm types, with the
                    // video list as the default.
                    if (context == "vms")
                    {
                        dt = wsSearch.SOGetVmsAlarmCodeList();
                    }
                    else if (context == "environment")
                    {
                        dt = wsSearch.SOGetEnvironmentSensorAlarmCodeList();
                    }
                    else
                    {
                        dt = wsSearch.SOGetVideoAlarmCodeList();
                    }

                    // These lists have no integer key to use, so an ID column is added and
                    // numbered by position starting at 0; a code's ID therefore depends on its
                    // place in the returned list.
                    var newIDColumn = dt.Columns.Add("ID", typeof(int));

                    int index = 0;

                    dt.AsEnumerable().ForEach(x => x.SetField<int>("ID", index++));

                    // The column settings and primary key are applied after numbering; the
                    // position-based values are unique, so setting the key succeeds.
                    dt.Columns["ID"].AllowDBNull = false;
                    dt.Columns["ID"].AutoIncrement = true;
                    dt.Columns["ID"].AutoIncrementSeed = 1;
                    dt.Columns["ID"].AutoIncrementStep = 1;

                    dt.PrimaryKey = new DataColumn[] { newIDColumn };

                    DataRow drUnknown = dt.NewRow();
                    // The Unknown entry gets the next position, e.g. three codes numbered 0 to 2
                    // give Unknown the ID 3.
                    drUnknown.SetField<int>("ID", dt.Rows.Count);
                    drUnknown.SetField<string>("AlarmCode", "Unknown");
                    dt.Rows.Add(drUnknown);

                    keyColumn = "ID";
                    valueColumn = "AlarmCode";

                    break;
                case "CameraType":
                    // The camera model list is copied into a new table before an ID column is
                    // added; CopyToDataTable throws InvalidOperationException when the sequence is
                    // empty.
                    dt = wsSearch.SOGetCameraModelList().AsEnumerable().Distinct().CopyToDataTable();

                    var cameraTypeIDColumn = dt.Columns.Add("ID", typeof(int));

                    int indexCamera = 0;

                    // Positional IDs starting at 0, as for alarm codes; the Name column supplies
                    // the labels.
                    dt.AsEnumerable().ForEach(x => x.SetField<int>("ID", indexCamera++));

                    dt.PrimaryKey = new DataColumn[] { cameraTypeIDColumn };

                    keyColumn = "ID";
                    valueColumn = "Name";
                    break;
                case "CameraStatusDescription":
                    // Camera, Vbid and VMS status and model lists come straight from the search
                    // service; the VMS model list uses the lower-case columns styleId and name.
                    dt = wsSearch.SOGetCameraStatusList();
                    keyColumn = "CameraStatusID";
                    valueColumn = "Description";
                    break;
                case "VbidUnitType":

                    dt = wsSearch.SOGetVbidModelList();

                    keyColumn = "VbidUnitTypeID";
                    valueColumn = "Name";

                    break;
                case "VbidUnitStatus":
                    dt = wsSearch.SOGetVbidStatusList();
                    keyColumn = "VbidUnitStatusID";
                    valueColumn = "Description";
                    break;
                case "VmsTypeName":
                    dt = wsSearch.SOGetVmsModelList();
                    keyColumn = "styleId";
                    valueColumn = "name";
                    break;
                case "VmsStatusDescription":
                    dt = wsSearch.SOGetVmsStatusList();
                    keyColumn = "VariableMessageSignStatusID";
                    valueColumn = "Description";
                    break;
                case "Description":
                    // Only the system context has a list for Description; other contexts leave dt
                    // empty and get an empty list.
                    if (context == "system")
                    {
                        dt = wsSearch.SOGetServiceStatusList();
                        keyColumn = "SoftwareStatusID";
                        valueColumn = "Description";
                    }
                    break;
                case "EnvironmentSensorTypeDescription":
                    // Environment sensor models come from the search service keyed by
                    // EnvironmentSensorTypeID.
                    dt = wsSearch.SOGetEnvironmentSensorModelList();
                    keyColumn = "EnvironmentSensorTypeID";
                    valueColumn = "Name";
                    break;
                case "Acknowledged":
                case "Blocked":
                    // Boolean columns get 0 and 1 with labels from the WebResources global
                    // resource file for the current UI culture.
                    dt.Columns.Add(new DataColumn("ID", typeof(int)));
                    dt.Columns.Add(new DataColumn("Text", typeof(string)));
                    dt.Rows.Add(0, HttpContext.GetGlobalResourceObject("WebResources", "False"));
                    dt.Rows.Add(1, HttpContext.GetGlobalResourceObject("WebResources", "True"));
                    keyColumn = "ID";
                    valueColumn = "Text";
                    break;
            }

            list = new List<ExpandoObject>();

            // Builds one object per row with ID from keyColumn and Value from valueColumn; only
            // Severity labels pass through Util.TranslateSeverity.
            foreach (DataRow dr in dt.Rows)
            {
                dynamic item = new ExpandoObject();
                item.ID = dr.Field<int>(keyColumn);
                if (column == "Severity")
                    item.Value = Util.TranslateSeverity(dr.Field<string>(valueColumn));
                else
                    item.Value = dr.Field<string>(valueColumn);
                list.Add(item);
            }

            return list;
        }

        /// <summary>
        /// Maps the numeric objecttypeid of a getdata request to the text matched against the
        /// Object column, e.g. 3 gives "Controller" and 15 gives "Vms"; any number not listed gives
        /// an empty string, so the filter becomes Object = ''.
        /// </summary>
        protected static string TypeToObject(int Type)
        {
            switch (Type)
            {
                case 3: return "Controller";
                case 2: return "RoadsideUnit";
                case 11: return "Detector";
                case 12: return "Detection Unit";
                case 8: return "SignalGroup";
                case 17: return "ParkingHouse";
                case 21: return "ParkingSign";
                case 16: return "Camera";
                case 32: return "VbidUnit";
                case 15: return "Vms";
                case 24: return "Lpr";
                case 23: return "EnvironmentSensor";
                case 25: return "Vehicle";
                case 39: return "Tunnel";
                default: return "";
            }
        }


        /// <summary>
        /// Reports whether the adapter query differs from the one stored in the session: true on
        /// the first call, when Where or System differ ignoring case, or when either date differs.
        /// The session is overwritten with the new values on every call, so the next request
        /// compares against this one.
        /// </summary>
        protected static bool CheckIfFilterChanged(string Where, DateTime? From, DateTime? To, string system)
        {
            bool bChange = true;
            if (HttpContext.Current.Session["Where"] != null && HttpContext.Current.Session["system"] !=null)
            {

                // Stored dates are read back through Convert.ToDateTime before being compared with
                // the nullable arguments.
                if (HttpContext.Current.Session["Where"].ToString().Equals(Where, StringComparison.OrdinalIgnoreCase)
                    && Convert.ToDateTime(HttpContext.Current.Session["From"]) == From
                    && Convert.ToDateTime(HttpContext.Current.Session["To"]) == To
                    && HttpContext.Current.Session["system"].ToString().Equals(system, StringComparison.OrdinalIgnoreCase))
                    bChange = false;
            }

            HttpContext.Current.Session["Where"] = Where;
            HttpContext.Current.Session["From"] = From;
            HttpContext.Current.Session["To"] = To;
            HttpContext.Current.Session["system"] = system;

            return bChange;
        }
        protected static string GetObjectName(string originalString)
        {
            string value = originalString.Replace(" ", "");

            switch (value)
            {
                case "controller": value = "Controller"; break;
                case "roadsideunit": value = "RoadsideUnit"; break;
                case "detector": value = "Detector"; break;
                case "operative area": value = "Area"; break;
                case "camera": value = "Camera"; break;
                case "vbid": value = "VbidUnit"; break;
                case "lpr": value = "LprUnit"; break;
                case "parking house": value = "ParkingHouse"; break;
                case "park sign": value = "ParkingSign"; break;
                case "vms": value = "VariableMessageSign"; break;
            }
            return value;
        }

        /// <summary>
        /// Reports only whether the text parses as a date under the current culture; null or
        /// unparseable input is caught and returns false, and the caller converts the text again
        /// when this returns true.
        /// </summary>
        protected bool CheckDate(String date)
        {
            try
            {
                DateTime.Parse(date);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
