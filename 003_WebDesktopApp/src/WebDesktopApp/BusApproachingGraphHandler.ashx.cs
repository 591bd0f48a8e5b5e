/*
 * Serves vehicle positions relative to an intersection as JSON for a bus-approach graph.
 * ProcessRequest only answers function=GetVehicleLocations. It parses the vehicle ID, controller
 * ID and a yyyyMMddHHmm time, then calls GetVehicleLocations, which loads rows from the
 * public-transport service, maps them to VehicleLocation objects and adds one point for a bus
 * moving at a configured average speed. Any exception leaves the response body empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using System.Configuration;

namespace WebDesktopApp
{
    /// <summary>
    /// One point of the graph. DistanceToIntersection holds the source distance negated, and
    /// DistanceTheoreticalSpeed is null except on the points chosen for the average-speed line.
    /// </summary>
    public class VehicleLocation
    {
        public int LocationID { get; set; }
        public int VehicleID { get; set; }
        public string Vehicle { get; set; }
        public string Route { get; set; }
        public string Line { get; set; }
        public DateTime LocationTime { get; set; }
        public int IntersectionID { get; set; }
        public string IntersectionDescription { get; set; }
        public int? DistanceToIntersection { get; set; }

        public int? DistanceTheoreticalSpeed { get; set; }
    }

    public class BusApproachingGraphHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Verarbeitet einen Httprequest.
        /// </summary>
        /// <param name="context">Ein HttpContext-Objekt, das Informationen über diaen Request enthält.</param>
        public override void ProcessRequest(HttpContext context)
        {
            //Liefert alle nötigen Basis-User Informationen
            base.ProcessRequest(context);

            // Plain text is the default. An unknown or missing function value therefore returns an
            // empty text/plain body, while a failure after the switch to JSON returns an empty
            // body typed as JSON.
            context.Response.ContentType = "text/plain";

            string returnString = "";

            try
            {

                if (context.Request["function"] == "GetVehicleLocations")
                {
                    context.Response.ContentType = "application/json";

                    // Missing or non-numeric IDs throw here; the catch below turns that into an
                    // empty response.
                    int vehicleID = int.Parse(context.Request["vehicleID"].ToString());
                    int controllerID = int.Parse(context.Request["controllerID"].ToString());
                    string locationTime = context.Request["locationTime"].ToString();

                    returnString = Newtonsoft.Json.JsonConvert.SerializeObject(GetVehicleLocations(vehicleID, controllerID, locationTime), Newtonsoft.Json.Formatting.None);

                }
            }
            catch (Exception)
            {
                //ignore
            }

            context.Response.Write(returnString);
            context.Response.Flush();
            context.Response.End();
        }

        /// <summary>
        /// The time string must start with twelve digits in the form yyyyMMddHHmm, with seconds
        /// fixed at zero; a shorter string throws. When the service returns no rows, an empty array
        /// is returned.
        /// </summary>
        private VehicleLocation[] GetVehicleLocations(int vehicleID, int ControllerID, string sLocationTime)
        {
            //Ermittle Busposition auf der Strecke
            int year = int.Parse(sLocationTime.Substring(0, 4));
            int month = int.Parse(sLocationTime.Substring(4, 2));
            int day = int.Parse(sLocationTime.Substring(6, 2));
            int hour = int.Parse(sLocationTime.Substring(8, 2));
            int min = int.Parse(sLocationTime.Substring(10, 2));

            DateTime locationDate = new DateTime(year, month, day, hour, min, 0);

            var srv = new WS_PublicTransport.WS_PublicTransport();
            var data = srv.GetVehicleLocations(vehicleID, ControllerID, locationDate);
            List<VehicleLocation> locationList = new List<VehicleLocation>();

            if (data.Rows.Count > 0)
            {
                // Fahrlinie erstellen

                foreach (DataRow dr in data.Rows)
                {
                    VehicleLocation l = new VehicleLocation();
                    l.LocationID = int.Parse(dr["LocationID"].ToString());
                    l.VehicleID = int.Parse(dr["VehicleID"].ToString());
                    l.Vehicle = dr["Vehicle"].ToString();
                    l.Route = dr["Route"].ToString();
                    l.Line = dr["Line"].ToString();
                    l.LocationTime = (DateTime)dr["LocationTime"];


                    l.IntersectionID = int.Parse(dr["IntersectionID"].ToString());
                    // A distance of 250 becomes -250, so approach values are negative; a missing
                    // distance becomes 0.
                    l.DistanceToIntersection = dr["DistanceToIntersection"] != DBNull.Value ? int.Parse(dr["DistanceToIntersection"].ToString()) * -1 : 0;
                    l.IntersectionDescription = dr["IntersectionDescription"].ToString();
                    locationList.Add(l);
                }

                // 36 km/h equals 10 m/s.
                int busAverageSpeed = 36; //Default: 10 m/s = 36 km/h 


                try
                {
                    busAverageSpeed = int.Parse(ConfigurationManager.AppSettings["BusAverageSpeed"]);
                    
                    // A setting outside 1 to 100, or one that cannot be parsed, falls back to 36.
                    if(busAverageSpeed < 1 || busAverageSpeed > 100)
                    {
                        busAverageSpeed = 36;
                    }
                }
                catch
                {
                    busAverageSpeed = 36;
                }
                
                // Seconds to cover the first point's distance at the average speed, converting
                // km/h to m/s. For -500 m at 36 km/h: -500*3600/36000 = -50 s. Integer division
                // truncates toward zero, and .Value is safe because every mapped point has a
                // distance.
                int sec = (locationList[0].DistanceToIntersection.Value * 3600) / (busAverageSpeed * 1000);
                // With a negative sec, this reference time lies before the last point; -50 gives
                // 50 seconds before it.
                var halteTime = locationList[locationList.Count - 1].LocationTime.AddSeconds(sec);

                // Finds the first point, in list order, whose time is at or after the reference
                // time.
                for(int i = 0; i < locationList.Count; i++){

                    if (locationList[i].LocationTime >= halteTime)
                    {
                        // An exact time match just gets the first point's distance. Otherwise a
                        // copy carrying the reference time is inserted before the found point. The
                        // break matters because inserting shifts the indices and the loop would
                        // meet the inserted point again.
                        if (locationList[i].LocationTime == halteTime)
                        {
                            locationList[i].DistanceTheoreticalSpeed = locationList[0].DistanceToIntersection;
                        }
                        else
                        {
                            var newl = new VehicleLocation
                            {
                                LocationID = locationList[i].LocationID,
                                VehicleID = locationList[i].VehicleID,
                                Vehicle = locationList[i].Vehicle,
                                Route = locationList[i].Route,
                                Line = locationList[i].Line,
                                LocationTime = halteTime,
                                IntersectionID = locationList[i].IntersectionID,
                                DistanceTheoreticalSpeed = locationList[0].DistanceToIntersection,
                                IntersectionDescription = locationList[0].IntersectionDescription
                            };

                            locationList.Insert(i, newl);
                        }
                        break;
                    }
                }

                // The last point gets its own distance, so the theoretical line ends there. If no
                // point was found above, it is the only point with this value.
                locationList[locationList.Count - 1].DistanceTheoreticalSpeed = locationList[locationList.Count - 1].DistanceToIntersection;
            }
            return locationList.ToArray();
        }
    }
}
