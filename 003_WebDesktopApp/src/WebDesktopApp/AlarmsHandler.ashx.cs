/*
 * Serves alarm-management requests from the web desktop client: the "request" parameter picks an
 * operation, and every branch writes a single JSON text body. Most branches turn the JSON in the
 * "data" parameter into one of the nested DTO classes, hand it to a private helper, and get back a
 * serialized JObject. The helpers call the WS_Status, WS_Configuration and WS_Topology service
 * proxies, or the OmniaCommunicationService WCF client for controller commands, and record
 * successful edits through OMNIAPage.LogUserAction. User id and authentication token come from the
 * "currentUser" session entry. Several helpers read it through the _context field, so they work
 * only after ProcessRequest has stored the current context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ServiceModel;
using System.Dynamic;

namespace WebDesktopApp
{
    /// <summary>
    /// HTTP handler that routes on the "request" parameter to one private helper per operation. The
    /// nested classes at the end are the JSON shapes those helpers deserialize.
    /// </summary>
    public class AlarmsHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Counter behind GetRequestId that numbers outgoing controller commands. It lives on the
        /// handler instance and starts at 0, so the first command an instance sends gets id 1.
        /// </summary>
        private int _requestId;
        /// <summary>
        /// Set at the start of ProcessRequest and read by Acklarms, AckObjectAlarms, BlockAlarms,
        /// BlockAlarmsNew, UnblockAlarms, UnblockAlarmsNew and UpdateWorkOnSite to reach the
        /// session. The other helpers use HttpContext.Current instead.
        /// </summary>
        private HttpContext _context;

        /// <summary>
        /// Picks one operation from the "request" value, stores its JSON (or the error JSON) in
        /// result, and writes that string once at the end. Branches wrapped in try turn any
        /// exception into {"result":false,"error":"..."}. Branches without try (alarmsList,
        /// alarmsListNew, getAvailableAlarms, getAvailableObjectAlarms, alarminstance,
        /// getactivewos, getobjectids) let parse or service exceptions leave the handler.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            // The base handler runs first, before the content type or _context is set.
            base.ProcessRequest(context);
            _context = context;

            // The body is JSON text, but it goes out under a plain-text content type.
            context.Response.ContentType = "text/plain";
            // Default body. It is written for an unknown or missing "request" value, and for
            // "alarminstance" when "action" is neither absent nor "update".
            string result = "[]";

            // HttpRequest's indexer looks the key up across query string, form, cookies and server
            // variables. A missing "request" key gives null, which matches no case and falls to
            // default.
            switch (context.Request["request"])
            {
                // Acknowledges alarms listed in data.vList. Controller items and other object
                // types take different service calls inside Acklarms.
                case "ackAlarms":
                    try
                    {
                        String data = context.Request["data"];

                        // Malformed JSON throws from DeserializeObject, and the catch below turns
                        // that into an error envelope.
                        AlarmBlockList vObj = (AlarmBlockList)JsonConvert.DeserializeObject(data, typeof(AlarmBlockList));
                        result = Acklarms(vObj);
                    }
                    catch (Exception ex)
                    {
                        // Same error envelope as every guarded branch: result false plus the
                        // exception message.
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // Acknowledges object alarms. Each item's display-style objecttype is mapped to a
                // service type name inside AckObjectAlarms.
                case "ackObjectAlarms":
                    try
                    {
                        String data = context.Request["data"];

                        AlarmBlockListNew vObj = (AlarmBlockListNew)JsonConvert.DeserializeObject(data, typeof(AlarmBlockListNew));
                        result = AckObjectAlarms(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // Blocks controller or TC-object alarms for a time window; see BlockAlarms for how
                // each item is routed.
                case "blockAlarms":
                    try
                    {
                        String data = context.Request["data"];

                        AlarmBlockList vObj = (AlarmBlockList)JsonConvert.DeserializeObject(data, typeof(AlarmBlockList));
                        result = BlockAlarms(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // The braces give objectName its own scope, since all case sections share one
                // switch scope and the name is declared again in later cases. ObjectName is read
                // before the try, so it is available to the helper but its read is not guarded.
                case "blockAlarmsNew":
                    {
                        String objectName = context.Request["ObjectName"];
                        try
                        {
                            String data = context.Request["data"];

                            AlarmBlockListNew vObj = (AlarmBlockListNew)JsonConvert.DeserializeObject(data, typeof(AlarmBlockListNew));
                            // objectName is passed straight to the block service as the object
                            // kind; each item supplies only ids and times.
                            result = BlockAlarmsNew(vObj, objectName);
                        }
                        catch (Exception ex)
                        {
                            String err = "Exception: " + ex.Message;

                            var jObj = new JObject();
                            jObj.Add("result", false);
                            jObj.Add("error", err);
                            result = JsonConvert.SerializeObject(jObj);
                        }
                        break;
                    }

                // Closes manual alarms of mixed object types with one shared note, in a single
                // call to CloseAlarms.
                case "closeManualAlarm":
                    try
                    {
                        String data = context.Request["data"];

                        AlarmCloseList vObj = (AlarmCloseList)JsonConvert.DeserializeObject(data, typeof(AlarmCloseList));
                        result = CloseAlarms(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // Unblocks controller alarms, including detector- and signal-group-level blocks.
                case "unblockAlarms":
                    try
                    {
                        String data = context.Request["data"];

                        AlarmBlockList vObj = (AlarmBlockList)JsonConvert.DeserializeObject(data, typeof(AlarmBlockList));
                        result = UnblockAlarms(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;
                // Object-level unblock, keyed by the ObjectName parameter in the same way as
                // blockAlarmsNew.
                case "unblockAlarmsNew":
                    {
                        String objectName = context.Request["ObjectName"];
                        try
                        {
                            String data = context.Request["data"];

                            AlarmBlockListNew vObj = (AlarmBlockListNew)JsonConvert.DeserializeObject(data, typeof(AlarmBlockListNew));
                            result = UnblockAlarmsNew(vObj, objectName);
                        }
                        catch (Exception ex)
                        {
                            String err = "Exception: " + ex.Message;

                            var jObj = new JObject();
                            jObj.Add("result", false);
                            jObj.Add("error", err);
                            result = JsonConvert.SerializeObject(jObj);
                        }
                        break;
                    }

                // Lists manual alarm types for controllers as {id,text} pairs.
                case "alarmsList":
                    result = GetManualAlarmList();
                    break;

                case "alarmsListNew":
                    {
                        // ToString is called on the raw parameter, so the ObjectName key must be
                        // present. "Controller" reuses the controller list. Any other name selects
                        // the object list, and that name also builds the id column name there.
                        String objectName = context.Request["ObjectName"].ToString();
                        if (objectName.Equals("Controller"))
                        {
                            result = GetManualAlarmList();
                        }
                        else
                        {
                            result = GetManualObjectAlarmList(objectName);
                        }
                    }
                    break;
                // Reads one work-on-site record. Its id comes from the "id" parameter.
                case "workOnSite":
                    try
                    {
                        // A non-numeric or missing id makes int.Parse throw, which the catch below
                        // reports. -1 is refused with an explicit message instead of being sent to
                        // the service.
                        int workOnSiteId = int.Parse(context.Request["id"].ToString());

                        if (workOnSiteId != -1)
                        {
                            result = GetWorkOnSite(workOnSiteId);
                        }
                        else
                        {
                            var jObj = new JObject();
                            jObj.Add("result", false);
                            jObj.Add("error", "You must set the workOnSiteId");
                            result = JsonConvert.SerializeObject(jObj);
                        }
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;
                // Creates or closes a manual alarm. The "obj" parameter chooses between the
                // controller path and the "DetectionUnit" object path in UpdateManualAlarm.
                case "updateManualAlarm":
                    try
                    {
                        String data = context.Request["data"];

                        ControllerManualAlarm vObj = (ControllerManualAlarm)JsonConvert.DeserializeObject(data, typeof(ControllerManualAlarm));
                        // "obj" must be present, because ToString is called on it. Its absence
                        // lands in the same catch as a JSON error, with the "parsing json data"
                        // wording.
                        result = UpdateManualAlarm(vObj, context.Request["obj"].ToString());
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception on parsing json data: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;
                // Object variant of updateManualAlarm; the object kind comes from ObjectName
                // instead of "obj".
                case "updateManualAlarmNew":
                    {
                        String objectName = context.Request["ObjectName"];
                        try
                        {
                            String data = context.Request["data"];

                            ObjectManualAlarm vObj = (ObjectManualAlarm)JsonConvert.DeserializeObject(data, typeof(ObjectManualAlarm));
                            result = UpdateObjectManualAlarm(vObj, objectName);
                        }
                        catch (Exception ex)
                        {
                            String err = "Exception on parsing json data: " + ex.Message;

                            var jObj = new JObject();
                            jObj.Add("result", false);
                            jObj.Add("error", err);
                            result = JsonConvert.SerializeObject(jObj);
                        }
                        break;
                    }
                // Adds or updates a work-on-site record. workonsiteid -1 in the payload means add.
                case "updateWorkOnSite":
                    try
                    {
                        String data = context.Request["data"];

                        WorkOnSite vObj = (WorkOnSite)JsonConvert.DeserializeObject(data, typeof(WorkOnSite));
                        result = UpdateWorkOnSite(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception on parsing json data: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // controllerId must parse as an int; no try surrounds this branch.
                case "getAvailableAlarms":
                    {
                        int controllerId = int.Parse(context.Request["controllerId"]);
                        result = getAvailableAlarms(controllerId);
                    }
                    break;
                case "getAvailableObjectAlarms":
                    {
                        // The parameter keys here are lowercase-first ("objectId", "objectName"),
                        // unlike the "ObjectName" key used by the *New branches.
                        int objectId = int.Parse(context.Request["objectId"]);
                        string objectName = context.Request["objectName"];
                        result = GetAvailableObjectAlarms(objectId, objectName);
                    }
                    break;
                // Starts, restarts or stops communications for a list of controller ids through
                // the WCF command service.
                case "communication":
                    try
                    {
                        String data = context.Request["data"];

                        Communication vObj = (Communication)JsonConvert.DeserializeObject(data, typeof(Communication));
                        result = SendCommunicationCommand(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception on parsing json data: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // Lists a controller's detectors as {id,text} pairs for a picker.
                case "getDetectorsList":
                    try
                    {
                        int controllerId = int.Parse(context.Request["controllerId"]);

                        result = GetDetectorsList(controllerId);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception on parsing request: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;

                // Forces detectors into automatic, active or passive mode through FORCE_DETECTOR
                // commands.
                case "detectorCommand":
                    try
                    {
                        String data = context.Request["data"];

                        DetectorCommandsList vObj = (DetectorCommandsList)JsonConvert.DeserializeObject(data, typeof(DetectorCommandsList));
                        result = SendDetectorCommand(vObj);
                    }
                    catch (Exception ex)
                    {
                        String err = "Exception on parsing json data: " + ex.Message;

                        var jObj = new JObject();
                        jObj.Add("result", false);
                        jObj.Add("error", err);
                        result = JsonConvert.SerializeObject(jObj);
                    }
                    break;
                // With no "action" parameter, reads one alarm instance. With action "update",
                // changes its note.
                case "alarminstance":
                    {
                        if (context.Request["action"] == null)
                        {
                            // objecttype is lowercased before mapping, so "VMS" becomes "vms" and
                            // then "variablemessagesign". When the service returns null,
                            // GetAlarmInstance returns null and the body is the JSON literal null.
                            result = JsonConvert.SerializeObject(GetAlarmInstance(
                                int.Parse(context.Request["id"]),
                                GetObjectType(context.Request["objecttype"].ToLower())));
                        }
                        else if (context.Request["action"] == "update")
                        {
                            // Parsed as a dynamic JObject, not a DTO. UpdateAlarmInstance reads
                            // alarmInstanceId, objectType and note from it by name.
                            dynamic data = JsonConvert.DeserializeObject(context.Request["data"]);
                            var updated = UpdateAlarmInstance(data);

                            var response = new JObject();
                            response.Add("result", updated);
                            result = JsonConvert.SerializeObject(response);
                        }
                        break;
                    }

                case "getactivewos":
                    {
                        // Reads the "cid" key. The body reports whether the controller's active
                        // work-on-site blocks alarms.
                        int controllerID = int.Parse(context.Request["cid"]);
                        result = GetActiveWorkOnsite(controllerID);
                    }
                    break;
                case "getobjectids":
                    int objId = int.Parse(context.Request["objectId"]);
                    // Unlike the alarminstance branch, objectType is mapped as given, without
                    // lowercasing, so only the exact lowercase short names are expanded.
                    string objType = GetObjectType(context.Request["objectType"].ToString());
                    // The two-element string array serializes to a JSON array, or to [null,null]
                    // when nothing was found.
                    result = JsonConvert.SerializeObject(GetObjectIds(objType, objId));
                    break;
                default:
                    break;
            }
            // The only write to the response: whatever the branch left in result, or "[]".
            context.Response.Write(result);
        }

        /// <summary>
        /// Expands three short object-type names to the names the status service expects, for
        /// example "lpr" to "lprunit" and "vms" to "variablemessagesign". Comparison is
        /// case-sensitive, and any other value, including null, is returned unchanged ("camera"
        /// stays "camera").
        /// </summary>
        String GetObjectType(String objecttype)
        {
            if (objecttype == "lpr")
                objecttype = "lprunit";

            if (objecttype == "vbid")
                objecttype = "vbidunit";

            if (objecttype == "vms")
                objecttype = "variablemessagesign";

            return objecttype;
        }

        /// <summary>
        /// false tells ASP.NET not to reuse this instance for another request, so the instance
        /// fields _context and _requestId are not shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a communication command to a list of controller
        /// according to the action the communications of a controller will be started or stopped or restarted
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string SendCommunicationCommand(Communication data)
        {
            // Sends one batch of communication commands for data.list of controller ids and
            // returns {"result":bool}. A controller without an external code is skipped. If
            // nothing is queued, or the session token is empty, the result is false without
            // calling the service. For action "restart" and list [3,7], with both codes found on a
            // fresh instance, two COMMUNICATIONS_RESTART commands with request ids 1 and 2 go out
            // in one call. The proxy is closed in finally even when an exception escapes.
            var jresponse = new JObject();

            //Instantiate WCF service and configuration ws proxy
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient omniaCommunicationService = new OmniaCommunicationService.ServerWSContractsClient();
            try
            {
            // Reads the logged-in user from session. The token in it authorizes the WCF call.
            WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();

            // With no token the service is never contacted and the answer is result false.
            if (!string.IsNullOrEmpty(currentUser._strAuthenticationToken))
            {
                List<OmniaCommunicationService.ControllerCommand> commands = new List<OmniaCommunicationService.ControllerCommand>();

                for (int i = 0; i < data.list.Count; i++)
                {
                    var command = new WebDesktopApp.OmniaCommunicationService.ControllerCommand();

                    //Get controller exteral Code cause isn't on WCF exposed contracts
                    string controllerExternalCode = configServices.GetControllerExternalCode(data.list[i]);

                    if (!string.IsNullOrEmpty(controllerExternalCode))
                    {
                        command.ControllerCode = controllerExternalCode;

                        // The request id is taken before the action is checked, so an unrecognized
                        // action still advances the counter while adding no command.
                        command.RequestId = GetRequestId();

                        // Only "start", "restart" and "stop" add a command. Any other action
                        // leaves the list empty, and the reply is result false.
                        switch (data.action)
                        {
                            case "start":
                                command.CommandName = "COMMUNICATIONS_START";
                                commands.Add(command);
                                break;
                            case "restart":
                                command.CommandName = "COMMUNICATIONS_RESTART";
                                commands.Add(command);
                                break;
                            case "stop":
                                command.CommandName = "COMMUNICATIONS_STOP";
                                commands.Add(command);
                                break;
                            default:
                                break;
                        }
                    }
                }

                // All queued commands go out in one RequestControllerCommand call, and its boolean
                // is the reply.
                if (commands.Count > 0)
                {
                    bool result = omniaCommunicationService.RequestControllerCommand(commands.ToArray(), currentUser._strAuthenticationToken);
                    jresponse.Add("result", result);
                }
                else
                    jresponse.Add("result", false);
            }
            else
                jresponse.Add("result", false);


            return JsonConvert.SerializeObject(jresponse);
            }
            finally
            {
                // Runs on every exit path, including exceptions, so the channel is always either
                // closed or aborted.
                CloseProxy(omniaCommunicationService);
            }
        }

        /// <summary>
        /// Turns the controller's available-alarms table into {"total":n,"data":[{"data":{...}},
        /// ...]}, wrapping each row in its own "data" object. A null table serializes to {}.
        /// Nullable text columns become "" and a null error type id becomes -1. Times are converted
        /// to UTC, and IsExpired is worked out here against the current UTC time.
        /// </summary>
        private string getAvailableAlarms(int controllerId)
        {
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();
            DataTable data = configServices.GetControllerAvailableAlarms(controllerId);
            var jresult = new JObject();

            if (data != null)
            {
                var jarray = new JArray();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    JObject item = new JObject();
                    item.Add("ControllerID",                                    (Int32)row["ControllerID"]);
                    // Each DBNull check picks a fallback before the string cast, because casting
                    // DBNull.Value to String would throw.
                    item.Add("ControllerExternalCode",                          (String)(row["ControllerExternalCode"] != DBNull.Value ? row["ControllerExternalCode"] : ""));
                    item.Add("IntersectionDescription",                         (String)(row["IntersectionDescription"] != DBNull.Value ? row["IntersectionDescription"] : ""));
                    item.Add("AlarmDescription",                                (String)(row["AlarmDescription"] != DBNull.Value ? row["AlarmDescription"] : ""));
                    item.Add("ControllerErrorTypeID",                           (Int32)(row["ControllerErrorTypeID"] != DBNull.Value ? row["ControllerErrorTypeID"] : -1));

                    String errorType = "";
                    if (row["ControllerErrorTypeID"] != DBNull.Value)
                    {
                        String code = (String)(row["ControllerErrorTypeCode"] != DBNull.Value ? row["ControllerErrorTypeCode"] : "");
                        String desc = (String)(row["ControllerErrorTypeDescription"] != DBNull.Value ? row["ControllerErrorTypeDescription"] : "");

                        // Joins code and description with " - " only when both are non-empty. For
                        // example, "E1" and "Lamp" give "E1 - Lamp", while "" and "Lamp" give
                        // "Lamp".
                        errorType = (code + ((desc.Length > 0 && code.Length > 0) ? " - " : "") + desc).Trim();
                    }

                    // Reads back the value just stored: a null type id was stored as -1, so the
                    // label becomes "Unknown" whatever the code and description columns held.
                    if (((Int32)item["ControllerErrorTypeID"]) == -1)
                    {
                        errorType = "Unknown"; 
                    }

                    item.Add("ControllerErrorType",                             errorType);
                    item.Add("ControllerErrorCode",                             (row["ControllerErrorCode"] != DBNull.Value ? (String)row["ControllerErrorCode"] : ""));
                    item.Add("ControllerErrorID",                               (Int32)row["ControllerErrorID"]);
                    item.Add("IsBlocked",                                       (Int32)row["IsBlocked"]);
                    // Starts at 0 and becomes 1 below only when an expiration time exists and is
                    // already past.
                    item.Add("IsExpired",                                       0);

                    // Username, StartBlock and ExpireBlock are added as JSON nulls first, then
                    // overwritten only when the column has a value. The client therefore always
                    // sees the keys.
                    item.Add("Username",                                        null);
                    if (row["Username"] != DBNull.Value)
                        item["Username"] = (String)row["Username"];
                    item.Add("StartBlock",                                      null);
                    if (row["StartTime"] != DBNull.Value)
                        item["StartBlock"] = ((DateTime)row["StartTime"]).ToUniversalTime();
                    item.Add("ExpireBlock",                                     null);

                    if (row["ExpirationTime"] != DBNull.Value)
                    {
                        DateTime expTime = ((DateTime)row["ExpirationTime"]).ToUniversalTime();
                        item["ExpireBlock"] = expTime;
                        // Both sides are UTC here. For example, an expiration converted to 08:00
                        // UTC, compared with a current UTC time of 09:00, marks the block expired.
                        if (expTime < DateTime.UtcNow)
                        {
                            item["IsExpired"] = 1;
                        }
                    }

                    item.Add("ObjectTypeID",                                    (Int32)row["ObjectTypeID"]);

                    var jo = new JObject();
                    jo["data"] = item;
                    jarray.Add(jo);
                }
                // total is the table's row count; every row becomes one array entry in this
                // method.
                jresult.Add("total", data.Rows.Count);
                jresult.Add("data", jarray);
            }

            return JsonConvert.SerializeObject(jresult);
        }

        /// <summary>
        /// Object counterpart of getAvailableAlarms for one object id and object kind. It has the
        /// same {"total","data":[{"data":item}]} shape and the same "Unknown" rule for a null type
        /// id, but no block user, time or expiry fields.
        /// </summary>
        private string GetAvailableObjectAlarms(int objectId, string objectName)
        {
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();
            DataTable data = configServices.GetObjectAvailableAlarms(objectId, objectName);
            var jresult = new JObject();

            if (data != null)
            {
                var jarray = new JArray();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    JObject item = new JObject();
                    item.Add("ObjectID",                                    (Int32)row["ObjectID"]);
                    item.Add("ExternalCode",                                (String)row["ExternalCode"]);
                    // The output keys differ from the column names: ObjectDescription is emitted
                    // as Description and ObjectAlarmDescription as AlarmDescription.
                    item.Add("Description",                                 (row["ObjectDescription"] != DBNull.Value ? row["ObjectDescription"].ToString() : String.Empty));
                    item.Add("AlarmDescription",                            (row["ObjectAlarmDescription"] != DBNull.Value ? row["ObjectAlarmDescription"].ToString() : String.Empty));
                    item.Add("ObjectAlarmTypeID",                           (Int32)(row["ObjectAlarmTypeID"] != DBNull.Value ? row["ObjectAlarmTypeID"] : -1));

                    String errorType = "";
                    if (row["ObjectAlarmTypeID"] != DBNull.Value)
                    {
                        String code = (String)(row["ObjectAlarmTypeCode"] != DBNull.Value ? row["ObjectAlarmTypeCode"] : String.Empty);
                        String desc = (String)(row["ObjectAlarmTypeDescription"] != DBNull.Value ? row["ObjectAlarmTypeDescription"] : String.Empty);

                        // Same join as for controllers: " - " appears only when both the type code
                        // and its description are non-empty.
                        errorType = (code + ((desc.Length > 0 && code.Length > 0) ? " - " : "") + desc).Trim();
                    }

                    if (((Int32)item["ObjectAlarmTypeID"]) == -1)
                    {
                        errorType = "Unknown";
                    }

                    item.Add("ObjectAlarmType",                             errorType);
                    item.Add("AlarmCode",                                   (row["AlarmCode"] != DBNull.Value ? (String)row["AlarmCode"] : ""));
                    item.Add("ObjectAlarmID",                               (Int32)row["ObjectAlarmID"]);
                    // IsBlocked is copied as the service's integer, not converted to a JSON
                    // boolean.
                    item.Add("IsBlocked",                                   (Int32)row["IsBlocked"]);

                    var jo = new JObject();
                    jo["data"] = item;
                    jarray.Add(jo);
                }
                jresult.Add("total", data.Rows.Count);
                jresult.Add("data", jarray);
            }

            return JsonConvert.SerializeObject(jresult);
        }

        /// <summary>
        /// Closes each listed alarm with the shared note and logs a CLOSE_MANUAL_ALARMS_EDIT entry
        /// for each one that closed. One failure does not stop the loop; it turns the final reply
        /// into result false with an error message. A null or empty alarms list replies result
        /// true.
        /// </summary>
        private string CloseAlarms(AlarmCloseList data)
        {
            var jobj = new JObject();
            String returnVal = "";
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            // The user id passed to SOCloseAlarm is the one stored in session.
            WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];

            if (data.alarms != null)
            {
                bool isOK = true;
                foreach (AlarmCloseItem alarm in data.alarms)
                {
                    if (wsStatus.SOCloseAlarm(alarm.alarmid, alarm.objecttype, currentUser._iUserID, data.note))
                    {
                        Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                        // The log key names the alarm id column of the object type: "Controller"
                        // gives "ControllerAlarmID", and "Camera" would give "CameraAlarmID".
                        if (alarm.objecttype.Equals("Controller"))
                        {
                            logEntryVals.Add("ControllerAlarmID", alarm.alarmid);
                        }
                        else
                        {
                            logEntryVals.Add(alarm.objecttype + "AlarmID", alarm.alarmid);
                        }
                        // The log entry is tied to the alarm's object type and object id from the
                        // payload, with the closed alarm id in the values.
                        OMNIAPage.LogUserAction("Edit", "CLOSE_MANUAL_ALARMS_EDIT", "Clear", alarm.objecttype, alarm.objectid, logEntryVals);
                    }
                    else
                    {
                        // The flag only records that some close failed; the loop carries on with
                        // the remaining alarms.
                        isOK = false;
                    }
                }

                if (!isOK)
                {
                    jobj.Add("result", false);
                    jobj.Add("error", "Unable to update alarms table");
                }
                else
                {
                    jobj.Add("result", true);
                }
            }
            else
            {
                jobj.Add("result", true);
            }

            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Acknowledges each listed alarm and always replies {"result":true}, whatever the service
        /// calls return. Only controller alarms that were acknowledged get an
        /// ALARMS_ACKNOWLEDGE_ACCESS log entry. Other object types go to AcknowledgeObjectAlarm
        /// with objecttype as sent.
        /// </summary>
        private string Acklarms(AlarmBlockList data)
        {
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();
            // vList's getter creates an empty list when none was sent, so an absent list skips the
            // loop instead of failing.
            if (data.vList.Count > 0)
            {
                foreach (AlarmBlockItem item in data.vList)
                {
                    if (item.objecttype == "Controller")
                    {
                        // For controller items, controlleralarmid carries the alarm instance to
                        // acknowledge, while controllerid is used only for the log entry.
                        if (wsStatus.AcknowledgeAlarm(item.controlleralarmid, currentUser._iUserID))
                        {
                            Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                            logEntryVals.Add("ControllerAlarmID", item.controlleralarmid);
                            OMNIAPage.LogUserAction("Edit",
                                                    "ALARMS_ACKNOWLEDGE_ACCESS",
                                                    "Add",
                                                    "Controller",
                                                    item.controllerid,
                                                    logEntryVals);
                        }
                    }
                    else
                    {
                        // The payload's objecttype is passed through unchanged here, unlike
                        // AckObjectAlarms, which first maps display names to type names.
                        wsStatus.AcknowledgeObjectAlarm(item.controlleralarmid, currentUser._iUserID, item.objecttype);
                    }
                }
            }
            jobj.Add("result", true);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Acknowledges object alarms and replies true only if the list is non-empty, every item's
        /// type was recognized, and every acknowledgement succeeded. An empty list replies false.
        /// For items typed "Camera" and "Foo", the camera alarm is still acknowledged, but the
        /// reply is false.
        /// </summary>
        private string AckObjectAlarms(AlarmBlockListNew data)
        {
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();

            bool result = false;

            if (data.vList.Count > 0)
            {
                result = true;
                String type;
                foreach (AlarmBlockItemNew item in data.vList)
                {
                    type = String.Empty;

                    // Lowercases the display name from the client and maps it to the service's
                    // type name. "vbid" and "vbid unit" share one target, and "operative area"
                    // maps to "Area".
                    switch (item.objecttype.ToLower())
                    {
                        case "park sign":
                            type = "ParkingSign";
                            break;
                        case "parking house":
                            type = "ParkingHouse";
                            break;
                        case "camera":
                            type = "Camera";
                            break;
                        case "vbid":
                        case "vbid unit":
                            type = "VbidUnit";
                            break;
                        case "vms":
                            type = "VariableMessageSign";
                            break;
                        case "environment sensor":
                            type = "EnvironmentSensor";
                            break;
                        case "lpr":
                            type = "LprUnit";
                            break;
                        case "vehicle":
                            type = "Vehicle";
                            break;
                        case "operative area":
                            type = "Area";
                            break;
                        case "software module":
                            type = "SoftwareModule";
                            break;
                        default:
                            break;
                    }

                    if (!String.IsNullOrEmpty(type))
                    {
                        // &= does not short-circuit, so every recognized item is still
                        // acknowledged after an earlier failure.
                        result &= wsStatus.AcknowledgeObjectAlarm(item.objectalarmInstanceid, currentUser._iUserID, type);
                    }
                    else
                    {
                        // An unrecognized type is not sent to the service, but it makes the whole
                        // reply false.
                        result = false;
                    }
                }
            }
            jobj.Add("result", result);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Blocks alarms for each item between its start and expiration times and always replies
        /// {"result":true}. Items that are not controllers go to BlockTCObjectAlarm with spaces
        /// stripped from the type, and are not logged. Controller items go to BlockAlarm with their
        /// detector and signal-group lists, and are logged only when that call succeeds.
        /// </summary>
        private string BlockAlarms(AlarmBlockList data)
        {
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();
            if (data.vList.Count > 0)
            {
                foreach (AlarmBlockItem item in data.vList)
                {
                    // Convert.ToDateTime parses with the server's current culture, and a null
                    // string gives DateTime.MinValue.
                    DateTime startTime = Convert.ToDateTime(item.starttime);
                    DateTime expirationTime = Convert.ToDateTime(item.expirationtime);

                    // The test is case-insensitive. Anything other than "controller" is sent as a
                    // TC object with spaces removed, so "Park Sign" becomes "ParkSign", and
                    // controllerid carries that object's id. For controller items, dtlist and
                    // sglist must be present, even if empty, because both are turned into arrays
                    // for BlockAlarm.
                    if (item.objecttype.ToLower() != "controller")
                    {
                        String objectType = "";
                        objectType = item.objecttype.Replace(" ", "");
                        wsStatus.BlockTCObjectAlarm(item.controllerid, item.controllererrorid, startTime, expirationTime, currentUser._iUserID, true, objectType);
                    }
                    else if (wsStatus.BlockAlarm(item.controllerid, item.controllererrorid, startTime, expirationTime, currentUser._iUserID, true, item.dtlist.ToArray(), item.sglist.ToArray()))
                    {
                        // General Controller Alarm 
                        if (item.dtlist.Count == 0 && item.sglist.Count == 0)
                        {
                            // With both lists empty, one log entry is written, without DETECTOR or
                            // SIGNALGROUP keys.
                            Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                            logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                            logEntryVals.Add("START_TIME", startTime);
                            logEntryVals.Add("END_TIME", expirationTime);
                            OMNIAPage.LogUserAction("Edit",
                                                    "ALARMS_BLOCKING_ACCESS",
                                                    "Add",
                                                    "Controller",
                                                    item.controllerid,
                                                    logEntryVals);
                        }

                        // Detector level Alarms
                        if (item.dtlist.Count > 0)
                        {
                            // One log entry per detector, so dtlist [4,5] writes two entries that
                            // differ only in DETECTOR. This runs independently of the signal-group
                            // loop, so an item with both lists logs both sets.
                            foreach (int det in item.dtlist)
                            {
                                Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                                logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                                logEntryVals.Add("START_TIME", startTime);
                                logEntryVals.Add("END_TIME", expirationTime);
                                logEntryVals.Add("DETECTOR", det);
                                OMNIAPage.LogUserAction("Edit",
                                                        "ALARMS_BLOCKING_ACCESS",
                                                        "Add",
                                                        "Controller",
                                                        item.controllerid,
                                                        logEntryVals);
                            }
                        }

                        // Signal Group level Alarms
                        if (item.sglist.Count > 0)
                        {
                            // One log entry per signal group, keyed SIGNALGROUP, with the same
                            // error id and window as the detector entries.
                            foreach (int sg in item.sglist)
                            {
                                Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                                logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                                logEntryVals.Add("START_TIME", startTime);
                                logEntryVals.Add("END_TIME", expirationTime);
                                logEntryVals.Add("SIGNALGROUP", sg);
                                OMNIAPage.LogUserAction("Edit",
                                                        "ALARMS_BLOCKING_ACCESS",
                                                        "Add",
                                                        "Controller",
                                                        item.controllerid,
                                                        logEntryVals);
                            }
                        }
                    }
                }
            }
            // The reply does not reflect whether any block call succeeded.
            jobj.Add("result", true);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Blocks each item's object alarm through BlockAlarmNew, using the object kind from the
        /// request's ObjectName rather than from the item. It writes no log entries and always
        /// replies result true.
        /// </summary>
        private string BlockAlarmsNew(AlarmBlockListNew data, String objectName)
        {          
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();
            if (data.vList.Count > 0)
            {
                foreach (AlarmBlockItemNew item in data.vList)
                {
                    DateTime startTime = Convert.ToDateTime(item.starttime);
                    DateTime expirationTime = Convert.ToDateTime(item.expirationtime);

                    // The service's return value is ignored. objectid and objectalarmid identify
                    // the alarm; objectalarmInstanceid is not used here.
                    wsStatus.BlockAlarmNew(objectName, item.objectid, item.objectalarmid, startTime, expirationTime, currentUser._iUserID, true);
                }
            }
            jobj.Add("result", true);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Unblocks controller alarms, logging "Clear" entries for the whole error or for each
        /// detector and signal group that was unblocked. It always replies result true. Controller
        /// items must carry dtlist and sglist, since both are converted to arrays for the call.
        /// </summary>
        private string UnblockAlarms(AlarmBlockList data)
        {
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();
            if (data.vList.Count > 0)
            {
                foreach (AlarmBlockItem item in data.vList)
                {
                    // Unlike BlockAlarms, there is no object-type branch: every item is treated as
                    // a controller alarm, and no times are sent.
                    if (wsStatus.UnblockAlarm(item.controllerid, item.controllererrorid, currentUser._iUserID, item.dtlist.ToArray(), item.sglist.ToArray()))
                    {
                        // General Controller Alarm
                        if (item.dtlist.Count == 0 && item.sglist.Count == 0)
                        {
                            // Same three logging cases as BlockAlarms, but with the "Clear" action
                            // and without START_TIME or END_TIME.
                            Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                            logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                            OMNIAPage.LogUserAction("Edit",
                                                    "ALARMS_BLOCKING_ACCESS",
                                                    "Clear",
                                                    "Controller",
                                                    item.controllerid,
                                                    logEntryVals);
                        }

                        // Detector level Alarms
                        if (item.dtlist.Count > 0)
                        {
                            foreach (int det in item.dtlist)
                            {
                                Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                                logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                                logEntryVals.Add("DETECTOR", det);
                                OMNIAPage.LogUserAction("Edit",
                                                        "ALARMS_BLOCKING_ACCESS",
                                                        "Clear",
                                                        "Controller",
                                                        item.controllerid,
                                                        logEntryVals);
                            }
                        }

                        // Signal Group level Alarms
                        if (item.sglist.Count > 0)
                        {
                            foreach (int sg in item.sglist)
                            {
                                Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                                logEntryVals.Add("ControllerErrorID", item.controllererrorid);
                                logEntryVals.Add("SIGNALGROUP", sg);
                                OMNIAPage.LogUserAction("Edit",
                                                        "ALARMS_BLOCKING_ACCESS",
                                                        "Clear",
                                                        "Controller",
                                                        item.controllerid,
                                                        logEntryVals);
                            }
                        }
                    }
                }
            }
            jobj.Add("result", true);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Object-level unblock with the kind from ObjectName. No log entries are written, and the
        /// reply is always result true.
        /// </summary>
        private string UnblockAlarmsNew(AlarmBlockListNew data, string objectName)
        {
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            var jobj = new JObject();
            if (data.vList.Count > 0)
            {
                foreach (AlarmBlockItemNew item in data.vList)
                {
                    wsStatus.UnblockAlarmNew(objectName, item.objectid, item.objectalarmid, currentUser._iUserID);
                }
            }
            jobj.Add("result", true);
            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Reads one work-on-site record and replies
        /// {"result":true,"data":{tstart,tend,block,note}}, or result false with "No record found"
        /// when the table is null or empty. Only the first row is used.
        /// </summary>
        private string GetWorkOnSite(int workOnsiteId)
        {
            JObject result = new JObject();

            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            DataTable dWS = wsStatus.GetWorkOnSite(workOnsiteId);
            if (dWS != null && dWS.Rows.Count > 0)
            {
                DataRow workonsite = dWS.Rows[0];

                // The current time is the fallback: if a cast below fails, for example on DBNull,
                // the time stays at "now" because the empty catch swallows the error.
                DateTime tstart = DateTime.Now;
                DateTime tend = DateTime.Now;
                Boolean block = false;
                String note = String.Empty;

                try
                {
                    tstart = (DateTime)workonsite["StartTime"];
                }
                catch { }

                try
                {
                    tend = (DateTime)workonsite["EndTime"];
                }
                catch { }

                try
                {
                    // Goes through ToString and Boolean.Parse, so the column may hold a bool or
                    // text like "True". DBNull turns into "", Parse throws, and block stays false.
                    block = Boolean.Parse(workonsite["BlockAlarms"].ToString());
                }
                catch { }

                if ((workonsite["Note"] != DBNull.Value))
                {
                    note = workonsite["Note"].ToString();
                }

                var jsonItem = new JObject();
                // Both times are sent in UTC. A value that came from a fallback is the server's
                // current time converted to UTC.
                jsonItem.Add("tstart", tstart.ToUniversalTime());
                jsonItem.Add("tend", tend.ToUniversalTime());
                jsonItem.Add("block", block);
                jsonItem.Add("note", note);
                result.Add("data", jsonItem);
                result.Add("result", true);
            }
            else
            {
                result.Add("result", false);
                result.Add("error", "No record found");
            }

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Builds {"total":n,"data":[{id,text}]} of controller manual alarm types. Rows with a null
        /// or non-numeric ControllerErrorID are left out of data but still counted in total, so 5
        /// rows with one unparsable id give total 5 and four items. A null table gives {}.
        /// </summary>
        private string GetManualAlarmList()
        {
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();
            DataTable data = configServices.GetManualAlarmsList();
            var jresult = new JObject();

            if (data != null)
            {
                var jarray = new JArray();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    string desc = "";
                    int id = -1;

                    if (row["Description"] != DBNull.Value)
                    {
                        desc = row["Description"].ToString();
                    }

                    if (row["ControllerErrorID"] != DBNull.Value)
                    {
                        try
                        {
                            // Parsing through ToString accepts integer columns of any numeric
                            // type. A failure leaves id at -1, and that row is dropped below.
                            id = int.Parse(row["ControllerErrorID"].ToString());
                        }
                        catch { }
                    }

                    if (id != -1)
                    {
                        JObject item = new JObject();
                        item.Add("id", id);
                        item.Add("text", desc);
                        jarray.Add(item);
                    }
                }
                // total counts every row, including those skipped above, not the number of items
                // in data.
                jresult.Add("total", data.Rows.Count);
                jresult.Add("data", jarray);
            }

            return JsonConvert.SerializeObject(jresult);
        }

        /// <summary>
        /// Object version of GetManualAlarmList. The id column is objectName + "AlarmID", so
        /// objectName "Camera" reads CameraAlarmID, and a name with no matching column makes the
        /// row indexer throw.
        /// </summary>
        private string GetManualObjectAlarmList(String objectName)
        {
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();
            DataTable data = configServices.GetManualObjectAlarmsList(objectName);
            var jresult = new JObject();

            if (data != null)
            {
                var jarray = new JArray();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow row = data.Rows[i];
                    string desc = "";
                    int id = -1;

                    if (row["AlarmDescription"] != DBNull.Value)
                    {
                        desc = row["AlarmDescription"].ToString();
                    }

                    if (row[objectName + "AlarmID"] != DBNull.Value)
                    {
                        try
                        {
                            id = int.Parse(row[objectName + "AlarmID"].ToString());
                        }
                        catch { }
                    }

                    if (id != -1)
                    {
                        JObject item = new JObject();
                        item.Add("id", id);
                        item.Add("text", desc);
                        jarray.Add(item);
                    }
                }
                // As in the controller list, total counts all rows, including those dropped for
                // having no id.
                jresult.Add("total", data.Rows.Count);
                jresult.Add("data", jarray);
            }
            return JsonConvert.SerializeObject(jresult);
        }

        /// <summary>
        /// Closes an existing manual alarm when controlleralarmid is not -1, and adds a new one
        /// when it is -1. obj "DetectionUnit" sends both cases to the object-alarm service. Any
        /// other obj value uses the controller service, and only those controller paths write log
        /// entries.
        /// </summary>
        private string UpdateManualAlarm(ControllerManualAlarm alarm, String obj)
        {
            var jobj = new JObject();
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            WS_Access.User currentUser = (WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];

            if (alarm.controlleralarmid != -1)
            {
                if (obj != "DetectionUnit")
                {
                    // The note is stored with the close, under the session user's id.
                    if (wsStatus.CloseControllerManualAlarm(alarm.controlleralarmid, currentUser._iUserID, alarm.note))
                    {
                        Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                        // The controller id for the log is looked up from the alarm instance,
                        // because the close payload does not carry it. A result with no rows would
                        // make Rows[0] throw.
                        int controllerId = (int)wsStatus.GetObjectIdByAlarmInstanceId(alarm.controlleralarmid, "Controller").Rows[0]["ControllerID"];
                        logEntryVals.Add("ControllerAlarmID", alarm.controlleralarmid);
                        OMNIAPage.LogUserAction("Edit", "CLOSE_MANUAL_ALARMS_EDIT", "Clear", "Controller", controllerId, logEntryVals);
                        jobj.Add("result", true);
                    }
                    else
                    {
                        jobj.Add("result", false);
                        jobj.Add("error", "Unable to update alarms table");
                    }
                }
                else
                {
                    // Reached only when obj is exactly "DetectionUnit", so removing spaces leaves
                    // it unchanged.
                    if (wsStatus.CloseObjectManualAlarm(obj.Replace(" ", ""), alarm.controlleralarmid, currentUser._iUserID, alarm.note))
                    {
                        jobj.Add("result", true);
                    }
                    else
                    {
                        jobj.Add("result", false);
                        jobj.Add("error", "Unable to update alarms table");
                    }
                }
            }
            else
            {
                if (obj != "DetectionUnit")
                {
                    // alarmtime is parsed with the server culture, and a null alarmtime gives
                    // DateTime.MinValue.
                    DateTime dtConv = Convert.ToDateTime(alarm.alarmtime);
                    // A return of -1 means the add failed; any other value is the new alarm id,
                    // which is logged.
                    int ret = wsStatus.AddControllerManualAlarm(alarm.controllerid, dtConv, alarm.controllererrorid, alarm.alarmcount, alarm.description, currentUser._iUserID);
                    if (ret != -1)
                    {
                        Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                        logEntryVals.Add("ControllerAlarmID", ret);
                        OMNIAPage.LogUserAction("Edit", "ADD_MANUAL_ALARMS_EDIT", "Add", "Controller", alarm.controllerid, logEntryVals);
                        jobj.Add("result", true);
                    }
                    else
                    {
                        jobj.Add("result", false);
                        jobj.Add("error", "Unable to update alarms table");
                    }
                }
                else
                {
                    DateTime dtConv = Convert.ToDateTime(alarm.alarmtime);
                    // The same DTO fields are reused for the object path: controllerid is passed
                    // as the object id and controllererrorid as the alarm type.
                    if (wsStatus.AddObjectManualAlarm(obj, alarm.controllerid, dtConv, alarm.controllererrorid, alarm.alarmcount, alarm.description, currentUser._iUserID) != -1)
                    {
                        jobj.Add("result", true);
                    }
                    else
                    {
                        jobj.Add("result", false);
                        jobj.Add("error", "Unable to update alarms table");
                    }
                }
            }

            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Same close-or-add rule as UpdateManualAlarm, keyed by objectalarminstanceid != -1, with
        /// objectName selecting the object kind. No log entries are written on either path.
        /// </summary>
        private string UpdateObjectManualAlarm(ObjectManualAlarm alarm, String objectName)
        {
            var jobj = new JObject();
            WS_Access.User currentUser = (WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();

            if (alarm.objectalarminstanceid != -1)
            {
                if (wsStatus.CloseObjectManualAlarm(objectName, alarm.objectalarminstanceid, currentUser._iUserID, alarm.note))
                {
                    jobj.Add("result", true);
                }
                else
                {
                    jobj.Add("result", false);
                    jobj.Add("error", "Unable to update alarms table");
                }
            }
            else
            {
                DateTime dtConv = Convert.ToDateTime(alarm.alarmtime);
                // AddObjectManualAlarm returns -1 on failure; any other value counts as success.
                if (wsStatus.AddObjectManualAlarm(objectName, alarm.objectid, dtConv, alarm.objectalarmid, alarm.alarmcount, alarm.description, currentUser._iUserID) != -1)
                {
                    jobj.Add("result", true);
                }
                else
                {
                    jobj.Add("result", false);
                    jobj.Add("error", "Unable to update alarms table");
                }
            }

            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Adds a work-on-site record when workonsiteid is -1 and updates it otherwise. After
        /// either succeeds, it logs WORK_ON_SITE_EDIT as "Add" or "Update" with the window, block
        /// flag and note.
        /// </summary>
        private string UpdateWorkOnSite(WorkOnSite data)
        {
            var jobj = new JObject();
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            WS_Access.User currentUser = (WS_Access.User)_context.Session["currentUser"];

            // Both times are parsed before the branch, so a bad date string throws before any
            // service call. The caller's catch reports it as a JSON parsing error.
            DateTime dtStart = Convert.ToDateTime(data.tstart);
            DateTime dtEnd = Convert.ToDateTime(data.tend);

            Boolean isEdit = false;

            if (data.workonsiteid != -1)
            {
                isEdit = true;

                if (wsStatus.UpdateWorkOnSite(data.workonsiteid, data.controllerid, dtStart, dtEnd, data.blocked, data.note, currentUser._iUserID))
                {
                    jobj.Add("result", true);
                }
                else
                {
                    jobj.Add("result", false);
                    jobj.Add("error", "Unable to update WorkOnSite table");
                }
            }
            else
            {
                if (wsStatus.AddWorkOnSite(data.controllerid, dtStart, dtEnd, data.blocked, data.note, currentUser._iUserID) != -1)
                {
                    jobj.Add("result", true);
                }
                else
                {
                    jobj.Add("result", false);
                    jobj.Add("error", "Unable to update WorkOnSite table");
                }
            }

            // Reads back the flag set by whichever branch ran, so logging happens only after a
            // successful add or update.
            if ((bool)jobj["result"])
            {
                Dictionary<string, object> logEntryVals = new Dictionary<string, object>();
                logEntryVals.Add("START_TIME", dtStart);
                logEntryVals.Add("END_TIME", dtEnd);
                logEntryVals.Add("BLOCK_ALARMS", data.blocked);
                logEntryVals.Add("NOTES", data.note);
                OMNIAPage.LogUserAction("Edit", "WORK_ON_SITE_EDIT", isEdit ? "Update" : "Add", "Controller", data.controllerid, logEntryVals);
            }

            return JsonConvert.SerializeObject(jobj);
        }

        /// <summary>
        /// Gets the alarm instance.
        /// </summary>
        /// <param name="alarmInstanceId">The alarm instance id.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <returns></returns>
        private object GetAlarmInstance(int alarmInstanceId, string objectType)
        {
            // When a table is returned, it must have at least one row, because only Rows[0] is
            // read. The anonymous object serializes to {success, alarmInstanceId, note}, with note
            // null when the column is DBNull.
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            var result = wsStatus.GetAlarmInstance(alarmInstanceId, objectType);

            if (result != null)
            {
                var row = result.Rows[0];
                return new
                {
                    success = true,
                    alarmInstanceId = (int)row["AlarmInstanceID"],
                    note = row["Note"] != DBNull.Value ? (String)row["Note"] : null,
                };
            }

            return null;
        }

        /// <summary>
        /// Updates the alarm instance.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        private bool UpdateAlarmInstance(dynamic data)
        {
            // The JSON values arrive as JValue, so .Value unwraps them. The explicit casts fail at
            // runtime if a property is missing or has the wrong kind, and the alarminstance branch
            // does not catch that.
            int alarmInstanceId = (int)data.alarmInstanceId.Value;
            // objectType is mapped without lowercasing, so only the exact short names "lpr",
            // "vbid" and "vms" are expanded.
            string objectType = GetObjectType((string)data.objectType.Value);
            string note = (string)data.note.Value;

            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            return wsStatus.UpdateAlarmNote(alarmInstanceId, objectType, note);
        }

        /// <summary>
        /// Builds {"total":n,"data":[{id,text}]} of a controller's detectors. Unlike the alarm
        /// lists, the data key is always present: with a null table the reply is
        /// {"total":0,"data":[]}. Rows without a usable DetectorID are skipped but still counted in
        /// total.
        /// </summary>
        private string GetDetectorsList(int controllerId)
        {
            WS_Topology.WS_Topology2 wsVarsTopology = new WS_Topology.WS_Topology2();

            var data = new JArray();
            var result = new JObject();

            var dt_Detectors = wsVarsTopology.WGetDetectors(controllerId);
            if (dt_Detectors != null)
            {
                for (int i = 0; i < dt_Detectors.Rows.Count; i++)
                {
                    DataRow dr_Detector = dt_Detectors.Rows[i];
                    int id = -1;

                    if (dr_Detector["DetectorID"] != DBNull.Value)
                    {
                        try
                        {
                            id = int.Parse(dr_Detector["DetectorID"].ToString());
                        }
                        catch { }
                    }

                    // The label starts with ProgressID, and the maintenance code is appended in
                    // quotes only when it differs from ProgressID. ProgressID 3, MaintenanceCode
                    // "D3", TypeName "Loop" and ExternalCode "X1" give "3 'D3' (Loop) - X1";
                    // MaintenanceCode "3" would be left out.
                    string text = (dr_Detector["ProgressID"] != DBNull.Value ? dr_Detector["ProgressID"].ToString() : string.Empty);
                    if (dr_Detector["MaintenanceCode"] != DBNull.Value &&
                        dr_Detector["MaintenanceCode"].ToString() != dr_Detector["ProgressID"].ToString())
                    {
                        text += " '" + dr_Detector["MaintenanceCode"].ToString() + "'";
                    }
                    // TypeName is appended without a DBNull check; DBNull.ToString() is empty,
                    // which gives " ()".
                    text += " (" + dr_Detector["TypeName"].ToString() + ")";
                    if (dr_Detector["ExternalCode"] != DBNull.Value)
                    {
                        text += " - " + dr_Detector["ExternalCode"].ToString();
                    }

                    // id stays -1 when DetectorID is null or unparsable, and such detectors are
                    // not offered.
                    if (id > -1)
                    {
                        JObject item = new JObject();
                        item.Add("id", id);
                        item.Add("text", text);
                        data.Add(item);
                    }
                }
                result.Add("total", dt_Detectors.Rows.Count);
            }
            else
            {
                result.Add("total", 0);
            }
            result.Add("data", data);

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Turns each detector command into a FORCE_DETECTOR command for its controller and sends
        /// them all in one WCF call, replying {"result":bool}. Items whose controller has no
        /// external code, or whose commandid is not 0, 1 or 2, are skipped. If nothing remains, or
        /// the session token is empty, the reply is false without a call. The proxy is closed in
        /// finally.
        /// </summary>
        private string SendDetectorCommand(DetectorCommandsList data)
        {
            //Instantiate WCF service and configuration ws proxy
            WebDesktopApp.OmniaCommunicationService.ServerWSContractsClient omniaCommunicationService = new OmniaCommunicationService.ServerWSContractsClient();
            try
            {
            WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];
            WS_Configuration.WS_Configuration configServices = new WS_Configuration.WS_Configuration();

            var jobj = new JObject();
            if (!string.IsNullOrEmpty(currentUser._strAuthenticationToken))
            {
                List<OmniaCommunicationService.ControllerCommand> commands = new List<OmniaCommunicationService.ControllerCommand>();

                for (int i = 0; i < data.vList.Count; i++)
                {
                    DetectorCommand item = data.vList[i];
                    string controllerCode = configServices.GetControllerExternalCode(item.controllerid);
                    string parameterValue = null;
                    // commandid 0, 1 and 2 select AUTOMATIC, ACTIVE and PASSIVE. Any other id
                    // leaves parameterValue null, and the item is dropped by the check below.
                    switch (item.commandid)
                    {
                        case 0:
                            parameterValue = "AUTOMATIC";
                            break;
                        case 1:
                            parameterValue = "ACTIVE";
                            break;
                        case 2:
                            parameterValue = "PASSIVE";
                            break;
                    }
                    if (!string.IsNullOrEmpty(controllerCode) &&
                        !string.IsNullOrEmpty(parameterValue))
                    {
                        var command = new WebDesktopApp.OmniaCommunicationService.ControllerCommand();
                        command.ControllerCode = controllerCode;
                        // Unlike SendCommunicationCommand, a request id is taken only for commands
                        // that are actually queued.
                        command.RequestId = GetRequestId();
                        command.CommandName = "FORCE_DETECTOR";

                        var parameters = new Dictionary<String, object>();
                        // progressid, not a DetectorID, names the detector in the command. The
                        // mode string goes under the "ACTIVE" parameter key.
                        parameters.Add("DETECTOR", item.progressid);
                        parameters.Add("ACTIVE", parameterValue);
                        command.CommandParameters = parameters;

                        commands.Add(command);
                    }
                }

                if (commands.Count > 0)
                {
                    bool result = omniaCommunicationService.RequestControllerCommand(commands.ToArray(), currentUser._strAuthenticationToken);
                    jobj.Add("result", result);
                }
                else
                    jobj.Add("result", false);
            }
            else
                jobj.Add("result", false);

            return JsonConvert.SerializeObject(jobj);
            }
            finally
            {
                CloseProxy(omniaCommunicationService);
            }
        }

        /// <summary>
        /// Shuts a WCF channel down without throwing. A faulted channel is aborted, because Close
        /// on it throws. Otherwise Close is tried, and if Close itself fails, for example on a
        /// timeout or communication error, the catch falls back to Abort.
        /// </summary>
        private static void CloseProxy(ICommunicationObject proxy)
        {
            try
            {
                if (proxy.State == CommunicationState.Faulted)
                    proxy.Abort();
                else
                    proxy.Close();
            }
            catch
            {
                proxy.Abort();
            }
        }

        /// <summary>
        /// Returns the next request id for a controller command. The pre-increment wraps to 0 when
        /// it reaches Int32.MaxValue, so the value never overflows: after 2147483646 the next id is
        /// 0, then 1, 2, and so on.
        /// </summary>
        private int GetRequestId()
        {
            if(++_requestId == Int32.MaxValue) _requestId = 0;
            return _requestId;
        }

        /// <summary>
        /// Reports the controller's active work-on-site, passing null as the second argument. The
        /// reply is {"result":true,"data":{tstart,tend}} in UTC only when the first returned row
        /// has BlockAlarms set. Otherwise, including when no row comes back, the reply is just
        /// {"result":false}.
        /// </summary>
        private String GetActiveWorkOnsite(int controllerID)
        {
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            DataTable dWS = wsStatus.GetActiveControllerWorkOnSite(controllerID, null);

            // An ExpandoObject serializes as a plain JSON object, so "data" appears only when it
            // was assigned.
            dynamic jsonData = new ExpandoObject();
            jsonData.result = false;
            if (dWS != null && dWS.Rows.Count > 0)
            {
                DataRow workonsite = dWS.Rows[0];

                if ((bool)workonsite["BlockAlarms"])
                {
                    jsonData.data = new
                    {
                        tstart = ((DateTime)workonsite["StartTime"]).ToUniversalTime(),
                        tend = ((DateTime)workonsite["EndTime"]).ToUniversalTime(),
                    };
                    jsonData.result = true;
                }
            }

            return JsonConvert.SerializeObject(jsonData);
        }

        /// <summary>
        /// Returns the first row's GUID and WORK_ORDER_ASSET_ID as strings, in that order. When
        /// there is no row, or reading a column throws, the elements that were not filled stay
        /// null. If GUID is read but WORK_ORDER_ASSET_ID is missing, only the first element is set.
        /// </summary>
        private string[] GetObjectIds(string objectType, int objectId)
        {
            WS_Status.WS_Status2 wsStatus = new WS_Status.WS_Status2();
            DataTable dwsResult = wsStatus.GetObjectIds(objectType, objectId);
            string[] response = new string[2];
            try
            {
                if (dwsResult != null && dwsResult.Rows.Count > 0)
                {
                    response[0] = dwsResult.Rows[0]["GUID"].ToString();
                    response[1] = dwsResult.Rows[0]["WORK_ORDER_ASSET_ID"].ToString();
                }
            }
            catch { }
            return response;
        }

        #region "Alarms Handler Classes"
        /// <summary>
        /// Payload for updateManualAlarm, with property names matching the client's lowercase JSON
        /// keys. controlleralarmid -1 means "add a new alarm" with controllerid, controllererrorid,
        /// alarmtime, alarmcount and description; any other value means "close that alarm instance"
        /// with note.
        /// </summary>
        public class ControllerManualAlarm
        {
            private int _controllerid;
            public int controllerid
            {
                get { return _controllerid; }
                set { _controllerid = value; }
            }

            private int _controlleralarmid;
            public int controlleralarmid
            {
                get { return _controlleralarmid; }
                set { _controlleralarmid = value; }
            }

            private int _controllererrorid;
            public int controllererrorid
            {
                get { return _controllererrorid; }
                set { _controllererrorid = value; }
            }

            /// <summary>
            /// Kept as text and parsed by Convert.ToDateTime with the server culture when an alarm
            /// is added.
            /// </summary>
            private string _alarmtime;
            public string alarmtime
            {
                get { return _alarmtime; }
                set { _alarmtime = value; }
            }

            private string _description;
            public string description
            {
                get { return _description; }
                set { _description = value; }
            }

            private int _alarmcount;
            public int alarmcount
            {
                get { return _alarmcount; }
                set { _alarmcount = value; }
            }

            private string _note;
            public string note
            {
                get { return _note; }
                set { _note = value; }
            }
        }

        /// <summary>
        /// Payload for updateManualAlarmNew. objectalarminstanceid -1 means add a new alarm on
        /// objectid of type objectalarmid; any other value closes that instance with note.
        /// </summary>
        public class ObjectManualAlarm
        {
            private int _objectid;
            public int objectid
            {
                get { return _objectid; }
                set { _objectid = value; }
            }

            private int _objectalarminstanceid;
            public int objectalarminstanceid
            {
                get { return _objectalarminstanceid; }
                set { _objectalarminstanceid = value; }
            }

            private int _controlleralarmid;
            /// <summary>
            /// The JSON key "objectalarmid" is stored in the _controlleralarmid field, and it is
            /// passed as the alarm type when an object manual alarm is added.
            /// </summary>
            public int objectalarmid
            {
                get { return _controlleralarmid; }
                set { _controlleralarmid = value; }
            }

            private string _alarmtime;
            public string alarmtime
            {
                get { return _alarmtime; }
                set { _alarmtime = value; }
            }

            private string _description;
            public string description
            {
                get { return _description; }
                set { _description = value; }
            }

            private int _alarmcount;
            public int alarmcount
            {
                get { return _alarmcount; }
                set { _alarmcount = value; }
            }

            private string _note;
            public string note
            {
                get { return _note; }
                set { _note = value; }
            }
        }

        /// <summary>
        /// Payload for updateWorkOnSite. workonsiteid -1 selects add; any other value updates that
        /// record. tstart and tend are text parsed with the server culture, and blocked is the
        /// BlockAlarms flag that is saved and logged.
        /// </summary>
        public class WorkOnSite
        {
            private int _controllerid;
            public int controllerid
            {
                get { return _controllerid; }
                set { _controllerid = value; }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get { return _workonsiteid; }
                set { _workonsiteid = value; }
            }

            private string _tstart;
            public string tstart
            {
                get { return _tstart; }
                set { _tstart = value; }
            }

            private string _tend;
            public string tend
            {
                get { return _tend; }
                set { _tend = value; }
            }

            private string _note;
            public string note
            {
                get { return _note; }
                set { _note = value; }
            }

            private bool _blocked;
            public bool blocked
            {
                get { return _blocked; }
                set { _blocked = value; }
            }
        }

        /// <summary>
        /// Payload for closeManualAlarm, using public fields. One note applies to every listed
        /// alarm. A null alarms list is accepted, and CloseAlarms then replies true without doing
        /// anything.
        /// </summary>
        public class AlarmCloseList
        {
            public String note;
            public List<AlarmCloseItem> alarms;
        }

        /// <summary>
        /// objecttype picks both the close service's type argument and the log key name;
        /// "Controller" is the special case for the key.
        /// </summary>
        public class AlarmCloseItem
        {
            public int objectid;
            public String objecttype;
            public int alarmid;
        }

        /// <summary>
        /// List wrapper used by ackAlarms, blockAlarms and unblockAlarms. The getter creates an
        /// empty list on first read, so a payload without vList reads as empty instead of null.
        /// </summary>
        public class AlarmBlockList
        {
            private List<AlarmBlockItem> _vList;
            public List<AlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<AlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Same lazy-list wrapper for the object-level operations: ackObjectAlarms, blockAlarmsNew
        /// and unblockAlarmsNew.
        /// </summary>
        public class AlarmBlockListNew
        {
            private List<AlarmBlockItemNew> _vList;
            public List<AlarmBlockItemNew> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<AlarmBlockItemNew>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Same lazy empty-list getter as AlarmBlockList, holding CameraAlarmBlockItem entries.
        /// </summary>
        public class CameraAlarmBlockList
        {
            private List<CameraAlarmBlockItem> _vList;
            public List<CameraAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<CameraAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Lazy-list wrapper of VbidUnitAlarmBlockItem entries; the getter never returns null.
        /// </summary>
        public class VbidUnitAlarmBlockList
        {
            private List<VbidUnitAlarmBlockItem> _vList;
            public List<VbidUnitAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<VbidUnitAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Lazy-list wrapper of VariableMessageSignAlarmBlockItem entries; the getter never returns
        /// null.
        /// </summary>
        public class VariableMessageSignAlarmBlockList
        {
            private List<VariableMessageSignAlarmBlockItem> _vList;
            public List<VariableMessageSignAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<VariableMessageSignAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Lazy-list wrapper of EnvironmentSensorAlarmBlockItem entries; the getter never returns
        /// null.
        /// </summary>
        public class EnvironmentSensorAlarmBlockList
        {
            private List<EnvironmentSensorAlarmBlockItem> _vList;
            public List<EnvironmentSensorAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<EnvironmentSensorAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Lazy-list wrapper of LprUnitAlarmBlockItem entries; the getter never returns null.
        /// </summary>
        public class LprUnitAlarmBlockList
        {
            private List<LprUnitAlarmBlockItem> _vList;
            public List<LprUnitAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<LprUnitAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// Lazy-list wrapper of SoftwareModuleAlarmBlockItem entries; the getter never returns
        /// null.
        /// </summary>
        public class SoftwareModuleAlarmBlockList
        {
            private List<SoftwareModuleAlarmBlockItem> _vList;
            public List<SoftwareModuleAlarmBlockItem> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<SoftwareModuleAlarmBlockItem>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }

        /// <summary>
        /// One alarm entry for ack, block and unblock. objecttype routes it, and controllerid and
        /// controllererrorid identify the blocked error. controlleralarmid is the instance
        /// acknowledged by Acklarms, and starttime and expirationtime are the block window as text.
        /// </summary>
        public class AlarmBlockItem
        {
            private List<int> _sgList;
            /// <summary>
            /// Unlike vList, these lists have no lazy default and stay null when the JSON omits
            /// them. The controller paths of BlockAlarms and UnblockAlarms read both.
            /// </summary>
            public List<int> sglist
            {
                get
                {
                    return _sgList;
                }
                set
                {
                    _sgList = value;
                }
            }

            private List<int> _dtList;
            /// <summary>
            /// Entries are logged under the DETECTOR key, one log entry each, when a controller
            /// block or unblock succeeds.
            /// </summary>
            public List<int> dtlist
            {
                get
                {
                    return _dtList;
                }
                set
                {
                    _dtList = value;
                }
            }

            private int _controllerid;
            public int controllerid
            {
                get
                {
                    return _controllerid;
                }
                set
                {
                    _controllerid = value;
                }
            }

            private int _controllererrorid;
            public int controllererrorid
            {
                get
                {
                    return _controllererrorid;
                }
                set
                {
                    _controllererrorid = value;
                }
            }

            /// <summary>
            /// The backing field is spelled _controllealarmid; it backs the controlleralarmid JSON
            /// key.
            /// </summary>
            private int _controllealarmid;
            public int controlleralarmid
            {
                get
                {
                    return _controllealarmid;
                }
                set
                {
                    _controllealarmid = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }

            private String _objecttype;
            public String objecttype
            {
                get
                {
                    return _objecttype;
                }
                set
                {
                    _objecttype = value;
                }
            }
        }

        /// <summary>
        /// Object-level alarm entry. objectid and objectalarmid drive block and unblock,
        /// objectalarmInstanceid is what AckObjectAlarms acknowledges, and objecttype is the
        /// display name that AckObjectAlarms maps to a service type.
        /// </summary>
        public class AlarmBlockItemNew
        {
            private int _objectid;
            public int objectid
            {
                get
                {
                    return _objectid;
                }
                set
                {
                    _objectid = value;
                }
            }

            private int _objectalarmInstanceid;
            public int objectalarmInstanceid
            {
                get
                {
                    return _objectalarmInstanceid;
                }
                set
                {
                    _objectalarmInstanceid = value;
                }
            }

            private int _objectalarmid;
            public int objectalarmid
            {
                get
                {
                    return _objectalarmid;
                }
                set
                {
                    _objectalarmid = value;
                }
            }

            private string _starttime;
            /// <summary>
            /// Parsed by Convert.ToDateTime in BlockAlarmsNew; null yields DateTime.MinValue.
            /// </summary>
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }

            /// <summary>
            /// Holds display names such as "park sign" or "vbid unit", matched case-insensitively
            /// in AckObjectAlarms.
            /// </summary>
            private String _objecttype;
            public String objecttype
            {
                get
                {
                    return _objecttype;
                }
                set
                {
                    _objecttype = value;
                }
            }
        }

        /// <summary>
        /// Camera-specific block entry with the same id, instance-id, alarm-id and window layout as
        /// AlarmBlockItemNew, plus an objecttype.
        /// </summary>
        public class CameraAlarmBlockItem
        {
            private int _cameraId;
            public int cameraId
            {
                get
                {
                    return _cameraId;
                }
                set
                {
                    _cameraId = value;
                }
            }

            private int _cameraAlarmInstanceId;
            public int cameraAlarmInstanceId
            {
                get
                {
                    return _cameraAlarmInstanceId;
                }
                set
                {
                    _cameraAlarmInstanceId = value;
                }
            }

            private int _cameraAlarmId;
            public int cameraAlarmId
            {
                get
                {
                    return _cameraAlarmId;
                }
                set
                {
                    _cameraAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }

            private String _objecttype;
            public String objecttype
            {
                get
                {
                    return _objecttype;
                }
                set
                {
                    _objecttype = value;
                }
            }
        }

        /// <summary>
        /// VBID-unit block entry: unit id, alarm instance id, alarm id and a text time window.
        /// </summary>
        public class VbidUnitAlarmBlockItem
        {
            private int _vbidUnitId;
            public int vbidUnitId
            {
                get
                {
                    return _vbidUnitId;
                }
                set
                {
                    _vbidUnitId = value;
                }
            }

            private int _vbidUnitAlarmInstanceId;
            public int vbidUnitAlarmInstanceId
            {
                get
                {
                    return _vbidUnitAlarmInstanceId;
                }
                set
                {
                    _vbidUnitAlarmInstanceId = value;
                }
            }

            private int _vbidUnitAlarmId;
            public int vbidUnitAlarmId
            {
                get
                {
                    return _vbidUnitAlarmId;
                }
                set
                {
                    _vbidUnitAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }
        }

        /// <summary>
        /// Variable-message-sign block entry with the same id, instance, alarm and window fields.
        /// </summary>
        public class VariableMessageSignAlarmBlockItem
        {
            private int _variableMessageSignId;
            public int variableMessageSignId
            {
                get
                {
                    return _variableMessageSignId;
                }
                set
                {
                    _variableMessageSignId = value;
                }
            }

            private int _variableMessageSignAlarmInstanceId;
            public int variableMessageSignAlarmInstanceId
            {
                get
                {
                    return _variableMessageSignAlarmInstanceId;
                }
                set
                {
                    _variableMessageSignAlarmInstanceId = value;
                }
            }

            private int _variableMessageSignAlarmId;
            public int variableMessageSignAlarmId
            {
                get
                {
                    return _variableMessageSignAlarmId;
                }
                set
                {
                    _variableMessageSignAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }
        }

        /// <summary>
        /// Environment-sensor block entry with the same id, instance, alarm and window fields.
        /// </summary>
        public class EnvironmentSensorAlarmBlockItem
        {
            private int _environmentSensorId;
            public int environmentSensorId
            {
                get
                {
                    return _environmentSensorId;
                }
                set
                {
                    _environmentSensorId = value;
                }
            }

            private int _environmentSensorAlarmInstanceId;
            public int environmentSensorAlarmInstanceId
            {
                get
                {
                    return _environmentSensorAlarmInstanceId;
                }
                set
                {
                    _environmentSensorAlarmInstanceId = value;
                }
            }

            private int _environmentSensorAlarmId;
            public int environmentSensorAlarmId
            {
                get
                {
                    return _environmentSensorAlarmId;
                }
                set
                {
                    _environmentSensorAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }
        }

        /// <summary>
        /// LPR-unit block entry with the same id, instance, alarm and window fields.
        /// </summary>
        public class LprUnitAlarmBlockItem
        {
            private int _lprUnitId;
            public int lprUnitId
            {
                get
                {
                    return _lprUnitId;
                }
                set
                {
                    _lprUnitId = value;
                }
            }

            private int _lprUnitAlarmInstanceId;
            public int lprUnitAlarmInstanceId
            {
                get
                {
                    return _lprUnitAlarmInstanceId;
                }
                set
                {
                    _lprUnitAlarmInstanceId = value;
                }
            }

            private int _lprUnitAlarmId;
            public int lprUnitAlarmId
            {
                get
                {
                    return _lprUnitAlarmId;
                }
                set
                {
                    _lprUnitAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }
        }

        /// <summary>
        /// Software-module block entry with the same id, instance, alarm and window fields.
        /// </summary>
        public class SoftwareModuleAlarmBlockItem
        {
            private int _softwareModuleId;
            public int softwareModuleId
            {
                get
                {
                    return _softwareModuleId;
                }
                set
                {
                    _softwareModuleId = value;
                }
            }

            private int _softwareModuleAlarmInstanceId;
            public int softwareModuleAlarmInstanceId
            {
                get
                {
                    return _softwareModuleAlarmInstanceId;
                }
                set
                {
                    _softwareModuleAlarmInstanceId = value;
                }
            }

            private int _softwareModuleAlarmId;
            public int softwareModuleAlarmId
            {
                get
                {
                    return _softwareModuleAlarmId;
                }
                set
                {
                    _softwareModuleAlarmId = value;
                }
            }

            private string _starttime;
            public string starttime
            {
                get
                {
                    return _starttime;
                }
                set
                {
                    _starttime = value;
                }
            }

            private string _expirationtime;
            public string expirationtime
            {
                get
                {
                    return _expirationtime;
                }
                set
                {
                    _expirationtime = value;
                }
            }

            private int _workonsiteid;
            public int workonsiteid
            {
                get
                {
                    return _workonsiteid;
                }
                set
                {
                    _workonsiteid = value;
                }
            }
        }

        /// <summary>
        /// Payload for the communication request. action must be "start", "restart" or "stop" for
        /// any command to be sent, and list holds controller ids that are resolved to external
        /// codes one by one.
        /// </summary>
        public class Communication
        {
            private String _action;
            public String action
            {
                get
                {
                    return _action;
                }
                set
                {
                    _action = value;
                }
            }

            private List<int> _list;
            /// <summary>
            /// Lazily created, so a payload without list gives zero commands and a false reply
            /// instead of an exception.
            /// </summary>
            public List<int> list
            {
                get
                {
                    if (_list == null)
                    {
                        _list = new List<int>();
                    }
                    return _list;
                }
                set
                {
                    _list = value;
                }
            }
        }

        /// <summary>
        /// One detector mode change. progressid names the detector inside its controller,
        /// controllerid is resolved to an external code, and commandid 0, 1 or 2 selects AUTOMATIC,
        /// ACTIVE or PASSIVE.
        /// </summary>
        public class DetectorCommand
        {
            private int _progressid;
            public int progressid
            {
                get
                {
                    return _progressid;
                }
                set
                {
                    _progressid = value;
                }
            }

            private int _controllerid;
            public int controllerid
            {
                get
                {
                    return _controllerid;
                }
                set
                {
                    _controllerid = value;
                }
            }

            private int _commandid;
            public int commandid
            {
                get
                {
                    return _commandid;
                }
                set
                {
                    _commandid = value;
                }
            }
        }

        /// <summary>
        /// Payload for detectorCommand. Its lazy vList getter means an absent list yields no
        /// commands and a false reply.
        /// </summary>
        public class DetectorCommandsList
        {
            private List<DetectorCommand> _vList;
            public List<DetectorCommand> vList
            {
                get
                {
                    if (_vList == null)
                    {
                        _vList = new List<DetectorCommand>();
                    }
                    return _vList;
                }
                set
                {
                    _vList = value;
                }
            }
        }
        #endregion
    }
}
