/*
 * Handles forcing traffic devices offline or online, and lists the reasons allowed for forcing
 * offline. The "request" value picks the action. The two force actions take a JSON array of
 * ForceStatus items in "data". For each item they look up the device GUID, check that the session
 * user has DEVICE_ONOFF_SUPERVISOR in the device's area, and queue a command through the request
 * service. Each item adds one ForceStatusResultDto to the JSON array that is written back. If no
 * "request" value is sent, nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_UC_Requests;

namespace WebDesktopApp
{
    public class ForceStatusHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Service clients are created once per handler instance and shared by ProcessRequest and
        /// the helper methods below.
        /// </summary>
        WS_Access2 wsAccess = new WS_Access2();
        WS_UC_Requests.WS_UC_Requests wsReq = new WS_UC_Requests.WS_UC_Requests();
        WS_Topology2 wsTopology = new WS_Topology2();

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            context.Response.ContentType = "text/plain";

            string result = string.Empty;

            String request;
            if (context.Request["request"] != null)
            {
                request = context.Request["request"];
                WS_Configuration.WS_Configuration config = new WS_Configuration.WS_Configuration();

                WS_Gartatro.WS_Gartatro gisClient = new WS_Gartatro.WS_Gartatro();

                // The user comes from the session key "currentUser". Its _iUserID is used for name
                // lookup, the permission check and the queued request.
                User LoggedUser = (User)HttpContext.Current.Session["currentUser"];

                switch (request)
                {
                    case "getForceOfflineReasons":
                        // Reasons are fetched in the current language and returned as {code,
                        // description} from the id and reason columns. A null or empty table gives
                        // "[]".
                        DataTable dtReasons = config.GetForceOfflineReasonList(Util.GetCurrentLangForGartatro(context, true));
                        List<object> reasons = new List<object>();
                        if (dtReasons != null && dtReasons.Rows.Count > 0)
                        {
                            var reasonsDto = dtReasons.Rows.Cast<DataRow>().Select(row => new { code = row["id"].ToString(), description = row["reason"].ToString() });
                            
                            reasons.AddRange(reasonsDto);
                        }
                        result = Newtonsoft.Json.JsonConvert.SerializeObject(reasons);
                        break;
                    case "forceOffline":
                        {
                            var forceStatusList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ForceStatus>>(context.Request["data"]);

                            List<ForceStatusResultDto> rsList = new List<ForceStatusResultDto>();

                            // Every input item adds exactly one result, in input order. IsSuccess
                            // stays false when the permission check fails, so no request is queued
                            // for that item.
                            foreach (ForceStatus fs in forceStatusList)
                            {
                                ForceStatusResultDto rs = new ForceStatusResultDto();

                                // DateTime.Parse uses the server culture. A string with no offset
                                // is treated as local time by the later ToUniversalTime call.
                                DateTime starttime = DateTime.Parse(fs.startTime);
                                var us = wsReq.GetUserFullname(LoggedUser._iUserID);

                                // Uses the first row returned for the device id and type. An empty
                                // table throws, which stops the whole batch.
                                var guid = Guid.Parse(config.getGuidByDeviceType(fs.deviceId, fs.deviceType).Rows[0]["guid"].ToString());
                                // The last user who requested offline is reported even when the
                                // current user lacks permission. The caller can then show who
                                // holds the device.
                                var lastUserRequestOffline = wsReq.GetLastOfflineRequestUser(guid.ToString());

                                if (lastUserRequestOffline != null)
                                {
                                    rs.LastOfflineRequestUserFullname = lastUserRequestOffline.Fullname;
                                }

                                // The permission is checked in the device's own area. An unknown
                                // asset gives area -1 and matches only an AreaID of -1.
                                var loggedUserCheckPermission = CheckUserAutorization(LoggedUser._iUserID, "DEVICE_ONOFF_SUPERVISOR", GetDeviceAreaId(guid));

                                if (loggedUserCheckPermission)
                                {
                                    // "vms" maps to VariableMessageSign and "detection_unit" to
                                    // DetectionUnit; any other type maps to
                                    // TrafficLightController. Times are sent in UTC with format K,
                                    // so a local 14:30 at UTC+2 is sent as 12:30:00Z.
                                    rs.IsSuccess = wsReq.QueueRequest(new QueueRequestDto
                                    {
                                        AssetGUID = guid,
                                        AssetType = (fs.deviceType == "vms") ? "VariableMessageSign" : (fs.deviceType == "detection_unit") ? "DetectionUnit" : "TrafficLightController",
                                        StartTime = starttime,
                                        UserID = LoggedUser._iUserID,
                                        Command = new RequestCommandDto
                                        {
                                            CommandName = "FORCE_OFFLINE",
                                            Parameters = new[] {
                                                new CommandParameterDto() { ParameterName = "REASON", ParameterValue = fs.reason },
                                                new CommandParameterDto() { ParameterName = "USERFULLNAME", ParameterValue = us.Fullname },
                                                new CommandParameterDto() { ParameterName = "USERID", ParameterValue = LoggedUser._iUserID.ToString() },
                                                new CommandParameterDto() { ParameterName = "NOTE", ParameterValue = fs.note },
                                                new CommandParameterDto() { ParameterName = "EXPIRATIONUTC", ParameterValue =  DateTime.Parse(fs.expirationTime).ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssK", System.Globalization.CultureInfo.InvariantCulture), },
                                                new CommandParameterDto() { ParameterName = "FROMUTC", ParameterValue =  starttime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssK", System.Globalization.CultureInfo.InvariantCulture), },
                                            },
                                        }
                                    });
                                }

                                rsList.Add(rs);
                            }

                            result = Newtonsoft.Json.JsonConvert.SerializeObject(rsList);
                        }
                        break;
                    // Same lookup and permission steps as forceOffline. The request starts now and
                    // FORCE_ONLINE carries no parameters.
                    case "forceOnline":
                        var forceOnlineList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ForceStatus>>(context.Request["data"]);

                        List<ForceStatusResultDto> forceOnlinersList = new List<ForceStatusResultDto>();

                        foreach (ForceStatus fs in forceOnlineList)
                        {
                            var assetType = (fs.deviceType == "vms") ? "VariableMessageSign" : (fs.deviceType == "detection_unit") ? "DetectionUnit" : "TrafficLightController";

                            var guid = Guid.Parse(config.getGuidByDeviceType(fs.deviceId, fs.deviceType).Rows[0]["guid"].ToString());

                            ForceStatusResultDto rs = new ForceStatusResultDto();

                            var lastUserRequestOffline = wsReq.GetLastOfflineRequestUser(guid.ToString());

                            if (lastUserRequestOffline != null)
                            {
                                rs.LastOfflineRequestUserFullname = lastUserRequestOffline.Fullname;
                            }


                            var loggedUserCheckPermission = CheckUserAutorization(LoggedUser._iUserID, "DEVICE_ONOFF_SUPERVISOR", GetDeviceAreaId(guid));

                            if (loggedUserCheckPermission)
                            {
                                rs.IsSuccess = wsReq.QueueRequest(new QueueRequestDto
                                {
                                    AssetGUID = guid,
                                    AssetType = assetType,
                                    StartTime = DateTime.Now,
                                    UserID = LoggedUser._iUserID,
                                    Command = new RequestCommandDto
                                    {
                                        CommandName = "FORCE_ONLINE",
                                    }
                                });
                            }

                            forceOnlinersList.Add(rs);
                        }

                        result = Newtonsoft.Json.JsonConvert.SerializeObject(forceOnlinersList as object);
                        break;
                }

                // Only an unmatched request value leaves result empty. The matched cases always
                // serialize a list, even an empty one.
                if (result == string.Empty)
                {
                    result = "[]";
                }
                context.Response.Write(result);
            }
        }



        /// <summary>
        /// JSON shape sent by the client for each device. This handler reads only deviceId,
        /// deviceType, startTime, expirationTime, reason and note.
        /// </summary>
        public class ForceStatus
        {
            public int deviceId { get; set; }
            public string deviceType { get; set; }

            public string startTime { get; set; }

            public string expirationTime { get; set; }

            public string reason { get; set; }
            public string timeFieldTo { get; set; }
            public int areaId { get; set; }
            public string timeFieldFrom { get; set; }

            public string note { get; set; }
            public int status { get; set; }
            public Guid guid { get; set; }
        }

        /// <summary>
        /// True when any enabled function row has a trimmed FunctionCode exactly equal to
        /// FunctionCode and an AreaID equal to objectArea. For example, " DEVICE_ONOFF_SUPERVISOR "
        /// with AreaID 3 matches objectArea 3. A non-numeric AreaID makes int.Parse throw.
        /// </summary>
        private bool CheckUserAutorization(int userId, string FunctionCode, int objectArea)
        {
            DataTable functions = wsAccess.GetUserEnabledFunctions(userId);
            return (functions.Rows.Cast<DataRow>().Where(myRow => myRow["FunctionCode"].ToString().Trim() == FunctionCode && int.Parse(myRow["AreaID"].ToString()) == objectArea).Count() > 0);
        }

        /// <summary>
        /// Returns -1 when the topology service has no asset info or no AreaId, so the permission
        /// check can only match an AreaID of -1.
        /// </summary>
        private int GetDeviceAreaId(Guid guid)
        {
            var assetInfo = wsTopology.GetAssetInfoByGuid(guid.ToString());
            return (int)(assetInfo?.AreaId ?? -1);
        }


    }
}
