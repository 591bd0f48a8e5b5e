/*
 * Serves corridor-view requests as JSON: it lists destination-node SVG files, returns SVG text for
 * a chosen node or a corridor background, passes path and feature edits to the WS_Corridor
 * service, and returns per-object parameter lists for map features. Most request methods follow
 * one pattern: read and convert values from _context.Request, call a freshly created WS_Corridor
 * proxy, build JObjects or response classes, then serialize, write, flush and end the response.
 * GetFeatureHistoryDetails handles VMS and camera objects over a date range and hands every other
 * type to GetFeatureDetails, which routes each type to its own method or to a shared three-field
 * row format. The debugging field makes the file-reading methods use a fixed local folder instead
 * of one mapped from the application root.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Corridor;

namespace WebDesktopApp
{
    public partial class CorridorShowHandler : OmniaBaseHandler
    {
 #region private method

        /// <summary>
        /// Writes the names of all .svg files in the destination-node folder as {list, total}, with
        /// total equal to the number of names; an empty folder gives an empty list and total 0.
        /// </summary>
        private void GetAvailableDestinationNode()
        {
            // The folder is found from the application root through MapPath; when debugging is
            // set, the fixed local folder below replaces it.
            String destinationNodeLocation = HttpContext.Current.Server.MapPath("~/../WebData/Backgrounds/Corridors/DestinationNodes");
            if (debugging)
            {
                destinationNodeLocation = "C:\\Omnia\\Web\\WebData\\Backgrounds\\Corridors\\DestinationNodes";
            }
            // GetFiles throws if the folder does not exist, and then no JSON is written.
            var d = new System.IO.DirectoryInfo(destinationNodeLocation);
            // Only the bare file name is kept; GetIntersectionSvg takes such a name and rebuilds
            // the full path in the same folder.
            System.IO.FileInfo[] Files = d.GetFiles("*.svg");
            List<SVGDestinationNodeFile> fileList = new List<SVGDestinationNodeFile>(); 

            foreach (System.IO.FileInfo file in Files)
            {
                SVGDestinationNodeFile svgDestinationNodeFile = new SVGDestinationNodeFile();
                svgDestinationNodeFile.Filename = file.Name;
                fileList.Add(svgDestinationNodeFile);
            }

            SVGDestinationNodeFileResponse svgDestinationNodeFileResponse = new SVGDestinationNodeFileResponse();
            svgDestinationNodeFileResponse.list = fileList;
            svgDestinationNodeFileResponse.total = fileList.Count;
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(svgDestinationNodeFileResponse));
            _context.Response.Flush();
            // Response.End stops request processing here, so nothing more can be appended to this
            // JSON.
            _context.Response.End();
        }

        /// <summary>
        /// The argument is a local file path, which WebClient treats as a file URI, so this reads
        /// the whole file and returns it as one string decoded with the client's default encoding.
        /// </summary>
        private string GetSvgContent(string path)
        {
            WebClient wc = new WebClient();
            return wc.DownloadString(path);
        }

        /// <summary>
        /// Returns a one-element JSON array whose single object holds the full SVG text of the
        /// requested destination-node file under "svgContent".
        /// </summary>
        private void GetIntersectionSvg()
        {
            List<JObject> queryResponse = new List<JObject>();

            JObject obj = new JObject();
            // Path.GetFileName keeps just the last segment of the requested name, so
            // "x/y/node.svg" becomes "node.svg" and the file is always looked for directly in the
            // destination-node folder.
            string fileName = System.IO.Path.GetFileName(_context.Request["fileName"]);
            string destinationNodeLocation = HttpContext.Current.Server.MapPath("~/../WebData/Backgrounds/Corridors/DestinationNodes")+"\\"+fileName;

            if (debugging)
            {
                destinationNodeLocation = "C:\\Omnia\\Web\\WebData\\Backgrounds\\Corridors\\DestinationNodes\\" + fileName;
            }

            // The text is placed unchanged into the object; the serializer escapes quotes and line
            // breaks so it survives as a JSON string value.
            String svgContent = GetSvgContent(destinationNodeLocation);
            obj.Add("svgContent", svgContent);
            queryResponse.Add(obj);

            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
            _context.Response.Flush();
            _context.Response.End();
        }

       

        /// <summary>
        /// Looks up one corridor and returns a one-element array: type 1 adds the SVG background
        /// file text, type 2 adds the arc configuration; with no corridorID, or any other type, the
        /// response is an empty array.
        /// </summary>
        private void GetCorridorBackground()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();
            List<JObject> queryResponse = new List<JObject>();
            JObject obj = new JObject();

            if (_context.Request["corridorID"] != null)
            {
                int corridorID = 0;
                // A non-numeric corridorID leaves the value at 0, and the service is still asked
                // for corridor 0.
                Int32.TryParse(_context.Request["corridorID"], out corridorID);
                DataTable corridorTable = ws_corridor.GetCorridorDetails(corridorID);
                // Only the first row is read; an empty details table makes Rows[0] throw before
                // any response is written.
                Int32 corridorType = Convert.ToInt32(corridorTable.Rows[0]["CorridorTypeID"]);
                obj.Add("CorridorType", corridorType);
                obj.Add("backgroundLength", Convert.ToInt32(corridorTable.Rows[0]["BackgroundLength"]));
                obj.Add("PathScale", Convert.ToInt32(corridorTable.Rows[0]["PathScale"]));
                // The common fields are put on obj first, but obj reaches the response only in the
                // type 1 and type 2 branches; for other types they are dropped and "[]" is
                // written.
                if (corridorType == 1)
                {
                    // A database null becomes a null name here, and the path then ends at the
                    // folder separator.
                    String fileName = corridorTable.Rows[0]["Background"] as String;

                    string backgroundsLocation = HttpContext.Current.Server.MapPath("~/../WebData/Backgrounds/Corridors") + "\\" + fileName;
                    if (debugging)
                    {
                        backgroundsLocation = "C:\\Omnia\\Web\\WebData\\Backgrounds\\Corridors\\" + fileName;
                    }

                    WebClient wc = new WebClient();
                    string download = wc.DownloadString(backgroundsLocation);
                    // "svgXml" carries the raw file text, which the caller receives as a JSON
                    // string.
                    obj.Add("svgXml", download);
                    queryResponse.Add(obj);
                }
                else if (corridorType==2)
                {
                    // Each row of the arc table becomes one JObject, kept in table order.
                    DataTable arcs = ws_corridor.GetArcsConfigurationForCorridor(corridorID);
                    List<JObject> arcsList = new List<JObject>();
                    for (int i = 0; i < arcs.Rows.Count; i++)
                    {
                        DataRow arcRow = arcs.Rows[i];
                        JObject arc = new JObject();
                        arc.Add("vendor_id", Convert.ToString(arcRow["vendor_id"]));
                        arc.Add("progressID", Convert.ToInt32(arcRow["progressID"]));
                        arc.Add("description", arcRow["description"] as String);
                        arc.Add("length", Convert.ToInt32(arcRow["length"]));
                        arc.Add("lanes", Convert.ToInt32(arcRow["lanes"]));
                        arc.Add("opposite_lanes", Convert.ToInt32(arcRow["opposite_lanes"]));
                        arc.Add("oneway", Convert.ToBoolean(arcRow["oneway"]));
                        arcsList.Add(arc);
                    }
                    // The arc list is serialized to a string before being added, so "arcs" holds
                    // JSON text inside JSON, e.g. "arcs":"[{\"vendor_id\":\"7\",...}]", and must
                    // be parsed a second time by the reader.
                    obj.Add("arcs", JsonConvert.SerializeObject(arcsList));
                    queryResponse.Add(obj);
                }
                
            }
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Forwards a path edit for one corridor object to the service and writes its boolean
        /// result as the JSON literal true or false.
        /// </summary>
        private void UpdatePath()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws_corridor = new WebDesktopApp.WS_Corridor.WS_Corridor();
            // These are the values sent when a parameter is missing or not numeric.
            int CorridorObjectID = 0; int IsAuxiliary = 0; int MaxArcPositionAuxiliary = -1;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }

            // Both strings go to the service exactly as received and are null when absent.
            String changeddata = _context.Request["changeddata"];
            String lastcoordinate = _context.Request["lastcoordinate"];
            // TryParse sets its output to 0 on failure, so a missing IsAuxiliary is sent as 0.
            Int32.TryParse(_context.Request["IsAuxiliary"], out IsAuxiliary);
            String IsEntryOrTurn = _context.Request["IsEntryOrTurn"];
            // TryParse would leave 0 on failure, so -1 is set again here; without this a missing
            // or non-numeric value would reach the service as 0 instead of -1.
            if (!Int32.TryParse(_context.Request["MaxArcPositionAuxiliary"], out MaxArcPositionAuxiliary)) MaxArcPositionAuxiliary = -1;

            // A missing IsEntryOrTurn is sent as an empty string, so the service never receives
            // null for it.
            if (IsEntryOrTurn == null)
            {
                IsEntryOrTurn = "";
            }

            bool updateStatus = ws_corridor.UpdatePath(CorridorObjectID, changeddata, lastcoordinate, IsAuxiliary, IsEntryOrTurn, MaxArcPositionAuxiliary);
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(updateStatus));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Collects a feature's placement and label settings from the request and passes them all
        /// to the service in one call; each absent value keeps its default (0 offsets, hidden
        /// label, empty colour, 100 percent size).
        /// </summary>
        private void UpdateFeature()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor ws_corridor = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int CorridorObjectID = 0;

            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }

            float OffsetX = 0;
            if (_context.Request["OffsetX"] != null)
            {
                // Parsing uses the invariant culture, so "1.5" means 1.5 whatever the server's
                // culture; a present but non-numeric value throws FormatException, unlike the
                // TryParse used for the object ID.
                OffsetX = float.Parse(_context.Request["OffsetX"], CultureInfo.InvariantCulture);
            }

            float OffsetY = 0;
            if (_context.Request["OffsetY"] != null)
            {
                OffsetY = float.Parse(_context.Request["OffsetY"], CultureInfo.InvariantCulture);
            }

            float LabelOffsetX = 0;
            if (_context.Request["LabelOffsetX"] != null)
            {
                LabelOffsetX = float.Parse(_context.Request["LabelOffsetX"], CultureInfo.InvariantCulture);
            }

            float LabelOffsetY = 0;
            if (_context.Request["LabelOffsetY"] != null)
            {
                LabelOffsetY = float.Parse(_context.Request["LabelOffsetY"], CultureInfo.InvariantCulture);
            }

            float TooltipOffsetX = 0;
            if (_context.Request["TooltipOffsetX"] != null)
            {
                TooltipOffsetX = float.Parse(_context.Request["TooltipOffsetX"], CultureInfo.InvariantCulture);
            }

            float TooltipOffsetY = 0;
            if (_context.Request["TooltipOffsetY"] != null)
            {
                TooltipOffsetY = float.Parse(_context.Request["TooltipOffsetY"], CultureInfo.InvariantCulture);
            }

            bool LabelVisibility = false;
            if (_context.Request["LabelVisibility"] != null)
            {
                // Convert.ToBoolean on a string accepts "true" or "false" in any letter case; any
                // other text throws.
                LabelVisibility = Convert.ToBoolean(_context.Request["LabelVisibility"]);
            }

            string LabelColor = string.Empty;
            if (_context.Request["LabelColor"] != null)
            {
                // The colour arrives without its hash sign: "ff0000" is stored as "#ff0000", and
                // an empty value becomes "#".
                LabelColor = "#" + _context.Request["LabelColor"];
            }

            int ResizePercentage = 100;
            if (_context.Request["ResizePercentage"] != null)
            {
                // A present but non-numeric value throws here; only an absent one falls back to
                // 100.
                ResizePercentage = Convert.ToInt32(_context.Request["ResizePercentage"]);
            }

            // In the service argument order the label visibility and colour sit between the label
            // offsets and the tooltip offsets.
            bool updateStatus = ws_corridor.UpdateFeature(CorridorObjectID, OffsetX, OffsetY, LabelOffsetX, LabelOffsetY, LabelVisibility, LabelColor, TooltipOffsetX, TooltipOffsetY, ResizePercentage);
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(updateStatus));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// For VMS and camera objects, builds the same parameter list as GetVMSDetails and
        /// GetCameraDetails, but the message sign or snapshot is taken from history for ObjectID
        /// between startdate and enddate; every other type goes to GetFeatureDetails, which ignores
        /// the dates.
        /// </summary>
        private void GetFeatureHistoryDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int ObjectTypeID = 0;
            if (_context.Request["ObjectTypeID"] != null)
            {
                Int32.TryParse(_context.Request["ObjectTypeID"], out ObjectTypeID);
            }
            int ObjectID = 0;
            if (_context.Request["ObjectID"] != null)
            {
                Int32.TryParse(_context.Request["ObjectID"], out ObjectID);
            }
            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            // The dates are passed to the service as raw strings, null when absent, with no
            // parsing here.
            String startDate = _context.Request["startdate"];
            String endDate = _context.Request["enddate"];

            DataTable queryResult = new DataTable();

            switch (ObjectTypeID)
            {
                case (int)OmniaLayerItem.ITEM_TYPE.VMS:
                    queryResult = ws_corridor.GetVMSDetails(CorridorID, CorridorObjectID);
                    if (queryResult != null)
                    {
                        List<JObject> queryResponse = new List<JObject>();
                        for (int i = 0; i < queryResult.Rows.Count; i++)
                        {
                            DataRow queryRow = queryResult.Rows[i];
                            // The "MessageSign" row is replaced by a history lookup; all other
                            // rows are copied as they are; a row whose ParameterName is null makes
                            // Equals throw.
                            if ((queryRow["ParameterName"] as String).Equals("MessageSign"))
                            {
                                // When the MessageSign flag is false the row is left out entirely,
                                // while other parameters are kept whatever their flag.
                                if (Convert.ToBoolean(queryRow["Flag"]))
                                {
                                    DataTable messageSignTable = ws_corridor.getVMSMessageSigntHistory(ObjectID, startDate, endDate);
                                    if (messageSignTable != null)
                                    {
                                        // The history value is added only when exactly one row
                                        // comes back; zero or several rows leave MessageSign out.
                                        if (messageSignTable.Rows.Count == 1)
                                        {
                                            JObject obj = new JObject();
                                            obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                            obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                            // The stored bytes are decoded as text with
                                            // Encoding.Default, the system code page on .NET
                                            // Framework.
                                            obj.Add("ParameterValue", System.Text.Encoding.Default.GetString((byte[])messageSignTable.Rows[0]["MessageSign"]).ToString());
                                            queryResponse.Add(obj);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                JObject obj = new JObject();
                                obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                                queryResponse.Add(obj);
                            }
                        }
                        // The response is written only when the details table is non-null; a null
                        // table writes nothing and ends in the break below.
                        _context.Response.ContentType = "application/json";
                        _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                        _context.Response.Flush();
                        _context.Response.End();
                    }
                    break;
                // Mirrors the VMS case, with "Snapshot" as the replaced parameter and the camera
                // snapshot history as its source.
                case (int)OmniaLayerItem.ITEM_TYPE.CAMERA:
                    queryResult = ws_corridor.GetCameraDetails(CorridorID, CorridorObjectID);
                    if (queryResult != null)
                    {
                        List<JObject> queryResponse = new List<JObject>();
                        for (int i = 0; i < queryResult.Rows.Count; i++)
                        {
                            DataRow queryRow = queryResult.Rows[i];
                            if ((queryRow["ParameterName"] as String).Equals("Snapshot"))
                            {
                                if (Convert.ToBoolean(queryRow["Flag"]))
                                {
                                    DataTable messageSignTable = ws_corridor.getCameraSnapshotHistory(ObjectID, startDate, endDate);
                                    if (messageSignTable != null)
                                    {
                                        if (messageSignTable.Rows.Count == 1)
                                        {
                                            JObject obj = new JObject();
                                            obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                            obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                            // The snapshot bytes are turned into a string in the
                                            // same way as the message sign above.
                                            obj.Add("ParameterValue", System.Text.Encoding.Default.GetString((byte[])messageSignTable.Rows[0]["Snapshot"]).ToString());
                                            queryResponse.Add(obj);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                JObject obj = new JObject();
                                obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                                queryResponse.Add(obj);
                            }
                        }
                        _context.Response.ContentType = "application/json";
                        _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                        _context.Response.Flush();
                        _context.Response.End();
                    }
                    break;
                // An ObjectTypeID that is missing or not numeric is 0 and also arrives here.
                default:
                    GetFeatureDetails();
                    break;
            }

        }

        /// <summary>
        /// Writes {list} with the objects of one layer in a corridor for a date range; a missing
        /// date or an unknown layer id gives an empty list, not an error.
        /// </summary>
        private void GetLayerFeatureAtTime()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            // Both dates stay null when absent; each is required before any query is made.
            String startDate = null;
            if (_context.Request["startdate"] != null)
            {
                startDate = _context.Request["startdate"];
            }

            String endDate = null;
            if (_context.Request["enddate"] != null)
            {
                endDate = _context.Request["enddate"];
            }

            string LayerID = string.Empty;
            if (_context.Request["layerid"] != null)
            {
                // Layer ids are matched case-sensitively against the lowercase names below; any
                // other value leaves queryResult null.
                LayerID = _context.Request["layerid"].ToString();
            }


            List<GenerericObjectDetails> listObjects = new List<GenerericObjectDetails>();
            DataTable queryResult = null;

            if (startDate != null && endDate != null)
            {
                switch (LayerID)
                {
                    case "cameras":
                        queryResult = ws_corridor.GetCameraObjectsInCorridor(CorridorID, startDate, endDate);
                        break;
                        
                    case "controllers":
                        queryResult = ws_corridor.GetControllerObjectsInCorridor(CorridorID, startDate, endDate);
                        break;

                    case "lprunits":
                        queryResult = ws_corridor.GetLPRObjectsInCorridor(CorridorID, startDate, endDate);
                        break;

                    case "variablemessagesigns":
                        queryResult = ws_corridor.GetVMSObjectsInCorridor(CorridorID, startDate, endDate);
                        break;

                    case "detectionunits":
                        queryResult = ws_corridor.GetDetectionUnitObjectsInCorridor(CorridorID, startDate, endDate);
                        break;

                    case "environmentsensors":
                        queryResult = ws_corridor.GetEnvironmentSensorObjectsInCorridor(CorridorID, startDate, endDate);
                        break;
                }

                if (queryResult != null)
                {
                    for (int i = 0; i < queryResult.Rows.Count; i++)
                    {
                        DataRow Row = queryResult.Rows[i];
                        // Every row is passed to addObjectToList with true, so the list keeps the
                        // table's row order.
                        addObjectToList(listObjects, Row, true);
                    }
                }
            }
            GenericObjectDetailsResponse obj = new GenericObjectDetailsResponse();
            obj.list = listObjects;
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(obj));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Parses a date string with the invariant culture and returns null instead of throwing on
        /// any failure, including a null argument.
        /// </summary>
        private static DateTime? GetDateFromString(string sDate)
        {
            DateTime? dtResult = null;
            try
            {   //quyere al viene la date è in formato InvariantCulture
                dtResult = DateTime.Parse(sDate, CultureInfo.InvariantCulture);
            }
            catch { dtResult = null; }
            return dtResult;
        }

        /// <summary>
        /// Routes by ObjectTypeID: controllers and LPR units use the shared three-field row format
        /// written below, while detection units, VMS, cameras and environment sensors are handled
        /// by their own methods.
        /// </summary>
        private void GetFeatureDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int ObjectTypeID = 0;
            if (_context.Request["ObjectTypeID"] != null)
            {
                Int32.TryParse(_context.Request["ObjectTypeID"], out ObjectTypeID);
            }
            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            // The table starts empty but not null, so for a type not listed below the block at the
            // end writes "[]".
            DataTable queryResult = new DataTable();

            switch (ObjectTypeID)
            {
                case (int)OmniaLayerItem.ITEM_TYPE.CONTROLLER:
                    queryResult = ws_corridor.GetControllerFeatureDetails(CorridorID, CorridorObjectID);
                    break;
                case (int)OmniaLayerItem.ITEM_TYPE.DETECTION_UNIT:
                    // Returning here skips the shared output block below.
                    GetDetectionUnitsObjectDetails();
                    return;
                case (int)OmniaLayerItem.ITEM_TYPE.LPRUNIT:
                    queryResult = ws_corridor.GetALPRFeatureDetails(CorridorID, CorridorObjectID);
                    break;
                case (int)OmniaLayerItem.ITEM_TYPE.VMS:
                    // After this call queryResult is still the empty table; if the called method
                    // already ended the response, nothing below runs, but if its service returned
                    // null, the block below writes "[]".
                    GetVMSDetails();
                    break;
                case (int)OmniaLayerItem.ITEM_TYPE.CAMERA:
                    GetCameraDetails();
                    break;
                case (int)OmniaLayerItem.ITEM_TYPE.ENVIRONMENTSENSOR:
                    GetEnvironmentSensorObjectDetails();
                    break;
                
            }

            // queryResult is null only when the controller or LPR query returns null, and then
            // nothing is written.
            if (queryResult != null)
            {
                List<JObject> queryResponse = new List<JObject>();
                for (int i = 0; i < queryResult.Rows.Count; i++)
                {
                    DataRow queryRow = queryResult.Rows[i];
                    JObject obj = new JObject();
                    obj.Add("ParameterName", queryRow["ParameterName"] as String);
                    obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                    obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                    queryResponse.Add(obj);
                }
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Lists a VMS object's parameters, replacing the "MessageSign" row with the sign's current
        /// content found by CorridorObjectID instead of a history range.
        /// </summary>
        private void GetVMSDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            DataTable queryResult = ws_corridor.GetVMSDetails(CorridorID, CorridorObjectID);
            if (queryResult != null)
            {
                List<JObject> queryResponse = new List<JObject>();
                for (int i = 0; i < queryResult.Rows.Count; i++)
                {
                    DataRow queryRow = queryResult.Rows[i];
                    // A flagged MessageSign row is kept only if exactly one sign row exists; an
                    // unflagged one is dropped, and other rows are copied unchanged.
                    if ((queryRow["ParameterName"] as String).Equals("MessageSign"))
                    {
                        if (Convert.ToBoolean(queryRow["Flag"]))
                        {
                            DataTable messageSignTable = ws_corridor.GetVMSMessageSign(CorridorObjectID);
                            if (messageSignTable != null)
                            {
                                if (messageSignTable.Rows.Count == 1)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                    obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                    // The message sign bytes are decoded with the system default
                                    // code page.
                                    obj.Add("ParameterValue", System.Text.Encoding.Default.GetString((byte[])messageSignTable.Rows[0]["MessageSign"]).ToString());
                                    queryResponse.Add(obj);
                                }
                            }
                        }
                    }
                    else
                    {
                        JObject obj = new JObject();
                        obj.Add("ParameterName", queryRow["ParameterName"] as String);
                        obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                        obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                        queryResponse.Add(obj);
                    }
                }
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Lists a camera object's parameters, with the "Snapshot" row filled from the current
        /// snapshot found by CorridorObjectID.
        /// </summary>
        private void GetCameraDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            DataTable queryResult = ws_corridor.GetCameraDetails(CorridorID, CorridorObjectID);
            if (queryResult != null)
            {
                List<JObject> queryResponse = new List<JObject>();
                for (int i = 0; i < queryResult.Rows.Count; i++)
                {
                    DataRow queryRow = queryResult.Rows[i];
                    if ((queryRow["ParameterName"] as String).Equals("Snapshot"))
                    {
                        // A Snapshot row with a false flag, or without exactly one snapshot row,
                        // is left out of the response.
                        if (Convert.ToBoolean(queryRow["Flag"]))
                        {
                            DataTable messageSignTable = ws_corridor.GetCameraSnapshot(CorridorObjectID);
                            if (messageSignTable != null)
                            {
                                if (messageSignTable.Rows.Count == 1)
                                {
                                    JObject obj = new JObject();
                                    obj.Add("ParameterName", queryRow["ParameterName"] as String);
                                    obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                                    obj.Add("ParameterValue", System.Text.Encoding.Default.GetString((byte[])messageSignTable.Rows[0]["Snapshot"]).ToString());
                                    queryResponse.Add(obj);
                                }
                            }
                        }
                    }
                    else
                    {
                        JObject obj = new JObject();
                        obj.Add("ParameterName", queryRow["ParameterName"] as String);
                        obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));
                        obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                        queryResponse.Add(obj);
                    }
                }
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Lists an environment sensor's parameters with localized names; each flagged measure is
        /// filled with its current value and each unflagged one with an empty string.
        /// </summary>
        private void GetEnvironmentSensorObjectDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            DataTable queryResult = ws_corridor.GetEnvironmentSensorDetails(CorridorID, CorridorObjectID);
            if (queryResult != null)
            {
                List<JObject> queryResponse = new List<JObject>();
                for (int i = 0; i < queryResult.Rows.Count; i++)
                {
                    DataRow queryRow = queryResult.Rows[i];
                    JObject obj = new JObject();

                    // ParameterName is used as a key in the EnvironmentMeasures global resources,
                    // so the client gets the localized label; the checks below still use the raw
                    // name.
                    String Description = (String)HttpContext.GetGlobalResourceObject("EnvironmentMeasures",(queryRow["ParameterName"] as String));

                    obj.Add("ParameterName", Description);
                    obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));

                    // The two custom rows pass their stored value through whatever their flag is.
                    if ((queryRow["ParameterName"] as String).Equals("CustomVisibility") || (queryRow["ParameterName"] as String).Equals("CustomValue"))
                    {
                        obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                    }
                    else if (Convert.ToBoolean(queryRow["Flag"]))
                    {
                        String dectionLocationText = queryRow["ParameterName"] as String;
                        // The live value is looked up by the raw parameter name, not the localized
                        // label.
                        DataTable messageSignTable = ws_corridor.GetSensorValue(dectionLocationText);

                        if (messageSignTable.Rows.Count > 0)
                        {
                            Object value = messageSignTable.Rows[0]["MeasureValue"];

                            // The first row's MeasureValue is turned into text by its own
                            // ToString; a database null gives "".
                            var stringValue = messageSignTable.Rows.Count > 0 ? value.ToString() : "";

                            obj.Add("ParameterValue", stringValue);
                        }
                        else
                        {
                            obj.Add("ParameterValue", "");
                        }
                    }
                    else
                    {
                        // An unflagged measure is still listed, with an empty value.
                        obj.Add("ParameterValue", "");
                    }

                    queryResponse.Add(obj);
                }
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Lists a detection unit's parameters; each flagged detector row gets its current
        /// Vehicles, Speed, Occupancy and Accuracy as a nested JSON string, and an unflagged one an
        /// empty string.
        /// </summary>
        private void GetDetectionUnitsObjectDetails()
        {
            WS_Corridor.WS_Corridor ws_corridor = new WS_Corridor.WS_Corridor();

            int CorridorObjectID = 0;
            if (_context.Request["CorridorObjectID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorObjectID"], out CorridorObjectID);
            }
            int CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
            {
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);
            }

            DataTable queryResult = ws_corridor.GetDetectionUnitDetails(CorridorID, CorridorObjectID);
            if (queryResult != null)
            {
                List<JObject> queryResponse = new List<JObject>();
                for (int i = 0; i < queryResult.Rows.Count; i++)
                {
                    DataRow queryRow = queryResult.Rows[i];
                    JObject obj = new JObject();
                    // v2 is created fresh for each row, so measures never carry over from one
                    // detector row to the next.
                    JObject v2 = new JObject();
                    obj.Add("ParameterName", queryRow["ParameterName"] as String);
                    obj.Add("Flag", Convert.ToBoolean(queryRow["Flag"]));

                    if ((queryRow["ParameterName"] as String).Equals("CustomVisibility") || (queryRow["ParameterName"] as String).Equals("CustomValue"))
                    {
                        obj.Add("ParameterValue", queryRow["ParameterValue"] as String);
                    }
                    else if (Convert.ToBoolean(queryRow["Flag"]))
                    {
                        String dectionLocationText = queryRow["ParameterName"] as String;

                        // For example "DU_12" and "DU_12_north" match, while "DU_north" and
                        // "DU_12a" do not.
                        Regex v1P = new System.Text.RegularExpressions.Regex(@"^[^_]*_[0-9]+(_|$)");
                        // The pattern requires only digits between the first underscore and the
                        // next underscore or the end, so only such names take this branch.
                        if (v1P.IsMatch(dectionLocationText))
                        {

                            // The second underscore-separated segment is the detector ID:
                            // "DU_12_north" gives 12; a digit run too long for Int32 throws
                            // OverflowException.
                            int detectorID = Convert.ToInt32(dectionLocationText.Split('_')[1]);
                            DataTable messageSignTable = ws_corridor.GetDetectorDetailsFromID(detectorID);
                            // Only the first row is read; an empty table makes Rows[0] throw
                            // before a response is written.
                            v2.Add("Vehicles", Convert.ToInt32(messageSignTable.Rows[0]["Vehicles"]));
                            v2.Add("Speed", Convert.ToSingle(messageSignTable.Rows[0]["Speed"]));
                            v2.Add("Occupancy", Convert.ToSingle(messageSignTable.Rows[0]["Occupancy"]));
                            v2.Add("Accuracy", Convert.ToSingle(messageSignTable.Rows[0]["Accuracy"]));
                        }
                        else
                        {
                            // A name without a numeric ID segment is looked up by its full text.
                            DataTable messageSignTable = ws_corridor.GetDetectorDetailsFromDescription(dectionLocationText);
                            v2.Add("Vehicles", Convert.ToInt32(messageSignTable.Rows[0]["Vehicles"]));
                            v2.Add("Speed", Convert.ToSingle(messageSignTable.Rows[0]["Speed"]));
                            v2.Add("Occupancy", Convert.ToSingle(messageSignTable.Rows[0]["Occupancy"]));
                            v2.Add("Accuracy", Convert.ToSingle(messageSignTable.Rows[0]["Accuracy"]));
                        }
                        // The measures are serialized to a string first, so ParameterValue looks
                        // like "{\"Vehicles\":10,\"Speed\":...}" and must be parsed again by the
                        // reader.
                        obj.Add("ParameterValue", JsonConvert.SerializeObject(v2));
                    }
                    else
                    {
                        // Unflagged detectors are listed with an empty value and no measure
                        // lookup.
                        obj.Add("ParameterValue", "");
                    }

                    queryResponse.Add(obj);
                }
                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(queryResponse));
                _context.Response.Flush();
                _context.Response.End();
            }
        }
#endregion
    }
}
