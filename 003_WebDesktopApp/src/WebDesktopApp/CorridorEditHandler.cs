/*
 * Serves the corridor editor's requests. Each handler reads its inputs from _context.Request,
 * calls a fresh WS_Corridor proxy one or more times, writes the outcome as JSON with
 * Newtonsoft.Json, then flushes and ends the response. The Get*Details builders give the editor
 * default objects. The Update* helpers save an object's settings as named parameters: each name is
 * looked up, then updated if it exists or created if not. UpdateCorridor and CreateCorridor chain
 * many service calls in a fixed order, and object type 37 selects the path handling both when
 * saving and when loading. Ids that are missing or not numeric in the request become 0.
 */
using System;
using System.Web;
using System.Data;
using EM = TrafficEventManagerClient;
using System.DirectoryServices;

using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using TrafficEventManagerClient;

namespace WebDesktopApp
{
    public partial class CorridorEditHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Saves a path object's display settings as four named parameters on the corridor object,
        /// then its visible and active flags. Each name is fetched first: any returned row means
        /// the parameter exists and is updated, otherwise it is created, so repeated calls still
        /// leave one parameter per name. Each call replaces operationSuccess, so the method returns
        /// the result of the final UpdateObject call, or false when any call throws.
        /// </summary>
        private Boolean UpdatePath(SaveObjectDetails obj)
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();

            Boolean operationSuccess = true;
            try
            {
                // ShowRoadNames is written in its string form. The same
                // look-up-then-update-or-create shape repeats for every parameter name below.
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "ShowRoadNames").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "ShowRoadNames", obj.ShowRoadNames.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "ShowRoadNames", obj.ShowRoadNames.ToString());
                }
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "Auxiliary").Rows.Count != 0)
                {

                    // A null LeftOrRight is stored as an empty string rather than skipped, so the
                    // Auxiliary parameter exists whenever this step completes.
                    if (obj.LeftOrRight != null)
                    {
                        operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "Auxiliary", obj.LeftOrRight.ToString());
                    }
                    else
                    {
                        operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "Auxiliary", "");
                    }


                }
                else
                {

                    if (obj.LeftOrRight != null)
                    {
                        operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "Auxiliary", obj.LeftOrRight.ToString());
                    }
                    else
                    {
                        operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "Auxiliary", "");
                    }

                }
                // TurnOrEntry follows the same rule as LeftOrRight: null becomes an empty string
                // in both the update and the create branch.
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "AuxiliaryType").Rows.Count != 0)
                {
                    if (obj.TurnOrEntry != null)
                    {
                        operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "AuxiliaryType", obj.TurnOrEntry.ToString());
                    }
                    else
                    {
                        operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "AuxiliaryType", "");
                    }
                }
                else
                {
                    if (obj.TurnOrEntry != null)
                    {
                        operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "AuxiliaryType", obj.TurnOrEntry.ToString());
                    }
                    else
                    {
                        operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "AuxiliaryType", "");
                    }
                }

                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
                }

                // Runs only after every parameter write has been made. visible and active are
                // passed on unchanged from the posted object.
                operationSuccess = wscorridor.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);

            }
            catch (Exception e)
            {
                // The exception is not kept; the caller only sees false.
                operationSuccess = false;
            }

            return operationSuccess;
        }
        /// <summary>
        /// Saves a detection unit's settings: one parameter per AssociatedDetector entry, keyed by
        /// the entry name, then CustomVisibility and CustomValue, then the visible and active
        /// flags. The entry names are the keys GetDetectionUnitDetails builds (a ParameterName, or
        /// "Detector_" plus a row ID), so a round trip writes the parameters back under those
        /// names. As in UpdatePath, each write replaces operationSuccess, and only the final
        /// UpdateObject result or an exception decides the return value.
        /// </summary>
        private Boolean UpdateDetectionUnit(SaveObjectDetails obj)
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();

            Boolean operationSuccess = true;
            try
            {

                // A null AssociatedDetector skips the per-detector writes, but the custom values
                // and flags below are still saved.
                if (obj.AssociatedDetector != null)
                {
                    foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> kvp in obj.AssociatedDetector)
                    {
                        // Each key is looked up on its own. A key that returns rows is updated
                        // with the token's text; any other key gets a new parameter.
                        if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, kvp.Key).Rows.Count != 0)
                            operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, kvp.Key, kvp.Value.ToString());
                        else
                            operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, kvp.Key, kvp.Value.ToString());


                    }
                }
                // CustomVisibility and CustomValue are saved the same way as in UpdateController,
                // using their ToString forms.
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
                }
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
                }

                // The flags are saved last, after every parameter write above.
                operationSuccess = wscorridor.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);

            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            return operationSuccess;
        }

        /// <summary>
        /// Saves a controller's ControllerPlan, OperativeMode, CustomVisibility and CustomValue as
        /// parameters, then its visible and active flags. Each parameter is created when its
        /// look-up returns no rows and updated otherwise. Returns the final UpdateObject result, or
        /// false if any step throws.
        /// </summary>
        private Boolean UpdateController(SaveObjectDetails obj)
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();

            Boolean operationSuccess = true;
            try
            {
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "ControllerPlan").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "ControllerPlan", obj.ControllerPlan.ToString());
                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "ControllerPlan", obj.ControllerPlan.ToString());
                }
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "OperativeMode").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "OperativeMode", obj.OperativeMode.ToString());
                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "OperativeMode", obj.OperativeMode.ToString());
                }

                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "CustomVisibility").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "CustomVisibility", obj.CustomVisibility.ToString());
                }
                if (wscorridor.GetParameterValueForObject(obj.CorridorObjectID, "CustomValue").Rows.Count != 0)
                {
                    operationSuccess = wscorridor.UpdateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());

                }
                else
                {
                    operationSuccess = wscorridor.CreateParameterForObject(obj.CorridorObjectID, "CustomValue", obj.CustomValue.ToString());
                }

                // As in the other Update helpers, this last assignment decides the returned value
                // unless an earlier call threw.
                operationSuccess = wscorridor.UpdateObject(obj.CorridorObjectID, obj.visible, obj.active);

            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            return operationSuccess;
        }

        /// <summary>
        /// Answers a details request for one object, with ObjectID and ObjectTypeID read from the
        /// request (0 when absent or not numeric). For any type other than 37, the reply is a
        /// one-item JSON array holding that type's default details. For type 37, it holds the
        /// path's defaults followed by one entry per distinct child path. Every entry gets NaN
        /// offsets, and the response is ended in both branches.
        /// </summary>
        private void GetObjectForSectionDetails()
        {

            Int32 objectID = 0;
            if (_context.Request["ObjectID"] != null)
                Int32.TryParse(_context.Request["ObjectID"], out objectID);
            Int32 objectTypeID = 0;
            if (_context.Request["ObjectTypeID"] != null)
                Int32.TryParse(_context.Request["ObjectTypeID"], out objectTypeID);
            ObjectDetails objectDetails = null;
            List<ObjectDetails> lstObjects = new List<ObjectDetails>();
            // Type 37 goes to the else branch below, which also reads child paths from the
            // service.
            if (objectTypeID != 37)
            {
                // Each case returns a default object with its flags false; only type 12 uses
                // objectID, to list the unit's detectors. An unknown type falls back to a plain
                // ObjectDetails that carries only the fields set after the switch.
                switch (objectTypeID)
                {
                    case 3:
                        objectDetails = GetControllerDetails();
                        break;
                    case 16:
                        objectDetails = GetCameraDetails();
                        break;
                    case 15:
                        objectDetails = GetVMSDetails();
                        break;
                    case 23:
                        objectDetails = GetEnvSensorDetails();
                        break;
                    case 12:
                        objectDetails = GetDetectionUnitDetails(objectID);
                        break;
                    case 24:
                        objectDetails = GetLPRDetails();
                        break;
                    default:
                        objectDetails = new ObjectDetails();
                        break;
                }

                objectDetails.ObjectID = objectID;
                objectDetails.objecttypeid = objectTypeID;
                // Both offsets are NaN in every entry this method returns; no stored position is
                // looked up here.
                objectDetails.OffsetX = float.NaN;
                objectDetails.OffsetY = float.NaN;
                lstObjects.Add(objectDetails);
                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(lstObjects));
            }
            else
            {
                Int32 index;
                WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
                // Each row from GetChildPaths supplies ID_PATH_CHILD, name and ID_TURN_TYPE for
                // one child.
                System.Data.DataTable dtChilds = wscorridor.GetChildPaths(objectID);
                objectDetails = new ObjectDetails();
                // The path's own entry goes into the list first, so the child rows are checked
                // against it too.
                objectDetails = GetPathDefaultDetails();
                objectDetails.ObjectID = objectID;
                objectDetails.objecttypeid = objectTypeID;
                objectDetails.OffsetX = float.NaN;
                objectDetails.OffsetY = float.NaN;
                lstObjects.Add(objectDetails);
                for (index = 0; index < dtChilds.Rows.Count; index++)
                {

                    if (lstObjects.Count > 0)
                    {
                        // An ID already in the list, including the parent's own, is skipped, so
                        // repeated child rows give one entry each. Example: parent 10 with child
                        // rows 11, 11 and 10 yields entries 10 and 11 only.
                        if (lstObjects.Any(item => item.ObjectID == Convert.ToInt32(dtChilds.Rows[index]["ID_PATH_CHILD"])) == false)
                        {
                            objectDetails = new ObjectDetails();
                            objectDetails = GetPathDefaultDetails();
                            objectDetails.ObjectID = Convert.ToInt32(dtChilds.Rows[index]["ID_PATH_CHILD"]);
                            // A DBNull name becomes null through the as cast, not an empty string.
                            objectDetails.description = dtChilds.Rows[index]["name"] as string;
                            objectDetails.objecttypeid = objectTypeID;
                            objectDetails.OffsetX = float.NaN;
                            objectDetails.OffsetY = float.NaN;
                            // CustomValue carries the child's turn type as text: 3 becomes "3",
                            // and a NULL turn type becomes "".
                            if (dtChilds.Rows[index]["ID_TURN_TYPE"] == System.DBNull.Value)
                            {
                                objectDetails.CustomValue = "";
                            }
                            else
                            {
                                objectDetails.CustomValue = Convert.ToInt32(dtChilds.Rows[index]["ID_TURN_TYPE"]).ToString();
                            }
                            lstObjects.Add(objectDetails);
                        }

                    }
                }

                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(lstObjects));
            }
            // Response.End stops processing the request once the body is flushed, so nothing after
            // it reaches the client.
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Builds default detection unit details, with an AssociatedDetector map holding one false
        /// entry per row that GetDetectionUnitObjects returns for the given object. A row's key is
        /// its ParameterName, or "Detector_" plus its ID when the name is null or empty, so ID 42
        /// with no name gives "Detector_42". Two rows with the same key make JObject.Add throw,
        /// because a JObject cannot hold a property name twice.
        /// </summary>
        private DetectionUnitDetails GetDetectionUnitDetails(Int32 ObjectID)
        {
            DetectionUnitDetails obj = new DetectionUnitDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-detection-unit";
            obj.visible = false;
            obj.AssociatedDetector = new Newtonsoft.Json.Linq.JObject();
            obj.Parameters = "";

            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            System.Data.DataTable DetectionUnitObjects = wscorridor.GetDetectionUnitObjects(ObjectID);
            Newtonsoft.Json.Linq.JObject d = new Newtonsoft.Json.Linq.JObject();
            for (int i = 0; i < DetectionUnitObjects.Rows.Count; i++)
            {
                // A DBNull or non-string value gives null through the as cast, which counts as
                // empty and selects the ID-based key.
                if (string.IsNullOrEmpty(DetectionUnitObjects.Rows[i]["ParameterName"] as string))

                    d.Add("Detector_" + DetectionUnitObjects.Rows[i]["ID"], false);
                else
                    d.Add(DetectionUnitObjects.Rows[i]["ParameterName"] as string, false);
            }
            obj.AssociatedDetector = d;


            return obj;
        }

        /// <summary>
        /// Default LPR details: no service call, every flag false and every text empty.
        /// </summary>
        private LPRDetails GetLPRDetails()
        {
            LPRDetails obj = new LPRDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-lprunit";
            obj.Parameters = "";
            obj.visible = false;
            return obj;

        }
        /// <summary>
        /// Builds default environment sensor details plus two maps keyed by ParameterName from
        /// GetDefaultSensorValues. EnvironmentMeasurement holds each default as a bool.
        /// EnvironmentMeasurementLabel holds the text for the same key from the EnvironmentMeasures
        /// global resources. Both maps therefore have the same keys in the same order.
        /// </summary>
        private EnvSensorDetails GetEnvSensorDetails()
        {
            EnvSensorDetails obj = new EnvSensorDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-environmentsensor";
            obj.Parameters = "";
            obj.visible = false;
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            System.Data.DataTable sensor_values = wscorridor.GetDefaultSensorValues();
            Newtonsoft.Json.Linq.JObject d = new Newtonsoft.Json.Linq.JObject();
            Newtonsoft.Json.Linq.JObject l = new Newtonsoft.Json.Linq.JObject();

            for (int i = 0; i < sensor_values.Rows.Count; i++)
            {
                string key = sensor_values.Rows[i]["ParameterName"] as string;
                // Convert.ToBoolean accepts a bool, a number (nonzero is true) or the text True or
                // False in any case. Other text throws FormatException, and a NULL throws
                // InvalidCastException.
                d.Add(key, Convert.ToBoolean(sensor_values.Rows[i]["ParameterValue"]));
                l.Add(key, (string)HttpContext.GetGlobalResourceObject("EnvironmentMeasures", key));
            }
            obj.EnvironmentMeasurement = d;
            obj.EnvironmentMeasurementLabel = l;
            return obj;
        }
        /// <summary>
        /// Default details for a type 37 path: flags false and texts empty, including
        /// ShowRoadNames, Auxiliary, LeftOrRight and TurnOrEntry. UpdatePath stores the
        /// SaveObjectDetails fields LeftOrRight and TurnOrEntry under the parameter names Auxiliary
        /// and AuxiliaryType.
        /// </summary>
        private PathDetails GetPathDefaultDetails()
        {
            PathDetails obj = new PathDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-path";
            obj.Parameters = "";
            obj.visible = false;
            obj.ShowRoadNames = false;
            obj.Auxiliary = false;
            obj.LeftOrRight = "";
            obj.TurnOrEntry = "";
            return obj;
        }

        /// <summary>
        /// Default controller details, with ControllerPlan and OperativeMode false; these are the
        /// two fields UpdateController saves as parameters of the same names.
        /// </summary>
        private ControllerDetails GetControllerDetails()
        {
            ControllerDetails obj = new ControllerDetails();
            obj.active = false;
            obj.ControllerPlan = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-intersection";

            obj.OperativeMode = false;
            obj.Parameters = "";

            obj.visible = false;
            return obj;
        }

        /// <summary>
        /// Default VMS details; MessageSign is the only type-specific field, and it starts false.
        /// </summary>
        private VMSDetails GetVMSDetails()
        {
            VMSDetails obj = new VMSDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.MessageSign = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-variablemessagesign";
            obj.Parameters = "";
            obj.visible = false;
            return obj;
        }

        /// <summary>
        /// Default camera details; Snapshot is the only type-specific field, and it starts false.
        /// </summary>
        private CameraDetails GetCameraDetails()
        {
            CameraDetails obj = new CameraDetails();
            obj.active = false;
            obj.CorridorObjectID = 0;
            obj.CustomValue = "";
            obj.CustomVisibility = false;
            obj.Snapshot = false;
            obj.description = string.Empty;
            obj.iconCls = "icon-camera";
            obj.Parameters = "";
            obj.visible = false;
            return obj;
        }

        /// <summary>
        /// Lists the objects inside one corridor section as a JSON array of tree items. Section and
        /// corridor IDs come from the request and default to 0. BackgroundImageWidth goes through
        /// Convert.ToInt32, which turns an absent value into 0. The section's start and end, in
        /// background length units, are scaled to image pixels, and each object's OffsetX is
        /// shifted by half the image width before the range check. When the corridor details or the
        /// object table are null, nothing is written and the response is not ended here.
        /// </summary>
        private void GetObjectsForSection()
        {
            string textFilter = string.Empty;

            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Int32 CorridorSectionID = 0;
            if (_context.Request["CorridorSectionID"] != null)
                Int32.TryParse(_context.Request["CorridorSectionID"], out CorridorSectionID);

            Int32 CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);

            // Three service reads: the objects for the section and corridor, the corridor row for
            // the background size, and the section row for StartFrom and Length.
            DataTable table = wscorridor.GetObjectsForSection(CorridorSectionID, CorridorID);
            DataTable corridorDetails = wscorridor.GetCorridorDetails(CorridorID);
            DataTable corridorSection = wscorridor.GetCorridorSection(CorridorSectionID);

            if (corridorDetails != null)
            {
                // Only the first corridor row is read; its BackgroundLength is the divisor for the
                // scale below.
                DataRow drCorridor = corridorDetails.Rows[0];
                CorridorDetails corridor = new CorridorDetails();
                corridor.CorridorName = drCorridor["CorridorName"] as string;
                corridor.Background = drCorridor["Background"] as string;
                corridor.BackgroundLength = Convert.ToInt32(drCorridor["BackgroundLength"]);
                Int32 BackgroundImageWidth = Convert.ToInt32(_context.Request["BackgroundImageWidth"]);
                if (table != null)
                {

                    List<Newtonsoft.Json.Linq.JObject> childrenObj = new List<Newtonsoft.Json.Linq.JObject>();
                    DataRow dr = corridorSection.Rows[0];
                    int startFrom = Convert.ToInt32(dr["StartFrom"]);
                    int length = Convert.ToInt32(dr["Length"]);
                    // Example: an image 1000 pixels wide over a background length of 500 gives a
                    // scale of 2. A BackgroundLength of 0 gives an infinite or NaN scale under
                    // float division, not an exception.
                    float CorridorImageScale = (float)BackgroundImageWidth / (float)corridor.BackgroundLength;
                    // With that scale, StartFrom 100 and Length 50 give minX = 200 - 1000 = -800
                    // and maxX = 300 - 1000 = -700.
                    float minX = startFrom * CorridorImageScale - BackgroundImageWidth;  //elimina centratura
                    float maxX = (startFrom + length) * CorridorImageScale - BackgroundImageWidth; //elimina centratura

                    for (Int32 i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow row = table.Rows[i];
                        float offSetX = float.NaN;
                        if (row["OffsetX"] != System.DBNull.Value)
                        {

                            // BackgroundImageWidth / 2 is integer division, so a width of 1001
                            // shifts by 500. With width 1000, a stored OffsetX of 250 becomes
                            // -250.
                            offSetX = Convert.ToSingle(row["OffsetX"]) - BackgroundImageWidth / 2;
                        }

                        // Objects with a NULL OffsetX stay NaN and are left out. Both bounds are
                        // inclusive, so an object exactly at minX or maxX is listed.
                        if (!float.IsNaN(offSetX) && (minX <= offSetX && offSetX <= maxX))
                        {


                            Newtonsoft.Json.Linq.JObject item = new Newtonsoft.Json.Linq.JObject();
                            item.Add("CorridorObjectID", Convert.ToInt32(row["CorridorObjectID"]));
                            item.Add("objecttypeid", Convert.ToInt32(row["ObjectTypeID"]));
                            // A missing or empty description is replaced by "OBJ-" plus the object
                            // ID, e.g. "OBJ-17", used for both description and text.
                            if (string.IsNullOrEmpty(row["Description"] as string))
                            {
                                item.Add("description", "OBJ-" + Convert.ToInt32(row["CorridorObjectID"]).ToString());
                                item.Add("text", "OBJ-" + Convert.ToInt32(row["CorridorObjectID"]).ToString());
                            }
                            else
                            {
                                item.Add("description", row["Description"] as string);
                                item.Add("text", row["Description"] as string);
                            }
                            // The icon class comes from GetIconForType with the row's type
                            // description. expandable false makes each item a leaf.
                            item.Add("iconCls", GetIconForType(row["TypeDescription"] as string));
                            item.Add("expandable", false);
                            childrenObj.Add(item);
                        }
                    }

                    _context.Response.ContentType = "application/json";
                    _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(childrenObj));
                    _context.Response.Flush();
                    _context.Response.End();
                }
            }

        }

        /// <summary>
        /// Deletes the section named by CorridorSectionID and replies with the service's bool
        /// result as JSON. A missing or non-numeric ID is sent as 0.
        /// </summary>
        private void DeleteSection()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Int32 CorridorSectionID = 0;
            if (_context.Request["CorridorSectionID"] != null)
                Int32.TryParse(_context.Request["CorridorSectionID"], out CorridorSectionID);

            Boolean success = wscorridor.DeleteSection(CorridorSectionID);
            _context.Response.ContentType = "application/json";
            _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(success));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Updates a section's description, start and length from the JSON in the data field and
        /// replies true or false. The section ID defaults to 0 as elsewhere.
        /// </summary>
        private void EditSection()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Int32 CorridorSectionID = 0;
            if (_context.Request["CorridorSectionID"] != null)
                Int32.TryParse(_context.Request["CorridorSectionID"], out CorridorSectionID);

            Boolean operationSuccess = true;
            try
            {
                // A missing or malformed data field throws inside the try and is reported as
                // false, the same as a service exception.
                SectionDetails sectionDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<SectionDetails>(_context.Request["data"]);
                operationSuccess = wscorridor.EditSection(CorridorSectionID, sectionDetails.Description, sectionDetails.StartFrom, sectionDetails.Length);
            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            _context.Response.ContentType = "application/json";
            _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(operationSuccess));
            _context.Response.Flush();
            _context.Response.End();
        }


        /// <summary>
        /// Creates a section on the corridor given by CorridorID from the JSON in data. It replies
        /// with the new section ID, read from the id column of the first returned row. On any
        /// exception the body is left empty, so the client gets an empty reply instead of an ID.
        /// </summary>
        private void CreateSection()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Int32 CorridorID = 0;
            if (_context.Request["CorridorID"] != null)
                Int32.TryParse(_context.Request["CorridorID"], out CorridorID);

            Boolean operationSuccess = true;
            Int32 CorridorSectionID = 0;
            try
            {
                SectionDetails sectionDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<SectionDetails>(_context.Request["data"]);
                CorridorSectionID = Convert.ToInt32(wscorridor.CreateSection(CorridorID, sectionDetails.Description, sectionDetails.StartFrom, sectionDetails.Length).Rows[0]["id"]);
            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            _context.Response.ContentType = "application/json";
            if (operationSuccess)
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(CorridorSectionID));
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Returns every row of GetSectionDetails as SectionDetails items wrapped in a
        /// SectionDetailsResponse. When the service returns null, nothing is written and the
        /// response is not ended here.
        /// </summary>
        private void DetailsSection()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Int32 CorridorSectionID = 0;
            if (_context.Request["CorridorSectionID"] != null)
                Int32.TryParse(_context.Request["CorridorSectionID"], out CorridorSectionID);

            DataTable CorridorSection = wscorridor.GetSectionDetails(CorridorSectionID);
            if (CorridorSection != null)
            {
                List<SectionDetails> list = new List<SectionDetails>();
                for (Int32 i = 0; i < CorridorSection.Rows.Count; i++)
                {
                    DataRow row = CorridorSection.Rows[i];
                    SectionDetails sectionDetails = new SectionDetails();
                    sectionDetails.CorridorSectionID = Convert.ToInt32(row["CorridorSectionID"]);
                    sectionDetails.ProgressID = Convert.ToInt32(row["ProgressID"]);
                    sectionDetails.Description = row["Description"] as string;
                    sectionDetails.StartFrom = Convert.ToInt32(row["StartFrom"]);
                    sectionDetails.Length = Convert.ToInt32(row["Length"]);
                    // Visible and Deleted go through Convert.ToBoolean, so a NULL in either column
                    // throws.
                    sectionDetails.Visible = Convert.ToBoolean(row["Visible"]);
                    sectionDetails.Deleted = Convert.ToBoolean(row["Deleted"]);
                    list.Add(sectionDetails);
                }
                SectionDetailsResponse response = new SectionDetailsResponse();
                response.list = list;
                // total is 1 for any number of rows, including none or several.
                response.total = 1;
                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Saves all edits to an existing corridor in one request and replies with a JSON bool.
        /// Inputs are JSON strings in CorridorData, ObjectsCU, SectionsCU, SectionsD, ObjectsD,
        /// arcsCollapsed and arcsTurnPoint, plus arcsToSave when the background changes on a type 2
        /// corridor. The steps run in a fixed order: arc flags with path resets, type 2 background
        /// handling, the corridor row, deleted sections, created or updated sections, deleted
        /// objects, created or updated objects, type 1 path saving and finally object ordering. Any
        /// exception stops the sequence and yields false; steps already done stay done.
        /// </summary>
        private void UpdateCorridor()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            Boolean operationSuccess = true;
            try
            {
                CorridorDetails corridorDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<CorridorDetails>(_context.Request["CorridorData"]);

                List<SaveObjectDetails> objectsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SaveObjectDetails>>(_context.Request["ObjectsCU"]);

                List<SectionDetails> sectionsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SectionDetails>>(_context.Request["SectionsCU"]);

                List<Int32> deletedSections = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(_context.Request["SectionsD"]);

                List<Int32> deletedObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(_context.Request["ObjectsD"]);

                List<ArcsCollapsed> arcsCollapsed = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ArcsCollapsed>>(_context.Request["arcsCollapsed"]);

                List<ArcsTurnPoint> arcsTurnPoint = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ArcsTurnPoint>>(_context.Request["arcsTurnPoint"]);


                // All collapse flags are written before any path is reset, so each reset sees
                // every new collapse state.
                if (arcsCollapsed.Count > 0)
                {
                    for (var index = 0; index < arcsCollapsed.Count; index++)
                    {
                        wscorridor.SetCollapsed(arcsCollapsed[index].ConfigurationID, arcsCollapsed[index].Collapsed);
                    }
                    // ResetPath runs once per run of consecutive entries with the same
                    // CorridorObjectID; IDs 5, 5, 7, 5 reset 5, then 7, then 5 again. Because
                    // lastID starts at 0, entries with ID 0 never cause a reset.
                    Int32 lastID = 0;
                    for (var index = 0; index < arcsCollapsed.Count; index++)
                    {
                        if (lastID != arcsCollapsed[index].CorridorObjectID)
                        {
                            lastID = arcsCollapsed[index].CorridorObjectID;
                            wscorridor.ResetPath(lastID, corridorDetails.CorridorID);
                        }
                    }
                }

                // Turn points follow the same two-pass pattern as collapse flags, so a path listed
                // in both lists is reset in each pass.
                if (arcsTurnPoint.Count > 0)
                {
                    for (var index = 0; index < arcsTurnPoint.Count; index++)
                    {
                        wscorridor.SetTurnPoint(arcsTurnPoint[index].ConfigurationID, arcsTurnPoint[index].TurnPoint);
                    }
                    Int32 lastID = 0;
                    for (var index = 0; index < arcsTurnPoint.Count; index++)
                    {
                        if (lastID != arcsTurnPoint[index].CorridorObjectID)
                        {
                            lastID = arcsTurnPoint[index].CorridorObjectID;
                            wscorridor.ResetPath(lastID, corridorDetails.CorridorID);
                        }
                    }
                }


                // The stored corridor is read before EditCorridor saves the new values below, so
                // these comparisons see the old type and background.
                if (corridorDetails.CorridorTypeID == 2)
                {
                    System.Data.DataTable corridor = wscorridor.GetCorridorDetails(corridorDetails.CorridorID);
                    // The stored type is compared with the posted type 2; when they differ, the
                    // positions of the corridor's objects are reset.
                    if (Convert.ToInt32(corridor.Rows[0]["CorridorTypeID"]) != corridorDetails.CorridorTypeID)
                    {
                        // has been changed
                        wscorridor.ResetObjectsPosition(corridorDetails.CorridorID);
                    }

                    // Only a changed background rebuilds the arcs: the old configuration is
                    // deleted, then one configuration is created per entry of arcsToSave. An
                    // unchanged background leaves the existing arcs as they are.
                    if ((corridor.Rows[0]["Background"] as string) != corridorDetails.Background)
                    {
                        // has been changed
                        wscorridor.DeleteArcsConfiguration(corridorDetails.CorridorID);
                        // then save new
                        List<ArcDetails> arcsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ArcDetails>>(_context.Request["arcsToSave"]);
                        foreach (ArcDetails arcDetail in arcsDetails)
                        {
                            wscorridor.createCorridorConfiguration(corridorDetails.CorridorID, arcDetail.vendor_id, arcDetail.progressID, arcDetail.description, arcDetail.length, arcDetail.lanes, arcDetail.opposite_lanes, arcDetail.oneway);
                        }

                    }
                }

                // Each assignment to operationSuccess replaces the previous one, so the reply
                // reflects the last step that assigned it, not all of them.
                operationSuccess = wscorridor.EditCorridor(corridorDetails.CorridorID, corridorDetails.CorridorName, corridorDetails.Background, corridorDetails.BackgroundLength, corridorDetails.CorridorTypeID);
                // Sections are deleted before the create and update loop runs.
                foreach (Int32 sectionToDelete in deletedSections)
                {
                    operationSuccess = wscorridor.DeleteSection(sectionToDelete);
                }

                foreach (SectionDetails sectionCU in sectionsDetails)
                {
                    // A CorridorSectionID of 0 marks a new section. Creating it counts as success
                    // when the service returns a non-null table.
                    if (sectionCU.CorridorSectionID == 0)
                    {
                        operationSuccess = wscorridor.CreateSection(corridorDetails.CorridorID, sectionCU.Description, sectionCU.StartFrom, sectionCU.Length) != null;
                    }
                    else
                    {
                        operationSuccess = wscorridor.UpdateSection(sectionCU.CorridorSectionID, corridorDetails.CorridorID, sectionCU.Description, sectionCU.StartFrom, sectionCU.Length);
                    }
                }
                // An object's parameters are deleted before the object itself; the results of
                // these two calls are not checked.
                foreach (Int32 objectToDelete in deletedObjects)
                {
                    wscorridor.DeleteObjectParameters(objectToDelete);
                    wscorridor.DeleteObject(objectToDelete);
                }

                foreach (var item in objectsDetails)
                {
                    // As with sections, CorridorObjectID 0 marks a new object. Both helpers
                    // receive the corridor ID along with the object.
                    if (item.CorridorObjectID == 0)
                    {
                        operationSuccess = CreateObjectForCorridor(corridorDetails.CorridorID, item);
                    }
                    else
                    {
                        operationSuccess = UpdateObjectForCorridor(corridorDetails.CorridorID, item);
                    }


                }

                // For type 1 corridors, the path geometry is saved only when at least one posted
                // object has type 37; otherwise CleanDistinctArcs runs on the corridor.
                if (corridorDetails.CorridorTypeID == 1)
                {
                    Boolean includePath = false;
                    foreach (var item in objectsDetails)
                    {
                        if (item.objecttypeid == 37)
                        {
                            includePath = true;
                            break;
                        }
                    }
                    if (includePath)
                    {
                        operationSuccess = wscorridor.SaveAllPath(corridorDetails.CorridorID);// salvo la geografia in maniera generica              
                    }
                    else
                    {
                        wscorridor.CleanDistinctArcs(corridorDetails.CorridorID);
                    }

                }

                // Each object's position in the posted ObjectsCU list, starting at 0, becomes its
                // progress ID, so the stored order is the client's order.
                for (var index = 0; index < objectsDetails.Count; index++)
                {
                    wscorridor.SetProgressIDForObjectsByCorridor(corridorDetails.CorridorID, objectsDetails[index].objecttypeid, objectsDetails[index].ObjectID, index);
                }

            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            // The reply is written after the try block, so it is sent for both outcomes.
            _context.Response.ContentType = "application/json";
            _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(operationSuccess));
            _context.Response.Flush();
            _context.Response.End();


        }

        /// <summary>
        /// Creates a corridor with its sections and objects in one request and replies with the new
        /// corridor ID. The order is: corridor row, arcs for type 2, sections, objects, path
        /// geometry for type 1, then progress IDs by list position. CreateAllPath must succeed
        /// before SetTurnCommonArcs and then FixPath run.
        /// </summary>
        private void CreateCorridor()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();

            // These two lists are read before the try block, so an error while reading them is not
            // turned into a false result by the catch below.
            List<SaveObjectDetails> objectsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SaveObjectDetails>>(_context.Request["ObjectsCU"]);

            List<SectionDetails> sectionsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SectionDetails>>(_context.Request["SectionsCU"]);

            Boolean operationSuccess = true;
            Int32 corridorID = 0;
            try
            {
                CorridorDetails corridorDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<CorridorDetails>(_context.Request["CorridorData"]);

                // The new ID is read from the id column of the first row the service returns, and
                // every later call uses it.
                corridorID = Convert.ToInt32(wscorridor.CreateCorridor(corridorDetails.CorridorName, corridorDetails.Background, corridorDetails.BackgroundLength, corridorDetails.CorridorTypeID).Rows[0]["id"]);
                if (corridorDetails.CorridorTypeID == 2)
                {
                    // Unlike UpdateCorridor, arcsToSave is always read for a type 2 corridor here,
                    // with no background comparison.
                    List<ArcDetails> arcsDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ArcDetails>>(_context.Request["arcsToSave"]);
                    foreach (ArcDetails arcDetail in arcsDetails)
                    {
                        wscorridor.createCorridorConfiguration(corridorID, arcDetail.vendor_id, arcDetail.progressID, arcDetail.description, arcDetail.length, arcDetail.lanes, arcDetail.opposite_lanes, arcDetail.oneway);
                    }
                }
                foreach (SectionDetails sectionCU in sectionsDetails)
                {
                    // Success means CreateSection returned a non-null table; the new section IDs
                    // are not read back.
                    operationSuccess = wscorridor.CreateSection(corridorID, sectionCU.Description, sectionCU.StartFrom, sectionCU.Length) != null;
                }
                foreach (var item in objectsDetails)
                {
                    // Every posted object is created; CorridorObjectID values are not checked
                    // here.
                    operationSuccess = CreateObjectForCorridor(corridorID, item);
                }
                if (corridorDetails.CorridorTypeID == 1)
                {
                    Boolean includePath = false;
                    foreach (var item in objectsDetails)
                    {
                        if (item.objecttypeid == 37)
                        {
                            includePath = true;
                            break;
                        }
                    }
                    // Path geometry is created only when a type 37 object was posted. With none,
                    // nothing path-related runs, unlike UpdateCorridor, which calls
                    // CleanDistinctArcs in that case.
                    if (includePath)
                    {
                        operationSuccess = wscorridor.CreateAllPath(corridorID);// salvo la geografia in maniera generica     
                        if (operationSuccess)
                        {
                            wscorridor.SetTurnCommonArcs(corridorID);
                            wscorridor.FixPath(corridorID);
                        }
                    }                   

                }
                // Progress IDs use each object's ObjectID and its index in ObjectsCU.
                for (var index = 0; index < objectsDetails.Count; index++)
                {
                    wscorridor.SetProgressIDForObjectsByCorridor(corridorID, objectsDetails[index].objecttypeid, objectsDetails[index].ObjectID, index);
                }
            }
            catch (Exception e)
            {
                operationSuccess = false;
            }
            _context.Response.ContentType = "application/json";

            // The corridor ID is written only when the last assigned result is true. Otherwise the
            // body is empty, even though the corridor row may already exist.
            if (operationSuccess)
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(corridorID));
            _context.Response.Flush();
            _context.Response.End();
        }



    }
}
