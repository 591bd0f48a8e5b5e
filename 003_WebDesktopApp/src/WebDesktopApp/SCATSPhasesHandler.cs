/*
 * Serves JSON for the SCATS phases panel. The request parameter picks GetData, the arms of a road
 * code, or GetPhases, its phase graphics, navigator and decoded data; both read roadCode and query
 * WS_Configuration. The JSON is assembled by string concatenation with service output spliced in
 * unchanged, so those service strings have to be valid JSON fragments already. An unknown request
 * or an empty result is sent as "[]", and an exception in either builder becomes
 * {"result":false,"error":...}.
 */
using System;
using System.Data;
using System.Web;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    /// <summary>
    /// Middleware to get data required in Page SCATSPhasesPanel.ascx
    /// </summary>
    public class SCATSPhasesHandler : OmniaBaseHandler
    {
        HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            string result = string.Empty;

            // The ?. keeps a missing parameter from throwing, and null matches no case. Matching
            // ignores case, so "Phases" also selects GetPhases.
            switch (_context.Request["request"]?.ToLower())
            {
                case "data":
                    result = GetData();
                    break;
                case "phases":
                    result = GetPhases();
                    break;
            }

            if (result == string.Empty)
            {
                result = "[]";
            }

            context.Response.ContentType = "application/json";
            context.Response.Write(result);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private string GetData()
        {
            string result;
            try
            {
                WS_Configuration.WS_Configuration _configurationService = new WS_Configuration.WS_Configuration();
                int roadCode;
                // A missing or non-numeric roadCode gives "{}" without calling the service.
                if (!int.TryParse(_context.Request["roadCode"]?.ToString(), out roadCode))
                {
                    result = "{}";
                }
                else
                {
                    // The GetScatsArms text becomes the array content: "{..},{..}" yields {"data":
                    // [{..},{..}]}.
                    result = "{\"data\": [" + _configurationService.GetScatsArms(roadCode) + "]}";
                }
            }
            catch (Exception ex)
            {
                string value = "Exception on parsing json data: " + ex.Message;
                result = JsonConvert.SerializeObject(new JObject { { "result", false }, { "error", value } });
            }

            return result;
        }

        private string GetPhases()
        {
            string result;
            try
            {
                WS_Configuration.WS_Configuration _configurationService = new WS_Configuration.WS_Configuration();
                int roadCode;
                if (!int.TryParse(_context.Request["roadCode"]?.ToString(), out roadCode))
                {
                    // In this method a bad roadCode yields the JSON literal null instead of "{}".
                    result = "null";
                }
                else
                {
                    string phases = "";
                    DataTable table = _configurationService.GetScatsPhases(roadCode);
                    string navigator = _configurationService.GetScatsNavigator(roadCode);
                    if (table != null)
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            // A comma goes before every element except the first, decided by
                            // whether anything has been appended yet.
                            phases += (string.IsNullOrWhiteSpace(phases) ? "" : ",");
                            // JsonConvert.ToString quotes and escapes each field, and a null
                            // column is sent as "".
                            phases += "{\"Phase\": " + JsonConvert.ToString(row.Field<string>("PhaseName") ?? "") + ", \"Html\": " + JsonConvert.ToString(row.Field<string>("SiteGraphic") ?? "") + " }";
                        }
                    }
                    // null is returned only when there are neither phases nor a navigator; either
                    // one alone is enough to send the object.
                    if (string.IsNullOrWhiteSpace(phases) && string.IsNullOrWhiteSpace(navigator))
                    {
                        result = "null";
                    }
                    else
                    {
                        // The navigator is placed between quotes as it is, or sent as null when
                        // blank; the GetDecodedScats output is inserted unquoted as a JSON value.
                        result = "{\"data\": [" + phases + "], \"navigator\": " + (string.IsNullOrWhiteSpace(navigator) ? "null" : "\"" + navigator + "\"") + ", \"decodedScats\": " + _configurationService.GetDecodedScats(roadCode) + "}";
                    }
                }
            }
            catch (Exception ex)
            {
                string value = "Exception on parsing json data: " + ex.Message;
                result = JsonConvert.SerializeObject(new JObject { { "result", false }, { "error", value } });
            }

            return result;
        }
    }
}
