/*
 * Answers UI requests chosen by the "request" parameter and writes the result as a text body.
 * "coordinateconverter" sends a lat/lon pair through the coordinate transformation supplied by
 * Global and returns the transformed pair as a JSON array. "eventmultiple" asks the
 * WS_Configuration service for events tied to an event ID and the session user, and maps each row
 * to a JSON object with short keys, using GetStatusString for the localized status label. When no
 * branch produces output, for example on an unknown request or a missing session, the response is
 * "[]".
 */
using System;
using System.DirectoryServices;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler for various UI request, which return JSON data
    /// </summary>
    public class UIHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Assigned on each ProcessRequest call. The branches and the final write use it rather
        /// than the context parameter.
        /// </summary>
        HttpContext _context;

        /// <summary>
        /// Handles all possibile request types for UI handler
        /// </summary>
        /// <param name="context"></param>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;

            // The content type is plain text even when the body holds JSON.
            _context.Response.ContentType = "text/plain";

            // An empty string marks that no branch produced output. It is replaced by "[]" just
            // before writing.
            string result = string.Empty;

            // control request type
            if (_context.Request["request"] != null)
            {
                // switch request type
                if (_context.Request["request"].Equals("coordinateconverter"))
                {

                    try
                    {
                        double x;
                        // Both values are parsed with the invariant culture, so the decimal
                        // separator must be a dot, as in "45.07". A missing or malformed value
                        // throws and is handled by the catch below.
                        double y = double.Parse(_context.Request["lat"], CultureInfo.InvariantCulture);
                        x = double.Parse(_context.Request["lon"], CultureInfo.InvariantCulture);
                        // The transformation is fetched from Global on every request, and its
                        // MathTransform performs the conversion.
                        ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation osmToUtmTransformation = Global.GetCoordinateUnConverter();
                        // The point is passed in x, y order, so longitude comes first. The
                        // returned array is serialized as a JSON array of numbers in the same
                        // order.
                        double[] pt = new double[] { x, y };
                        double[] res = osmToUtmTransformation.MathTransform.Transform(pt);
                        result = JsonConvert.SerializeObject(res);
                    }
                    catch (Exception ex)
                    {
                        string message = "Exception on coordinates converter: " + ex.Message;
                        // The error text is built by string concatenation and carries the
                        // exception message unchanged.
                        result = "{response: false, error: " + message + "}";
                    }

                }
                else if (_context.Request["request"].Equals("eventmultiple"))
                {
                    // handling request
                    // getting event info
                    try
                    {
                        // With no session, nothing is produced and the response falls back to
                        // "[]".
                        if (_context.Session != null)
                        {
                            // int.Parse throws on a missing or non-numeric eid, and the catch
                            // turns that into the error result.
                            int iEventID = int.Parse(_context.Request["eid"]);

                            // The user ID passed to GetEventsFromCoordinate comes from the
                            // session's currentUser. If that entry is absent, the field access
                            // throws and the request ends in the error result.
                            WS_Configuration.WS_Configuration _wsConfiguration = new WS_Configuration.WS_Configuration();
                            // get current user from a valid session
                            WebDesktopApp.WS_Access.User _user = (WebDesktopApp.WS_Access.User)_context.Session["currentUser"];
                            // getting event data
                            DataTable dt = _wsConfiguration.GetEventsFromCoordinate(iEventID, _user._iUserID);
                            // Rows are appended in table order. With a null or empty table the
                            // array stays empty and serializes to "[]".
                            JArray ja = new JArray();
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // building response
                                foreach (DataRow dr in dt.Rows)
                                {
                                    JObject jo = new JObject();
                                    // EventID, EventStatusID and HasVideo are unboxed without a
                                    // DBNull check, so those columns must hold ints in every row.
                                    // The other columns map DBNull to a JSON null or a fixed
                                    // default.
                                    jo.Add("evtid", (int)dr["EventID"]);
                                    
                                    if (dr["Code"] != DBNull.Value)
                                    {
                                        jo.Add("code", (string)dr["Code"]);
                                    }
                                    else
                                    {
                                        jo.Add("code", null);
                                    }

                                    // A missing Model is sent as an empty string rather than null.
                                    string Type = String.Empty;
                                    if (dr["Model"] != DBNull.Value)
                                    {
                                        Type = (string)dr["Model"];
                                    }
                                    jo.Add("type", Type);
                                    DateTime? time = null;
                                    if (dr["EventTime"] != DBNull.Value)
                                    {
                                        // When EventTime is DBNull, the key is still added with a
                                        // JSON null. Otherwise the DateTime is stored in the
                                        // object and Json.NET serializes it.
                                        time = (DateTime?)dr["EventTime"];
                                    }
                                    jo.Add("etime", time);
                                    // "status" holds the localized label and "statusid" holds the
                                    // raw number. For example, EventStatusID 5 gives the "Active"
                                    // resource text and statusid 5.
                                    jo.Add("status", GetStatusString((int)dr["EventStatusID"]));
                                    if (dr["Description"] != DBNull.Value)
                                    {
                                        jo.Add("desc", (string)dr["Description"]);
                                    }
                                    else
                                    {
                                        jo.Add("desc", null);
                                    }
                                    if (dr["Note"] != DBNull.Value)
                                    {
                                        jo.Add("note", (string)dr["Note"]);
                                    }
                                    else
                                    {
                                        jo.Add("note", null);
                                    }
                                    // mid and mcode are each sent as JSON null when their Gartatro
                                    // column is empty.
                                    if (dr["GartatroEventInstanceID"] != DBNull.Value)
                                    {
                                        jo.Add("mid", (int)dr["GartatroEventInstanceID"]);
                                    }
                                    else
                                    {
                                        jo.Add("mid", null);
                                    }
                                    if (dr["GartatroEventCode"] != DBNull.Value)
                                    {
                                        jo.Add("mcode", (string)dr["GartatroEventCode"]);
                                    }
                                    else
                                    {
                                        jo.Add("mcode", null);
                                    }
                                    // event coordinate
                                    if (dr["WGS84Latitude"] != DBNull.Value)
                                    {
                                        // Latitude and longitude are checked separately, so a row
                                        // can carry one without the other.
                                        jo.Add("lat", (double)dr["WGS84Latitude"]);
                                    }
                                    else
                                    {
                                        jo.Add("lat", null);
                                    }
                                    if (dr["WGS84Longitude"] != DBNull.Value)
                                    {
                                        jo.Add("lon", (double)dr["WGS84Longitude"]);
                                    }
                                    else
                                    {
                                        jo.Add("lon", null);
                                    }
                                    if (dr["EventStatusExtendedID"] != DBNull.Value)
                                    {
                                        jo.Add("stexid", (int)dr["EventStatusExtendedID"]);
                                    }
                                    else
                                    {
                                        jo.Add("stexid", null);
                                    }
                                    if (dr["EventStatusID"] != DBNull.Value)
                                    {
                                        jo.Add("statusid", (int)dr["EventStatusID"]);
                                    }
                                    else
                                    {
                                        jo.Add("statusid", null);
                                    }
                                    if (dr["EventTypeID"] != DBNull.Value)
                                    {
                                        jo.Add("typeid", (int)dr["EventTypeID"]);
                                    }
                                    else
                                    {
                                        jo.Add("typeid", null);
                                    }
                                    if (dr["VehiclesEngaged"] != DBNull.Value)
                                    {
                                        jo.Add("vehicles", (int)dr["VehiclesEngaged"]);
                                    }
                                    else
                                    {
                                        // A missing VehiclesEngaged is sent as 0, not null, unlike
                                        // the other optional numeric fields.
                                        jo.Add("vehicles", 0);
                                    }
                                    if (dr["AlarmInstanceID"] != DBNull.Value)
                                    {
                                        jo.Add("alminstid", (int)dr["AlarmInstanceID"]);
                                    }
                                    else
                                    {
                                        jo.Add("alminstid", null);
                                    }
                                    // HasVideo is sent as the raw integer from the row, not as a
                                    // JSON boolean.
                                    jo.Add("hasvideo", (int)dr["HasVideo"]);
                                    if (dr["VideoExtCode"] != DBNull.Value)
                                    {
                                        // The video fields are converted with ToString whatever
                                        // the column type, and fall back to empty strings instead
                                        // of null.
                                        jo.Add("videoextcode", dr["VideoExtCode"].ToString());
                                    }
                                    else
                                    {
                                        jo.Add("videoextcode", String.Empty);
                                    }
                                    if (dr["VideoBaseUrl"] != DBNull.Value)
                                    {
                                        jo.Add("videobaseurl", dr["VideoBaseUrl"].ToString());
                                    }
                                    else
                                    {
                                        jo.Add("videobaseurl", String.Empty);
                                    }
                                    
                                    ja.Add(jo);
                                }
                            }

                            // The array is serialized once after all rows are added, so a
                            // successful call always yields a JSON array, possibly empty.
                            result = JsonConvert.SerializeObject(ja);

                        }
                    }
                    catch (Exception ex)
                    {
                        string message = "Exception on handling request [eventmultiple]: " + ex.Message;
                        // The failure text names the request and includes the exception message.
                        // It replaces any partial output because result is assigned only after the
                        // loop.
                        result = "{response: false, error: '" + message + "'}";
                    }

                }


            }

            // Reached with an empty result when the request parameter is absent or unrecognized,
            // or when the session is null.
            if (result == String.Empty)
            {
                result = "[]";
            }
            _context.Response.Write(result);
        }

        /// <summary>
        /// is this handler resusable
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the localized description of an event status
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        string GetStatusString(int status)
        {
            // Status values 1 to 7 map to the EventReport global resource keys New, Closed,
            // Expired, Rejected, Active, Solved and Reopened. Any other value returns the empty
            // string.
            string result = "";
            switch (status)
            {
                case 1:
                    {
                        // GetGlobalResourceObject resolves the key for the current UI culture, so
                        // the label's language follows the request's culture settings.
                        result = HttpContext.GetGlobalResourceObject("EventReport", "New").ToString();
                        break;
                    }
                case 2:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Closed").ToString();
                        break;
                    }
                case 3:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Expired").ToString();
                        break;
                    }
                case 4:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Rejected").ToString();
                        break;
                    }
                case 5:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Active").ToString();
                        break;
                    }
                case 6:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Solved").ToString();
                        break;
                    }
                case 7:
                    {
                        result = HttpContext.GetGlobalResourceObject("EventReport", "Reopened").ToString();
                        break;
                    }
            }
            return result;
        }
    }
}
