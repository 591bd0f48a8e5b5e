/*
 * Serves JSON for a corridor view: it reads a corridor id from the request, asks the WS_Corridor
 * service for the corridor's details or for the devices placed on it, and writes the result
 * straight to the HTTP response. ObjectsInCorridor gathers six per-type tables, and
 * addObjectToList turns each DataRow into one GenerericObjectDetails, filling shared position,
 * tooltip and label fields and then the fields of the type picked by ObjectTypeID. NormalizeLayer
 * and NormalizeOmniatype map the row's omniatype text onto the layer and type names used in the
 * JSON. Both request methods use the handler's _context for the current request and end the
 * response once the JSON is written. TranslateUserActivities rewrites three text columns of a
 * report table in place with strings from global resources.
 */
using System;
using System.Collections.Generic;
using WebDesktopApp.WS_Corridor;
using System.Web;
using System.Data;

using Newtonsoft.Json;

using log4net;
using ImageLibrary;

using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using CommonLibrary;

namespace WebDesktopApp
{
    public partial class CorridorShowHandler : OmniaBaseHandler
    {
        #region corridor
        /// <summary>
        /// Builds one flat list of every object on the requested corridor and sends it as a
        /// GenericObjectDetailsResponse. The list is never null: if all six service calls return
        /// null or empty tables, the client gets an empty list rather than no response.
        /// </summary>
        private void ObjectsInCorridor()
        {
            // A new service proxy is made per request; every corridor query below goes through
            // this one instance.
            WebDesktopApp.WS_Corridor.WS_Corridor _WS_Corridor = new WebDesktopApp.WS_Corridor.WS_Corridor();
            // Stays 0 when the parameter is absent, so a request without corridorID still queries
            // the service, with id 0.
            int corridorID = 0;

            if (_context.Request["corridorID"] != null)
            {
                // int.TryParse writes 0 to corridorID when parsing fails, so "abc" or "12x" also
                // ends up querying corridor 0 instead of raising an error.
                int.TryParse(_context.Request["corridorID"], out corridorID);
            }

            // Shared accumulator that addObjectToList appends to; the order of the six queries
            // below is the order objects appear in the JSON list.
            List<GenerericObjectDetails> data = new List<GenerericObjectDetails>();
            // Each of the six queries passes the same corridor id and two null arguments; a null
            // table is skipped, so one failing type does not stop the others.
            System.Data.DataTable dtCameraOnCorridor = _WS_Corridor.GetCameraObjectsInCorridor(corridorID, null, null);
            if (dtCameraOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtCameraOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtCameraOnCorridor.Rows[rowIndex];
                    // The history flag is passed as false for every row built here.
                    addObjectToList(data, resultRow, false);
                }
            }

            // Controller rows go through the same converter; addObjectToList reads the
            // controller-only columns because these rows carry their ObjectTypeID.
            System.Data.DataTable dtControllerOnCorridor = _WS_Corridor.GetControllerObjectsInCorridor(corridorID, null, null);
            if (dtControllerOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtControllerOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtControllerOnCorridor.Rows[rowIndex];
                    addObjectToList(data, resultRow, false);
                }
            }

            // LPR rows follow, appended after cameras and controllers.
            System.Data.DataTable dtLPRObjectOnCorridor = _WS_Corridor.GetLPRObjectsInCorridor(corridorID, null, null);
            if (dtLPRObjectOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtLPRObjectOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtLPRObjectOnCorridor.Rows[rowIndex];
                    addObjectToList(data, resultRow, false);
                }
            }

            // VMS rows are appended next, converted the same way.
            System.Data.DataTable dtVMSObjectOnCorridor = _WS_Corridor.GetVMSObjectsInCorridor(corridorID, null, null);
            if (dtVMSObjectOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtVMSObjectOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtVMSObjectOnCorridor.Rows[rowIndex];
                    addObjectToList(data, resultRow, false);
                }
            }

            // Detection unit rows; these also carry IntersectionDescription, which addObjectToList
            // reads for that type.
            System.Data.DataTable dtUnitObjectOnCorridor = _WS_Corridor.GetDetectionUnitObjectsInCorridor(corridorID, null, null);
            if (dtUnitObjectOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtUnitObjectOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtUnitObjectOnCorridor.Rows[rowIndex];
                    addObjectToList(data, resultRow, false);
                }
            }

            // Environment sensor rows are appended last.
            System.Data.DataTable dtSensorObjectOnCorridor = _WS_Corridor.GetEnvironmentSensorObjectsInCorridor(corridorID, null, null);
            if (dtSensorObjectOnCorridor != null)
            {
                for (int rowIndex = 0; rowIndex < dtSensorObjectOnCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtSensorObjectOnCorridor.Rows[rowIndex];
                    addObjectToList(data, resultRow, false);
                }
            }

            // The list is wrapped in a response object so the JSON has the shape {"list": [...]}.
            GenericObjectDetailsResponse newsResponse = new GenericObjectDetailsResponse();
            newsResponse.list = data;

            // The content type is set before writing so the browser parses the body as JSON.
            _context.Response.ContentType = "application/json";
            _context.Response.Write(JsonConvert.SerializeObject(newsResponse));
            _context.Response.Flush();
            // In ASP.NET, Response.End stops the request by aborting the thread, so nothing after
            // this call, in this method or its caller, runs.
            _context.Response.End();
        }

        /// <summary>
        /// Maps one service row to a GenerericObjectDetails and appends it to data. Columns common
        /// to all types are read first; then one block keyed on ObjectTypeID reads the type's own
        /// columns and builds Title. Type-specific columns are only touched inside their block, so
        /// a table for one type does not need the other types' columns. Rows whose ObjectTypeID
        /// matches no block still get the common fields.
        /// </summary>
        private void addObjectToList(List<GenerericObjectDetails> data, DataRow resultRow, bool history)
        {
            GenerericObjectDetails gObject = new GenerericObjectDetails();

            // These six identity columns have no DBNull check: Convert.ToInt32 or
            // Convert.ToBoolean throws on DBNull, so every row must carry values in them.
            gObject.CorridorObjectID = Convert.ToInt32(resultRow["CorridorObjectID"]);
            gObject.ObjectID = Convert.ToInt32(resultRow["ObjectID"]);
            gObject.ObjectTypeID = Convert.ToInt32(resultRow["ObjectTypeID"]);
            gObject.Visible = Convert.ToBoolean(resultRow["Visible"]);
            gObject.Active = Convert.ToBoolean(resultRow["Active"]);
            // The layer name is derived from the same omniatype text as the final omniatype at the
            // end, but through a different mapping, e.g. "camera" gives layer "cameras".
            gObject.layerid = NormalizeLayer(resultRow["omniatype"] as String);
            // The as-cast yields null when the cell is DBNull, so GUID can be null in the output.
            gObject.GUID = resultRow["GUID"] as String;
            gObject.AreaID = Convert.ToInt32(resultRow["AreaID"]);

            // Each optional column below follows one pattern: DBNull gives a fixed default,
            // otherwise the value is converted to the field's type.
            if (resultRow["TooltipResizePercentage"] == DBNull.Value)
            {
                // A missing percentage defaults to 100 rather than 0.
                gObject.TooltipResizePercentage = 100;
            }
            else
            {
                gObject.TooltipResizePercentage = Convert.ToInt32(resultRow["TooltipResizePercentage"]);
            }

            // Missing severity becomes an empty string rather than null, so the JSON always holds
            // a string here.
            if (resultRow["Severity"] == DBNull.Value)
            {
                gObject.Severity = String.Empty;
            }
            else
            {
                gObject.Severity = resultRow["Severity"] as String;
            }

            if (resultRow["omniatype"] == DBNull.Value)
            {
                gObject.omniatype = resultRow["omniatype"] as String;
            }
            else
            {
                gObject.omniatype = "No Alarm";
            }

            // The vertical tooltip offset is read as a float while the horizontal one below is
            // read as an int; Convert.ToInt32 rounds a stored 2.5 to 2 (banker's rounding).
            if (resultRow["TooltipOffsetY"] == DBNull.Value)
            {
                gObject.TooltipOffsetY = 0;
            }
            else
            {
                gObject.TooltipOffsetY = Convert.ToSingle(resultRow["TooltipOffsetY"]);
            }
            if (resultRow["TooltipOffsetX"] == DBNull.Value)
            {
                gObject.TooltipOffsetX = 0;
            }
            else
            {
                gObject.TooltipOffsetX = Convert.ToInt32(resultRow["TooltipOffsetX"]);
            }

            // Unlike the tooltip and label offsets, which default to 0, a missing object offset
            // becomes NaN, which keeps an absent position distinct from a stored 0.
            if (resultRow["OffsetX"] == DBNull.Value)
            {
                gObject.OffsetX = float.NaN;
            }
            else
            {
                gObject.OffsetX = Convert.ToSingle(resultRow["OffsetX"]);
            }
            if (resultRow["OffsetY"] == DBNull.Value)
            {
                gObject.OffsetY = float.NaN;
            }
            else
            {
                gObject.OffsetY = Convert.ToSingle(resultRow["OffsetY"]);
            }
            // Rotation is converted with Convert.ToInt32, so a fractional stored angle is rounded
            // to a whole number.
            if (resultRow["OffsetRotation"] == DBNull.Value)
            {
                gObject.OffsetRotation = 0;
            }
            else
            {
                gObject.OffsetRotation = Convert.ToInt32(resultRow["OffsetRotation"]);
            }
            if (resultRow["LabelOffsetX"] == DBNull.Value)
            {
                gObject.LabelOffsetX = 0;
            }
            else
            {
                gObject.LabelOffsetX = Convert.ToSingle(resultRow["LabelOffsetX"]);
            }
            if (resultRow["LabelOffsetY"] == DBNull.Value)
            {
                gObject.LabelOffsetY = 0;
            }
            else
            {
                gObject.LabelOffsetY = Convert.ToSingle(resultRow["LabelOffsetY"]);
            }
            // Labels are hidden when the column is DBNull.
            if (resultRow["LabelVisibility"] == DBNull.Value)
            {
                gObject.LabelVisibility = false;
            }
            else
            {
                gObject.LabelVisibility = Convert.ToBoolean(resultRow["LabelVisibility"]);
            }
            if (resultRow["LabelColor"] == DBNull.Value)
            {
                gObject.LabelColor = String.Empty;
            }
            else
            {
                gObject.LabelColor = resultRow["LabelColor"] as String;
            }

            // Controller block; it is the only one that fills IntersectionID, the work-on-site
            // fields, Acknowledge and ActiveManualAlarms.
            if (gObject.ObjectTypeID == 3)
            {

                //Controller Object
                if (resultRow["IntersectionID"] != DBNull.Value)
                {
                    // When IntersectionID is DBNull the field is left at whatever value a new
                    // GenerericObjectDetails holds.
                    gObject.IntersectionID = Convert.ToInt32(resultRow["IntersectionID"]);
                }


                // The alarm and work-on-site counters all default to 0 when DBNull.
                if (resultRow["LastWorkOnSiteID"] == DBNull.Value)
                {
                    gObject.LastWorkOnSiteID = 0;
                }
                else
                {
                    gObject.LastWorkOnSiteID = Convert.ToInt32(resultRow["LastWorkOnSiteID"]);
                }

                if (resultRow["ActiveAlarms"] == DBNull.Value)
                {
                    gObject.ActiveAlarms = 0;
                }
                else
                {
                    gObject.ActiveAlarms = Convert.ToInt32(resultRow["ActiveAlarms"]);
                }

                if (resultRow["ActiveWorkOnSite"] == DBNull.Value)
                {
                    gObject.ActiveWorkOnSite = 0;
                }
                else
                {
                    gObject.ActiveWorkOnSite = Convert.ToInt32(resultRow["ActiveWorkOnSite"]);
                }

                if (resultRow["Acknowledge"] == DBNull.Value)
                {
                    gObject.Acknowledge = 0;
                }
                else
                {
                    gObject.Acknowledge = Convert.ToInt32(resultRow["Acknowledge"]);
                }

                if (resultRow["ActiveManualAlarms"] == DBNull.Value)
                {
                    gObject.ActiveManualAlarms = 0;
                }
                else
                {
                    gObject.ActiveManualAlarms = Convert.ToInt32(resultRow["ActiveManualAlarms"]);
                }

                if (resultRow["ControllerExternalCode"] == DBNull.Value)
                {
                    gObject.ControllerExternalCode = String.Empty;
                }
                else
                {
                    gObject.ControllerExternalCode = resultRow["ControllerExternalCode"] as String;
                }
                if (resultRow["ControllerType"] == DBNull.Value)
                {
                    gObject.ControllerType = String.Empty;
                }
                else
                {
                    gObject.ControllerType = resultRow["ControllerType"] as String;
                }
                if (resultRow["ControllerDescription"] == DBNull.Value)
                {
                    gObject.ControllerDescription = String.Empty;
                }
                else
                {
                    gObject.ControllerDescription = resultRow["ControllerDescription"] as String;
                }

                // Title is "code(type) description" with each part trimmed and apostrophes removed
                // from the description only, e.g. " C12 ", "TC", "Main 'St'" gives "C12(TC) Main
                // St". The parts were set to String.Empty on DBNull above, so Trim has a string to
                // work on in that case.
                gObject.Title = gObject.ControllerExternalCode.Trim() +
                    "(" + gObject.ControllerType.Trim() + ") " + gObject.ControllerDescription.Trim().Replace("'", "").Replace("'", "");

                // Controllers and detection units both read IntersectionDescription; the other
                // types leave it unset.
                if (resultRow["IntersectionDescription"] == DBNull.Value)
                {
                    gObject.IntersectionDescription = String.Empty;
                }
                else
                {
                    gObject.IntersectionDescription = resultRow["IntersectionDescription"] as String;
                }
            }

            // Camera block: reads the alarm count and the three parts of the camera title.
            if (gObject.ObjectTypeID == 16)
            {
                //Camera Object

                if (resultRow["ActiveAlarms"] == DBNull.Value)
                {
                    gObject.ActiveAlarms = 0;
                }
                else
                {
                    gObject.ActiveAlarms = Convert.ToInt32(resultRow["ActiveAlarms"]);
                }

                if (resultRow["CameraExternalCode"] == DBNull.Value)
                {
                    gObject.CameraExternalCode = String.Empty;
                }
                else
                {
                    gObject.CameraExternalCode = resultRow["CameraExternalCode"] as String;
                }
                if (resultRow["CameraType"] == DBNull.Value)
                {
                    gObject.CameraType = String.Empty;
                }
                else
                {
                    gObject.CameraType = resultRow["CameraType"] as String;
                }
                if (resultRow["CameraDescription"] == DBNull.Value)
                {
                    gObject.CameraDescription = String.Empty;
                }
                else
                {
                    gObject.CameraDescription = resultRow["CameraDescription"] as String;
                }

                gObject.Title = gObject.CameraExternalCode.Trim() +
                    "(" + gObject.CameraType.Trim() + ") " + gObject.CameraDescription.Trim().Replace("'", "").Replace("'", "");
            }

            // LPR block, built the same way as the camera block from its own column names.
            if (gObject.ObjectTypeID == 24)
            {
                //Lpr Unit Object

                if (resultRow["ActiveAlarms"] == DBNull.Value)
                {
                    gObject.ActiveAlarms = 0;
                }
                else
                {
                    gObject.ActiveAlarms = Convert.ToInt32(resultRow["ActiveAlarms"]);
                }

                if (resultRow["LprUnitExternalCode"] == DBNull.Value)
                {
                    gObject.LprUnitExternalCode = String.Empty;
                }
                else
                {
                    gObject.LprUnitExternalCode = resultRow["LprUnitExternalCode"] as String;
                }
                if (resultRow["LprUnitType"] == DBNull.Value)
                {
                    gObject.LprUnitType = String.Empty;
                }
                else
                {
                    gObject.LprUnitType = resultRow["LprUnitType"] as String;
                }
                if (resultRow["LprUnitDescription"] == DBNull.Value)
                {
                    gObject.LprUnitDescription = String.Empty;
                }
                else
                {
                    gObject.LprUnitDescription = resultRow["LprUnitDescription"] as String;
                }

                gObject.Title = gObject.LprUnitExternalCode.Trim() +
                    "(" + gObject.LprUnitType.Trim() + ") " + gObject.LprUnitDescription.Trim().Replace("'", "").Replace("'", "");
            }

            // Environment sensor block; unlike the other device blocks it reads no ActiveAlarms
            // column.
            if (gObject.ObjectTypeID == 23)
            {
                //Environment Sensor
                if (resultRow["EnvironemntSensorExternalCode"] == DBNull.Value)
                {
                    gObject.EnvironemntSensorExternalCode = String.Empty;
                }
                else
                {
                    gObject.EnvironemntSensorExternalCode = resultRow["EnvironemntSensorExternalCode"] as String;
                }
                if (resultRow["EnvironmentSensorType"] == DBNull.Value)
                {
                    gObject.EnvironmentSensorType = String.Empty;
                }
                else
                {
                    gObject.EnvironmentSensorType = resultRow["EnvironmentSensorType"] as String;
                }
                if (resultRow["EnvironmentSensorDescription"] == DBNull.Value)
                {
                    gObject.EnvironmentSensorDescription = String.Empty;
                }
                else
                {
                    gObject.EnvironmentSensorDescription = resultRow["EnvironmentSensorDescription"] as String;
                }

                gObject.Title = gObject.EnvironemntSensorExternalCode.Trim() +
                    "(" + gObject.EnvironmentSensorType.Trim() + ") " + gObject.EnvironmentSensorDescription.Trim().Replace("'", "").Replace("'", "");
            }

            // VMS block, built from the VariableMessageSign columns.
            if (gObject.ObjectTypeID == 15)
            {
                //Vms
                if (resultRow["ActiveAlarms"] == DBNull.Value)
                {
                    gObject.ActiveAlarms = 0;
                }
                else
                {
                    gObject.ActiveAlarms = Convert.ToInt32(resultRow["ActiveAlarms"]);
                }

                if (resultRow["VariableMessageSignExternalCode"] == DBNull.Value)
                {
                    gObject.VariableMessageSignExternalCode = String.Empty;
                }
                else
                {
                    gObject.VariableMessageSignExternalCode = resultRow["VariableMessageSignExternalCode"] as String;
                }
                if (resultRow["VariableMessageSignType"] == DBNull.Value)
                {
                    gObject.VariableMessageSignType = String.Empty;
                }
                else
                {
                    gObject.VariableMessageSignType = resultRow["VariableMessageSignType"] as String;
                }
                if (resultRow["VariableMessageSignDescription"] == DBNull.Value)
                {
                    gObject.VariableMessageSignDescription = String.Empty;
                }
                else
                {
                    gObject.VariableMessageSignDescription = resultRow["VariableMessageSignDescription"] as String;
                }

                gObject.Title = gObject.VariableMessageSignExternalCode.Trim() +
                    "(" + gObject.VariableMessageSignType.Trim() + ") " + gObject.VariableMessageSignDescription.Trim().Replace("'", "").Replace("'", "");
            }

            // Detection unit block: the title uses DetectionUnitdescription, spelled as the column
            // is.
            if (gObject.ObjectTypeID == 12)
            {
                //Detection Unit

                if (resultRow["ActiveAlarms"] == DBNull.Value)
                {
                    gObject.ActiveAlarms = 0;
                }
                else
                {
                    gObject.ActiveAlarms = Convert.ToInt32(resultRow["ActiveAlarms"]);
                }

                if (resultRow["DetectionUnitExternalCode"] == DBNull.Value)
                {
                    gObject.DetectionUnitExternalCode = String.Empty;
                }
                else
                {
                    gObject.DetectionUnitExternalCode = resultRow["DetectionUnitExternalCode"] as String;
                }
                if (resultRow["DetectionUnitType"] == DBNull.Value)
                {
                    gObject.DetectionUnitType = String.Empty;
                }
                else
                {
                    gObject.DetectionUnitType = resultRow["DetectionUnitType"] as String;
                }
                if (resultRow["DetectionUnitdescription"] == DBNull.Value)
                {
                    gObject.DetectionUnitdescription = String.Empty;
                }
                else
                {
                    gObject.DetectionUnitdescription = resultRow["DetectionUnitdescription"] as String;
                }

                // Same title format as the other types: "code(type) description".
                gObject.Title = gObject.DetectionUnitExternalCode.Trim() +
                    "(" + gObject.DetectionUnitType.Trim() + ") " + gObject.DetectionUnitdescription.Trim().Replace("'", "").Replace("'", "");

                // Read after the title, for detection units only among the non-controller types.
                if (resultRow["IntersectionDescription"] == DBNull.Value)
                {
                    gObject.IntersectionDescription = String.Empty;
                }
                else
                {
                    gObject.IntersectionDescription = resultRow["IntersectionDescription"] as String;
                }
            }

            // Description and Code are read for every type without a DBNull check; the as-cast
            // turns DBNull into null.
            gObject.Description = resultRow["Description"] as String;
            gObject.Code = resultRow["Code"] as String;
            // Set last, so this mapped name is the omniatype sent to the client; text matching no
            // case becomes an empty string, e.g. "detection unit" gives "detection_unit" and
            // "variablemessagesign" gives "vms".
            gObject.omniatype = NormalizeOmniatype(resultRow["omniatype"] as String);

            // Each call adds exactly one entry, so the list length equals the total row count of
            // the six tables.
            data.Add(gObject);
        }

        /// <summary>
        /// Sends the corridor's own rows (id, name, background) as a CorridorDetailsResponse with
        /// the shape {"list": [...]}.
        /// </summary>
        private void DetailsCorridor()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor _WS_Corridor = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorID = 0;

            if (_context.Request["corridorID"] != null)
            {
                // An absent or unparsable corridorID leaves the id at 0, as in ObjectsInCorridor.
                int.TryParse(_context.Request["corridorID"], out corridorID);
            }

            DataTable dtCorridor = _WS_Corridor.GetCorridorDetails(corridorID);

            // When the service returns null, nothing is written or ended here; a non-null empty
            // table still produces an empty list.
            if (dtCorridor != null)
            {
                List<CorridorDetails> data = new List<CorridorDetails>();
                
                for (int rowIndex = 0; rowIndex < dtCorridor.Rows.Count; rowIndex++)
                {
                    DataRow resultRow = dtCorridor.Rows[rowIndex];

                    CorridorDetails obj = new CorridorDetails();
                    // CorridorID has no DBNull check, so Convert.ToInt32 throws if a row lacks it;
                    // name and background become null on DBNull through the as-cast.
                    obj.CorridorID = Convert.ToInt32(resultRow["CorridorID"]);
                    obj.CorridorName = resultRow["CorridorName"] as String;
                    obj.Background = resultRow["Background"] as String;
                    data.Add(obj);
                }

                CorridorDetailsResponse newsResponse = new CorridorDetailsResponse();
                newsResponse.list = data;

                _context.Response.ContentType = "application/json";
                _context.Response.Write(JsonConvert.SerializeObject(newsResponse));
                _context.Response.Flush();
                // Response.End aborts the request after the JSON is flushed, as in
                // ObjectsInCorridor.
                _context.Response.End();
            }
        }
        #endregion
        #region Help methods

        /// <summary>
        /// Turns a row's omniatype text into the plural layer name set on each object, e.g.
        /// "environment sensor" gives "environmentsensors".
        /// </summary>
        private String NormalizeLayer(String objectType)
        {
            String result = String.Empty;

            // Matching is exact and case-sensitive; null or any text not listed falls through with
            // no case matched and returns String.Empty.
            switch (objectType)
            {
                case "controller":
                    result = "controllers";
                    break;
                case "camera":
                    result = "cameras";
                    break;
                case "detection unit":
                    result = "detectionunits";
                    break;
                case "environment sensor":
                    result = "environmentsensors";
                    break;
                case "lprunit":
                    result = "lprunits";
                    break;
                case "variablemessagesign":
                    result = "variablemessagesigns";
                    break;
            }

            // Empty is the result for every unmatched input, so callers get a string, never null.
            return result;
        }

        /// <summary>
        /// Maps the same omniatype text to the type name sent as omniatype; differs from
        /// NormalizeLayer in form, e.g. "camera" stays "camera" here but is "cameras" as a layer.
        /// </summary>
        private String NormalizeOmniatype(String objectType)
        {
            String result = String.Empty;

            // A null input matches no case in a C# string switch, so it also yields String.Empty.
            switch (objectType)
            {
                case "controller":
                    result = "controller";
                    break;
                case "camera":
                    result = "camera";
                    break;
                case "detection unit":
                    // The space in the input becomes an underscore here, while NormalizeLayer
                    // removes it.
                    result = "detection_unit";
                    break;
                case "environment sensor":
                    result = "environmentsensor";
                    break;
                case "lprunit":
                    result = "lprunit";
                    break;
                case "variablemessagesign":
                    // The only case where the output name is a short form rather than the input
                    // text.
                    result = "vms";
                    break;
            }

            // Returns String.Empty for any input not listed above.
            return result;
        }

        /// <summary>
        /// Rewrites the ActivityType, ActionName and ActivityDescription cells of each row with
        /// localized strings from global resources, changing the table in place. ActivityType and
        /// ActionName are looked up in the UserActivitiesReport resources and ActivityDescription
        /// in SystemSettings, each keyed by the cell's trimmed text.
        /// </summary>
        private void TranslateUserActivities(ref DataTable eventReport)
        {
            //Event Type - ActivityType
            //Event Name - ActionName
            //Description - ActivityDescription

            if (eventReport == null)
            {
                // A null table is returned unchanged with no work done.
                return;
            }

            // Rows are handled one by one; a failure on one row or column does not stop the rest.
            for (int rowIndex = 0; rowIndex < eventReport.Rows.Count; rowIndex++)
            {
                DataRow row = eventReport.Rows[rowIndex];

                // Each lookup has its own try, so if the key is missing, GetGlobalResourceObject
                // returns null and ToString throws, and only that cell keeps its original text.
                try
                {
                    //Event Type - ActivityType
                    row["ActivityType"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", row["ActivityType"].ToString().Trim()).ToString();
                }
                catch { }

                // ActionName is translated only when it is neither DBNull nor empty; otherwise the
                // cell is left as is.
                try
                {
                    //Event Name - ActionName
                    if (row["ActionName"] != DBNull.Value && row["ActionName"].ToString().Length > 0)
                    {
                        // The trimmed cell text is the resource key, e.g. a cell holding " Login "
                        // is looked up as "Login".
                        row["ActionName"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", row["ActionName"].ToString().Trim()).ToString();
                    }
                }
                catch { }

                // ActivityDescription is translated against a different resource file,
                // SystemSettings, with the same keep-on-failure rule.
                try
                {
                    //Description - ActivityDescription
                    row["ActivityDescription"] = HttpContext.GetGlobalResourceObject("SystemSettings", row["ActivityDescription"].ToString().Trim()).ToString();
                }
                catch { }
            }
        }

        #endregion
    }
}
