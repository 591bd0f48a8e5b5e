/*
 * Handles corridor editing on the server through the WS_Corridor service: it creates or updates
 * objects attached to a corridor, returns corridor details and corridor sections as JSON,
 * translates user-activity report rows into localized text, and maps type names to icon CSS
 * classes. Creating an object first checks whether it already exists, then inserts it, writes
 * parameters that depend on its type, and finally creates or updates CustomVisibility and
 * CustomValue. Updating an object picks a per-type update method based on the object type. The
 * JSON handlers read corridorID from the current request, query the service, serialize the rows
 * and end the response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Security;


namespace WebDesktopApp
{
    public partial class CorridorEditHandler : OmniaBaseHandler
    {

        /// <summary>
        /// rez holds only the result of the most recent service call and is overwritten by each
        /// one. For a new object the returned value therefore comes from the final CustomValue
        /// write, and earlier results are lost. If the object already exists, nothing is written
        /// and true is returned.
        /// </summary>
        private bool CreateObjectForCorridor(int CorridorID, SaveObjectDetails obj)
        {
                bool rez = false;
                WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
                int newobjectid = 0;
                // A value of 0 means there is no object with this type and id in the corridor yet.
                // Any other value skips creation and goes straight to the else branch.
                int val = wscorridor.GetObjectExistsForCorridor(obj.objecttypeid, obj.ObjectID,CorridorID);
                if (val == 0)
                {
                    DataTable dt = wscorridor.CreateNewObject(obj.ObjectID, obj.objecttypeid, obj.visible, obj.active, CorridorID);
                    // The new object's id is read from the "id" column of the first returned row.
                    // If the service returned no rows, this line would throw.
                    newobjectid = Convert.ToInt32(dt.Rows[0]["id"]);

                    // Writes the parameters that only this object type has. Types with no extra
                    // parameters, such as LPR units and unknown types, just set rez to true.
                    switch (obj.objecttypeid)
                    {
                        case (int)OmniaLayerItem.ITEM_TYPE.CONTROLLER:
                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "OperativeMode", obj.OperativeMode.ToString());
                            // Controllers store two parameters, and the ControllerPlan result
                            // replaces the OperativeMode result in rez.
                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "ControllerPlan", obj.ControllerPlan.ToString());
                            break;
                        case (int)OmniaLayerItem.ITEM_TYPE.DETECTION_UNIT:
                            // Each dictionary entry becomes one parameter, with the key as its
                            // name. A null dictionary writes nothing and leaves rez false until
                            // the common writes below.
                            if (obj.AssociatedDetector != null)
                            {
                                foreach (var item in obj.AssociatedDetector)
                                {
                                    // Values are stored as their ToString() text.
                                    rez = wscorridor.CreateNewObjectParameter(newobjectid, item.Key, item.Value.ToString());
                                }
                            }
                            break;
                        case (int)OmniaLayerItem.ITEM_TYPE.CAMERA:
                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "Snapshot", Convert.ToString(obj.Snapshot));
                            break;
                        case (int)OmniaLayerItem.ITEM_TYPE.VMS:
                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "MessageSign", Convert.ToString(obj.MessageSign));
                            break;
                        case (int)OmniaLayerItem.ITEM_TYPE.ENVIRONMENTSENSOR:
                            if (obj.EnvironmentMeasurement != null)
                            {
                                foreach (var item in obj.EnvironmentMeasurement)
                                {
                                    // Each measurement entry is stored the same way as the
                                    // detector entries: key as the parameter name, value as text.
                                    rez = wscorridor.CreateNewObjectParameter(newobjectid, item.Key, item.Value.ToString());
                                }
                            }
                            break;
                        case (int)OmniaLayerItem.ITEM_TYPE.LPRUNIT:
                            rez = true;
                            break;
                        // Paths write four parameters in a chain, and each one is written only if
                        // the previous write returned true. A single false stops the rest. A null
                        // LeftOrRight or TurnOrEntry is stored as an empty string.
                        case (int)OmniaLayerItem.ITEM_TYPE.PATH:
                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "ShowRoadNames", obj.ShowRoadNames.ToString());
                            if (rez == true)
                            {
                                if(obj.LeftOrRight != null)
                                    rez = wscorridor.CreateNewObjectParameter(newobjectid, "Auxiliary", obj.LeftOrRight.ToString());
                                else
                                    rez = wscorridor.CreateNewObjectParameter(newobjectid, "Auxiliary", "");
                                if (rez == true)
                                {
                                    rez = wscorridor.CreateNewObjectParameter(newobjectid, "CustomVisibility", obj.CustomVisibility.ToString());
                                    if (rez == true)
                                    {
                                        if (obj.TurnOrEntry != null)
                                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "AuxiliaryType", obj.TurnOrEntry.ToString());
                                        else
                                            rez = wscorridor.CreateNewObjectParameter(newobjectid, "AuxiliaryType", "");
                                    }
                                }
                            }
                            break;
                        default:
                            rez = true;
                            break;
                    }
                    // This create-or-update of CustomVisibility runs for every type. For a path,
                    // the switch has already created the parameter, so it finds a row and takes
                    // the update branch with the same value.
                    DataTable parm = wscorridor.GetParameterValueForObject(newobjectid, "CustomVisibility");
                    if (parm.Rows.Count != 0)
                    {
                        // An empty CustomVisibility text is still written, as an empty string, so
                        // the parameter always exists afterwards.
                        if (obj.CustomVisibility.ToString() != "")
                            rez = wscorridor.UpdateParameterForObject(newobjectid, "CustomVisibility", obj.CustomVisibility.ToString());
                        else
                            rez = wscorridor.UpdateParameterForObject(newobjectid, "CustomVisibility", "");
                    }
                    else
                    {
                        if (obj.CustomVisibility.ToString() != "")
                            rez = wscorridor.CreateParameterForObject(newobjectid, "CustomVisibility", obj.CustomVisibility.ToString());
                        else
                            rez = wscorridor.CreateParameterForObject(newobjectid, "CustomVisibility", "");
                    }
                    // CustomValue uses the same pattern: update if a row exists, otherwise create,
                    // with null stored as an empty string.
                    parm = wscorridor.GetParameterValueForObject(newobjectid, "CustomValue");
                    if (parm.Rows.Count != 0)
                    {
                        if (obj.CustomValue != null)
                            rez = wscorridor.UpdateParameterForObject(newobjectid, "CustomValue", obj.CustomValue.ToString());
                        else
                            rez = wscorridor.UpdateParameterForObject(newobjectid, "CustomValue", "");
                    }
                    else
                    {
                        if (obj.CustomValue != null)
                            rez = wscorridor.CreateParameterForObject(newobjectid, "CustomValue", obj.CustomValue.ToString());
                        else
                            rez = wscorridor.CreateParameterForObject(newobjectid, "CustomValue", "");
                    }
            }
            else
            {
                // An object that already exists counts as success, and its parameters are left
                // untouched here.
                rez = true;
            }
            return rez;
        }

        /// <summary>
        /// Calls the matching per-type update method and returns its result. Types not listed
        /// return true without any service call.
        /// </summary>
        private bool UpdateObjectForCorridor(int CorridorID, SaveObjectDetails obj)
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();

            switch (obj.objecttypeid)
            {
                case (int)OmniaLayerItem.ITEM_TYPE.CONTROLLER:
                    return UpdateController(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.DETECTION_UNIT:
                    return UpdateDetectionUnit(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.CAMERA:
                    return UpdateCamera(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.VMS:
                    return UpdateVMS(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.ENVIRONMENTSENSOR:
                    return UpdateEnvironmentSensor(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.LPRUNIT:
                    return UpdateLPR(obj);
                case (int)OmniaLayerItem.ITEM_TYPE.PATH:
                    return UpdatePath(obj);
                default:
                    return true;
            }
        }

        /// <summary>
        /// A missing or non-numeric corridorID leaves corridorID at 0, because TryParse writes 0 on
        /// failure, and the service is then asked about corridor 0.
        /// </summary>
        private void DetailsCorridor()
        {
            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["corridorID"] != null)
            {
                int.TryParse(_context.Request["corridorID"], out corridorID);
            }

            DataTable parms = wscorridor.GetCorridorDetails(corridorID);
            // A null table sends no response body at all from this method.
            if (parms != null)
            {
                List<CorridorDetails> list = new List<CorridorDetails>();
                for (int i = 0; i < parms.Rows.Count; i++)
                {
                    DataRow row = parms.Rows[i];

                    CorridorDetails det = new CorridorDetails();

                    det.CorridorID = Convert.ToInt32(row["CorridorID"]);
                    // Text columns use "as string", so a database null becomes null. The integer
                    // columns use Convert.ToInt32, which throws on DBNull.
                    det.CorridorName = row["CorridorName"] as string;
                    det.Background = row["Background"] as string;
                    det.BackgroundLength = Convert.ToInt32(row["BackgroundLength"]);
                    det.CorridorTypeID = Convert.ToInt32(row["CorridorTypeID"]);
                    
                    list.Add(det);
                }
                CorridorDetailsResponse response = new CorridorDetailsResponse();
                response.list = list;
                // total is always 1, whatever the number of rows in list.
                response.total = 1;
                    
                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response));
                _context.Response.Flush();
                // End stops the response after the flush, so nothing further is appended to the
                // JSON.
                _context.Response.End();
            }        
        }

        /// <summary>
        /// Sends the corridor's sections as a flat JSON array of tree nodes. Each section becomes
        /// one leaf node.
        /// </summary>
        private void GetSections()
        {
            string sNode = String.Empty;

            WS_Corridor.WS_Corridor wscorridor = new WS_Corridor.WS_Corridor();
            int corridorID = 0;
            if (_context.Request["corridorID"] != null)
            {
                // Unparseable input leaves corridorID at 0, just as in DetailsCorridor.
                int.TryParse(_context.Request["corridorID"], out corridorID);
            }

            DataTable parms = wscorridor.GetSections(corridorID);
            if (parms != null)
            {
                List<Newtonsoft.Json.Linq.JObject> responseList = new List<Newtonsoft.Json.Linq.JObject>();
                for (int i = 0; i < parms.Rows.Count; i++)
                {
                    DataRow row = parms.Rows[i];

                    Newtonsoft.Json.Linq.JObject joNode = new Newtonsoft.Json.Linq.JObject();
                    joNode.Add("CorridorSectionID", Convert.ToInt32(row["CorridorSectionID"]));
                    // ProgressID carries the same value as CorridorSectionID.
                    joNode.Add("ProgressID", Convert.ToInt32(row["CorridorSectionID"]));
                    joNode.Add("Description", row["Description"] as string);
                    joNode.Add("StartFrom", Convert.ToInt32(row["StartFrom"]));
                    joNode.Add("Length", Convert.ToInt32(row["Length"]));
                    // Visible and Deleted go through Convert.ToBoolean, so a database null in
                    // either column would throw and stop the whole response.
                    joNode.Add("Visible", Convert.ToBoolean(row["Visible"]));
                    joNode.Add("Deleted", Convert.ToBoolean(row["Deleted"]));
                    // text, iconCls and expandable are tree-node fields. text repeats Description,
                    // and expandable false makes every section a leaf with the area icon.
                    joNode.Add("text", row["Description"] as string);
                    joNode.Add("iconCls", "icon-area-omnia");
                    joNode.Add("expandable", false);

                    responseList.Add(joNode);
                }

                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(responseList));
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Replaces code values in three columns with localized strings from global resources,
        /// changing the rows of the given table in place. A null table is left as is.
        /// </summary>
        private void TranslateUserActivities(ref DataTable eventReport)
        {
            if (eventReport == null)
                return;

            // Each column is translated in its own try block, so a failed lookup in one column
            // does not stop the others or the later rows.
            for (int row = 0; row < eventReport.Rows.Count ; row++)
            {
                DataRow eventRow = eventReport.Rows[row];

                try
                {
                    // The trimmed ActivityType is used as a key in the UserActivitiesReport
                    // resources. Any failure, including a null lookup result whose ToString
                    // throws, is caught and the original value stays.
                    eventRow["ActivityType"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", eventRow["ActivityType"].ToString().Trim()).ToString();
                }
                catch
                {
                    // Leave it the same value that came from the user activity report
                }

                try
                {
                    // ActionName is translated only when it is non-null and non-empty, so empty
                    // cells are not looked up and stay empty.
                    if (eventRow["ActionName"] != DBNull.Value && eventRow["ActionName"].ToString().Length > 0)
                        eventRow["ActionName"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", eventRow["ActionName"].ToString().Trim()).ToString();
                }
                catch
                {
                    // Leave it the same value that came from the user activity report
                }

                try
                {
                    // ActivityDescription is looked up in the SystemSettings resources rather than
                    // UserActivitiesReport.
                    eventRow["ActivityDescription"] = HttpContext.GetGlobalResourceObject("SystemSettings", eventRow["ActivityDescription"].ToString().Trim()).ToString();
                }
                catch
                {
                    // Leave it the same value that came from the user activity report
                }
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive on lowercase names. For example, "Camera" does not
        /// match and gets the default icon, while "camera" gets icon-camera.
        /// </summary>
        private string GetIconForType(string type)
        {
            switch (type)
            {
                // Several aliases share one icon: streetlight and lamp, intersection and
                // controller, io/input/output, and road and turn.
                case "streetlight": 
                case "lamp":
                  return "icon-slight";
                case "intersection": 
                case "controller": 
                   return "icon-intersection";
                case "roadside unit": 
                   return "icon-roadsideunit";
                case "detector": 
                   return "icon-detector";
                case "detection unit":
                    return "icon-detection-unit";
                case "io":
                case "input":
                case "output":
                   return "icon-IO";
                case "measurement station": 
                   return "icon-measurementstation";
                case "movement": 
                   return "icon-movement";
                case "signal group": 
                   return "icon-signalgroup";
                case "emergency route": 
                   return "icon-emergencyroute";
                case "road": 
                case "turn": 
                   return "icon-road";
                case "parking house": 
                   return "icon-parkinghouse";
                case "lprunit":
                   return "icon-lprunit";
                case "variablemessagesign":
                   return "icon-variablemessagesign";
                case "vbidunit":
                   return "icon-vbidunit";
                case "environment sensor":
                    return "icon-environmentsensor";
                case "parking vms":
                    return "icon-parkingsign";
                case "camera":
                   return "icon-camera";
                // Any unmatched or null type falls back to icon-area-omnia, the same class
                // GetSections gives every section node.
                default: return "icon-area-omnia";
            }
        }
    }
}
