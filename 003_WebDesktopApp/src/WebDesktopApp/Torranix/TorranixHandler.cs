/*
 * Serves JSON for a camera viewer by proxying requests to a remote video portal. ProcessRequest
 * reads the session user. It then resolves the requested source and camera to a configuration row,
 * and that row to a subsystem's portal address and credentials. Both lookups are kept in the
 * ASP.NET cache with a 15-minute sliding expiry. The handler then dispatches on the action
 * parameter. Every outbound call goes through receiveDataAndReturnResponse, which first gets a
 * token from the portal's create_token endpoint and then sends the real GET or POST with that
 * token as a JSESSIONID cookie. Read actions return the portal's JSON, sometimes merged from two
 * calls; control actions post form data and write an empty body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Caching;
using Newtonsoft.Json.Linq;
namespace WebDesktopApp.Torranix {
    /// <summary>
    /// Inherits request setup from OmniaBaseHandler, whose ProcessRequest runs first in the
    /// override below.
    /// </summary>
    public class TorranixHandler : OmniaBaseHandler {

        /// <summary>
        /// Sets HTTP cache control to no-cache, so browsers and proxies do not serve a stored copy
        /// of these responses.
        /// </summary>
        private void AllowBrowserCaching(HttpContext context) {
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        /// <summary>
        /// POST variant: the fields in data are sent as the form body. The credentials travel only
        /// in the token request, not in the target URL.
        /// </summary>
        private bool postDataAndReturnResponse(string username, string password, string baseAddress, string apiURL, Dictionary<string, string> data, out JObject additionalInfo)
        {
            var toReturn = new JObject();
            var r = receiveDataAndReturnResponse(username, password, baseAddress, apiURL, data, out toReturn, "POST");
            additionalInfo = toReturn;
            return r;
        }

        /// <summary>
        /// GET variant: appends username and password as query parameters. It uses '?' when apiURL
        /// has no query yet and '&amp;' otherwise, so "/sources/a/b" becomes
        /// "/sources/a/b?username=…", while "/viewer/live/?camera=b" gets "&amp;username=…". The
        /// data dictionary is still passed on, but the GET branch never sends it.
        /// </summary>
        private bool getDataAndReturnResponse(string username, string password, string baseAddress, string apiURL, Dictionary<string, string> data, out JObject additionalInfo) {

            var toReturn = new JObject();
            if (apiURL.IndexOf("?") == -1)
            {
                apiURL = apiURL + "?";
            }
            else {
                apiURL = apiURL + "&";
            }
            apiURL = apiURL + "username=" + username + "&password=" + password;
            var r = receiveDataAndReturnResponse(username,password,baseAddress,apiURL,data,out toReturn,"GET");
            additionalInfo = toReturn;
            return r;
        }

        /// <summary>
        /// Two-step exchange, each step waiting synchronously on .Result. First, a form POST of the
        /// credentials goes to the create_token endpoint. Then the real request runs on a second
        /// HttpClient that carries the returned token as a JSESSIONID cookie. Returns true only
        /// when both responses report status "success". additionalInfo ends as the target response
        /// JSON, or as the token response if authentication fails, so callers always get a body to
        /// forward. Both bodies must be JSON with a status field, otherwise the parse or the status
        /// read throws.
        /// </summary>
        private bool receiveDataAndReturnResponse(string username, string password, string baseAddress, string apiURL, Dictionary<string, string> data, out JObject additionalInfo,string method) {
            additionalInfo = null;
            var usernamePasswordKVP = new Dictionary<string, string>
            {
                {"username", username},
                {"password", password}
            };

            var post = new FormUrlEncodedContent(usernamePasswordKVP);

            var httpClient = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    ExpectContinue = false
                }
            };
            // The token request always goes to baseAddress plus the fixed create_token path,
            // whatever apiURL is.
            var responseTask = httpClient.PostAsync(baseAddress + "/api/aivu_vms/v1/auth/create_token/", post);

            JObject responseJson = JObject.Parse(responseTask.Result.Content.ReadAsStringAsync().Result);

            // Exact string comparison: any other status value skips the second call and returns
            // the token response instead.
            if (((JValue)responseJson["status"]).Value.ToString() == "success")
            {
                // The token sits at data.token.value in the success body and becomes the session
                // cookie for the target call.
                var token = responseJson["data"]["token"]["value"].ToString();

                var userCookie = new Cookie("JSESSIONID", token);
                var cookieContainer = new CookieContainer();
                var httpClientHandler = new HttpClientHandler
                {
                    CookieContainer = cookieContainer
                };
                // The cookie is registered for baseAddress, so the handler attaches it to requests
                // against that host.
                cookieContainer.Add(new Uri(baseAddress), userCookie);

                var formContent = new FormUrlEncodedContent(data);
                var httpClient2 = new HttpClient(httpClientHandler)
                {
                    BaseAddress = new Uri(baseAddress),
                    DefaultRequestHeaders = {
                    ExpectContinue = false
                },

                };
                Task<HttpResponseMessage> httpResponse = null;
                // Only GET and POST are handled. The two wrappers above pass exactly these, so
                // they never leave httpResponse null.
                if (method == "GET")
                {
                    httpResponse = httpClient2.GetAsync(baseAddress + apiURL);
                } else if (method == "POST") {
                    httpResponse = httpClient2.PostAsync(baseAddress + apiURL, formContent);
                }
                JObject httpResponseJson = JObject.Parse(httpResponse.Result.Content.ReadAsStringAsync().Result);
                additionalInfo = httpResponseJson;

                // Masks the password in the logged URL, where the GET wrapper placed it in the
                // query. The emptiness check matters because string.Replace throws on an empty or
                // null search string.
                string logURL = string.IsNullOrEmpty(password) ? apiURL : apiURL.Replace(password, "***");
                Logger.Debug("receiveDataAndReturnResponse: " + method +",url:"+baseAddress+logURL+"," + data);
                foreach (string key in data.Keys) {
                    Logger.Debug("key: " + key + ",value:" + data[key]);
                }

                Logger.Debug(httpResponseJson);
                Logger.Debug(((JValue)httpResponseJson["status"]).Value.ToString());

                if (((JValue)httpResponseJson["status"]).Value.ToString() == "success")
                {
                    return true;
                }
                else {
                    return false;
                }
            }
            else {
                additionalInfo = responseJson;
                return false;
            }
        }

        /// <summary>
        /// Returns an anonymous object with portalURL, portalUsername and portalPassword for a
        /// subsystem, or null when the service returns no table. The cache key holds only the
        /// subsystem id. One entry, loaded under whichever user asked first, therefore serves every
        /// user of that subsystem until it goes 15 minutes unread.
        /// </summary>
        private object getSubsystemParameters(HttpContext context, int userid,int subsystemid)
        {
            object toReturn = null;
                   
            string sCacheKey = "TorranixHandler/SubSystem/" + subsystemid.ToString();

            toReturn = context.Cache[sCacheKey];

            if (toReturn is null)
            {
                var ws = new WS_Configuration.WS_Configuration();

     
                DataTable subsystemParmsDT = ws.WGetSubSystemParameters(userid, subsystemid);
                if (subsystemParmsDT != null) { 
                    // Each parameter name must occur exactly once. A duplicate makes
                    // SingleOrDefault throw, and a missing name yields null, so the
                    // ["ParameterValue"] access throws.
                    string baseUrl = subsystemParmsDT.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_URL")["ParameterValue"] as string;
                    string username = subsystemParmsDT.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_USERNAME")["ParameterValue"] as string;
                    string password = subsystemParmsDT.AsEnumerable().SingleOrDefault(r => r.Field<string>("ParameterName") == "PORTAL_PASSWORD")["ParameterValue"] as string;
                    
                      // Anonymous type, so callers holding it as object must read the fields by
                      // reflection.
                      toReturn = new
                      {
                          portalURL = baseUrl,
                          portalUsername = username,
                          portalPassword = password
                      };

                      // Sliding expiration: each read within 15 minutes extends the entry's life.
                      // Only a non-null table result is cached, so a null from the service is
                      // retried on the next request.
                      context.Cache.Insert(
                          sCacheKey,
                          toReturn,
                          null,
                          Cache.NoAbsoluteExpiration,  // No absolute expiration
                          new TimeSpan(0, 15, 0),      // 15 minutes relative expiration
                          CacheItemPriority.Normal,    // Cache priority
                          null     // No callback
                      );
                }

            }

            return toReturn;
        }

        /// <summary>
        /// Looks up the configuration rows for a source/camera code pair, cached under
        /// "TorranixHandler/{source}/{camera}" with a 15-minute sliding expiry. As with the
        /// subsystem cache, the key ignores userid.
        /// </summary>
        private DataTable getCameraDetails(HttpContext context, int userid, string source, string camera)
        {
            DataTable toReturn = null;

            string sCacheKey = "TorranixHandler/"+source+"/" + camera;

            toReturn = (DataTable)context.Cache[sCacheKey];

            // An empty cached table counts as a miss, so a pair with no rows is queried again on
            // every request instead of staying empty for 15 minutes.
            if (toReturn is null || toReturn.Rows.Count == 0)
            {
                var ws = new WS_Configuration.WS_Configuration();
              
           

                 toReturn = ws.WGetCameraDetailsByCodes(userid,camera,source);

                context.Cache.Insert(
                    sCacheKey,
                    toReturn,
                    null,
                    Cache.NoAbsoluteExpiration,  // No absolute expiration
                    new TimeSpan(0, 15, 0),      // 15 minutes relative expiration
                    CacheItemPriority.Normal,    // Cache priority
                    null     // No callback
                );
                

            }

            return toReturn;
        }


        /// <summary>
        /// Responds with 400 when the source/camera pair has no configuration rows. It writes
        /// nothing at all when no user is in session. Otherwise the first row's SubSystemID picks
        /// the portal address and credentials, and action selects the remote call.
        /// </summary>
        public override void ProcessRequest(HttpContext context) {


            base.ProcessRequest(context);

            AllowBrowserCaching(context);

            WS_Access.User usr = (WS_Access.User)HttpContext.Current.Session["currentUser"];
            // Without a session user the method returns before writing, so the client gets an
            // empty body with the default status.
            if (usr == null) {
                return;
            }
            string source = context.Request["source"];
            string camera = context.Request["camera"];

            DataTable torranixCameradetails = getCameraDetails(context,usr._iUserID, source, camera);

            // A null or empty configuration table goes to the 400 branch at the end.
            if (torranixCameradetails != null && torranixCameradetails.Rows.Count > 0)
            {

                // The cast requires SubSystemID to hold an int. Only the first row is used when a
                // code pair matches several.
                object torranixSubsystemParameters = getSubsystemParameters(context, usr._iUserID, (int) torranixCameradetails.Rows[0]["SubSystemID"]);



                string responseString = "";
                // Properties are found by name because the anonymous type from
                // getSubsystemParameters is only known as object here. First throws if a name is
                // missing, so these three names must match that anonymous type.
                string username = torranixSubsystemParameters.GetType().GetProperties().First(x => x.Name == "portalUsername").GetValue(torranixSubsystemParameters, null) as string; //ParameterValue
                string password = torranixSubsystemParameters.GetType().GetProperties().First(x => x.Name == "portalPassword").GetValue(torranixSubsystemParameters, null) as string; //ParameterValue
                string baseURL = torranixSubsystemParameters.GetType().GetProperties().First(x => x.Name == "portalURL").GetValue(torranixSubsystemParameters, null) as string; //ParameterValue
                string action = context.Request["action"];
                JObject cameraDetails;
                // The boolean results of the helper calls are ignored throughout: whatever JSON
                // they set, success or error body, is written back as is. The ptz, call and
                // default branches leave responseString empty.
                switch (action)
                {
                    case "camdetails":
                        cameraDetails = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/sources/" + source + "/" + camera, new Dictionary<string, string>(), out cameraDetails);
                        responseString = cameraDetails.ToString(Newtonsoft.Json.Formatting.Indented);

                        break;
                    // Live view: the source details and the live-viewer response are fetched
                    // separately. The details are then attached to the viewer JSON under "static".
                    // The profile is URL-encoded because it goes into the query string.
                    case "data":
                        var staticData = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/sources/" + source + "/" + camera, new Dictionary<string, string>(), out staticData);

                        string selectedProfile = HttpUtility.UrlEncode(context.Request["profile"]);
                        JObject http4 = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/viewer/live/?camera=" + camera + "&source=" + source + "&profile=" + selectedProfile, new Dictionary<string, string>(), out http4);

                        // JObject.Add throws if the viewer response already has a "static"
                        // property.
                        http4.Add(new JProperty("static", staticData));
                        responseString = http4.ToString(Newtonsoft.Json.Formatting.Indented);

                        break;
                    // Recorded view: same merge as "data", but against the recording viewer, with
                    // the requested dateTime and isLastCorrect=false.
                    case "data_rec":
                        JObject http3 = new JObject();
                        var staticData2 = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/sources/" + source + "/" + camera, new Dictionary<string, string>(), out staticData2);


                        string selectedProfile1 = HttpUtility.UrlEncode(context.Request["profile"]);
                        string selectedDate = HttpUtility.UrlEncode(context.Request["dateTime"]);
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/viewer/rec/?camera=" + camera + "&source=" + source + "&profile=" + selectedProfile1 + "&dateTime=" + selectedDate + "&isLastCorrect=false", new Dictionary<string, string>(), out http3);
                        http3.Add(new JProperty("static", staticData2));
                        responseString = http3.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    // No remote call is made: the client receives a download URL that carries the
                    // portal credentials in its query string.
                    case "download":
                        var jsonDownload = new JObject();
                        string urlDownload = baseURL + "/api/aivu_vms/v1/downloads/?username=" + username + "&password=" + password;
                        jsonDownload.Add(new JProperty("download", urlDownload));
                        responseString = jsonDownload.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    // Sends the same rec_days request as "availablecameradata" below: source only,
                    // no camera.
                    case "alarmbyday":
                        JObject http5 = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/rec_days/" + source + "/", new Dictionary<string, string>(), out http5);
                        responseString = http5.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    // Without selecteddate no time window is sent. With one, the window runs from
                    // 23:00 UTC on the previous day to 23:00 UTC on the selected day. For a
                    // selected day 5 the parts are "05" and "04". On the first of a month, the
                    // previous day's year and month come from the same AddDays(-1) value, so the
                    // window crosses month and year ends.
                    case "alarms":
                        string selecteddate = context.Request["selecteddate"];
                        string otherquery = "";
                        string otherquery2 = "";
                        if (!string.IsNullOrEmpty(selecteddate))
                        {
                            // Convert.ToDateTime parses with the server's current culture and
                            // throws FormatException on text it cannot read.
                            DateTime dateparsed = Convert.ToDateTime(selecteddate);

                            // Manual two-digit zero padding, equivalent to the ToString("00") used
                            // for the previous day's month below.
                            string month = dateparsed.Month.ToString().Length == 1 ? "0" + dateparsed.Month.ToString() : dateparsed.Month.ToString();
                            string day = dateparsed.Day.ToString().Length == 1 ? "0" + dateparsed.Day.ToString() : dateparsed.Day.ToString();
                            string dayBefore = dateparsed.AddDays(-1).Day.ToString().Length == 1 ? "0" + dateparsed.AddDays(-1).Day.ToString() : dateparsed.AddDays(-1).Day.ToString();


                            otherquery = "&fromDateTime=" + dateparsed.AddDays(-1).Year.ToString() + "-" + dateparsed.AddDays(-1).Month.ToString("00") + "-" + dayBefore + "T23:00:00.000Z";
                            otherquery2 = "&toDateTime=" + dateparsed.Year.ToString() + "-" + month + "-" + day + "T23:00:00.000Z";
                        }
                        JObject http6 = new JObject();
                        // status=1 and offset=0 are fixed in every alarm query.
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/alarms/" + source + "/" + camera + "?status=1&offset=0" + otherquery + otherquery2, new Dictionary<string, string>(), out http6);
                        responseString = http6.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    case "availablecameradata":
                        JObject http7 = new JObject();
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/rec_days/" + source + "/", new Dictionary<string, string>(), out http7);
                        responseString = http7.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    case "availablecameradatahour":
                        JObject http8 = new JObject();
                        // cameraid must be an integer or int.Parse throws. day and hour are
                        // escaped with Uri.EscapeDataString because they become path segments.
                        int selectedCameraId = int.Parse(context.Request["cameraid"]);
                        string selectedDay = Uri.EscapeDataString(context.Request["day"].ToString());
                        string selectedHour = Uri.EscapeDataString(context.Request["hour"].ToString());
                        getDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/rec_days/" + source + "/" + selectedDay + "/" + selectedHour + "/?camerasId=" + selectedCameraId.ToString(), new Dictionary<string, string>(), out http8);
                        responseString = http8.ToString(Newtonsoft.Json.Formatting.Indented);
                        break;
                    case "ptz":
                        // pan, tilt and zoom must each parse as int, otherwise a FormatException
                        // ends the request. The dictionary parses them again and sends their
                        // normalized text.
                        int selectedPan = int.Parse(context.Request["pan"]);
                        int selectedTilt = int.Parse(context.Request["tilt"]);
                        int selectedZoom = int.Parse(context.Request["zoom"]);
                        var ptzData = new Dictionary<string, string>
                        {
                            {"pan", int.Parse(context.Request["pan"]).ToString()},
                            {"tilt", int.Parse(context.Request["tilt"]).ToString()},
                            {"zoom", int.Parse(context.Request["zoom"]).ToString()},
                            {"source", source},
                            {"camera", camera}
                        };
                        var r = new JObject();
                        // The control POST carries no query credentials; the token cookie alone
                        // authenticates it. The portal's reply is discarded.
                        postDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/control/ptz/", ptzData, out r);
                        break;
                    case "call":
                        // preshot must parse as int. The action field is sent as the literal
                        // "call".
                        int selectedPreshot = int.Parse(context.Request["preshot"]);
                        var preshotData = new Dictionary<string, string>
                        {
                            {"preshot", selectedPreshot.ToString()},
                            {"action", action},
                            {"source", source},
                            {"camera", camera}
                        };
                        var p = new JObject();
                        postDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/control/preshot/", preshotData, out p);
                        break;
                    // Any other action, including a missing one, is posted as a generic command
                    // with the action value unchanged.
                    default:
                        var data = new Dictionary<string, string>
                        {
                            {"action", action},
                            {"source", source},
                            {"camera", camera}
                        };
                        var t = new JObject();
                        postDataAndReturnResponse(username, password, baseURL, "/api/aivu_vms/v1/control/command/", data, out t);
                        break;
                }
                // Reached on every configured request. Control actions still get the JSON content
                // type, but with an empty body.
                context.Response.ContentType = "application/json";
                context.Response.Write(responseString);
                context.Response.Flush();

                context.Response.End();
                context.Response.StatusCode = 200;
            }
            else
            {
                // 400 means the source/camera pair has no configuration rows for this request.
                context.Response.StatusCode = 400;
                context.Response.End();
            }

        }
    }
}
