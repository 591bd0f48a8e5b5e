/*
 * Serves the emergency overview over HTTP by dispatching on the "action" request parameter. "get"
 * serializes the data from GetVehicleEmergency as JSON. "export" writes plain text, but only after
 * a check passes. "authorize" and "deauthorize" parse a JSON "data" parameter and call the status
 * web service. Accepted changes are recorded in the user action log, and exceptions in those two
 * branches come back as a JSON object with result false and an error message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Status;

namespace WebDesktopApp
{
    public partial class EmergencyOverviewHandler : IHttpHandler, IRequiresSessionState {

        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request rather than
        /// reuse this one.
        /// </summary>
        public bool IsReusable { get { return false; } }

        /// <summary>
        /// Marks the response as not cacheable, so each request for the overview reaches the server
        /// again.
        /// </summary>
        private void AllowBrowserCaching(HttpContext context) {
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        public void ProcessRequest(HttpContext context) {
            AllowBrowserCaching(context);
            if (context.Request["action"] == "get") {
                context.Response.ContentType = "application/json";
                var ve = GetVehicleEmergency();
                context.Response.Write(JsonConvert.SerializeObject(ve));
            }
            else if (context.Request["action"] == "export") {
                // When the check fails the method returns here, skipping the Flush and End at the
                // bottom.
                if (!Util.CheckViolation(context, "export")) {
                    return;
                }
                context.Response.ContentType = "text/plain";
                ExportData(context);
            }
            else if (context.Request["action"] == "authorize") {
                context.Response.ContentType = "application/json";

                try {
                    // A missing or malformed data parameter throws here, as does any service
                    // exception, and the catch turns it into a result false reply instead of a
                    // failed request.
                    CAuth d = (CAuth)JsonConvert.DeserializeObject(context.Request["data"], typeof(CAuth));
                    var retval = AuthorizeVehicle(d);
                    context.Response.Write(JsonConvert.SerializeObject(retval));
                }
                catch (Exception ex) {
                    string err = "Exception on parsing json data: " + ex.Message;

                    JObject retobj = new JObject();
                    retobj.Add("result", false);
                    retobj.Add("error", err);

                    context.Response.Write(JsonConvert.SerializeObject(retobj));
                }
            }
            else if (context.Request["action"] == "deauthorize") {
                context.Response.ContentType = "application/json";

                try {
                    CDis d = (CDis)JsonConvert.DeserializeObject(context.Request["data"], typeof(CDis));
                    var retval = DeauthorizeVehicle(d);
                    context.Response.Write(JsonConvert.SerializeObject(retval));
                }
                catch (Exception ex) {
                    string err = "Exception on parsing json data: " + ex.Message;

                    JObject retobj = new JObject();
                    retobj.Add("result", false);
                    retobj.Add("error", err);

                    context.Response.Write(JsonConvert.SerializeObject(retobj));
                }
            }

            // Reached for get, authorize, deauthorize and for unknown actions, which write
            // nothing; End then stops further processing of the request.
            context.Response.Flush();
            context.Response.End();
        }

        /// <summary>
        /// Builds an expando that serializes as {"result":true} when the service accepts the
        /// authorization and {"result":false} otherwise.
        /// </summary>
        private dynamic AuthorizeVehicle(CAuth data) {
            dynamic result = new ExpandoObject();
            result.result = false;

            WS_Status2 ws = new WS_Status2();
            // The expiry is converted to server local time both for the service call and for the
            // log entry.
            if (ws.AuthorizeVehicleEmergency(data.vid, data.to.ToLocalTime())) {
                Dictionary<string, object> operationDiary = new Dictionary<string, object>();
                operationDiary.Add("Emergency Call", "Authorized");
                operationDiary.Add("Expiration Time", data.to.ToLocalTime());
                // The action is logged only after the service reports success, with the local
                // expiry included.
                OMNIAPage.LogUserAction("Operation", "EMERGENCY_AUTH", "Run", "Vehicle", data.vid, operationDiary);
                result.result = true;
            }

            return result;
        }

        /// <summary>
        /// The result member is assigned only when the service succeeds; otherwise the expando has
        /// no members.
        /// </summary>
        private dynamic DeauthorizeVehicle(CDis data) {
            dynamic result = new ExpandoObject();

            WS_Status2 ws = new WS_Status2();
            if (ws.DeauthorizeVehicleEmergency(data.id)) {
                Dictionary<string, object> operationDiary = new Dictionary<string, object>();
                operationDiary.Add("Emergency Call", "Not Authorized");
                OMNIAPage.LogUserAction("Operation", "EMERGENCY_AUTH", "Run", "Vehicle", data.id, operationDiary);
                result.result = true;
            }

            return result;
        }
    }
}
