/*
 * Serves an HTTP endpoint for a traffic-event overview page. Each request names an action in its
 * "request" parameter, and ProcessRequest routes it to a method that lists events as JSON, exports
 * them to Excel, terminates or reassigns an event, rolls back a merge, records an assignee check
 * or converts one coordinate pair. Event lists come from the WS_Gartatro service as a DataTable,
 * optionally limited to a circular search area sent as WKT, and are mapped row by row into
 * EventOverviewData objects. State-changing event actions go through a shared
 * TrafficEventManagerWebClient singleton, which the constructor sets up from system parameters
 * when it is not yet initialized. The context and the three hide flags are kept in instance
 * fields, so ProcessRequest must set them before any action method reads them.
 */
using Newtonsoft.Json;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using Braroro.Elvovia.TrafficEventManagerClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Compilation;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using WebDesktopApp.Utility.Security;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Map;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_NotificationTemplateConfigurator;

namespace WebDesktopApp
{
    public class EventOverviewHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of every ProcessRequest call; every action method reads the request and
        /// writes the response through it.
        /// </summary>
        private HttpContext _context;
        private static string _strClassLog = "||EventOverviewHandler||";
        /// <summary>
        /// The three hide flags are parsed from the query on each request. TryParse leaves them
        /// false when the parameter is missing or not a boolean.
        /// </summary>
        private bool sHideMerge;
        private bool sHideValidEvent;
        private bool sHideInvalidEvent;
        /// <summary>
        /// Starts as the process-wide instance. The constructor replaces it with a configured
        /// instance only when that instance reports it is not initialized.
        /// </summary>
        private TrafficEventManagerWebClient _trafficEventManagerClient = TrafficEventManagerWebClient.Instance;
        private WS_Configuration.WS_Configuration wsConfig = new WS_Configuration.WS_Configuration();

        /// <summary>
        /// Class for EventOverviewData
        /// </summary>
        public class EventOverviewData
        {
            public string StreetName { get; set; }
            public string EventArea { get; set; }
            public string IconName { get; set; }
            public string Type { get; set; }
            public string SubType { get; set; }
            public string RoadType { get; set; }
            public bool Planned { get; set; }
            public bool ExpiredEvent { get; set; }
            public string Source { get; set; }
            public string UserName { get; set; }
            public string Assignee { get; set; }
            public DateTime? InsertDate { get; set; }
            public DateTime? StartDate { get; set; }
            public DateTime? EndDate { get; set; }
            public DateTime? UpdateDate { get; set; }
            public int Severity { get; set; }
            public int EventTypeID { get; set; }
            public string Code { get; set; }
            public double X { get; set; }
            public double Y { get; set; }
            public int EventInstanceId { get; set; }
            public bool valid { get; set; }
            public string CodeMerged { get; set; }
            public string MergedInto { get; set; }
            public string Notes { get; set; }
            public string EventTitle { get; set; }
            public string EventThirdPartyAgency { get; set; }
        }

        /// <summary>
        /// class for EventsOverviewResponse
        /// </summary>
        public class EventsOverviewResponse
        {
            public List<EventOverviewData> list { get; set; }
            public int total { get; set; }
        }

        /// <summary>
        ///  constructor of event overview hanlder
        /// </summary>
        public EventOverviewHandler()
        {
            // Only the first handler that finds the client uninitialized builds the OAuth and
            // client configuration. Later handlers reuse the shared instance without reading the
            // parameters again.
            if (!_trafficEventManagerClient.IsInitialized)
            {
                // Every value below is looked up by ParamName in the "TrafficEventManager"
                // section. Enumerable.First throws if any of these names is absent, so a missing
                // parameter makes construction fail.
                EnumerableRowCollection<DataRow> systemSections = wsConfig.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
                var crypter = new Crypter();
                // Password and ClientSecretId are stored encrypted and are passed through
                // Crypter.Decrypt. The two flags are true only when the stored text is exactly
                // "1".
                var oAuthConfig = new OAuthConfig(systemSections.First(x => x.Field<String>("ParamName").Equals("Username")).Field<String>("ParamValue"), crypter.Decrypt(systemSections.First(x => x.Field<String>("ParamName").Equals("Password")).Field<String>("ParamValue")),
                    systemSections.First(x => x.Field<String>("ParamName").Equals("AccessTokenUrl")).Field<String>("ParamValue"), systemSections.First(x => x.Field<String>("ParamName").Equals("ClientId")).Field<String>("ParamValue"),
                    crypter.Decrypt(systemSections.First(x => x.Field<String>("ParamName").Equals("ClientSecretId")).Field<String>("ParamValue")), systemSections.First(x => x.Field<String>("ParamName").Equals("IsAuthEnabled")).Field<String>("ParamValue").Equals("1"),
                    systemSections.First(x => x.Field<String>("ParamName").Equals("BypassCertificateValidation")).Field<String>("ParamValue").Equals("1")
                    );

                // Only BaseUri comes from configuration; the Endpoints dictionary is left empty.
                var clientConfig = new TrafficEventManagerClientConfig
                {
                    BaseUri = systemSections.First(x => x.Field<String>("ParamName").Equals("BaseUri")).Field<String>("ParamValue"),
                    Endpoints = new Dictionary<string, string>()
                };
                _trafficEventManagerClient = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(oAuthConfig), clientConfig);

            }
        }

        /// <summary>
        /// procees http requets
        /// </summary>
        /// <param name="context"></param>
        public override void ProcessRequest(HttpContext context)
        {
            //Initialize Utility
            base.ProcessRequest(context);

            // base.ProcessRequest runs first, and the context is stored before any dispatch. This
            // is needed because the action methods take no context argument.
            _context = context;

            if (_context.Request["request"] != null)
            {
                string sRequest = _context.Request["request"].ToString();

                // The hide flags are parsed for every action, although only GetEvents reads them.
                Boolean.TryParse(_context.Request["hideMerge"], out sHideMerge);
                Boolean.TryParse(_context.Request["hideValidEvent"], out sHideValidEvent);
                Boolean.TryParse(_context.Request["hideInvalidEvent"], out sHideInvalidEvent);

                // A "request" value that matches no case falls through, and nothing is written to
                // the response.
                switch (sRequest)
                {
                    case "getEvents": GetEvents(); break;
                    case "exportEvents": ExportEvents(); break;
                    case "terminateEvent":TerminateEvent(); break;
                    case "updateAssigneeEvent": updateAssigneeEvent(); break;
                    case "rollbackMerge": RollbackMerge(); break;
                    // The x and y values may be null here, and TransformCoordinates then fails
                    // inside its try block without writing a response.
                    case "TransforCoordinates":
                        string sX = _context.Request["x"]?.ToString();
                        string sY = _context.Request["y"]?.ToString();
                        TransformCoordinates(sX, sY);
                        break;
                    case "checkAssigneeEvent":
                        // int.Parse throws when notificationId is missing or not an integer, so
                        // this case needs a valid number in the query.
                        int iNotId = int.Parse(_context.Request["notificationId"]);
                        checkAssigneeEvent(iNotId);
                        break;
                }
            }
        }

        /// <summary>
        /// transform coordinates
        /// </summary>
        /// <param name="sX"></param>
        /// <param name="sY"></param>
        private void TransformCoordinates(string sX, string sY)
        {
            // A parse or transform error is caught by the empty catch, so the caller receives no
            // body at all rather than an error message.
            try
            {
                double[] doubles = new double[2];
                doubles[0] = double.Parse(sX, CultureInfo.InvariantCulture);
                doubles[1] = double.Parse(sY, CultureInfo.InvariantCulture);
                // The converter comes from Global, and its MathTransform maps the two-element
                // array to the target coordinate system.
                ICoordinateTransformation converter = Global.GetCoordinateConverter();
                if (!sX.Contains('.') && !sY.Contains('.'))
                {
                    sX = sX.Replace(".", ",");
                    sY = sY.Replace(".", ",");
                    doubles[0] = double.Parse(sX, CultureInfo.InvariantCulture);
                    doubles[1] = double.Parse(sY, CultureInfo.InvariantCulture);
                }
                // The transformed array is serialized as a JSON array, for example [x, y].
                // CompleteRequest then skips the rest of the ASP.NET pipeline for this request.
                string JSONString = JsonConvert.SerializeObject(converter.MathTransform.Transform(doubles));
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JSONString);
                System.Web.HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            catch
            {

            }

        }

        /// <summary>
        /// get circle points by center , radius in km and speed
        /// </summary>
        /// <param name="center"></param>
        /// <param name="radiusKm"></param>
        /// <param name="speed"></param>
        /// <returns></returns>
        private List<Coordinate> GetCirclePoints(Coordinate center, double radiusKm, int speed)
        {
            // Uses the spherical destination-point formula. d is the angular distance in radians,
            // so a 1 km radius gives d = 1/6371, about 0.000157.
            double centerLat = center.Latitude * Math.PI / 180; // Convert to radians
            double centerLon = center.Longitude * Math.PI / 180;
            double d = radiusKm / 6371; // Earth's radius in km

            List<Coordinate> pointList = new List<Coordinate>();

            // speed is the step between bearings, in degrees. With a step of 1 the loop produces
            // 361 points from 0 to 360 inclusive, so it ends on the start bearing and closes the
            // ring.
            for (int i = 0; i <= 360; i += speed)
            {
                double azimuth = i * Math.PI / 180; // Convert to radians
                double lat = Math.Asin(Math.Sin(centerLat) * Math.Cos(d) + Math.Cos(centerLat) * Math.Sin(d) * Math.Cos(azimuth));
                // Longitude is converted back to degrees here. Latitude stays in radians until the
                // point is added on the next line.
                double lon = (centerLon + Math.Atan2(Math.Sin(azimuth) * Math.Sin(d) * Math.Cos(centerLat), Math.Cos(d) - Math.Sin(centerLat) * Math.Sin(lat))) * 180 / Math.PI;

                pointList.Add(new Coordinate(lat * 180 / Math.PI, lon));
            }

            return pointList;
        }

        /// <summary>
        /// get events information based on search filter text 
        /// </summary>
        private void GetEvents()
        {
            WS_Gartatro.WS_Gartatro asiVar = new WS_Gartatro.WS_Gartatro();
            // centerX and centerY are parsed with the server's current culture. The area filter is
            // applied only when both of them parse.
            double? xCoord = double.TryParse(_context.Request["centerX"], out double x) ? x : (double?)null;
            double? yCoord = double.TryParse(_context.Request["centerY"], out double y) ? y : (double?)null;

            string polygonWkt = null;
            if (xCoord.HasValue && yCoord.HasValue)
            {
                // Create a circle of points and generate the WKT String out of them
                double? radius = double.TryParse(_context.Request["radiusMeters"], out double radMeters) ? radMeters : (double?)null;
                // The configured default is read with int.Parse and falls back to "0" when the
                // parameter is absent.
                double? maxRadius = int.Parse(wsConfig.GetParameterValueFromSystemParameters("DefaultSearchRadiusMeters", "0"));
                // The larger of the requested and default radius is used. For example, a request
                // of 500 with a default of 1000 gives 1000, and 2000 stays 2000. A missing request
                // radius compares false, so the default is used.
                radius = radius > maxRadius ? radius : maxRadius;
                // With no positive radius the polygon stays null, and the event query gets no area
                // filter.
                if (radius != null && radius > 0)
                {
                    // centerY is passed in the first constructor position, the same position
                    // GetCirclePoints uses for latitude. The radius is converted from meters to
                    // kilometers.
                    var circle = GetCirclePoints(new Coordinate(yCoord.Value, xCoord.Value), radius.Value / 1000, 1);
                    // Each vertex is written as "longitude latitude" with invariant formatting, so
                    // decimals use a dot. The result looks like POLYGON((lon lat,lon lat,...)).
                    polygonWkt = "POLYGON((" + string.Join(",", circle.ConvertAll(new Converter<Coordinate, string>((p) => (p.Longitude.ToString(CultureInfo.InvariantCulture) + " " + p.Latitude.ToString(CultureInfo.InvariantCulture)))).ToArray()) + "))";
                }
            }

            DataTable dt = asiVar.GetEventsOverview(Util.GetCurrentLangForGartatro(_context, true), sHideMerge, sHideValidEvent, sHideInvalidEvent, polygonWkt);

            // A null table writes no response at all, not an empty list.
            if (dt != null)
            {
                var events = new List<EventOverviewData>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];

                    var eventManager = new EventOverviewData();
                    eventManager.StreetName = dr["StreetName"] as string;
                    eventManager.EventArea = dr["EventArea"] as string;
                    eventManager.IconName = dr["IconName"] as string;
                    eventManager.Type = dr["Type"] as string;
                    eventManager.SubType = dr["SubType"] as string;
                    eventManager.RoadType = dr["RoadType"] as string;
                    eventManager.Planned = Convert.ToBoolean(dr["Planned"]);
                    eventManager.ExpiredEvent= Convert.ToBoolean(dr["Expired"]);
                    eventManager.valid = Convert.ToBoolean(dr["valid"]);
                    eventManager.Source = dr["Source"] as string;
                    eventManager.UserName = dr["UserName"] as string;
                    eventManager.Assignee = dr["Assignee"] as string;

                    // Null dates stay null in the JSON. Present dates are converted from the
                    // server's local time to UTC with ToUniversalTime.
                    if (dr["InsertDate"] != DBNull.Value)
                        eventManager.InsertDate = ((DateTime)dr["InsertDate"]).ToUniversalTime();

                    if (dr["StartDate"] != DBNull.Value)
                        eventManager.StartDate = ((DateTime)dr["StartDate"]).ToUniversalTime();

                    if (dr["EndDate"] != DBNull.Value)
                        eventManager.EndDate = ((DateTime)dr["EndDate"]).ToUniversalTime();

                    if (dr["UpdateDate"] != DBNull.Value)
                        eventManager.UpdateDate = ((DateTime)dr["UpdateDate"]).ToUniversalTime();

                    eventManager.Severity = Convert.ToInt32(dr["Severity"]);
                    eventManager.EventTypeID = Convert.ToInt32(dr["eventTypeId"]);
                    eventManager.Code = dr["Code"] as string;
                    eventManager.EventInstanceId = Convert.ToInt32(dr["EventInstanceId"]);
                    eventManager.MergedInto = dr["mergedInto"] as string;
                    eventManager.Notes = dr["notes"] as string;
                    eventManager.EventTitle = dr["eventTitle"] as string;
                    eventManager.EventThirdPartyAgency = dr["eventThirdPartyAgency"] as string;

                    // Commas are turned into dots before the invariant parse, so both "12,5" and
                    // "12.5" read as 12.5. If either coordinate is null or fails to parse, X and Y
                    // are left at 0.
                    if (dr["X"] != DBNull.Value && dr["Y"] != DBNull.Value && double.TryParse(dr["Y"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double yDouble) && double.TryParse(dr["X"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out double xDouble))
                    {
                        eventManager.X = xDouble;
                        eventManager.Y = yDouble;
                    }

                    events.Add(eventManager);
                }

                var response = new EventsOverviewResponse();
                response.list = events;
                // total is just the count of mapped rows. No paging is applied on this path.
                response.total = events.Count;

                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(response));
                _context.Response.Flush();
                // Response.End stops further processing of the request after the flushed JSON.
                _context.Response.End();
            }
        }

        /// <summary>
        /// Export Events
        /// </summary>
        private void ExportEvents()
        {
            WS_Gartatro.WS_Gartatro asiVar = new WS_Gartatro.WS_Gartatro();

            // The export ignores the request's hide flags and area. It always passes hideMerge
            // true, both validity flags false and no polygon, and the client chooses the columns
            // through the "fields" and "headers" parameters.
            DataExport expObj = new DataExport(asiVar.GetEventsOverview(Util.GetCurrentLangForGartatro(_context, true), true, false, false, null), System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false, _context.Request["fields"], _context.Request["headers"], "EventsOverview");
            expObj.SaveToExcel(false);

            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        ///  terminate event overview event
        /// </summary>
        private void TerminateEvent()
        {
            if (_context.Request["eventinstanceid"] != null)
            {
                int iEventId = -1;
                // TryParse replaces the -1 start value with 0 when the text is not a number, so
                // only a parsed negative id skips the termination.
                Int32.TryParse(_context.Request["eventinstanceid"], out iEventId);

                // When eventCode is absent, an empty string is sent with the id.
                string sCode = String.Empty;
                if (_context.Request["eventCode"] != null)
                {
                    sCode = _context.Request["eventCode"];
                }

                if (iEventId > -1)
                {
                    WS_Gartatro.WS_Gartatro asiVar = new WS_Gartatro.WS_Gartatro();
                    _trafficEventManagerClient.TerminateEventOverview(iEventId, sCode);
                }
            }
        }

        /// <summary>
        /// check assignee event for event template 
        /// </summary>
        /// <param name="notificationId">notification type Id</param>
        private void checkAssigneeEvent(int notificationId)
        {
            // The current user is taken from the "currentUser" session entry, so this action
            // expects a logged-in session.
            User currentUser = (User)HttpContext.Current.Session["currentUser"];
            Int32 userId = currentUser._iUserID;
                   
            // The notificationId query check repeats the parse done in ProcessRequest, which has
            // already thrown if the value was missing.
            if (_context.Request["notificationId"] != null && notificationId > -1)
            {
                WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator wsClient = new WS_NotificationTemplateConfigurator.WS_NotificationTemplateConfigurator(); 
                wsClient.UpdateCheckAssigneeEvent(notificationId, userId);
            }
        }


        /// <summary>
        ///  update event assignee user for event overview 
        /// </summary>
        private void updateAssigneeEvent()
        {
            if (_context.Request["eventinstanceid"] != null)
            {
                int iEventId = -1;
                // The assignee id stays -1 when eventAssigneeId is absent. It becomes 0 when the
                // parameter is present but not a number.
                int iAssigneeEventId = -1;
                Int32.TryParse(_context.Request["eventinstanceid"], out iEventId);

                string sCode = String.Empty;
                if (_context.Request["eventCode"] != null)
                {
                    sCode = _context.Request["eventCode"];
                }

                if (_context.Request["eventAssigneeId"] != null)
                {
                    Int32.TryParse(_context.Request["eventAssigneeId"], out iAssigneeEventId);
                }

                if (iEventId > -1)
                {
                    WS_Gartatro.WS_Gartatro asiVar = new WS_Gartatro.WS_Gartatro();
                    _trafficEventManagerClient.UpdateAssigneeEventOverview(iEventId, sCode, iAssigneeEventId);
                }
            }
        }

        /// <summary>
        /// rollback merged events from merged event overivew
        /// </summary>
        private void RollbackMerge()
        {
            if (_context.Request["eventCode"] != null)
            {
                var asiVar = new WS_Gartatro.WS_Gartatro(); 
                string eventcode = _context.Request["eventCode"];
                // An empty code skips both service calls, but the response is still flushed and
                // ended below.
                if (eventcode != "")
                {
                    //rollback merge
                    bool resRollbackMerge = _trafficEventManagerClient.RollBackMerge(eventcode);

                    // The merged event is terminated only after the rollback reports success. This
                    // keeps it alive if its constituent events could not be restored.
                    if (resRollbackMerge)
                    {
                        //terminate merged event
                        _trafficEventManagerClient.Terminate(eventcode, 'C', 1);
                    }
                }
                _context.Response.Flush();
                _context.Response.End();

            }
        }
    }
}
