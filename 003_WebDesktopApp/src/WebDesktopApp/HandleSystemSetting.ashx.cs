/*
 * Answers system-settings requests from the browser over HTTP, choosing an action by the "request"
 * query value and writing a plain-text reply. Status and alarm-type requests read a DataTable from
 * the configuration web service and build a tree-node array string by hand. "saveCoordinates"
 * turns posted JSON points into a coordinate string for the geometry service, then returns a
 * serialized result object. "checkDeviceBelongToTreeOfAreas" looks up a device position and
 * answers whether it lies inside one of the given parent areas. Each action creates its own
 * web-service proxy, so no state is shared between methods or requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.Data;
using System.Windows;
using System.Web.Script.Serialization;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
    public class SystemSettingsHandler : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            context.Response.ContentType = "text/plain";

            // Stays "[]" when "request" is missing or names no known action, so the client always
            // gets a reply body.
            string resp = "[]";
            string request = string.Empty;
            string system = string.Empty;

            int intersectionId = 0;

            request = context.Request.QueryString["request"];
            system = context.Request.QueryString["system"];

            if (!string.IsNullOrEmpty(request))
            {
                switch (request)
                {
                    case "status":
                        resp = GetStatusList(system);
                        break;
                    case "saveCoordinates":
                       var allCoordinates = new List<coordinates>();
                       var coordinatesJson = context.Request["coordinates"];
                        if (!string.IsNullOrEmpty(coordinatesJson))
                        {
                            // The posted value must be a JSON object with a "coordinatesList"
                            // array of items carrying x and y.
                            dynamic stuff = Newtonsoft.Json.JsonConvert.DeserializeObject(coordinatesJson);

                            // Each point is copied into a new instance in posted order, and that
                            // order becomes the ring order sent to the geometry service.
                            foreach (var coordinatesList in stuff.coordinatesList.ToObject<List<coordinates>>())
                            {
                                allCoordinates.Add(new coordinates()
                                {
                                    x = coordinatesList.x,
                                    y = coordinatesList.y
                                });
                            }
                        }

                        var areaTypeId = 0;
                         // A missing or non-numeric value leaves the id at 0.
                         int.TryParse(context.Request["areaTypeId"], out areaTypeId);

                        int areaId = 0;
                        int.TryParse(context.Request["areaId"], out areaId);

                        var areaSystem = context.Request["system"];

                        resp = CreateAreaGeom(allCoordinates, areaId, areaTypeId, areaSystem);
                        break;
                    case "alarmtypes":
                        resp = GetConfiguration(system);
                        break;
                    case "checkDeviceBelongToTreeOfAreas":
                        var sys = context.Request["system"];
                        var parentIds = context.Request["parentIds"];
                        if (context.Request["intersectionId"] != null)
                        {
                            // The intersection id is passed on as the device id; if it is absent
                            // or unparsable, 0 is used.
                            int.TryParse(context.Request["intersectionId"], out intersectionId);
                        }
                        resp = checkDeviceBelongToTreeOfAreas(sys, parentIds, intersectionId);
                        break;
                }
            }
            context.Response.Write(resp);
        }

        /// <summary>
        /// Returns "Allow Drop" when the device has no stored position, when the service reports
        /// areas without coordinates, or when at least one area containing the point is among
        /// parentIds. Otherwise it returns an empty string, and any exception along the way also
        /// yields an empty string.
        /// </summary>
        private string checkDeviceBelongToTreeOfAreas(string system, string parentIds, int deviceId)
        {
            WS_Configuration.WS_Configuration webService = new WS_Configuration.WS_Configuration();

            try
            {

                DataTable devices = webService.GetDeviceCoordinate(system, deviceId);
                string ids = "";

                if (devices != null)
                {
                    // A device without longitude or latitude is accepted at once, with no
                    // geometric test.
                    if (string.IsNullOrEmpty(devices.Rows[0]["WGS84Longitude"].ToString()) || string.IsNullOrEmpty(devices.Rows[0]["WGS84Latitude"].ToString()))
                    {
                        return "Allow Drop";
                    }
                    // Parsing with the invariant culture means a '.' decimal separator is expected
                    // whatever the server locale is.
                    var longitude = float.Parse(devices.Rows[0]["WGS84Longitude"] != DBNull.Value ? devices.Rows[0]["WGS84Longitude"].ToString() : "0", System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    var latitude = float.Parse(devices.Rows[0]["WGS84Latitude"] != DBNull.Value ? devices.Rows[0]["WGS84Latitude"].ToString() : "0", System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    var polys = webService.checkDeviceBelongToTreeOfAreasfloat(longitude, latitude, parentIds);

                    if (polys != null)
                    {
                        // A non-empty EmptyAreas column means the areas have no geometry to test
                        // against, so the drop is allowed.
                        if (!string.IsNullOrEmpty(polys.Rows[0]["EmptyAreas"].ToString()))
                        {
                            //no areas coordinates
                            return "Allow Drop";
                        }

                        ids = polys.Rows[0]["ids"] as string;
                    }

                }

                if (string.IsNullOrEmpty(ids))
                    return "";

                var parentsIdToArray = parentIds.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                var belongedIdstoArray = ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                // Ids are compared as exact strings; e.g. parentIds "3,7" and ids "7,9" share "7",
                // so the drop is allowed.
                if (parentsIdToArray.Intersect(belongedIdstoArray).Any())
                {
                    return "Allow Drop";
                }

                return "";
            }
            catch (Exception e)
            {
            }

            return "";
        }

        /// <summary>
        /// Sends the polygon to the geometry service, then reports whether the area already existed
        /// or intersects others. Only the first returned row is used. A null or row-less result
        /// gives "Wrong Area coordinates", and an exception gives the "No data" message.
        /// </summary>
        private string CreateAreaGeom(List<coordinates> coordinates, int areaId, int areaTypeId, string system)
        {
            WS_Gartatro.WS_Gartatro webService = new WS_Gartatro.WS_Gartatro();
            StringBuilder res = new StringBuilder("");
            // Points become "x y" pairs joined by " , "; e.g. (1,2),(3,4) gives "1 2 , 3 4".
            var allCorrdniatesjoined = string.Join(" , ", coordinates.Select(coord => coord.x + " " + coord.y));
            CreateGeomResult geomResult = new CreateGeomResult();

            try
            {
                DataTable data = webService.CreateAreaGeom(allCorrdniatesjoined, areaId, areaTypeId);
                if (data != null)
                {
                    WS_Configuration.WS_Configuration webService2 = new WS_Configuration.WS_Configuration();
                    // Devices are moved into the area for every system except "NET", and this
                    // happens before the result rows are read.
                    if (system != "NET")
                    {
                        webService2.MoveDevicesToAssociatedArea(system, areaId);
                    }

                    foreach (DataRow dr in data.Rows)
                    {
                        bool isExisted = false;
                        bool isIntersected = false;
                        bool.TryParse(dr["isExisted"].ToString(), out isExisted);
                        bool.TryParse(dr["isIntersected"].ToString(), out isIntersected);
                        string areas = dr["areas"].ToString();

                        geomResult.IsExisted = isExisted;
                        geomResult.areas = areas;
                        geomResult.isIntersected = isIntersected;

                        // Returning inside the loop means only the first row is serialized.
                        return new JavaScriptSerializer().Serialize(geomResult);
                    }
                }
            }
            catch (Exception e)
            {
                geomResult.ErrorMessage = "No data returned from the web service..";
                return new JavaScriptSerializer().Serialize(geomResult);
            }
            geomResult.ErrorMessage = "Wrong Area coordinates";
            return new JavaScriptSerializer().Serialize(geomResult);
           
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Builds tree-node entries for the alarm types of a system. Every entry is followed by a
        /// comma, and the list always ends with a fixed "Unassigned" node with id NULL, so the
        /// array closes cleanly. If the table is null, the result is an empty string rather than
        /// "[]".
        /// </summary>
        private string GetConfiguration(string system)
        {
            WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();

            StringBuilder packet = new StringBuilder();
            DataTable alarmtypes = configuration.GetErrorTypeSystemSettings(system, false);
            if (alarmtypes != null)
            {

                packet.Append("[");
                for (int i = 0; i < alarmtypes.Rows.Count; i++)
                {
                    // Non-editable types are shown in red with a description from the
                    // MenuResources resources, while editable ones show their own encoded text.
                    // The one exception is "System", which is localized.
                    if (!(bool)alarmtypes.Rows[i]["Editable"])
                    {
                        packet.Append("{'text':'<font color=Red>" + ((!string.IsNullOrEmpty(alarmtypes.Rows[i]["TYPEDESCR"].ToString())) ? (string)HttpContext.GetGlobalResourceObject("MenuResources", alarmtypes.Rows[i]["TYPEDESCR"].ToString()) : "") + "</font>','id':'" + alarmtypes.Rows[i]["ID"].ToString() + "',icon:'Img/silk/icons/bullet_black.png',leaf:true}");
                    }
                    else
                    {
                        packet.Append("{'text':'" + ((alarmtypes.Rows[i]["TYPEDESCR"].ToString() == "System") ? (string)HttpContext.GetGlobalResourceObject("MenuResources", "System") : HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(alarmtypes.Rows[i]["TYPEDESCR"].ToString()))) + "','id':'" + alarmtypes.Rows[i]["ID"].ToString() + "',icon:'Img/silk/icons/bullet_black.png',leaf:true}");
                    }
                    packet.Append(",");
                }

                // Uses single-quoted JavaScript literal syntax rather than strict JSON.
                packet.Append("{'text':'<font color=Darkgray>" + (string)HttpContext.GetGlobalResourceObject("WebResources", "Unassigned") + "</font>',id:'NULL',icon:'Img/silk/icons/bullet_black.png',leaf:true}]");

            }
            return packet.ToString();
        }

        /// <summary>
        /// Emits one node per status row, with commas only between entries; if the table is null
        /// the result is an empty string.
        /// </summary>
        private string GetStatusList(string system)
        {
            WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();

            StringBuilder packet = new StringBuilder();
            DataTable alarmtypes = configuration.GetStatusListSystemSettings(system);
            if (alarmtypes != null)
            {

                packet.Append("[");
                for (int i = 0; i < alarmtypes.Rows.Count; i++)
                {

                    packet.Append("{'text':'" + alarmtypes.Rows[i]["Description"].ToString() + "','id':'" + alarmtypes.Rows[i]["StatusID"].ToString() + "',icon:'Img/silk/icons/bullet_black.png',leaf:true}");
                    if (i != alarmtypes.Rows.Count - 1)
                        packet.Append(",");
                }

                packet.Append("]");
            }
            return packet.ToString();
        }


        /// <summary>
        /// Holds one posted point; both values stay strings and are written into the geometry text
        /// unchanged.
        /// </summary>
        public class coordinates
        {
            public coordinates() {}

            public string x { get; set; }
            public string y { get; set; }

        }


        /// <summary>
        /// Serialized as is, so the client sees these exact property names, mixed casing included.
        /// </summary>
        public class CreateGeomResult
        {
            public CreateGeomResult() { }

            public bool IsExisted { get; set; }
            public bool isIntersected { get; set; }

            public string areas { get; set; }

            public string ErrorMessage { get; set; }
        }
    }
}
