/*
 * Builds the map layers that the web desktop draws, turning rows from several back-end services
 * into OmniaLayer objects of OmniaLayerItem points. GetLayer is the entry point: it picks a branch
 * by layer name, fetches a DataTable, optionally resolves one road name for the requested object,
 * and turns each row into an item. Each item carries a data dictionary with title, alarm counts,
 * an icon URL, label settings and service-request fields. The private helpers map severity text to
 * a condition number, format dates, localize status strings and fill the service-request keys. The
 * last methods read the user's saved map view, project it, and emit a JavaScript initMap literal
 * for the page.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Gartatro;

/// <summary>
/// Summary description for MapHelper
/// </summary>
public class MapHelper
{
    /// <summary>
    /// Convert string severity from WS_SLAPI in integer condition
    /// </summary>
    /// <param name="severity"></param>
    /// <returns></returns>
    private static int getConditionByObject(string severity)
    {

        // Maps the severity text of a row to the integer condition stored in item data, from 0 up
        // to 7. The match ignores case because the input is upper-cased first. For example "High"
        // becomes "HIGH" and yields 5. A DBNull severity arrives here as "" through ToString and
        // takes the default branch.
        int condition = 0;
        // ToUpper uses the current culture, so the labels below are compared as upper-case strings
        // and must stay upper-case to match.
        switch (severity.ToUpper())
        {
            case "NO ALARM":
                condition = 0;
                break;
            case "NO INFO":
                condition = 1;
                break;
            case "VERYLOW":
                condition = 2;
                break;
            case "LOW":
                condition = 3;
                break;
            case "MEDIUM":
                condition = 4;
                break;
            case "HIGH":
                condition = 5;
                break;
            case "VERYHIGH":
                condition = 6;
                break;
            case "DOWN":
                condition = 7;
                break;
            // Unknown text, including the empty string, shares condition 0 with "NO ALARM". A
            // caller cannot tell a missing severity from a clean one.
            default:
                condition = 0;
                break;
        }

        return condition;
    }

    /// <summary>
    /// Converts one controller row into a CONTROLLER item with a fully populated data dictionary.
    /// The ID comes from ControllerID. The options string is the pipe-separated option list that is
    /// forwarded into the icon URL. GetLayer calls this for every controllers row that has
    /// coordinates, then post-processes the title, description, layerid and external code before
    /// adding the item. Most numeric columns fall back to 0 when DBNull. Columns read without a
    /// DBNull guard, such as StrategyCondition, must hold a parsable value or int.Parse throws.
    /// </summary>
    public static OmniaLayerItem GetControllerItemFromDataRow(DataRow row, String options)
    {
        OmniaLayerItem item = new OmniaLayerItem(
            Convert.ToString(row["ControllerID"]),
            OmniaLayerItem.ITEM_TYPE.CONTROLLER);

        // The dictionary is built locally and handed to the item in one SetData call at the end,
        // so every key below has to be set before that call.
        ConcurrentDictionary<string, Object> data = new ConcurrentDictionary<string, Object>();

        data["intersectionid"] = Convert.ToString(row["IntersectionID"]);
        data["controllerid"] = Convert.ToString(row["ControllerID"]);
        data["areaid"] = Convert.ToString(row["AreaID"]);
        data["guid"] = Convert.ToString(row["GUID"]);

        // Operation mode and status default to 0 when the column is DBNull. They feed both the
        // icon URL (cop, cs) and the controllerstatusid and statusId keys.
        int operMode = 0;
        if (row["ControllerOperationModeID"] != DBNull.Value)
            operMode = int.Parse(row["ControllerOperationModeID"].ToString());
        int operStatus = 0;
        if (row["ControllerStatusID"] != DBNull.Value)
            operStatus = int.Parse(row["ControllerStatusID"].ToString());

        // -1 marks "no roadside unit status", but it only reaches the icon URL when a roadside
        // unit row exists (see rsuAvailable).
        int rsuStatus = -1;
        if (row["RoadsideUnitStatusID"] != DBNull.Value)
            rsuStatus = int.Parse(row["RoadsideUnitStatusID"].ToString());

        // A roadside unit counts as present only when RoadsideUnitID is non-null, whatever its
        // status column holds.
        bool rsuAvailable = false;
        //rsu exists in db
        if (row["RoadsideUnitID"] != DBNull.Value)
            rsuAvailable = true;

        // Options must contain at least three pipe-separated parts, otherwise indexing [2] throws
        // IndexOutOfRangeException. When there is no roadside unit, the third part is forced to
        // "0": for example "1|1|1|0" becomes "1|1|0|0". The icon handler therefore gets the
        // roadside-unit option turned off for that controller only.
        string[] tempOptions = options.Split('|');
        tempOptions[2] = rsuAvailable ? tempOptions[2] : "0";
        options = String.Join("|", tempOptions);

        if (row["HighestErrorType"] != DBNull.Value)
            data["highesterrortype"] = Convert.ToString(row["HighestErrorType"]);

        // Stored as an int (0 when DBNull), while highesterrortype is only added when present, so
        // consumers must tolerate that key being absent.
        data["highesterrorseverity"] = row["HighestErrorSeverity"] != DBNull.Value ? int.Parse(row["HighestErrorSeverity"].ToString()) : 0;

        int almcount = 0;
        if (row["ActiveAlarms"] != DBNull.Value)
            almcount = int.Parse(row["ActiveAlarms"].ToString());

        data["activealarms"] = almcount;

        int almACKcount = 0;
        if (row["Acknowledge"] != DBNull.Value)
            almACKcount = int.Parse(row["Acknowledge"].ToString());

        data["activeacknowledgedalarm"] = almACKcount;

        int almMancount = 0;
        if (row["ActiveManualAlarms"] != DBNull.Value)
            almMancount = int.Parse(row["ActiveManualAlarms"].ToString());

        data["activemanualalarms"] = almMancount;

        int wosCount = 0;
        if (row["ActiveWorkOnSite"] != DBNull.Value)
            wosCount = int.Parse(row["ActiveWorkOnSite"].ToString());

        data["activeworkonsite"] = wosCount;

        int wosId = 0;
        if (row["LastWorkOnSiteID"] != DBNull.Value)
            wosId = int.Parse(row["LastWorkOnSiteID"].ToString());

        data["lastworkonsiteid"] = wosId;

        // Builds the handler URL that renders the composite intersection icon. For example, with
        // mode 2, status 1, no roadside unit, 3 alarms, 0 work-on-site, options "1|1|0", 1
        // acknowledged and 0 manual alarms, the result is
        // MapViewGetIconFor.ashx?objecttype=intersection&cop=2&cs=1&al=3&aw=0&opt=1|1|0&aka=1&ama=0.
        // The rds parameter appears only when a roadside unit exists.
        string iconURL = "MapViewGetIconFor.ashx?objecttype=intersection&cop=" + operMode.ToString() + "&cs=" + operStatus.ToString() + (rsuAvailable ? "&rds=" + rsuStatus.ToString() : "") + "&al=" + almcount.ToString() + "&aw=" + wosCount.ToString() + "&opt=" + options + "&aka=" + almACKcount.ToString() + "&ama=" + almMancount.ToString();

        data["iconurl"] = iconURL;
        // Matches the 31x31 override size set on the controllers layer in GetLayer, so the icon
        // and the layer agree on dimensions.
        data["iconwidth"] = 31;
        data["iconheight"] = 31;

        // Label offsets and visibility default to 0 and false, and the label color defaults to the
        // hex string 000000 when the row leaves them null; every device branch in GetLayer repeats
        // the same defaults.
        data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

        data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

        // The direct bool cast requires the column to hold a boolean; any other non-null type
        // throws InvalidCastException.
        data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

        data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

        // Adds the serviceRequest* keys; columns missing from this result set simply produce empty
        // strings.
        FillServiceRequestData(data, row, row["ControllerID"].ToString());

        // Longitude becomes X and latitude Y, both raw degrees here. GetLayer projects them with
        // the coordinate converter before adding the item. A null position becomes (0,0), but
        // GetLayer already filters those rows out with its Select.
        double ap_x = row["Longitude"] != DBNull.Value ? (double)row["Longitude"] : 0.0;
        double ap_y = row["Latitude"] != DBNull.Value ? (double)row["Latitude"] : 0.0;

        item.X = ap_x;
        item.Y = ap_y;

        // CustomMode is read from appSettings on every call and is true only for the
        // case-insensitive text "true". It controls whether the custom mode number and description
        // are appended to the operation mode below.
        bool customMode = false;
        if (System.Configuration.ConfigurationManager.AppSettings["CustomMode"] != null && System.Configuration.ConfigurationManager.AppSettings["CustomMode"].ToLower() == "true")
            customMode = true;

        // The title is "<external code> (<controller type>) <description>". Single and double
        // quote characters are stripped only in this branch. Without a description, the title
        // keeps a trailing space after the closing parenthesis.
        if (row["IntersectionDescription"] != DBNull.Value)
        {
            data["title"] = (row["ControllerExternalCode"].ToString().Trim() + " (" + row["ControllerType"].ToString().Trim() + ") " + row["IntersectionDescription"].ToString()).Trim().Replace("'", "").Replace("'", "").Replace("\"", "");
        }
        else
        {
            data["title"] = (row["ControllerExternalCode"].ToString().Trim() + " (" + row["ControllerType"].ToString().Trim() + ") ");
        }

        if (data.ContainsKey("description"))
            data["description"] += row["IntersectionDescription"].ToString().Trim().Replace("'", "").Replace("'", "").Replace("\"", "");
        
        data["controllerexternalcode"] = Convert.ToString(row["ControllerExternalCode"]);

        data["controllerurl"] = Convert.ToString(row["ControllerUrl"]);
                
        int controllerID = int.Parse(row["ControllerID"].ToString());

        // Severity is read with ToString, so a DBNull value becomes "" and maps to condition 0.
        int condition = getConditionByObject(row["Severity"].ToString());

        data["condition"] = condition;
        // StrategyCondition is parsed without a DBNull check and must always be present for
        // controller rows.
        data["strategycondition"] = int.Parse(row["StrategyCondition"].ToString());
        data["controllerstatusid"] = operStatus;
        data["statusId"] = operStatus;
        data["controllerstatus"] = "";
        // Status and mode names are passed through LocalizeString, which returns the original text
        // when no resource entry is found.
        if (row["ControllerStatus"] != DBNull.Value)
            data["controllerstatus"] = LocalizeString((string)row["ControllerStatus"]);

        data["controlleroperationmode"] = "";
        if (row["ControllerOperationMode"] != DBNull.Value)
            data["controlleroperationmode"] = LocalizeString((string)row["ControllerOperationMode"]);

        int customModeID = 0;
        if (row["ControllerCustomModeID"] != DBNull.Value)
            customModeID = (int)row["ControllerCustomModeID"];

        string customModeDescription = (row["ControllerCustomModeDescription"] != DBNull.Value ? row["ControllerCustomModeDescription"].ToString() : "");

        // The custom mode suffix is appended only when customModeID is non-zero and CustomMode is
        // enabled. For example, ID 4 with description "X" turns "<mode>" into "<mode> 4 - X", and
        // ID 4 with no description gives "<mode> 4". With CustomMode off, the string concatenation
        // appends "" and the mode text is unchanged.
        data["controlleroperationmode"] = (customModeID == 0 ? data["controlleroperationmode"] : data["controlleroperationmode"] + (customMode ? " " + customModeID + (customModeDescription != "" ? " - " + customModeDescription : "") : ""));
        data["controlleroperationmodeid"] = (row["ControllerOperationModeID"] != DBNull.Value ? (int)row["ControllerOperationModeID"] : 0);

        int planNumber = 0;
        if (row["ControllerPlanProgressID"] != DBNull.Value)
            planNumber = (int)row["ControllerPlanProgressID"];

        string sourceDescription = "";
        if (row["ControllerSourceDescription"] != DBNull.Value)
            sourceDescription = row["ControllerSourceDescription"].ToString();
        data["ControllerSourceDescription"] = sourceDescription;

        // Plan text is shown only for real plan numbers: 0 and -1 both mean no plan. For example,
        // progress 7 with plan name "Plan'A" produces "7 - PlanA" after quote stripping.
        data["controllerplan"] = (planNumber != 0 && planNumber != -1 ? planNumber.ToString() + " - " + row["ControllerPlan"].ToString().Replace("'", "").Replace("'", "").Replace("\"", "") : "");
        data["controllertype"] = row["ControllerType"].ToString();

        string contractor = string.Empty;
        string responsible = string.Empty;
        string intersectionTypeName = string.Empty;

        if (row["Contractor"] != DBNull.Value)
            contractor = row["Contractor"].ToString();

        if (row["Responsible"] != DBNull.Value)
            responsible = row["Responsible"].ToString();
        if (row["IntersectionTypeName"] != DBNull.Value)
            intersectionTypeName = row["IntersectionTypeName"].ToString();


        data["Contractor"] = contractor;
        data["Responsible"] = responsible;
        data["IntersectionTypeName"] = intersectionTypeName;

        // These roadside unit fields use ToString without guards, so a controller with no roadside
        // unit gets empty strings here rather than a missing key.
        data["roadsideunitid"] = row["RoadsideUnitID"].ToString();
        data["roadsideunitexternalcode"] = row["RoadsideUnitExternalCode"].ToString();
        data["roadsideunitstatus"] = row["RoadsideUnitStatus"].ToString();

        // planNumber is reused for the roadside unit plan, so it is reset first to keep the
        // controller's plan number from leaking into this value.
        planNumber = 0;
        if (row["RoadsideUnitPlanProgressID"] != DBNull.Value)
            planNumber = (int)row["RoadsideUnitPlanProgressID"];

        data["roadsideunitplan"] = (planNumber != 0 && planNumber != -1 ? planNumber.ToString() + " - " + row["RoadsideUnitPlan"].ToString().Replace("'", "").Replace("'", "").Replace("\"", "") : "");
        data["roadsideunittype"] = row["RoadsideUnitType"].ToString();

        // The whole dictionary is attached in one step; GetLayer later reads and overwrites some
        // of these keys through item.Data.
        item.SetData(data);

        return item;
    }   

    /// <summary>
    ///  Return an overlay of points to visualize on map
    /// </summary>
    public static OmniaLayer GetLayer(HttpContext _context, String layername, String options, String objectid, int filterbyAreaId, DateTime? StartDate, DateTime? EndTime, string sCaller = "")
    {
        // Builds the layer named by layername for the current session user, or returns null when
        // no user is in session or the name is unknown. Every branch creates an OmniaLayer, loads
        // one DataTable, maps each row to an OmniaLayerItem and adds only rows whose coordinates
        // parse. Many branches also look up a single road name for objectid and attach it to every
        // added item. A non-empty objectid that is not an integer makes int.Parse throw in those
        // lookups. The service clients below are created once per call and shared by the branches.
        OmniaUserRights _Rights = OmniaUserRights.GetRightsFromSession(_context.Session);
        WebDesktopApp.WS_Diagnostic.WS_Diagnostic2 _tc_diag = new WebDesktopApp.WS_Diagnostic.WS_Diagnostic2();
        WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)_context.Session["currentUser"];
        WebDesktopApp.WS_Configuration.WS_Configuration _tc_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
        WebDesktopApp.WS_Topology.WS_Topology2 tc_topology = new WebDesktopApp.WS_Topology.WS_Topology2();
        WebDesktopApp.WS_Gartatro.WS_Gartatro tc_gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
        
        DataRow objectData;
        int arcID = -1;
        string roadName = "";
        string objectType = "";

        // The session user supplies the user ID that most topology queries need, so without it no
        // layer can be built.
        if (currUser == null) {
            return null;
        }

        // Both "controllers" and "iv_controllers" build the same layer object, named
        // "controllers". The caller's layername is still written into each item's layerid, so
        // items can tell which view requested them.
        if (layername == "controllers" || layername == "iv_controllers")
        {
            OmniaLayer controllersMapLayer = new OmniaLayer("controllers", OmniaLayer.LayerType.GEOJSON);
            controllersMapLayer.OverrideIconWidth = 31;
            controllersMapLayer.OverrideIconHeight = 31;

            DataTable tbl;

            DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();

            // The data source is chosen by configuration. When the diagnostic gateway URL is
            // empty, the WS_Diagnostic service is called; otherwise the gateway's
            // DG_GetControllers query is called with a coordinate filter. The same switch appears
            // in the camera, environment, VMS and detection-unit branches.
            if (dgWsObj.urlDiagnosticGatewayApi == "")
            {
                // An empty objectid is sent as -1. Any other value must be an integer or int.Parse
                // throws before any data is loaded.
                tbl = _tc_diag.NGetControllersStatusOverview(objectid == "" ? -1 : int.Parse(objectid), StartDate, EndTime);
            }
            else
            {
                tbl = dgWsObj.GetDevices("DG_GetControllers", "MV", "((Latitude is not null) and (Longitude is not null))", objectid, StartDate, EndTime, "", "");
            }
            
            objectType = "controller";

            // Road name lookup, repeated in most branches: first resolve an arc ID for the object
            // and type, then ask WS_Gartatro for that arc's road_name. roadName stays "" if any
            // step returns no rows, a DBNull, or an ArcId that is not an integer. The single name
            // found is attached to every item added to the layer.
            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                // arcID starts at -1, and int.TryParse resets it to 0 on a parse failure. So an
                // unparsable ArcId still triggers a GetRoadName(0) call, while a DBNull ArcId
                // leaves it at -1 and skips the call.
                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            int recordCount = 0;

            // rtl is built from the session and applied below to the title, description and
            // external code of each new controller item.
            RTL rtl = new RTL(_context.Session);

            // The converter projects WGS84 longitude and latitude into the map's coordinate
            // system; the same converter is used by GetMapExtent for the initial view.
            var ct = Global.GetCoordinateConverter();

            if (tbl != null)
            {
                // The Select repeats the coordinate filter locally, so rows from either data
                // source without latitude or longitude are dropped before conversion.
                foreach (DataRow row in tbl.Select("((Latitude is not null) and (Longitude is not null))"))
                {
                    if (row["ControllerID"] != DBNull.Value)
                    {
                        OmniaLayerItem item = GetControllerItemFromDataRow(row, options);

                        recordCount++;

                        // A controller ID already present in the layer is skipped, so only the
                        // first row for each ID is added. recordCount still counts every row with
                        // a ControllerID, including skipped duplicates.
                        if (!controllersMapLayer.Items.ContainsKey(item.ID))
                        {
                            // The title was set as a string by GetControllerItemFromDataRow, so
                            // this cast holds. description is processed only if some step has
                            // added that key.
                            item.Data["title"] = rtl.Fix((string)item.Data["title"]);

                            if (item.Data.ContainsKey("description"))
                            {
                                item.Data["description"] = rtl.Fix((string)item.Data["description"]);
                            }

                            item.Data["layerid"] = layername;
                            if(item.Data.ContainsKey("controllerexternalcode"))
                            { 
                                item.Data["controllerexternalcode"] = rtl.Fix((string)item.Data["controllerexternalcode"]);
                            }

                            // The projected point is used for the item position, and the raw
                            // longitude and latitude are passed as well so the layer keeps both.
                            double[] triple = new double[] { item.X, item.Y };
                            double[] output = ct.MathTransform.Transform(triple);

                            controllersMapLayer.AddItem(item.ID, output[0], output[1], item.Data, OmniaLayerItem.ITEM_TYPE.CONTROLLER, triple[0], triple[1], roadName);
                        }
                    }
                }

            }

            return controllersMapLayer;
        }
        else if (layername == "parkinghouses")
        {
            // Parking houses use fixed 24x24 icons and always come from the topology service, with
            // no gateway switch.
            OmniaLayer pkhMapLayer = new OmniaLayer("parkinghouses", OmniaLayer.LayerType.GEOJSON);
            pkhMapLayer.OverrideIconWidth = 24;
            pkhMapLayer.OverrideIconHeight = 24;

            // The 0 argument is passed unchanged to the topology query; the date range is
            // forwarded as given.
            DataTable tbl = tc_topology.WGetParkingHouses(currUser._iUserID, 0, StartDate, EndTime);

            objectType = "ParkingHouse";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                // All rows are processed, but only rows with two parsable WGS84 coordinates are
                // added at the end of the loop.
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["ParkingHouseID"]), OmniaLayerItem.ITEM_TYPE.PARKINGHOUSE);

                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["status"] = Convert.ToString(row["ParkingHouseStatus"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                    String occ = "";
                    String spaes = "";
                    String reservedSpaces = "";

                    int resPlaces = 0;
                    int notResPlaces = 0;
                    int resOccupancy = 0;
                    int notResOccupancy = 0;

                    // Each capacity and occupancy count is parsed independently. A null or
                    // unparsable value silently stays 0, so one bad column cannot stop the row
                    // from being shown.
                    if(row["ReservedPlaces"] != DBNull.Value)
                    {
                        try
                        {
                            resPlaces = int.Parse(row["ReservedPlaces"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["NotReservedPlaces"] != DBNull.Value)
                    {
                        try
                        {
                            notResPlaces = int.Parse(row["NotReservedPlaces"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["ReservedOccupancy"] != DBNull.Value)
                    {
                        try
                        {
                            resOccupancy = int.Parse(row["ReservedOccupancy"].ToString());
                        }
                        catch
                        {

                        }
                    }
                    if (row["NotReservedOccupancy"] != DBNull.Value)
                    {
                        try
                        {
                            notResOccupancy = int.Parse(row["NotReservedOccupancy"].ToString());
                        }
                        catch
                        {

                        }
                    }

                    // Occupancy is the floored percentage of non-reserved places in use. For
                    // example, 57 of 200 gives 28.5, floored to "28%". Zero non-reserved places is
                    // shown as "100%". Values above 100% are possible when occupancy exceeds
                    // capacity.
                    if (notResPlaces != 0)
                    {
                        double d = (double)(((double)notResOccupancy / (double)notResPlaces) * 100.0);
                        d = Math.Floor(d);
                        occ = d + "%";
                    }
                    else
                        occ = "100%";

                    // Free spaces are shown as "free (total)". For example, 200 places with 57
                    // occupied gives "143 (200)". Overfull is clamped to "0 (200)", and zero or
                    // negative capacity gives "0 (0)".
                    if (notResPlaces > 0)
                    {
                        if (notResOccupancy <= notResPlaces)
                        {
                            int free = notResPlaces - notResOccupancy;
                            spaes = free + " (" + notResPlaces + ")";
                        }
                        else
                        {
                            spaes = "0" + " (" + notResPlaces + ")";
                        }
                            
                    }
                    else
                        spaes = "0 (0)";

                    // Reserved spaces use the same "free (total)" rule. For example, 10 reserved
                    // with 12 occupied gives "0 (10)".
                    if (resPlaces > 0)
                    {
                        if (resOccupancy <= resPlaces)
                        {
                            int resFree = resPlaces - resOccupancy;
                            reservedSpaces = resFree + " (" + resPlaces + ")";
                        }
                        else
                        {
                            reservedSpaces = "0 (" + resPlaces + ")";
                        }
                    }  
                    else
                        reservedSpaces = "0 (0)";

                    item.Data["occupancy"]  = occ;
                    item.Data["spaces"]     = spaes;
                    item.Data["reservedspaces"] = reservedSpaces;

                    // The status ID is cast directly, so the column must be a non-null int. It
                    // selects a static icon file under Img/layers/parking.
                    int status = (int)row["ParkingHouseStatusID"];
                    string iconURL = "Img/layers/parking/";
                    int objectID = int.Parse(row["ParkingHouseID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    // Statuses 3 and 4 share the busy icon, and unknown statuses fall back to the
                    // grey icon like status 0.
                    switch (status)
                    {
                    case 0: //none
                            iconURL += "park_grey.png";
                        break;
                    case 1: //not active
                            iconURL += "park_red.png";
                        break;
                    case 2: //empty
                            iconURL += "park_free.png";
                        break;
                    case 3: //congestion
                            iconURL += "park_busy.png";
                        break;
                    case 4: //busy
                            iconURL += "park_busy.png";
                        break;
                    case 5: //warning
                            iconURL += "park_yellow.png";
                        break;
                    default:
                            iconURL += "park_grey.png";
                        break;
                    }

                    item.Data["condition"] = condition;
                    item.Data["iconurl"] = iconURL;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    // Service-request fields are keyed by the parking house ID, which is passed as
                    // serviceRequestObjectID.
                    FillServiceRequestData(item.Data, row, row["ParkingHouseID"].ToString());

                    double ap_y, ap_x;

                    // Commas are turned into dots and parsing uses the invariant culture, so
                    // "45,1" and "45.1" both read as 45.1. Non-device layers added through this
                    // path get 0,0 as their raw coordinates.
                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            pkhMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.PARKINGHOUSE, 0, 0, roadName);
                }
            }

            return pkhMapLayer;
        }
        else if (layername == "parkingsigns")
        {
            // Parking signs follow the parking-house pattern, but the popup size depends on the
            // sign image file.
            OmniaLayer pkhSignMapLayer = new OmniaLayer("parkingsigns", OmniaLayer.LayerType.GEOJSON);
            pkhSignMapLayer.OverrideIconWidth = 24;
            pkhSignMapLayer.OverrideIconHeight = 24;

            DataTable tbl = tc_topology.WGetParkingSigns(currUser._iUserID, 0, StartDate, EndTime);

            objectType = "ParkingSign";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    // The item type is PARKINGVMS; the image name and display ID are kept so the
                    // popup can show the sign picture.
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["ParkingSignID"]), OmniaLayerItem.ITEM_TYPE.PARKINGVMS);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["type"] = Convert.ToString(row["Type"]);
                    item.Data["imagename"] = Convert.ToString(row["ImageName"]);
                    item.Data["displayid"] = Convert.ToString(row["DisplayID"]);
                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["status"] = Convert.ToString(row["ParkingSignStatus"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                    int status = (int)row["ParkingSignStatusID"];
                    string iconURL = "Img/layers/parkingvms/";
                    int objectID = int.Parse(row["ParkingSignID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    // Status 0 and any unknown status share sign_unk.png; statuses 1 to 3 each
                    // have their own icon.
                    switch (status)
                    {
                        case 0: //none
                            iconURL += "sign_unk.png";
                            break;
                        case 1: //active
                            iconURL += "sign_ok.png";
                            break;
                        case 2: //not active
                            iconURL += "sign_error.png";
                            break;
                        case 3:
                            iconURL += "sign_p_error.png";
                            break;
                        default:
                            iconURL += "sign_unk.png";
                            break;
                    }

                    item.Data["condition"] = condition;
                    item.Data["iconurl"] = iconURL;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["ParkingSignID"].ToString());

                    // ImageName is combined into a path under ../WebData/UI/parkingvms and
                    // resolved on the server through HttpContext.Current, so this code must run on
                    // a request thread.
                    string imgLink = row["ImageName"].ToString();

                    string filePathPopup = "../WebData/UI/parkingvms/" + imgLink;
                    filePathPopup = HttpContext.Current.Server.MapPath(filePathPopup);

                    // The popup is sized to the image plus padding. For example, a 300x100 image
                    // gives a 420x250 popup.
                    try
                    {
                        using (System.Drawing.Image image = System.Drawing.Image.FromFile(filePathPopup))
                        {
                            int widthImage = image.Width;
                            int heightImage = image.Height;

                            item.Data["popupwidth"] = widthImage + 120;
                            item.Data["popupheight"] = heightImage + 150;
                        }
                    }
                    catch
                    {
                        // If the file is missing or unreadable, the popup falls back to the bare
                        // padding of 120x150 and the path is logged.
                        item.Data["popupwidth"] = 120;
                        item.Data["popupheight"] = 150;

                        Logger.Error("image not found:" + filePathPopup);
                    }

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            pkhSignMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.PARKINGVMS, 0, 0, roadName);
                }
            }

            return pkhSignMapLayer;
        }
        else if (layername == "tunnels")
        {
            // Tunnels always come from the diagnostic gateway, with no topology fallback and no
            // icon size override.
            OmniaLayer tnlMapLayer = new OmniaLayer("tunnels", OmniaLayer.LayerType.GEOJSON);

            DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();

            // An empty filter string is passed, so the gateway returns tunnels whether or not they
            // have coordinates; the parse check below decides what is shown.
            DataTable tbl = dgWsObj.GetDevices("DG_GetTunnels", "MV", "", objectid, StartDate, EndTime, "", "");

            objectType = "Tunnel";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    // Tunnel items keep the raw coordinate text and the last update time as
                    // strings in their data, in addition to the parsed position.
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["TunnelID"]), OmniaLayerItem.ITEM_TYPE.TUNNEL);

                    item.Data["tunnelid"]       = Convert.ToString(row["TunnelID"]);
                    item.Data["code"]           = Convert.ToString(row["Code"]);
                    item.Data["description"]    = Convert.ToString(row["Code"]) + " " +Convert.ToString(row["Description"]);
                    item.Data["layerid"]        = layername;
                    item.Data["status"]         = Convert.ToString(row["TunnelStatusID"]);
                    // Here condition is the raw TunnelStatusID text, not a severity-based value as
                    // in the other device layers.
                    item.Data["condition"]      = Convert.ToString(row["TunnelStatusID"]);
                    item.Data["latitude"]       = Convert.ToString(row["WGS84Latitude"]);
                    item.Data["longitude"]      = Convert.ToString(row["WGS84Longitude"]);
                    item.Data["lastupdate"]     = Convert.ToString(row["LastUpdateTime"]);
                    item.Data["labelColor"]     = (row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000");
                    item.Data["opmode"]         = Convert.ToString(row["OperativeModeId"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                    string iconURL = "../WebDesktopApp/UI/images/types/tunnel.png";
                    iconURL = HttpContext.Current.Server.MapPath(iconURL);

                    int condition = getConditionByObject(row["TunnelStatusID"].ToString());
                    item.Data["popupwidth"] = 500;
                    item.Data["popupheight"] = 400;

                    // There is no DBNull guard here: a null coordinate turns into "" through
                    // ToString, TryParse fails, and the tunnel is skipped. Tunnel items get an
                    // empty road name.
                    double ap_y, ap_x;
                    if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                        tnlMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.TUNNEL, 0, 0, "");
                }
            }

            return tnlMapLayer;
        }
        else if (layername == "cameras")
        {
            // The camera layer uses 42x32 icons; that size is also passed to the icon handler in
            // the icon URL.
            OmniaLayer cmclMapLayer = new OmniaLayer("cameras", OmniaLayer.LayerType.GEOJSON);

            // TryParse sets cameraId to 0 when objectid is empty or not numeric, so the -1 start
            // value never reaches WGetCameras.
            int cameraId = -1;
            int.TryParse(objectid, out cameraId);

            cmclMapLayer.OverrideIconWidth = 42;
            cmclMapLayer.OverrideIconHeight = 32;

            DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();

            DataTable tbl;
            // Only the topology path receives sCaller and cameraId; the gateway path filters by
            // the objectid string instead.
            if (dgWsObj.urlDiagnosticGatewayApi == "")
            {
                tbl = tc_topology.WGetCameras(currUser._iUserID, 0, StartDate, EndTime, sCaller, cameraId);
            }
            else
            {
                tbl = dgWsObj.GetDevices("DG_GetCameras", "MV", "", objectid, StartDate, EndTime, "", "");
            }

            objectType = "Camera";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["CameraID"]), OmniaLayerItem.ITEM_TYPE.CAMERA);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["objectid"] = Convert.ToString(row["CameraID"]);
                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["GuiID"] = Convert.ToString(row["GuiID"]);
                    item.Data["Guid"] = Convert.ToString(row["GUID"]);

                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["model"] = Convert.ToString(row["Model"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                    // The acknowledged and manual alarm columns are optional because the two data
                    // sources return different column sets.
                    if (row.Table.Columns.Contains("ActiveAckAlarms"))
                        item.Data["activeacknowledgedalarm"] = Convert.ToString(row["ActiveAckAlarms"]);
                    if (row.Table.Columns.Contains("ActiveManualAlarms"))
                        item.Data["activemanualalarms"] = Convert.ToString(row["ActiveManualAlarms"]);

                    // The snapshot may come as null, a byte array or text. A byte array is decoded
                    // with Encoding.Default, the system's default code page, into a string.
                    if (row["Snapshot"].Equals(DBNull.Value))
                    {
                        item.Data["snapshot"] = string.Empty;
                    }
                    else if (row["Snapshot"] is byte[])
                    {
                        item.Data["snapshot"] = Encoding.Default.GetString((byte[])row["Snapshot"]).ToString();
                    }
                    else
                    {
                        item.Data["snapshot"] = row["Snapshot"].ToString();
                    }

                    item.Data["time"] = row["Time"].Equals(DBNull.Value) ? string.Empty : row["Time"].ToString();

                    // A null Ptz column counts as no PTZ, which selects the plain camera icons.
                    bool hasPtz = row["Ptz"] != DBNull.Value ? (bool)row["Ptz"] : false;

                    // Panel size defaults to 0x0 when null and is used as the popup size directly,
                    // with no padding added.
                    int PanelWidth = row["PanelWidth"] != DBNull.Value ? (int)row["PanelWidth"] : 0, PanelHeight = row["PanelHeight"] != DBNull.Value ? (int)row["PanelHeight"] : 0;
                    item.Data["popupwidth"] = PanelWidth; 
                    item.Data["popupheight"]= PanelHeight;

                    int status = (int)row["CameraStatusID"];
                    string iconURL = "";
                    // IconPTZ is read from appSettings for every row. A missing key converts to
                    // false, and a value that is not a boolean throws FormatException. When it is
                    // on, PTZ cameras get the camera-ptz-* variants.
                    if (System.Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IconPTZ"]))
                    {
                        switch (status)
                        {
                            case 0: //none
                                iconURL += (!hasPtz ? "camera-noinfo.png" : "camera-ptz-noinfo.png");
                                break;
                            case 1:
                                iconURL += (!hasPtz ? "camera-up.png" : "camera-ptz-up.png");
                                break;
                            case 2: //not active
                                iconURL += (!hasPtz ? "camera-down.png" : "camera-ptz-down.png");
                                break;
                            default:
                                iconURL += (!hasPtz ? "camera-noinfo.png" : "camera-ptz-noinfo.png");
                                break;
                        }
                    }
                    else
                    {
                        switch (status)
                        {
                            case 0: //none
                                iconURL += "camera-noinfo.png";
                                break;
                            case 1:
                                iconURL += "camera-up.png";
                                break;
                            case 2: //not active
                                iconURL += "camera-down.png";
                                break;
                            default:
                                iconURL += "camera-noinfo.png";
                                break;
                        }
                    }

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["CameraID"].ToString());

                    int objectID = int.Parse(row["CameraID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());
                    item.Data["condition"] = condition;
                    // The icon is rendered by the handler from a base image under cameras/ plus
                    // the alarm count. For example, 2 alarms with camera-up.png gives
                    // ...objecttype=generic&al=2&w=42&h=32&p=3&imagepath=cameras/camera-up.png.
                    item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&w=" + cmclMapLayer.OverrideIconWidth + "&h=" + cmclMapLayer.OverrideIconHeight + "&p=3&imagepath=cameras/" + iconURL;
                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            cmclMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.CAMERA, 0, 0, roadName);
                }
            }

            return cmclMapLayer;
        }
        else if (layername == "environmentsensors")
        {
            // Environment sensors use static icon files at 22x25 and pass an empty road name to
            // AddItem.
            OmniaLayer environmentMapLayer = new OmniaLayer("environmentsensors", OmniaLayer.LayerType.GEOJSON);
            environmentMapLayer.OverrideIconWidth = 22;
            environmentMapLayer.OverrideIconHeight = 25;

            DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();
            DataTable tbl;
            // This branch also switches between topology and gateway, and here the ack and manual
            // alarm columns are read unconditionally, so both sources must supply them.
            if (dgWsObj.urlDiagnosticGatewayApi == "")
            {
                tbl = tc_topology.WGetEnvironmentSensors(currUser._iUserID, 0, StartDate, EndTime);
            }
            else
            {
                tbl = dgWsObj.GetDevices("DG_GetEnvironmentSensors", "MV", "", objectid, StartDate, EndTime, "", "");
            }

            objectType = "EnvironmentSensor";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["EnvironmentSensorID"]), OmniaLayerItem.ITEM_TYPE.ENVIRONMENTSENSOR);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["code"] = Convert.ToString(row["Code"]);

                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);
                    item.Data["activeacknowledgedalarm"] = Convert.ToString(row["ActiveAckAlarms"]);
                    item.Data["activemanualalarms"] = Convert.ToString(row["ActiveManualAlarms"]);

                    int status = (int)row["EnvironmentSensorStatusID"];
                    string iconURL = "Img/layers/environmentsensors/";
                    int objectID = int.Parse(row["EnvironmentSensorID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    switch (status)
                    {
                        case 0: //none
                            iconURL += "environmentsensor-noinfo.png";
                            break;
                        case 1: //low
                            iconURL += "environmentsensor-low.png";
                            break;
                        case 2: //medium
                            iconURL += "environmentsensor-medium.png";
                            break;
                        // Any status other than 0 to 2, including negative values, shows the high
                        // icon rather than the no-info icon.
                        default:
                            iconURL += "environmentsensor-high.png";
                            break;
                    }

                    item.Data["condition"] = condition;
                    item.Data["iconurl"] = iconURL;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["EnvironmentSensorID"].ToString());

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            environmentMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.ENVIRONMENTSENSOR, 0, 0, "");
                }
            }

            return environmentMapLayer;
        }
        else if (layername == "variablemessagesigns")
        {
            // Variable message signs use 42x27 icons drawn by the icon handler from images under
            // vms/.
            OmniaLayer vmsMapLayer = new OmniaLayer("variablemessagesigns", OmniaLayer.LayerType.GEOJSON);
            vmsMapLayer.OverrideIconWidth = 42;
            vmsMapLayer.OverrideIconHeight = 27;

            DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();

            DataTable tbl;
            if (dgWsObj.urlDiagnosticGatewayApi == "")
            {
                tbl = tc_topology.WGetVariableMessageSigns(currUser._iUserID, 0, StartDate, EndTime, "map");
            }
            else
            {
                tbl = dgWsObj.GetDevices("DG_GetVms", "MV", "WGS84Longitude is not null and WGS84Latitude is not null", objectid, StartDate, EndTime, "", "");
            }

            // Unlike the other branches, the road name lookup runs only when the table was loaded.
            // A null table skips the lookup and returns an empty layer.
            if (tbl != null)
            {
                objectType = "vms";

                DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

                if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                {
                    objectData = roadNameTable.Rows[0];

                    if (objectData["ArcId"] != DBNull.Value)
                        int.TryParse(objectData["ArcId"].ToString(), out arcID);

                    if (arcID != -1)
                    {
                        roadNameTable = null;
                        roadNameTable = tc_gartatro.GetRoadName(arcID);

                        if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                        {
                            objectData = roadNameTable.Rows[0];

                            if (objectData["road_name"] != DBNull.Value)
                                roadName = objectData["road_name"].ToString();
                        }
                    }
                }

                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["VariableMessageSignID"]), OmniaLayerItem.ITEM_TYPE.VMS);
                    
                    // history carries the requested end time so the popup can show historical
                    // content. It stays "" for live views where EndTime is null.
                    var historySource = "";

                    // The format uses the current culture with no culture argument, so the '/' in
                    // the pattern becomes that culture's date separator.
                    if (EndTime != null)
                    {
                        historySource = Convert.ToString(EndTime.Value.ToString("yyyy/MM/dd HH:mm:ss"));
                    }
                    item.Data["history"] = historySource;

                    // PanelId is stored as the raw column value, including DBNull, rather than as
                    // a string.
                    item.Data["panelid"] = row["PanelId"];
                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["model"] = Convert.ToString(row["Model"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);
                    item.Data["activeacknowledgedalarm"] = Convert.ToString(row["ActiveAckAlarms"]);
                    item.Data["activemanualalarms"] = Convert.ToString(row["ActiveManualAlarms"]);
                    item.Data["islanemanagement"] = Convert.ToString(row["IsLaneManagement"]);

                    int status = (int)row["VariableMessageSignStatusID"];
                    string iconURL = "";
                    int objectID = int.Parse(row["VariableMessageSignID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    // Statuses 3 and 4 select two further icon variants; 0 and unknown values show
                    // vms_unk.png.
                    switch (status)
                    {
                        case 0: //none
                            iconURL += "vms_unk.png";
                            break;
                        case 1: //active
                            iconURL += "vms_ok.png";
                            break;
                        case 2: //not active
                            iconURL += "vms_ko.png";
                            break;
                        case 3:
                            iconURL += "vms_UP_NOK.png";
                            break;
                        case 4:
                            iconURL += "vms_UP_NOK_INV.png";
                            break;
                        default:
                            iconURL += "vms_unk.png";
                            break;
                    }

                    item.Data["statusId"] = status;
                    item.Data["condition"] = condition;
                    item.Data["strategycondition"] = (int)row["StrategyCondition"];
                    // For example, 1 alarm and vms_ok.png gives
                    // ...objecttype=generic&al=1&w=42&h=27&p=1&imagepath=vms/vms_ok.png.
                    item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&w=" + vmsMapLayer.OverrideIconWidth + "&h=" + vmsMapLayer.OverrideIconHeight + "&p=1&imagepath=vms/" + iconURL;

                    // The popup adds 120x126 padding around the panel. For example, a 288x96 panel
                    // gives a 408x222 popup, while contentwidth and contentheight keep the bare
                    // 288x96.
                    int PanelWidth = row["PanelWidth"] != DBNull.Value ? (int)row["PanelWidth"] : 0, PanelHeight = row["PanelHeight"] != DBNull.Value ? (int)row["PanelHeight"] : 0;
                    item.Data["popupwidth"] = PanelWidth + 120;
                    item.Data["popupheight"] = PanelHeight + 126;

                    item.Data["contentwidth"] = PanelWidth;
                    item.Data["contentheight"] = PanelHeight;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["VariableMessageSignID"].ToString());

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            vmsMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.VMS, 0, 0, roadName);
                }
            }

            return vmsMapLayer;
        }
        else if (layername == "lprunits")
        {
            // LPR units always come from the topology service and use 44x26 icons from lprunits/.
            OmniaLayer lprumMapLayer = new OmniaLayer("lprunits", OmniaLayer.LayerType.GEOJSON);
            lprumMapLayer.OverrideIconWidth = 44;
            lprumMapLayer.OverrideIconHeight = 26;

            DataTable tbl = tc_topology.WGetLprUnits(currUser._iUserID, 0, StartDate, EndTime);

            objectType = "LprUnit";

            DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
            {
                objectData = roadNameTable.Rows[0];

                if (objectData["ArcId"] != DBNull.Value)
                    int.TryParse(objectData["ArcId"].ToString(), out arcID);

                if (arcID != -1)
                {
                    roadNameTable = null;
                    roadNameTable = tc_gartatro.GetRoadName(arcID);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["road_name"] != DBNull.Value)
                            roadName = objectData["road_name"].ToString();
                    }
                }
            }

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["LprUnitID"]), OmniaLayerItem.ITEM_TYPE.LPRUNIT);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["objectid"] = Convert.ToString(row["LprUnitID"]);
                    item.Data["title"] = Convert.ToString(row["Code"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["model"] = Convert.ToString(row["Model"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                    // GuiID is exposed under the key fieldid here, while the camera layer stores
                    // the same column as GuiID.
                    item.Data["fieldid"] = Convert.ToString(row["GuiID"]);

                    int status = (int)row["LprUnitStatusID"];
                    string iconURL = "";
                    int objectID = int.Parse(row["LprUnitID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    // Status 0 and unknown statuses both use lprunit-noinfo.png.
                    switch (status)
                    {
                        case 0: //none
                            iconURL += "lprunit-noinfo.png";
                            break;
                        case 1:
                            iconURL += "lprunit-up.png";
                            break;
                        case 2: //not active
                            iconURL += "lprunit-down.png";
                            break;
                        default:
                            iconURL += "lprunit-noinfo.png";
                            break;
                    }

                    item.Data["condition"] = condition;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["LprUnitID"].ToString());

                    // The icon URL is assigned after FillServiceRequestData, unlike the other
                    // branches; the keys do not overlap, so the order has no effect.
                    item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&w=" + lprumMapLayer.OverrideIconWidth + "&h=" + lprumMapLayer.OverrideIconHeight + "&p=3&imagepath=lprunits/" + iconURL;

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            lprumMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.LPRUNIT, 0, 0, "");
                }
            }

            return lprumMapLayer;
        }
        else if (layername == "roadsideunits")
        {
            // Roadside units use 44x26 icons and skip the road name lookup entirely.
            OmniaLayer rsuMLayer = new OmniaLayer("roadsideunits", OmniaLayer.LayerType.GEOJSON);
            rsuMLayer.OverrideIconWidth = 44;
            rsuMLayer.OverrideIconHeight = 26;

            // The MC variant of the topology query is used here; it must supply ControllerId and
            // RoadsideUnitExternalCode, which become the controller link and the title.
            DataTable tbl = tc_topology.WGetRoadsideUnitsMC(currUser._iUserID, 0, StartDate, EndTime);

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["RoadsideUnitID"]), OmniaLayerItem.ITEM_TYPE.ROADSIDEUNIT);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                    item.Data["objectid"] = Convert.ToString(row["RoadsideUnitID"]);
                    item.Data["title"] = Convert.ToString(row["RoadsideUnitExternalCode"]);
                    item.Data["description"] = Convert.ToString(row["Description"]);
                    item.Data["layerid"] = layername;
                    item.Data["code"] = Convert.ToString(row["RoadsideUnitExternalCode"]);
                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["model"] = Convert.ToString(row["RoadsideUnitType"]);
                    item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);
                    // controllerId links the roadside unit to its controller so the client can
                    // relate it to the controllers layer.
                    item.Data["controllerId"] = Convert.ToString(row["ControllerId"]);

                    int status = (int)row["RoadsideUnitStatusID"];
                    string iconURL = "";
                    int objectID = int.Parse(row["RoadsideUnitID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    switch (status)
                    {
                        case 0: //none
                            iconURL += "roadsideunit-noinfo.png";
                            break;
                        case 1:
                            iconURL += "roadsideunit-up.png";
                            break;
                        case 2: //not active
                            iconURL += "roadsideunit-down.png";
                            break;
                        default:
                            iconURL += "roadsideunit-noinfo.png";
                            break;
                    }

                    item.Data["condition"] = condition;
                    item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&w=" + rsuMLayer.OverrideIconWidth + "&h=" + rsuMLayer.OverrideIconHeight + "&p=3&imagepath=roadsideunits/" + iconURL;

                    item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                    item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                    item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                    item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                    FillServiceRequestData(item.Data, row, row["RoadsideUnitID"].ToString());

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                            rsuMLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.ROADSIDEUNIT, 0, 0, "");
                }
            }

            return rsuMLayer;
        }
        else if ("centroids".Equals(layername))
        {
            // Centroids come from WS_Gartatro and are placed with the raw coord_X and coord_Y
            // values, which are not projected.
            OmniaLayer layer = new OmniaLayer("centroids", OmniaLayer.LayerType.GEOJSON);
            layer.OverrideIconWidth = 44;
            layer.OverrideIconHeight = 26;

            // -2 is the sentinel for "not supplied". Any part that fails to parse keeps -2, and
            // the end date keeps the current time.
            int scenid = -2, scid = -2, daytypeid = -2, minuteX = -2;
            DateTime endatetime = DateTime.Now;

            // options is expected as "scenid,scid,daytypeid,date". For example, "3,480,1,"
            // followed by a date gives scenid 3, scid 480, daytypeid 1 and minuteX 540. If the
            // date fails to parse, minuteX is never assigned and stays -2, because it is set after
            // the date.
            try
            {
                String[] data = options.Split(','); // scenid , scid , daytypeid , endate

                scenid = int.Parse(data[0]);
                scid = int.Parse(data[1]);
                daytypeid = int.Parse(data[2]);
                endatetime = DateTime.Parse(data[3]);
                // minuteX is always 60 above scid, so the query window is one hour after scid.
                minuteX = scid + 60;
            }
            catch (Exception)
            {
            }

            WebDesktopApp.WS_Gartatro.WS_Gartatro tc_gartatro_a = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            // A separate WS_Gartatro client is created here; it is used only for the centroid
            // query.
            DataTable tbl = tc_gartatro_a.TSGetMapCentroids(scenid, scid, daytypeid, endatetime, minuteX);

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["ID_ZONE"]), OmniaLayerItem.ITEM_TYPE.CENTROID);

                    item.Data["objectid"] = Convert.ToString(row["ID_ZONE"]);
                    item.Data["title"] = Convert.ToString(row["zone_name"]);
                    item.Data["areaid"] = 0;
                    item.Data["description"] = Convert.ToString("");
                    item.Data["layerid"] = layername;

                    // selected is normalised to a bool: exactly 1 means true, and any other
                    // integer means false. The column must be a non-null int for the cast.
                    int selected = (int)row["selected"];
                    selected = (selected == 1 ? 1 : 0);

                    item.Data["selected"] = selected == 1;
                    item.Data["in_flow"] = Convert.ToString(row["dst_flow"]);
                    item.Data["out_flow"] = Convert.ToString(row["org_flow"]);
                    item.Data["scenid"] = scenid;
                    item.Data["scid"] = scid;
                    item.Data["daytypeid"] = daytypeid;
                    // "yyy" prints the year with at least three digits, and the time part is the
                    // fixed text T00:00:00, so only the date of endatetime is kept.
                    item.Data["endate"] = endatetime.ToString("yyy-MM-ddT00:00:00", System.Globalization.CultureInfo.InvariantCulture);
                    // lastupdatedate is the server's current time in the current culture's short
                    // general format, not a value from the data.
                    item.Data["lastupdatedate"] = DateTime.Now.ToString("g", System.Globalization.CultureInfo.CurrentCulture);
                    item.Data["omniatype"] = "centroid";

                    double ycoord, xcoord;

                    // coord_Y becomes the Y coordinate and coord_X the X, both parsed with the
                    // same comma-to-dot invariant rule as the device layers.
                    if (row["coord_X"] != DBNull.Value && row["coord_Y"] != DBNull.Value)
                        if (double.TryParse(row["coord_Y"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ycoord) &&
                            double.TryParse(row["coord_X"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out xcoord))
                            layer.AddItem(item.ID, xcoord, ycoord, item.Data, OmniaLayerItem.ITEM_TYPE.CENTROID, 0, 0, "");
                }
            }

            return layer;
        }
        else if ("misticeventmodels".Equals(layername))
        {
            // Event models come from WS_Gartatro with the current Gartatro language and are placed
            // with their raw X and Y.
            OmniaLayer layer = new OmniaLayer("misticeventmodels", OmniaLayer.LayerType.GEOJSON);
            layer.OverrideIconWidth = 44;
            layer.OverrideIconHeight = 26;

            int scenid = -2, scid = -2;
            // Only scenid and scid are used. The third value is parsed only inside the try, and if
            // it fails, scenid and scid keep the values already parsed.
            try
            {
                String[] data = options.Split(',');
                scenid = int.Parse(data[0]);
                scid = int.Parse(data[1]);
                int minuteX = int.Parse(data[2]);
            }
            catch (Exception)
            {
            }

            WebDesktopApp.WS_Gartatro.WS_Gartatro tc_gartatro_a = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            DataTable tbl = tc_gartatro_a.TSGetEventModels(scenid, scid, Util.GetCurrentLangForGartatro(_context, true));

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["id_evtModel"]), OmniaLayerItem.ITEM_TYPE.MISTICEVENTMODEL);

                    item.Data["objectid"] = Convert.ToString(row["id_evtModel"]);
                    item.Data["title"] = Convert.ToString(row["name"]);
                    item.Data["areaid"] = 0;
                    item.Data["description"] = Convert.ToString(row["descr"]);
                    item.Data["layerid"] = layername;

                    int selected = (int)row["selected"];
                    selected = (selected == 1 ? 1 : 0);

                    item.Data["selected"] = selected == 1;
                    item.Data["etype"] = Convert.ToString(row["typeDescr"]);
                    item.Data["esubtype"] = Convert.ToString(row["subtypeDescr"]);
                    // severity must be a smallint column, because the cast unboxes a short
                    // directly.
                    item.Data["severity"] = (short)row["severity"];
                    item.Data["scenid"] = scenid;
                    item.Data["scid"] = scid;
                    item.Data["itype"] = Convert.ToString(row["itype"]);

                    double ycoord, xcoord;

                    // Rows without both X and Y, or with unparsable values, are left off the
                    // layer.
                    if (row["X"] != DBNull.Value && row["Y"] != DBNull.Value)
                        if (double.TryParse(row["Y"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ycoord) &&
                            double.TryParse(row["X"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out xcoord))
                            layer.AddItem(item.ID, xcoord, ycoord, item.Data, OmniaLayerItem.ITEM_TYPE.MISTICEVENTMODEL, 0, 0, "");
                }
            }

            return layer;
        }
        else if (layername.Equals("misticevents"))
        {
            // Live or historical Gartatro events, optionally hidden by the user's saved map
            // filters.
            OmniaLayer layer = new OmniaLayer("misticevents", OmniaLayer.LayerType.GEOJSON);
            layer.OverrideIconWidth = 44;
            layer.OverrideIconHeight = 26;

            WebDesktopApp.WS_Map.WS_Map tc_map = new WebDesktopApp.WS_Map.WS_Map();

            WebDesktopApp.WS_Gartatro.WS_Gartatro tc_gartatro_a = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

            // EndTime is null for live data and then becomes ""; otherwise it is formatted with a
            // literal T between date and time.
            string date = EndTime == null ? "" : Convert.ToDateTime(EndTime).ToString("yyyy-MM-ddTHH:mm:ssZ");
            DataTable tbl = tc_gartatro_a.GetEvents(date, Util.GetCurrentLangForGartatro(_context, true));

            if (tbl != null && tbl.Rows.Count > 0)
            {
                //filters
                DataTable filters = tc_map.GetMapHelperFiltersByUserId(currUser._iUserID);
                // Only filter rows whose MapLayer equals this layer name, ignoring case, are kept.
                // The query is deferred, so it is re-evaluated for every event row by Count() and
                // Where below. A null filter table leaves filtersTemp null and disables filtering.
                var filtersTemp = filters?.AsEnumerable().Where(x => x.Field<string>("MapLayer").Equals(layername, StringComparison.InvariantCultureIgnoreCase)).Select(row => new { PropertyName = row.Field<string>("PropertyName"), PropertyValue = row.Field<string>("PropertyValue"), Enabled = row.Field<bool>("Enabled") });

                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["eventCode"]), OmniaLayerItem.ITEM_TYPE.MISTICEVENT);

                    item.Data["objectid"] = Convert.ToString(row["eventInstanceId"]);
                    item.Data["title"] = Convert.ToString(row["eventTitle"]);
                    item.Data["code"] = Convert.ToString(row["eventCode"]);
                    item.Data["areaid"] = 0; //gartatro events don't have area id
                    item.Data["description"] = Convert.ToString(row["typeDescr"]);
                    item.Data["layerid"] = layername;
                    item.Data["etype"] = Convert.ToString(row["typeDescr"]);
                    item.Data["esubtype"] = Convert.ToString(row["subtypeDescr"]);
                    item.Data["severity"] = row["severity"];
                    item.Data["planned"] = Convert.ToString(row["planned"]);
                    item.Data["ExpiredEvent"] = Convert.ToString(row["expired"]);
                    item.Data["itype"] = Convert.ToString(row["itype"]);
                    item.Data["omniatype"] = "misticevents";
                    item.Data["condition"] = 0;
                    item.Data["source"] = Convert.ToString(row["source"]);
                    item.Data["username"] = Convert.ToString(row["userName"]);
                    item.Data["assignee"] = Convert.ToString(row["assignee"]);
                    item.Data["assigneeId"] = row["assigneeId"];
                    item.Data["reliability"] = row["reliability"];
                    item.Data["valid"] = Convert.ToString(row["valid"]);
                    // Validity dates are re-formatted to "yyyy-MM-dd HH:mm:ss"; anything that
                    // cannot be parsed becomes "".
                    item.Data["validFrom"] = GetFormatedData(row["validFrom"].ToString());
                    item.Data["validTo"] = GetFormatedData(row["validTo"].ToString());
                    item.Data["RoadName"] = Convert.ToString(row["road_name"]);
                    item.Data["popupheight"] = 365;
                    // vmsEventId is "" when the column is null, otherwise the integer as text.
                    item.Data["vmsEventId"] = row.Field<int?>("vmsEventId")?.ToString() ?? string.Empty;

                    double ycoord, xcoord;

                    // Only events with both coordinates parsable reach the filter check.
                    if (row["X"] != DBNull.Value && row["Y"] != DBNull.Value)
                    {
                        if (double.TryParse(row["Y"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ycoord) &&
                            double.TryParse(row["X"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out xcoord))
                        {
                            if (filtersTemp != null && filtersTemp.Count() > 0)
                            {
                                bool enabled = true;
                                // Only the first filter whose property is in the item data and
                                // whose value matches, ignoring case, is used. If that filter is
                                // disabled, the event is hidden. For example, a disabled filter
                                // with etype equal to X hides every event whose etype text is X.
                                // Events matching no filter are shown.
                                var filterResult = filtersTemp.Where(f => item.Data.ContainsKey(f.PropertyName) && item.Data[f.PropertyName].ToString().Equals(f.PropertyValue, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                                if (filterResult != null && !filterResult.Enabled)
                                    enabled = false;
                                if (enabled)
                                    layer.AddItem(item.ID, xcoord, ycoord, item.Data, OmniaLayerItem.ITEM_TYPE.MISTICEVENT, 0, 0, "");
                            }
                            else
                            {
                                layer.AddItem(item.ID, xcoord, ycoord, item.Data, OmniaLayerItem.ITEM_TYPE.MISTICEVENT, 0, 0, "");
                            }
                        }
                    }
                }
            }

            return layer;
        }
        else if (layername == "vehicles")
        {
           
                // Vehicles are drawn with 32x37 icons anchored by the offsets set per item below.
                OmniaLayer vehMapLayer = new OmniaLayer("vehicles", OmniaLayer.LayerType.GEOJSON);
                vehMapLayer.OverrideIconWidth = 32;
                vehMapLayer.OverrideIconHeight = 37;

                DataTable tbl = null;

                // -1 means no area filter and is sent to the service as 0; any other value is
                // passed as the area to filter by.
                if (filterbyAreaId != -1)
                {
                    tbl = tc_topology.WGetVehicles(currUser._iUserID, filterbyAreaId);
                }
                else
                {
                    tbl = tc_topology.WGetVehicles(currUser._iUserID, 0);
                }

                if (tbl != null)
                {

                    foreach (DataRow row in tbl.Rows)
                    {
                        OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["VehicleID"]), OmniaLayerItem.ITEM_TYPE.VEHICLE);

                        item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                        item.Data["title"] = Convert.ToString(row["Code"]);
                        item.Data["description"] = (row["Description"] != DBNull.Value ? Convert.ToString(row["Description"]) : "");
                        item.Data["layerid"] = layername;
                        item.Data["code"] = Convert.ToString(row["Code"]);

                        // Status text is the MenuResources entry whose key is the Status column
                        // value.
                        item.Data["status"] = HttpContext.GetGlobalResourceObject("MenuResources", Convert.ToString(row["Status"])).ToString();

                        string model = string.Empty;

                        if (row["Model"] != DBNull.Value)
                            model = row["Model"].ToString();

                        // Model names are translated through DBResources when possible; on any
                        // failure the raw model text is kept.
                        if (!string.IsNullOrEmpty(model))
                        {
                            try
                            {
                                model = HttpContext.GetGlobalResourceObject("DBResources", model).ToString();
                            }
                            catch
                            {
                            }
                        }

                        item.Data["model"] = model;

                        // Both alarm columns must be non-null ints. The item shows their sum,
                        // while the icon URL passes them separately as al and lal.
                        int totalalm = (int)row["ActiveAlarms"] + (int)row["ActiveLeavingAlarms"];

                        item.Data["activealarms"] = totalalm;

                        int status = (int)row["VehicleStatusID"];
                        string iconURL = "";

                        string mainicolor = "FFFFFF", iconColorBorder = "FFFFFF";

                        // Negative offsets place the icon's bottom-centre on the position. With
                        // the 32x37 size this gives offsetX -16 and offsetY -37.
                        item.Data["offsetX"] = -(vehMapLayer.OverrideIconWidth/2);
                        item.Data["offsetY"] = -vehMapLayer.OverrideIconHeight;
                        bool hasemergency = false;
                        // Any non-null CallEmergency marks an emergency. The raw EmergencyStatus
                        // value is kept and read again below as an int.
                        if (row["CallEmergency"] != DBNull.Value)
                        {
                            hasemergency = true;
                            item.Data["showemergency"] = true;
                            item.Data["emergencystatus"] = row["EmergencyStatus"];
                        }

                        int condition = 0;
                        // The status picks the icon border color; status values outside 0 to 4
                        // keep the white defaults. Only OffDuty (3) changes the fill color.
                        switch (status)
                        {
                            case 0: //none - Grey
                                iconColorBorder = "C0C0C0";
                                break;
                            case 1: //LowBattery - Green
                                iconColorBorder = "00A600";
                                break;
                            case 2: //ici - Green
                                iconColorBorder = "00A600";
                                break;
                            case 3: //OffDuty - Red
                                iconColorBorder = "FF0000"; //For colors see L.PTV.Vehicle.MakeIconAndShadow
                                mainicolor = "FFFFFF";
                                // For an off-duty vehicle with an emergency, an EmergencyStatus of
                                // 2 gives fill 00FF5E and anything else gives 003300.
                                // EmergencyStatus must be a non-null int for the cast.
                                if (hasemergency)
                                {
                                    if ((int)item.Data["emergencystatus"] == 2) // = > has been read so light green back
                                        mainicolor = "00FF5E";
                                    else
                                        mainicolor = "003300"; //darker green back
                                }
                                    
                                break;
                            case 4: //CommunicationLost - Grey       CommunicationLost	262626
                                iconColorBorder = "262626";
                                break;
                        }


                        // Vehicle types outside 0 to 5 leave iconURL empty, so the handler
                        // receives imagepath=vehicles/ with no file name.
                        int vehicletype = (int)row["VehicleTypeID"];
                        switch (vehicletype)
                        {
                            case 0://None
                                iconURL = "unknown.png";
                                break;
                            case 1://Police
                                iconURL = "policevehicle.png";
                                break;
                            case 2://Bus
                                iconURL = "bus.png";
                                break;
                            case 3://Tram
                                iconURL = "tramway.png";
                                break;
                            case 4://Ambulance
                                iconURL = "ambulance.png";
                                break;
                            case 5://Fire
                                iconURL = "firevehicle.png";
                                break;
                        }

                        item.Data["condition"] = condition;
                        // Fill and border colors are passed as icolor and ecolor; wx=0 and wy=0
                        // are fixed.
                        item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&lal=" + row["ActiveLeavingAlarms"].ToString()
                            + "&w=" + vehMapLayer.OverrideIconWidth + "&h=" + vehMapLayer.OverrideIconHeight + "&p=1&wx=0&wy=0&imagepath=vehicles/" + iconURL + "&icolor=" + mainicolor + "&ecolor=" + iconColorBorder;

                        item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                        item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                        item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                        item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                        FillServiceRequestData(item.Data, row, row["VehicleID"].ToString());

                        double ap_y, ap_x;

                        if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                            if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                                double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                                vehMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.VEHICLE, 0, 0, "");
                    }
                }                

                return vehMapLayer;
            
            
        }
        else if (layername == "events")
        {
            // Incident events are shown with static images from Img/layers/incidents, and
            // visibility depends on the user's rights for the event source.
            OmniaLayer incidentsMapLayer = new OmniaLayer("events", OmniaLayer.LayerType.GEOJSON);

            DataTable tbl = tc_topology.WGetIncidentEvents(currUser._iUserID, 0, StartDate, EndTime);

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["EventID"]), OmniaLayerItem.ITEM_TYPE.INCIDENT);

                    item.Data["areaid"] = Convert.ToString(row["AreaID"]);

                    // CountRow groups several events at one spot. A null value counts as a single
                    // event.
                    int countEvents = 1;

                    if(row["CountRow"] != DBNull.Value)
                    {
                        countEvents = (int)row["CountRow"];
                    }

                    // Grouped events get localized "Multiple" / "Events" texts instead of their
                    // own code and description. These are stored as the resource objects returned,
                    // not converted to strings.
                    if(countEvents > 1)
                    {
                        item.Data["title"]      = HttpContext.GetGlobalResourceObject("MenuResources", "Multiple");
                        item.Data["description"] = HttpContext.GetGlobalResourceObject("MenuResources", "Events");
                    }
                    else
                    {
                        item.Data["title"] = Convert.ToString(row["Code"]);
                        item.Data["description"] = Convert.ToString(row["Description"]);
                    }
                    

                    // almid and alminstid below both hold the same AlarmInstanceID and are set
                    // only when it is present.
                    if (row["AlarmInstanceID"] != DBNull.Value)
                        item.Data["almid"] = (int)row["AlarmInstanceID"];

                    item.Data["code"] = Convert.ToString(row["Code"]);
                    item.Data["status"] = Convert.ToString(row["Status"]);
                    item.Data["model"] = Convert.ToString(row["Model"]);
                    item.Data["hasvideo"] = (int)row["HasVideo"];
                    item.Data["eventtime"] = string.Empty;
                    item.Data["layerid"] = layername;

                    // Event time is formatted in the invariant culture without offset, so the
                    // client gets a stable sortable string.
                    if (row["EventTime"] != DBNull.Value)
                        item.Data["eventtime"] = ((DateTime)row["EventTime"]).ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                    item.Data["videoextcode"]       = string.Empty;
                    item.Data["videobaseurl"]       = string.Empty;

                    if (row["VideoExtCode"] != DBNull.Value)
                        item.Data["videoextcode"] = Convert.ToString(row["VideoExtCode"]);

                    if (row["VideoBaseUrl"] != DBNull.Value)
                        item.Data["videobaseurl"] = Convert.ToString(row["VideoBaseUrl"]);
                    
                    item.Data["stexid"] = (int)row["EventStatusExtendedID"];

                    int eventtype = (int)row["EventTypeID"];
                    int status = (int)row["EventStatusID"];
                    item.Data["statusid"] = status;
                    item.Data["typeid"] = eventtype;

                    item.Data["misticeventcode"] = string.Empty;
                    if (row["GartatroEventCode"] != DBNull.Value)
                        item.Data["misticeventcode"] = Convert.ToString(row["GartatroEventCode"]);

                    item.Data["misticeventinstanceid"] = string.Empty;
                    if (row["GartatroEventInstanceID"] != DBNull.Value)
                        item.Data["misticeventinstanceid"] = (int)row["GartatroEventInstanceID"];

                    item.Data["enote"] = string.Empty;
                    if (row["Note"] != DBNull.Value)
                        item.Data["enote"] = Convert.ToString(row["Note"]);

                    if (row["AlarmInstanceID"] != DBNull.Value)
                        item.Data["alminstid"] =(int) row["AlarmInstanceID"];

                    int objectID = int.Parse(row["EventID"].ToString());

                    int condition = getConditionByObject(row["Severity"].ToString());

                    string iconURL = "Img/layers/incidents/";

                    // Incident icons are fixed at 32x32 per item, since this layer sets no icon
                    // size override.
                    item.Data["iconwidth"] = 32;
                    item.Data["iconheight"] = 32;

                    int vEngaged = 0;

                    if (row["VehiclesEngaged"] != DBNull.Value)
                        vEngaged = (int)row["VehiclesEngaged"];

                    item.Data["vengaged"] = vEngaged;

                    item.Data["itemscount"] = countEvents; 

                    // Single events pick an icon by type. Statuses 2 to 6 use the steady image and
                    // every other status uses the blinking one.
                    if (countEvents == 1)
                    {
                        switch (eventtype)
                        {
                            case 6: //lpr hit
                                // For example, an LPR hit (type 6) with status 1 shows
                                // lpr-hit_blink.gif, and with status 4 shows lpr-hit.png.
                                if (status >= 2 && status <= 6)
                                    iconURL += "lpr-hit.png";
                                else
                                    iconURL += "lpr-hit_blink.gif";
                                break;

                            case 11: //fos
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_fos.gif";
                                else
                                    iconURL += "dob_fos_blink.gif";
                                break;

                            case 12: //incident
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_inc.gif";
                                else
                                    iconURL += "dob_inc_blink.gif";
                                break;

                            case 15: //arancio
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_los_orange.gif";
                                else
                                    iconURL += "dob_los_orange_blink.gif";
                                break;

                            case 16: //mhz
                                // For types 16, 19, 99 and the default, the _pd variants are
                                // chosen when at least one vehicle is engaged.
                                if (status >= 2 && status <= 6)
                                    iconURL += (vEngaged > 0 ? "dob_mhz_pd.gif" : "dob_mhz.gif");
                                else
                                    iconURL += (vEngaged > 0 ? "dob_mhz_pd_blink.gif" : "dob_mhz_blink.gif");
                                break;

                            case 19: //ohz
                                if (status >= 2 && status <= 6)
                                    iconURL += (vEngaged > 0 ? "dob_ohz_pd.gif" : "dob_ohz.gif");
                                else
                                    iconURL += (vEngaged > 0 ? "dob_ohz_pd_blink.gif" : "dob_ohz_blink.gif");
                                break;

                            case 22: //pr
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_pre.gif";
                                else
                                    iconURL += "dob_pre_blink.gif";
                                break;

                            case 24: //res
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_res.gif";
                                else
                                    iconURL += "dob_res_blink.gif";
                                break;

                            case 25: //rmt
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_rmt.gif";
                                else
                                    iconURL += "dob_rmt_blink.gif";
                                break;

                            case 27: //shz
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_shz.gif";
                                else
                                    iconURL += "dob_shz_blink.gif";
                                break;

                            case 32: //wda
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_wda.gif";
                                else
                                    iconURL += "dob_wda_blink.gif";
                                break;

                            case 33: //wind
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_win.gif";
                                else
                                    iconURL += "dob_win_blink.gif";
                                break;
                            case 99: //security
                                if (status >= 2 && status <= 6)
                                    iconURL += (vEngaged > 0 ? "security_pd.gif" : "security.gif");
                                else
                                    iconURL += (vEngaged > 0 ? "security_pd_blink.gif" : "security_blink.gif");
                                break;
                            case 100: //event
                                if (status >= 2 && status <= 6)
                                    iconURL += "dob_evento.gif";
                                else
                                    iconURL += "dob_evento_blink.gif";
                                break;
                            default: //acc
                                if (status >= 2 && status <= 6)
                                    iconURL += (vEngaged > 0 ? "dob_acc_pd.gif" : "dob_acc.gif");
                                else
                                    iconURL += (vEngaged > 0 ? "dob_acc_pd_blink.gif" : "dob_acc_blink.gif");
                                break;

                        }
                    }
                    else
                    {
                        // Grouped events always use the generic icon, steady or blinking by the
                        // same 2 to 6 status rule.
                        if (status >= 2 && status <= 6)
                            iconURL += "generic.gif";
                        else
                            iconURL += "generic_blink.gif";

                    }

                    item.Data["condition"] = condition;
                    item.Data["iconurl"] = iconURL;

                    double ap_y, ap_x;

                    if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                        if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                            double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                        {
                            // A null source means the event is always shown. Otherwise the source
                            // name is used as the rights key, after TSC is renamed to
                            // TRAFFIC_CONTROL.
                            string eventSource = null;

                            if(row["EventSourceName"] != DBNull.Value)
                            {
                                eventSource = row["EventSourceName"].ToString();

                                if(eventSource.Equals("TSC") )
                                {
                                    eventSource = "TRAFFIC_CONTROL";
                                }
                            }

                            // OPERATOR events are added here when the user has EVENTS rights, and
                            // the next check still runs with the OPERATOR rights key, so both
                            // conditions are evaluated for them.
                            if(eventSource != null && eventSource.Equals("OPERATOR") && _Rights.UserCanAccess("EVENTS"))
                            {
                                incidentsMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.INCIDENT, 0, 0, "");
                            }

                            // Events from sources the user has no rights for are left off the map.
                            if(_Rights.UserCanAccess(eventSource) || eventSource == null)
                            {
                                incidentsMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.INCIDENT, 0, 0, "");
                            }
                        }
                }
            }

            return incidentsMapLayer;
        }
        else if (layername == "detectionunits" || layername == "iv_detectionunits")
        {
            // Detection units load the device table and the road name in parallel. If anything in
            // this block throws, including a failed task, the exception is swallowed and the
            // method falls through to the final return null.
            try
            {
                OmniaLayer detectionMapLayer = new OmniaLayer("detectionunits", OmniaLayer.LayerType.GEOJSON);
                detectionMapLayer.OverrideIconWidth = 28;
                detectionMapLayer.OverrideIconHeight = 28;

                List<Task> tasks = new List<Task>();

                // Task 1 picks the data source by the same gateway-URL rule and uses only captured
                // locals, not HttpContext.
                Task<DataTable> task1 = Task.Factory.StartNew(delegate
                {
                    DataTable tblTask1;
                    DiagnosticGatewayCalls dgWsObj = new DiagnosticGatewayCalls();
                    if (dgWsObj.urlDiagnosticGatewayApi == "")
                    {
                        tblTask1 = tc_topology.WGetDetectionUnitsMV(currUser._iUserID, 0, StartDate, EndTime);
                    }
                    else
                    {
                        tblTask1 = dgWsObj.GetDevices("DG_GetDetectionUnits", "MV", "WGS84Longitude IS NOT NULL AND WGS84Latitude IS NOT NULL", objectid, StartDate, EndTime, "", "");
                    }

                    return tblTask1;
                });
                tasks.Add(task1);

                objectType = "DetectionUnit";

                // Task 2 resolves the road name. It writes to the captured objectData and arcID
                // locals, which task 1 does not touch. A non-numeric objectid makes it fault.
                Task<string> task2 = Task.Factory.StartNew(delegate
                {
                    string sRoadName = string.Empty;

                    DataTable roadNameTable = tc_topology.GetArcIdFromUITab((objectid == "" ? -1 : int.Parse(objectid)), objectType);

                    if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                    {
                        objectData = roadNameTable.Rows[0];

                        if (objectData["ArcId"] != DBNull.Value)
                            int.TryParse(objectData["ArcId"].ToString(), out arcID);

                        if (arcID != -1)
                        {
                            roadNameTable = null;
                            roadNameTable = tc_gartatro.GetRoadName(arcID);

                            if (roadNameTable != null && roadNameTable.Rows.Count > 0)
                            {
                                objectData = roadNameTable.Rows[0];

                                if (objectData["road_name"] != DBNull.Value)
                                    sRoadName = objectData["road_name"].ToString();
                            }
                        }
                    }

                    return sRoadName;
                });
                tasks.Add(task2);

                // Both tasks must finish before the table is read. A fault in either surfaces here
                // as an AggregateException and ends in the catch.
                Task.WaitAll(tasks.ToArray());

                DataTable tbl = task1?.Result;

                // A blank result keeps the roadName already held, which is "" at this point.
                roadName = string.IsNullOrWhiteSpace(task2?.Result) ? roadName : task2.Result;

                if (tbl != null)
                {
                    foreach (DataRow row in tbl.Rows)
                    {
                        OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["DetectionUnitID"]), OmniaLayerItem.ITEM_TYPE.DETECTION_UNIT);

                        item.Data["objectid"] = Convert.ToString(row["DetectionUnitID"]);
                        item.Data["areaid"] = Convert.ToString(row["AreaID"]);
                        if (row["Code"] != DBNull.Value)
                            item.Data["title"] = Convert.ToString(row["Code"]);
                        else
                            item.Data["title"] = string.Empty;
                        if (row["Descr"] != DBNull.Value)
                            item.Data["description"] = Convert.ToString(row["Descr"]);
                        else
                            item.Data["description"] = string.Empty;
                        item.Data["layerid"] = layername;
                        if (row["Code"] != DBNull.Value)
                            item.Data["code"] = Convert.ToString(row["Code"]);
                        else
                            item.Data["code"] = string.Empty;
                        if (row["StatusDescr"] != DBNull.Value)
                            item.Data["status"] = Convert.ToString(row["StatusDescr"]);
                        else
                            item.Data["status"] = string.Empty;
                        if (row["Model"] != DBNull.Value)
                            item.Data["model"] = Convert.ToString(row["Model"]);
                        else
                            item.Data["model"] = string.Empty;
                        item.Data["activealarms"] = Convert.ToString(row["ActiveAlarms"]);

                        // The table's columns are checked once per row, because the gateway and
                        // topology results differ in these optional alarm columns.
                        if (tbl.Columns.Contains("ActiveAckAlarms"))
                            item.Data["activeacknowledgedalarm"] = Convert.ToString(row["ActiveAckAlarms"]);
                        if (tbl.Columns.Contains("ActiveManualAlarms"))
                            item.Data["activemanualalarms"] = Convert.ToString(row["ActiveManualAlarms"]);

                        item.Data["DetectionUnitStatusID"] = (int)row["DetectionUnitStatusID"];
                        int status = (int)item.Data["DetectionUnitStatusID"];

                        item.Data["statusId"] = status;

                        string iconURL = "";

                        // Model "iTravel" (exact, case-sensitive) selects the iTravel icon set.
                        // Status 100 has a dedicated shut-down icon only in the standard set.
                        if (item.Data["model"].ToString() == "iTravel")
                        {
                            switch (status)
                            {
                                case 0: //none
                                    iconURL += "radar-icon-grey-itravel.png";
                                    break;
                                case 1:
                                    iconURL += "radar-icon-green-itravel.png";
                                    break;
                                case 2: //not active
                                    iconURL += "radar-icon-red-itravel.png";
                                    break;
                                default:
                                    iconURL += "radar-icon-omniastyle-itravel.png";
                                    break;
                            }
                        }
                        else
                        {
                            switch (status)
                            {
                                case 0: //none
                                    iconURL += "radar-icon-grey.png";
                                    break;
                                case 1:
                                    iconURL += "radar-icon-green.png";
                                    break;
                                case 2: //not active
                                    iconURL += "radar-icon-red.png";
                                    break;
                                case 100: //not active
                                    iconURL += "radar-icon-grey-shut-down.png";
                                    break;
                                default:
                                    iconURL += "radar-icon-omniastyle.png";
                                    break;
                            }
                        }

                        int objectID = int.Parse(row["DetectionUnitID"].ToString());

                        int condition = getConditionByObject(row["Severity"].ToString());
                        item.Data["condition"] = condition;
                        // For example, 0 alarms with radar-icon-green.png gives
                        // ...objecttype=generic&al=0&w=28&h=28&p=3&imagepath=detectionunits/radar-icon-green.png.
                        item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + row["ActiveAlarms"].ToString() + "&w=" + detectionMapLayer.OverrideIconWidth + "&h=" + detectionMapLayer.OverrideIconHeight + "&p=3&imagepath=detectionunits/" + iconURL;

                        item.Data["labelX"] = row["MapLabelX"] != DBNull.Value ? Convert.ToInt32(row["MapLabelX"]) : 0;

                        item.Data["labelY"] = row["MapLabelY"] != DBNull.Value ? Convert.ToInt32(row["MapLabelY"]) : 0;

                        item.Data["labelVisibility"] = row["MapLabelVisibility"] != DBNull.Value ? (bool)row["MapLabelVisibility"] : false;

                        item.Data["labelColor"] = row["MapLabelColor"] != DBNull.Value ? row["MapLabelColor"].ToString() : "000000";

                        FillServiceRequestData(item.Data, row, row["DetectionUnitID"].ToString());

                        double ap_y, ap_x;

                        if (row["WGS84Latitude"] != DBNull.Value && row["WGS84Longitude"] != DBNull.Value)
                            if (double.TryParse(row["WGS84Latitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_y) &&
                                double.TryParse(row["WGS84Longitude"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ap_x))
                                detectionMapLayer.AddItem(item.ID, ap_x, ap_y, item.Data, OmniaLayerItem.ITEM_TYPE.DETECTION_UNIT, 0, 0, roadName);
                    }
                }

                return detectionMapLayer;
            }
            catch(Exception)
            {

            }
        }
        else if (layername.Equals("srequest"))
        {
            // The service-request layer object is created under the name "misticevents" with 44x26
            // icons; its items still carry layerid "srequest".
            OmniaLayer srequestsMapLayer = new OmniaLayer("misticevents", OmniaLayer.LayerType.GEOJSON);
            srequestsMapLayer.OverrideIconWidth = 44;
            srequestsMapLayer.OverrideIconHeight = 26;

            WebDesktopApp.WS_ServiceRequest.WS_ServiceRequest tc_sa = new WebDesktopApp.WS_ServiceRequest.WS_ServiceRequest();

            string date = EndTime == null ? "" : Convert.ToDateTime(EndTime).ToString("yyyy-MM-ddTHH:mm:ssZ");
            // Only service requests without an asset are loaded. The date computed above is not
            // passed to this query.
            DataTable tbl = tc_sa.GetServiceRequestsWithoutAsset();

            if (tbl != null)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    // Items are keyed by IncidentID, while objectid holds the ServiceRequestID, so
                    // two requests sharing an incident share an item ID.
                    OmniaLayerItem item = new OmniaLayerItem(Convert.ToString(row["IncidentID"]), OmniaLayerItem.ITEM_TYPE.SREQUEST);

                    item.Data["objectid"] = Convert.ToString(row["ServiceRequestID"]);
                    item.Data["title"] = Convert.ToString(row["shortDesc"]);
                    item.Data["code"] = Convert.ToString(row["IncidentID"]);
                    item.Data["areaid"] = 0;
                    item.Data["description"] = Convert.ToString(row["longDesc"]);
                    item.Data["layerid"] = layername;
                    item.Data["severity"] = Convert.ToInt16(1);
                    item.Data["omniatype"] = "srequest";
                    item.Data["condition"] = 1;

                    FillServiceRequestData(item.Data, row, row["ServiceRequestID"].ToString());

                    double ycoord, xcoord;

                    // Positions come from the lonX and latY columns and are parsed with the same
                    // invariant rule as elsewhere.
                    if (row["lonX"] != DBNull.Value && row["latY"] != DBNull.Value)
                        if (double.TryParse(row["latY"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out ycoord) &&
                            double.TryParse(row["lonX"].ToString().Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out xcoord))
                            srequestsMapLayer.AddItem(item.ID, xcoord, ycoord, item.Data, OmniaLayerItem.ITEM_TYPE.SREQUEST, 0, 0, "");
                }
            }

            return srequestsMapLayer;
        }
        // Reached for unknown layer names and when the detection-unit block throws.
        return null;
    }

    /// <summary>
    /// Re-formats a date string as "yyyy-MM-dd HH:mm:ss". Parsing uses the current culture, and any
    /// unparsable input, including "", returns "" instead of throwing.
    /// </summary>
    private static string GetFormatedData(string date)
    {
        string dt = "";
        try
        {
            dt = DateTime.Parse(date).ToString("yyyy-MM-dd HH:mm:ss");
        }
        catch
        {

        }

        return dt;
    }

    /// <summary>
    /// Writes five serviceRequest* keys from optional columns plus serviceRequestObjectID. A
    /// missing column and a null value both give "". The caller's objectId is stored as given, so
    /// every item gets these keys whatever the result set looks like.
    /// </summary>
    private static void FillServiceRequestData(ConcurrentDictionary<string, object> Data, DataRow row, string objectId)
    {
        // Checking the column list first keeps rows from tables without service-request columns
        // from throwing ArgumentException on the indexer.
        Data["serviceRequestDescription"] = row.Table.Columns.Contains("ServiceRequestDescription") ? (row["ServiceRequestDescription"] != DBNull.Value ? row["ServiceRequestDescription"].ToString(): "") : "";
        Data["serviceRequestNotes"] = row.Table.Columns.Contains("ServiceRequestNotes") ? (row["ServiceRequestNotes"] != DBNull.Value ? row["ServiceRequestNotes"].ToString() : "") : "";
        Data["serviceRequestColor"] = row.Table.Columns.Contains("ServiceRequestColor") ? (row["ServiceRequestColor"] != DBNull.Value ? row["ServiceRequestColor"].ToString() : "") : "";
        Data["serviceRequestIncidentID"] = row.Table.Columns.Contains("ServiceRequestIncidentID") ? (row["ServiceRequestIncidentID"] != DBNull.Value ? row["ServiceRequestIncidentID"].ToString() : "") : "";
        Data["serviceRequestObjectTypeID"] = row.Table.Columns.Contains("ServiceRequestObjectTypeID") ? (row["ServiceRequestObjectTypeID"] != DBNull.Value ? row["ServiceRequestObjectTypeID"].ToString() : "") : "";
        Data["serviceRequestObjectID"] = objectId;
    }

    /// <summary>
    /// Gets the observed data of a path at the end time given in the options
    /// </summary>
    /// <returns>the path data table</returns>
    public static System.Data.DataTable GetPathData(string pathID, string options)
    {
        // Returns the observed data for a path at the end time carried in options; the other parts
        // of options are only validated by parsing.
        WebDesktopApp.WS_Gartatro.WS_Gartatro tc_gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();

        WebDesktopApp.WS_Status.WS_Status2 tc_status = new WebDesktopApp.WS_Status.WS_Status2();

        // Without a valid date in options, the end time is five minutes before now.
        DateTime End_Time = DateTime.Now.AddMinutes(-5);

        // options is "period,logInterval,hourInterval,date". End_Time is assigned last, so a parse
        // failure in any of the first three values keeps the five-minute default even when the
        // date is valid.
        try
        {
            String[] data = options.Split(',');

            int nTimePeriod = int.Parse(data[0]);
            int nLogInterval = int.Parse(data[1]);
            int nHourInterval = int.Parse(data[2]);
            End_Time = DateTime.Parse(data[3]);
        }
        catch (Exception)
        {

        }

        return tc_gartatro.GetDataForPath_Obs(pathID, End_Time);
    }

    /// <summary>
    /// Looks up a display text for a status key, first in the DeviceStatusViewer local resources
    /// using the session culture. If that result contains "[*]", the DeviceStatusFilter resources
    /// are tried with the current UI culture. An empty string is returned unchanged. For example, a
    /// key with no resource entry makes the lookup throw, gives "", and returns the original key
    /// text.
    /// </summary>
    protected static String LocalizeString(String originalString)
    {
        String LocalizedString = originalString;

        // A null input throws here, so callers pass only non-null column values.
        if (originalString.Length > 0)
        {
            try
            {
                // A missing or invalid Session["Culture"] also lands in the catch and leads to the
                // fallback.
                LocalizedString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusViewer.ascx", originalString, new System.Globalization.CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString();
            }
            catch
            {
                LocalizedString = "";
            }

            // "[*]" in the first result triggers the second lookup; a second failure again falls
            // back to the key itself.
            if (LocalizedString.Contains("[*]"))
            {
                try
                {
                    LocalizedString = HttpContext.GetLocalResourceObject("~/Controls/DeviceStatusFilter.ascx", originalString).ToString();
                }
                catch
                {
                    LocalizedString = "";
                }
            }

            // Any empty result, from a failed lookup or an empty resource entry, returns the
            // original text.
            if (LocalizedString.Length <= 0)
                return originalString;
        }

        return LocalizedString;
    }

    /// <summary>
    /// Returns {x, y, scale} for the user's saved map view, with x and y projected by the
    /// coordinate converter. Without a session user or a settings row, it returns 0, 0, 0 without
    /// any projection.
    /// </summary>
    private static double[] GetMapExtent(System.Web.SessionState.HttpSessionState session)
    {
        double dX = 0, dY = 0, dScale = 0;
        WebDesktopApp.WS_Access.User currUser = (WebDesktopApp.WS_Access.User)session["currentUser"];
        // The settings service is queried by user ID; only the first row is read.
        if (currUser != null)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration tc_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();

            DataTable scTable = tc_configuration.GetMapViewSettingForUser(currUser._iUserID);

            if (scTable != null && scTable.Rows.Count > 0)
            {
                var ct = Global.GetCoordinateConverter();

                // A null longitude, latitude or scale stays 0. A null position is still projected
                // as the point 0,0.
                if (scTable.Rows[0]["WGS84Longitude"] != DBNull.Value)
                    dX = (double)scTable.Rows[0]["WGS84Longitude"];

                if (scTable.Rows[0]["WGS84Latitude"] != DBNull.Value)
                    dY = (double)scTable.Rows[0]["WGS84Latitude"];

                if (scTable.Rows[0]["WGS84Scale"] != DBNull.Value)
                    dScale = (double)scTable.Rows[0]["WGS84Scale"];

                // The projection is the same one GetLayer applies to controllers, so the initial
                // view and the controller items share one coordinate system.
                double[] triple = new double[] { dX, dY };
                double[] output = ct.MathTransform.Transform(triple);

                dX = output[0];
                dY = output[1];
            }
        }

        return new double[] { dX, dY, dScale };
    }

    /// <summary>
    /// Returns a JavaScript snippet that declares initMap with the projected centre and the scale,
    /// for embedding in the page.
    /// </summary>
    public static string InitMapExtent(System.Web.SessionState.HttpSessionState session)
    {
        String res = string.Empty;

        double[] extent = GetMapExtent(session);

        double dX = extent[0];
        double dY = extent[1];
        double dScale = extent[2];

        // double.ToString uses the current culture, so a decimal comma is turned into a dot to
        // keep the JavaScript valid. For example, "12,5" becomes 12.5. The default format has no
        // group separators, so no other commas appear.
        res += @"
                var initMap = {
                    coords: {
                        x: " + dX.ToString().Replace(",", ".") + @",
                        y: " + dY.ToString().Replace(",", ".") + @"
                    },
                    scale: " + dScale.ToString().Replace(",", ".") + @"
                };
            ";

        return res;
    }
}
