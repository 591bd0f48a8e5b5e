/*
 * Serves JSON for a panel's area tree, object tree and per-object context menus. ProcessRequest
 * first copies optional show flags from the query into fields, then dispatches on the action
 * parameter to one of three builders, which share the stored request context. The area builder
 * walks the user's walkable areas recursively from root area 0. The object builder assembles
 * folders for one area from topology, configuration and diagnostic-gateway tables, fetching some
 * child lists in parallel tasks. The action builder lists menu entries filtered by object type,
 * page context and user rights, and any empty result is written as [].
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_LogManager;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_TrafficData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Topology;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Globalization;

namespace WebDesktopApp
{
  /// <summary>
  /// Per-request state lives in the fields below. ProcessRequest fills them from the query before
  /// it calls any builder, and the builders read them directly instead of taking them as
  /// parameters, so the flags must be set before a builder runs.
  /// </summary>
  public class WestPanelExtendedHandler : OmniaBaseHandler
  {
    /// <summary>
    /// Adds, in traffic-control object trees, a roadside-unit folder under each controller that has
    /// a roadside unit and a top-level roadside-unit folder beside the controllers folder.
    /// </summary>
    private bool _bShowRoadsideUnitFolder;
    /// <summary>
    /// Adds the detection-unit folder built by GetDetectionUnitsFolders to traffic-control trees,
    /// outside the contexts that BuildJSONObjectsTree excludes.
    /// </summary>
    private bool _bShowDetectionUnitFolder;
    private bool _bShowSignalGroups;
    /// <summary>
    /// Adds a detectors folder under each controller, but only in the sr and hst contexts; other
    /// contexts ignore this flag.
    /// </summary>
    private bool _bShowDetectors;
    /// <summary>
    /// Kept so the private builders can read request parameters and the session without a context
    /// argument; it is set at the start of ProcessRequest, before anything reads it.
    /// </summary>
    private HttpContext _context;

    /// <summary>
    /// Values are compared with the numeric areatypeid and areatype request parameters. Only these
    /// members have a case in BuildJSONObjectsTree; any other area type number yields an empty
    /// string there, which ProcessRequest turns into [].
    /// </summary>
    private enum AreaType
    {
      TRAFFIC_CONTROL = 1,
      CAMERAS = 3,
      VMS = 4,
      LPR_UNITS = 5,
      PARKING = 8,
      ENVIRONMENT_SENSORS = 9,
      OPERATIONAL_AREA = 10,
      ROUTES = 11,
      TUNNELS = 14,
      PATHS = 37
    }

    public override void ProcessRequest(HttpContext context)
    {
      base.ProcessRequest(context);
      _context = context;
      string jsonString = string.Empty;

      // get params
      string showDetectionUnitFolder = _context.Request["showdufolder"];
      // Each show flag keeps its default false when its parameter is absent or empty.
      // Boolean.Parse accepts only true or false, in any letter case and with surrounding white
      // space, so a value such as 1 or yes lands in the catch and also gives false instead of
      // failing the request.
      if (!string.IsNullOrEmpty(showDetectionUnitFolder))
      {
        bool bShowFolder;
        try
        {
          bShowFolder = Boolean.Parse(showDetectionUnitFolder);
        }
        catch
        {
          bShowFolder = false;
        }
        _bShowDetectionUnitFolder = bShowFolder;
      }

      // showrsufolder feeds _bShowRoadsideUnitFolder by the same rule: only a parsable true turns
      // it on.
      string showRoadsideUnitFolder = _context.Request["showrsufolder"];
      if (!string.IsNullOrEmpty(showRoadsideUnitFolder))
      {
        bool bShowFolder;
        try
        {
          bShowFolder = Boolean.Parse(showRoadsideUnitFolder);
        }
        catch
        {
          bShowFolder = false;
        }
        _bShowRoadsideUnitFolder = bShowFolder;
      }

      string showSignalGroups = _context.Request["showsignalgroups"];
      if (!string.IsNullOrEmpty(showSignalGroups))
      {
        bool bShowSignalGroups;
        try
        {
          bShowSignalGroups = Boolean.Parse(showSignalGroups);
        }
        catch
        {
          bShowSignalGroups = false;
        }
        _bShowSignalGroups = bShowSignalGroups;
      }

      // showdetectors feeds _bShowDetectors by the same rule. All flags are set here, before the
      // action dispatch below, because the builders read them while building.
      string showShowDetectors = _context.Request["showdetectors"];
      if (!string.IsNullOrEmpty(showShowDetectors))
      {
        bool bShowShowDetectors;
        try
        {
          bShowShowDetectors = Boolean.Parse(showShowDetectors);
        }
        catch
        {
          bShowShowDetectors = false;
        }
        _bShowDetectors = bShowShowDetectors;
      }

      // The three action checks are separate ifs rather than else-ifs, but action holds a single
      // value, so at most one builder runs. An unknown or missing action leaves jsonString empty.
      string action = _context.Request["action"];
      if (action == "getareas")
      {
        // areatype is required for getareas: int.Parse throws on a missing or non-numeric value,
        // and nothing in this method catches it.
        int areaType = int.Parse(_context.Request["areatype"]);
        jsonString = BuildJSONAreaTree(areaType);
      }
      if (action == "getobjects")
      {
        // context names the client page asking for the tree; the builders compare it with literal
        // names such as map, sr, hst, trafficdata or SysConf to decide which folders and entries
        // to add.
        string pageContext = _context.Request["context"];
        // areatypeid selects the switch case in BuildJSONObjectsTree and areaid the area whose
        // objects are listed; both must parse as integers.
        int areaTypeId = int.Parse(_context.Request["areatypeid"]);
        int areaId = int.Parse(_context.Request["areaid"]);
        jsonString = BuildJSONObjectsTree(pageContext, areaTypeId, areaId);
      }
      // The literal text undefined is treated as absent for objecttypeid and objectareaid only,
      // and then no actions are built. objectareatypeid and objectid are still parsed
      // unconditionally inside the block, so they must be numeric whenever this branch runs.
      if (action == "getactions" && _context.Request["objecttypeid"] != "undefined" && _context.Request["objectareaid"] != "undefined")
      {
        string pageContext = _context.Request["context"];
        int objectTypeId = int.Parse(_context.Request["objecttypeid"]);
        int objectAtId = int.Parse(_context.Request["objectareatypeid"]);
        int objectAreaId = int.Parse(_context.Request["objectareaid"]);
        int objectId = int.Parse(_context.Request["objectid"]);
        string stId = _context.Request["statusId"];
        // A missing statusId becomes 0; a present one must parse as an integer. The value reaches
        // only the change-status entries built for controllers, detection units and VMS on the
        // map.
        int statusId = _context.Request["statusId"] == null ? 0 : int.Parse(_context.Request["statusId"]);

        jsonString = BuildJSONObjectActions(pageContext, objectTypeId, objectAtId, objectAreaId, objectId, statusId);
      }
      // Guarantees a JSON array body, so every empty outcome (unknown action, no session, no root
      // area, nothing found) reads as an empty list on the client.
      if (jsonString == string.Empty)
        jsonString = "[]";
      _context.Response.ContentType = "text/plain";
      _context.Response.Write(jsonString);
      // Response.End finishes the response right after the write, so nothing later in the request
      // pipeline can append to the JSON.
      _context.Response.End();
    }

    /// <summary>
    /// Builds the context-menu entries for one tree object as a JSON array. Each block is keyed on
    /// objectTypeId, then on pageContext, and most entries are further gated by a rights check;
    /// entries are appended in the order written, which is the order the client receives. Only the
    /// block matching the object's type contributes, plus the cor_show entry that applies to every
    /// type. Types or contexts with no matching branch yield an empty array.
    /// </summary>
    private string BuildJSONObjectActions(string pageContext, int objectTypeId, int objectAreaTypeId, int objectAreaId, int objectId, int statusId)
    {
      var jsonActions = new JArray();
      // Rights come from the session; every UserCan, UserCanAccess and UserCanEdit call below
      // consults this one object, so an entry appears only when its check passes for the current
      // user.
      var userRights = OmniaUserRights.GetRightsFromSession(_context.Session);
      // currentUser must be in the session: its _iUserID is read on the very next call for every
      // object type, before any type check.
      User currentUser = (User)HttpContext.Current.Session["currentUser"];

      // Genetec
      WS_Configuration.WS_Configuration confService = new WS_Configuration.WS_Configuration();
      // The camera command table is fetched up front for every request; only the camera branch in
      // the map context reads it, to decide whether the video entry may appear.
      DataTable genetecCameraCom = confService.UC_GetObjectCommands(currentUser._iUserID, "Camera");

      // cor_show gets a locate-and-zoom entry for any object type, placed first, before the
      // type-specific entries.
      if (pageContext == "cor_show")
        jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locateAndZoom", "map-locate-zoom", objectId));

      // Sites: on the map, the command panel entry needs the traffic-control area type and a right
      // checked against objectId, while the entry itself carries objectAreaId; operational areas
      // get a vehicle filter entry instead.
      if (objectTypeId == (int)StaticWebObjectType.SITE)
      {
        //###################################SITES#####################################
        if (pageContext == "map")
        {
          // An objectId of 0 gets neither the save nor the center entry.
          if (objectId != 0)
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "SaveArea"), "SaveArea", "save-icon", objectId));
            jsonActions.Add(GetAction(GetResource("MenuResources", "CenterArea"), "GoToArea", "goto-icon", objectId));
          }
          if (objectAreaTypeId == (int)AreaType.TRAFFIC_CONTROL && userRights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, objectId))
          {
            // The command panel entry passes objectAreaId, not objectId, so the client opens the
            // panel for the area.
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowCmdPanel"), "openCommandsGroups", "cpe-small", objectAreaId));
          }
          if (objectAreaTypeId == (int)AreaType.OPERATIONAL_AREA)
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "OpAreaFilterDescription"), "FilterVehiclesByArea", "filter-avl", objectId));
          }
        }
        // The four report contexts share one area filter entry, with no rights check.
        if ((pageContext == "sr") || (pageContext == "vs") || (pageContext == "emergencyreports") || pageContext == "hst")
        {
          jsonActions.Add(GetAction(GetResource("MenuResources", "SRLabelFilterArea"), "forceFilterAreaSR", "x-tool-filter2", objectId));
        }
        if (pageContext == "equipmentmanagement")
        {
          // Adding a controller requires the edit right on the area whose id is objectId.
          if (userRights.UserCan("EQUIPMENT_MANAGEMENT_EDIT", OmniaUserRights.OBJECT_TYPE.AREA, objectId))
          {
            jsonActions.Add(GetAction(GetResource("FaultManagement", "AddController").ToString(), "fnAddController", "silk-add", objectId));
          }
        }
      }

      // Controllers: page-specific entries come first, then, only on the map, the shared block
      // guarded by bShowClosedActions. Only map sets the flag to true; the explicit false
      // assignments for vehiclemanagement, emergencyreports and equipmentmanagement match the
      // default and keep those contexts out of the shared block.
      if (objectTypeId == (int)StaticWebObjectType.INTERSECTION)
      {
        //######################################CONTROLLERS###########################
        bool bShowClosedActions = false;

        if (pageContext == "planlibrary")
        {
          // Plan library entries, here and for roadside units, need only access to PLAN_LIBRARY.
          if (userRights.UserCanAccess( "PLAN_LIBRARY"))
          {
            jsonActions.Add(GetAction(GetResource("PlanLibrary", "OpenControllerTooltip"), "fnPLopenControllerPlans", "x-tool-filter2", objectId));
          }
        }
        if (pageContext == "map")
        {
          bShowClosedActions = true;
        }
        if (pageContext == "vehiclemanagement")
        {
          bShowClosedActions = false;
        }
        if (pageContext == "emergencyreports")
        {
          bShowClosedActions = false;
        }

        if (pageContext == "equipmentmanagement")
        {
          bShowClosedActions = false;
          // Showing a controller needs only access to equipment management, while removing one
          // needs the edit right checked against the controller's area, objectAreaId.
          if (userRights.UserCanAccess("EQUIPMENT_MANAGEMENT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowController").ToString(), "fnShowController", "icon-show-controller", objectId));
          }
          if (userRights.UserCan("EQUIPMENT_MANAGEMENT_EDIT", OmniaUserRights.OBJECT_TYPE.AREA, objectAreaId))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "RemoveController").ToString(), "fnRemoveController", "silk-delete", objectId));
          }
        }
        if (pageContext == "Scheduler")
        {
          jsonActions.Add(GetAction(GetResource("MenuResources", "Add").ToString(), "fnAddController", "silk-add", objectId));
        }
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowStages").ToString(), "showController", "viewStagesStyle", objectId));
        }

        if (pageContext == "logmanager")
        {
          // This label is literal text, not a resource, so it is shown the same in every culture.
          jsonActions.Add(GetAction("See Log", "seeLogs", "x-tool-filter2", objectId));
        }

        // selection_sgd and selection_iv each show one entry, the signal group diagram or the
        // junction view, gated by the matching access right.
        if (pageContext == "selection_sgd")
        {
          if(userRights.UserCanAccess( "SIGNALGROUPDIAGRAM"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "GroupDiagramLabel"), "openSignalGroupDiagramForController", "sgd-small", objectId));
          }
        }
        if (pageContext == "selection_iv")
        {
          if(userRights.UserCanAccess( "JUNCTIONVIEW"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "JunctionViewLabel"), "openJunctionViewForController", "jv-small", objectId));
          }
        }
        // Report contexts open the controller in a new status report window through the handler
        // shared by all object types.
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "SRLabelOpenController"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
        if (pageContext == "emergencyreports")
        {
          // The emergency report filter entry has no rights check.
          jsonActions.Add(GetAction(GetResource("EmergencyReports", "FilterByController"), "fnEMROFilterByController", "x-tool-filter2", objectId));
        }
        // Shared map block, in client order: emergency management, junction view, signal group
        // diagram, map locate and change-status entries, status report, traffic data, command
        // panel, equipment and external applications. Because only map sets the flag, the inner
        // map check always holds when this block runs.
        if (bShowClosedActions)
        {
          if (userRights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "EmergencyManagementLabel").ToString(), "openEmergencyManagementForController", "icon-emergencyroute", objectId));
          }
          if (userRights.UserCanAccess("JUNCTIONVIEW"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "JunctionViewLabel"), "openJunctionViewForController", "jv-small", objectId));
          }
          if (userRights.UserCanAccess("SIGNALGROUPDIAGRAM"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "GroupDiagramLabel"), "openSignalGroupDiagramForController", "sgd-small", objectId));
          }
          if (pageContext == "map")
          {
            // Handler names are built from the type's integer value: for a type whose value is N
            // the client is asked to call locateN and locateNAndZoom, so renumbering
            // StaticWebObjectType changes the names the client must provide.
            jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.INTERSECTION).ToString(), "map-locate", objectId));
            jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.INTERSECTION).ToString() + "AndZoom", "map-locate-zoom", objectId));
            // The empty strings only fill the positional optional parameters of GetAction so that
            // statusId lands in its slot; the label is literal text.
            jsonActions.Add(GetAction("Change device status", "openForceStatus", "offline-small", objectId, false, "", "", "", "", "", statusId));
          }
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "StatusReportsLabel"), "openStatusReportForController", "sr-small", objectId));
          }
          if(userRights.UserCanAccess("TRAFFICDATA"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "TrafficDataLabel"), "openTrafficDataForController", "td-small", objectId));
          }
          // The command panel right is checked against objectAreaId, the controller's area.
          if (userRights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, objectAreaId))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowCmdPanel"), "openCommandPanelForController", "command-panel", objectId));
          }
          if(userRights.UserCanAccess("EQUIPMENT_MANAGEMENT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "EquipmentManagementLabel"),"openEquipmentForController", "equipment-small", objectId));
          }
          if(userRights.UserCanAccess("EXTERNALAPPLICATION"))
          {
            // External application entries are appended in place through the ref argument, after
            // all built-in entries of the block.
            GetApplicationsForObjectId(objectId, objectTypeId, ref jsonActions);
          }
        }
        // The manual-alarm entry follows the shared block and needs the edit right rather than
        // plain access.
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForController", "icon-alarm-add", objectId));
          }
        }
      }
      // Detection units: status report and traffic data entries appear only on the map, the same
      // pattern as controllers with fewer entries.
      if (objectTypeId == (int)StaticWebObjectType.DETECTION_UNIT)
      {
        //###################################DETECTION UNITS#####################################
        bool bShowClosedActions = false;
        if (pageContext == "map")
        {
          bShowClosedActions = true;
        }
        if (bShowClosedActions)
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "StatusReportsLabel"), "openStatusReportForDetectionUnit", "sr-small", objectId));
          }
          if(userRights.UserCanAccess("TRAFFICDATA"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "TrafficDataLabel"), "openTrafficDataForDetectionUnit", "td-small", objectId));
          }
        }

        // In report contexts the entry opens the report for this unit in a new window;
        // fnSRopenNewWindow is the handler every type uses there.
        if ((pageContext == "sr") || (pageContext == "hst"))
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "SRLabelOpenDetectionUnit"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForDU", "icon-alarm-add", objectId));
          }

          // Unlike the rights-gated entries, the locate and change-status entries for detection
          // units on the map need no rights check.
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.DETECTION_UNIT).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.DETECTION_UNIT).ToString() + "AndZoom", "map-locate-zoom", objectId));
          jsonActions.Add(GetAction("Change device status", "openForceStatus", "offline-small", objectId, false, "", "", "", "", "", statusId));
        }
        if (pageContext == "selection_iv")
        {
          if(userRights.UserCanAccess("JUNCTIONVIEW"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "JunctionViewLabel"), "openJunctionViewForDetectionUnit", "jv-small", objectId));
          }
        }
      }

      // Roadside units: sr and hst get one new-window entry; every other context except
      // sr_no_actions gets status report, command panel and external application entries.
      // planlibrary is one of those other contexts, so there a permitted user sees the plan entry
      // followed by all three.
      if (objectTypeId == (int)StaticWebObjectType.ROADSIDEUNIT)
      {
        //###################################ROADSIDE UNITS#####################################
        if (pageContext == "planlibrary")
        {
          if(userRights.UserCanAccess( "PLAN_LIBRARY"))
          {
            jsonActions.Add(GetAction(GetResource("PlanLibrary", "OpenRoadsideUnitTooltip"), "fnPLopenRoadsideUnitPlans", "x-tool-filter2", objectId));
          }
        }


        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "SRLabelOpenRoadsideUnit"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
        else if (pageContext != "sr_no_actions")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "StatusReportsLabel"), "openStatusReportForRoadSideUnit", "sr-small", objectId));
          }
          if (userRights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, objectAreaId))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowCmdPanel"), "openCommandPanelForRoadSideUnit", "command-panel", objectId));
          }
          if(userRights.UserCanAccess("EXTERNALAPPLICATION"))
          {
            GetApplicationsForObjectId(objectId, objectTypeId, ref jsonActions);
          }
        }
      }


      // Detectors, measurement stations, movements and signal groups get fixed traffic-data
      // entries only, with no rights checks; within a type the entries differ only by label,
      // handler and icon.
      if (objectTypeId == (int)StaticWebObjectType.DETECTOR)
      {
        //###################################DETECTORS#####################################
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowVehiclesCounter"), "showDetectorFlowsCounter", "viewFlowsCountStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowVehicles"), "showDetectorFlows", "viewFlowsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowSpeed"), "showDetectorSpeed", "viewSpeedsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowOccupancy"), "showDetectorOccupancy", "viewOccupsStyle", objectId));
        }
      }

      if (objectTypeId == (int)StaticWebObjectType.MEASUREMENT_STATION)
      {
        //###################################MEASURMENTS STATIONS#####################################
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowVehiclesCounter"), "showStationFlowsCounter", "viewFlowsCountStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowVehicles"), "showStationFlows", "viewFlowsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowSpeed"), "showStationSpeed", "viewSpeedsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowOccupancy"), "showStationOccupancy", "viewOccupsStyle", objectId));
        }
      }

      if (objectTypeId == (int)StaticWebObjectType.MOVEMENT)
      {
        //###################################MOVEMENTS#####################################
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowQueues"), "showMovementQueues", "viewQueuesStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowStops"), "showMovementStops", "viewStopsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowSaturationFlows"), "showMovementSatFlows", "viewFlowsStyle", objectId));
          jsonActions.Add(GetAction(GetResource("WebResources", "Capacity"), "showMovementCapacity", "viewCapacityStyle", objectId));
        }
      }

      if (objectTypeId == (int)StaticWebObjectType.SIGNAL_GROUP)
      {
        //###################################SIGNAL GROUPS#####################################
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "GreenSplit"), "showSignalGroupGreenSplit", "viewGreenSplitStyle", objectId));
        }
      }

      // Cameras: on the map, the video entry needs both the streaming right and a row in the
      // camera command table whose OID equals objectId.
      if (objectTypeId == (int)StaticWebObjectType.CAMERA)
      {
        //###################################CAMERAS#####################################
        if (pageContext == "map")
        {
          DataTable camera = genetecCameraCom;
          var exists = false;

          if (camera != null && camera.Rows.Count > 0)
          {
            // Field<int> requires the OID column to hold Int32 values; Any stops at the first
            // match. A null or empty table leaves exists false, which hides the video entry.
            exists = camera.AsEnumerable().Any(x => x.Field<int>("OID").Equals(objectId));
          }

          if (userRights.UserCanAccess( "VIDEO_STREAMING") && exists)
          {
            cameraDetails objSystem = new cameraDetails();

            // GetCameraSystem returns null when the details table has no rows; on a returned
            // object subsystem is upper-cased and never null, so only the object itself needs a
            // null check.
            objSystem = GetCameraSystem(objectId, currentUser);

            // When the subsystem contains the tested marker, the entry also carries the camera's
            // external code, external id and guid; otherwise a plain video entry with only
            // objectId is added.
            if (objSystem != null && objSystem.subsystem.Contains("GENETEC"))
            {
              jsonActions.Add(GetAction(GetResource("MenuResources", "ShowVideoStream"), "openVideoPageForCameraGenetec", "icon-communication-start", objectId, false, "", "", "",
                objSystem.objectExternalCode.ToString(), objSystem.objectExternalId.ToString(), 0, objSystem.guid.ToString()));
            }
            else
            {
              jsonActions.Add(GetAction(GetResource("MenuResources", "ShowVideoStream"), "openVideoPageForCamera", "icon-communication-start", objectId));
            }
          }
          // The manual alarm and locate entries on the map do not depend on the camera command
          // table, only on rights or nothing at all.
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForCamera", "icon-alarm-add", objectId));
          }

          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.CAMERA).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.CAMERA).ToString() + "AndZoom", "map-locate-zoom", objectId));
          
          if (userRights.UserCanAccess("EXTERNALAPPLICATION"))
          {
            GetApplicationsForObjectId(objectId, objectTypeId, ref jsonActions);
          }
        }
        // The storage and video wall contexts each add a single entry with no rights check; the
        // camera tree for those contexts already keeps only the matching subsystem's cameras.
        if (pageContext == "aitekstorage")
        {
          jsonActions.Add(GetAction(GetResource("TorranixVideoStorage", "ShowRecordedVideoLabel"), "openTorranixStorageVideo", "torranix-video-small", objectId));
        }
        if (pageContext == "aitekvideowall")
        {
          jsonActions.Add(GetAction(GetResource("VideowallManager", "ConfigurationLabel"), "loadConfigurator", "torranix-video-wall", objectId));
        }
        if (pageContext == "genetecstorage")
        {
          jsonActions.Add(GetAction(GetResource("GenetecVideoStorage", "ShowRecordedVideoLabel"), "loadDailyBookmarks", "genetec-video-small", objectId));
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "Filter selected Camera in a new window"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
      }

      // Parking houses: map entries plus the command panel, checked against objectAreaId;
      // trafficdata adds an occupancy entry.
      if (objectTypeId == (int)StaticWebObjectType.PARKINGHOUSE)
      {
        //###################################PARKING HOUSES#####################################
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForParkingHouse", "icon-alarm-add", objectId));
          }
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.PARKINGHOUSE).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.PARKINGHOUSE).ToString() + "AndZoom", "map-locate-zoom", objectId));
          if (userRights.UserCan("COMMANDPANEL_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, objectAreaId))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowCmdPanel"), "openCommandPanelForParkingHouse", "command-panel", objectId));
          }
        }
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowParkingHouseOccupancy"), "showParkingHouseOccupancy", "not-reserved-parking-icon", objectId));
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "Filter selected Parking House in a new window"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
      }

      // Parking signs only get map entries: manual alarm with the edit right, then the two locate
      // entries.
      if (objectTypeId == (int)StaticWebObjectType.PARKINGSIGN)
      {
        //###################################PARKING SIGNS#####################################
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForParkingSign", "icon-alarm-add", objectId));
          }
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.PARKINGSIGN).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.PARKINGSIGN).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }

      }

      // VMS entries appear on the map and on the dashboard. Two service calls resolve the panel id
      // and its corridor before any rights check, so they run even for users who end up with no
      // VMS entries.
      if (objectTypeId == (int)StaticWebObjectType.VMS)
      {
        //###################################VMSs#####################################
        if ((pageContext == "map") || (pageContext == "dashboard"))
        {
          WS_Topology.WS_Topology2 topologyService = new WS_Topology.WS_Topology2();

          int idPanel = topologyService.GetGartatroPanelId(objectId);
          WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
          int corrId = ws.GetCorridorByPanel(idPanel);

          // Plain access gives the queue entry; edit access gives the corridor and send-message
          // entries.
          if (userRights.UserCanAccess("VMS_MANAGEMENT"))
            jsonActions.Add(GetAction(GetResource("MenuResources", "OpenQueueLabel"), "openQueue", "open-queue-small", objectId));
          if (userRights.UserCanEdit("VMS_MANAGEMENT"))
          {
            // Any negative corrId skips the corridor entry; otherwise the entry carries corrId in
            // place of objectId, so corrId 3 gives an openCorridor entry whose objectId is 3.
            if (corrId >= 0)
              jsonActions.Add(GetAction(GetResource("MenuResources", "LMCorridorLabel"), "openCorridor", "lm-corridor-icon", corrId));
            jsonActions.Add(GetAction(GetResource("MenuResources", "SendMessageLabel"), "sendMessage", "send-message-small", objectId));
          }

          // Map-only VMS entries come after the management entries and before external
          // applications, which also appear on the dashboard.
          if (pageContext == "map")
          {
            if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
            {
              jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForVMS", "icon-alarm-add", objectId));
            }
            jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.VMS).ToString(), "map-locate", objectId));
            jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.VMS).ToString() + "AndZoom", "map-locate-zoom", objectId));
            jsonActions.Add(GetAction("Change device status", "openForceStatus", "offline-small", objectId, false, "", "", "", "", "", statusId));
          }
          if(userRights.UserCanAccess("EXTERNALAPPLICATION"))
          {
            GetApplicationsForObjectId(objectId, objectTypeId, ref jsonActions);
          }
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "Filter selected Vms in a new window"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
      }

      // Environment sensors: on the map the forecast entry sits inside the manual-alarm edit
      // check, so a user without that right never sees it, even when ExistsForecast would return
      // true.
      if (objectTypeId == (int)StaticWebObjectType.ENVIROMENTSENSORS)
      {
        //###################################ENVIROMENT SENSORS#####################################
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForEnvironmentSensor", "icon-alarm-add", objectId));
            
            if (ExistsForecast(objectId))
            {
              jsonActions.Add(GetAction(GetResource("WeatherForecast", "OpenForecast"), "openWeatherForecastForEnvironmentSensor", "icon-weatherforecast", objectId));
            }
          }
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.ENVIROMENTSENSORS).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.ENVIROMENTSENSORS).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }

        if (pageContext == "trafficdata")
        {
          WS_Configuration.WS_Configuration conf = new WS_Configuration.WS_Configuration();
          // One entry per available measure row. The row's Name is both the resource key for the
          // label and the icon prefix, so a Name of Temp gives icon Temp-icon; the trimmed
          // MeasureTypeId, the name and the unit fill the measure fields of the entry.
          DataTable measures = conf.GetAvailablesEnviromentMeasures(objectId, null, null);
          foreach (DataRow row in measures.Rows)
          {
            jsonActions.Add(GetAction(GetResource("EnvironmentMeasures", row["Name"].ToString()), "showAllEnvironment", row["Name"].ToString() + "-icon",
              objectId, false, row["MeasureTypeId"].ToString().Trim(), row["Name"].ToString(), row["MeasurementUnit"].ToString()));
          }
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "Filter selected Environment Sensor in a new window"), "fnSRopenNewWindow",
              "x-tool-filter2", objectId));
          }
        }
      }

      if (objectTypeId == (int)StaticWebObjectType.LPRUNIT)
      {
        //###################################LPRUNIT#####################################
        if (pageContext == "map")
        {
          if (userRights.UserCanEdit("ADD_MANUAL_ALARMS"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "NewManualAlarm"), "openManualAlarmsManageForLprUnit", "icon-alarm-add", objectId));
          }
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.LPRUNIT).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.LPRUNIT).ToString() + "AndZoom", "map-locate-zoom", objectId));
          if(userRights.UserCanAccess("EXTERNALAPPLICATION"))
          {
            GetApplicationsForObjectId(objectId, objectTypeId, ref jsonActions);
          }
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "Filter selected Lpr Unit in a new window"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
      }

      // Vehicles: map gives the locate entries and, with the right, equipment filtered by vehicle;
      // vehiclemanagement gives only the show entry.
      if (objectTypeId == (int)StaticWebObjectType.VEHICLE)
      {
        if (pageContext == "map")
        {
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.VEHICLE).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.VEHICLE).ToString() + "AndZoom", "map-locate-zoom", objectId));
          //Añadido menú vehículos para filtrar armario por vehículos
          if(userRights.UserCanAccess("VEHICLE_MANAGEMENT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "VehicleManagementLabel"), "openEquipmentForVehicle", "equipment-small", objectId));
          }
        }
        else if (pageContext == "vehiclemanagement")
        {
          if(userRights.UserCanAccess("VEHICLE_MANAGEMENT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "ShowVehicle").ToString(), "fnShowVehicle", "icon-show-vehicle", objectId));
          }
        }
      }

      // Logs get an add entry in every page context and with no rights check.
      if (objectTypeId == (int)StaticWebObjectType.LOGS)
      {
        jsonActions.Add(GetAction(GetResource("MenuResources", "Add").ToString(), "fnAddLog", "silk-add", objectId));
      }

      // Routes and sectors offer stop before start on the map, then the two locate entries, with
      // no rights checks.
      if (objectTypeId == (int)StaticWebObjectType.ROUTE)
      {
        if (pageContext == "map")
        {
          jsonActions.Add(GetAction(GetResource("MenuResources", "Stop"), "stopRoute", "icon-communication-stop", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "Start"), "startRoute", "icon-communication-start",objectId));
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.ROUTE).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.ROUTE).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }
      }
      if (objectTypeId == (int)StaticWebObjectType.SECTOR)
      {
        if (pageContext == "map")
        {
          jsonActions.Add(GetAction(GetResource("MenuResources", "Stop"), "stopSector", "icon-communication-stop", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "Start"), "startSector", "icon-communication-start", objectId));
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.SECTOR).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.SECTOR).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }
      }

      if (objectTypeId == (int)StaticWebObjectType.SEGMENT)
      {
        if (pageContext == "map")
        {
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.SEGMENT).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.SEGMENT).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }
      }

      // All four arc entries call the same handler, showAllArc; they differ only by label, icon
      // and the measureTypeId string passed as the sixth argument.
      if (objectTypeId == (int)StaticWebObjectType.ARC)
      {
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowVehiclesCounter"), "showAllArc", "viewFlowsStyle", objectId, false, "0"));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowTravelTime"), "showAllArc", "viewTravelTimeStyle", objectId, false, "38"));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowSpeed"), "showAllArc", "viewSpeedsStyle", objectId, false, "1"));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowDensity"), "showAllArc", "viewDensityStyle", objectId, false, "39"));
        }
      }

      // Paths reuse the same scheme with handler showAllPath and two of the measure id strings
      // used for arcs.
      if (objectTypeId == (int)StaticWebObjectType.PATH)
      {
        if (pageContext == "trafficdata")
        {
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowTravelTime"), "showAllPath", "viewTravelTimeStyle", objectId, false, "38"));
          jsonActions.Add(GetAction(GetResource("WebResources", "ShowSpeed"), "showAllPath", "viewSpeedsStyle", objectId, false, "1"));
        }
      }

      // Tunnels: besides the status report and locate entries, the map gets one fixed-label entry
      // whose objectId is -1, so it does not refer to this tunnel.
      if (objectTypeId == (int)StaticWebObjectType.TUNNEL)
      {
        //###################################TUNNELS#####################################
        if (pageContext == "map")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "StatusReportsLabel"), "openStatusReportForTunnel", "sr-small", objectId));
          }
          jsonActions.Add(GetAction("Wonderware", "openWonderware", "icon-tunnel", -1));
          jsonActions.Add(GetAction(GetResource("MapView", "Information"), "locate" + ((int)StaticWebObjectType.TUNNEL).ToString(), "map-locate", objectId));
          jsonActions.Add(GetAction(GetResource("MenuResources", "LocateAndZoom"), "locate" + ((int)StaticWebObjectType.TUNNEL).ToString() + "AndZoom", "map-locate-zoom", objectId));
        }
        if ((pageContext == "sr") || pageContext == "hst")
        {
          if(userRights.UserCanAccess("STATUSREPORT"))
          {
            jsonActions.Add(GetAction(GetResource("MenuResources", "SRLabelOpenTunnel"), "fnSRopenNewWindow", "x-tool-filter2", objectId));
          }
        }
      }

      // The list may be empty, which serializes as [].
      return JsonConvert.SerializeObject(jsonActions);
    }

    /// <summary>
    /// Asks the traffic data service whether forecasts exist for the object; a new service proxy is
    /// created on every call.
    /// </summary>
    private bool ExistsForecast(int objectID)
    {
      WS_TrafficData.WS_TrafficData2 serviceTD = new WS_TrafficData.WS_TrafficData2();
      return serviceTD.ExistWeatherForecasts(objectID);
    }

    /// <summary>
    /// Uses the thread's current UI culture, unlike the tree builders, which pass the session's
    /// Culture explicitly. The cast to string throws if the stored resource is not a string.
    /// </summary>
    private string GetResource(string resourcePrefix, string resourceKey)
    {
      return (string)HttpContext.GetGlobalResourceObject(resourcePrefix, resourceKey);
    }

    /// <summary>
    /// Every action object carries all twelve keys, so the client always sees the same shape;
    /// unused fields are empty strings, 0 or false. The optional parameters are positional, so a
    /// caller that needs statusId or guid must pass every optional before it, as the change-status
    /// and camera entries do.
    /// </summary>
    private JObject GetAction(string actionName, string handlerName, string iconCls, int objectId, bool isApp = false, string MeasureTypeId = "", string MeasureName = "", string MeasureUnit = "", string objectExternalCode="", string objectExternalId="", int statusId=0, string guid="")
    {
      return new JObject
      {
        {"actionName", actionName},
        {"handlerName", handlerName},
        {"iconCls", iconCls},
        {"objectId", objectId},
        {"isApp", isApp},
        { "measureTypeId", MeasureTypeId},
        { "measureName", MeasureName},
        { "measureUnit", MeasureUnit},
        { "objectExternalCode", objectExternalCode},
        { "objectExternalId", objectExternalId},
        { "statusId", statusId},
        { "guid", guid}
      };
    }

    /// <summary>
    /// A different shape from GetAction: objectId is always -1, isApp defaults to true and
    /// objectUrl replaces the measure, external and status fields.
    /// </summary>
    private JObject GetAction4ObjectPanel(string actionName, string handlerName, string iconCls, string objectUrl, bool isApp = true)
    {
      return new JObject
      {
        {"actionName", actionName},
        {"handlerName", handlerName},
        {"iconCls", iconCls},
        {"objectId", -1},
        {"isApp",isApp},
        {"objectUrl",objectUrl}
      };
    }

    /// <summary>
    /// Packs the id and measure type into one objectId string with a triple-bar separator, so 42
    /// and 7 become 42|||7; objectId is a string here, not an integer.
    /// </summary>
    private JObject GetAction4Environments(string actionName, string handlerName, string iconCls, int objectId, string measureType, bool isApp = false)
    {
      return new JObject
      {
        {"actionName", actionName},
        {"handlerName", handlerName},
        {"iconCls", iconCls},
        {"objectId", (objectId.ToString() + "|||" + measureType.ToString())},
        {"isApp", isApp}
      };
    }

    /// <summary>
    /// Holds the first details row for one camera: subsystem upper-cased, external code and id from
    /// the ExternalCode and GuiID columns, and the GUID column as text.
    /// </summary>
    public class cameraDetails
    {
      public string subsystem { get; set; }
      public string objectExternalCode { get; set; }
      public string objectExternalId { get; set; }
      public string guid { get; set; }
    }

    /// <summary>
    /// Returns details from the first row of the camera details table, or null when it has no rows.
    /// Text columns read with as string become null on DBNull, while guid uses ToString and becomes
    /// an empty string. The object variable is returned through dynamic and converts back to
    /// cameraDetails at the return.
    /// </summary>
    private cameraDetails GetCameraSystem(int objectId, User currentUser)
    {
      object info = null;
      WS_Configuration.WS_Configuration confService = new WS_Configuration.WS_Configuration();
      DataTable dtObjectCom = confService.WGetCameraDetails(currentUser._iUserID, objectId);

      // Rows beyond the first are ignored.
      if (dtObjectCom.Rows != null && dtObjectCom.Rows.Count > 0)
      {
        string subsystem = dtObjectCom.Rows[0]["Subsystem"] as string;
        info = new cameraDetails
        {
          subsystem = (subsystem ?? "").ToUpper(),
          objectExternalCode = dtObjectCom.Rows[0]["ExternalCode"] as string,
          objectExternalId = dtObjectCom.Rows[0]["GuiID"] as string,
          guid = dtObjectCom.Rows[0]["GUID"].ToString()
        };
      }
      return info as dynamic;
    }

    /// <summary>
    /// Appends one entry per application-object link in the session whose type and id match this
    /// object, then one web-page entry when the request carries a non-empty objurl. Ids are
    /// compared as text, so a stored id of 015 does not match objectId 15. Nothing at all is added
    /// when the session holds no link list.
    /// </summary>
    private void GetApplicationsForObjectId (int objectId,int objectTypeId,ref JArray actions)
    {
      var extApplicationsObject = ExternalApplicationsObject.ReadFromSession(_context.Session);
      ArrayList applicationsObject = extApplicationsObject.Data;
      if (applicationsObject != null)
      {
        var applications = ExternalApplication.ReadFromSession(_context.Session);
        foreach (Hashtable applicationObject in applicationsObject)
        {
          // The application record is looked up by the link's ApplicationKey and supplies the
          // label, handler and icon for the entry.
          Hashtable application = (Hashtable)applications.Data[applicationObject["ApplicationKey"]];

          int iApplicationObjectTypeId = int.Parse(applicationObject["ObjectTypeID"].ToString());
          string applicationObjectID = applicationObject["ObjectID"].ToString();
          if (iApplicationObjectTypeId == objectTypeId && applicationObjectID == objectId.ToString())
          {
            // The label has single quotes and backslashes removed; the handler is open followed by
            // the key, the icon is the key followed by -small, and isApp is true so the client
            // treats it as an application entry.
            actions.Add(GetAction(application["Description"].ToString().Replace("'", "").Replace("\\",""), "open" + application["ApplicationKey"].ToString(), application["ApplicationKey"].ToString() + "-small", objectId, true, "", "", "", applicationObject["ObjectExternalCode"].ToString(), applicationObject["ObjectExternalID"].ToString()));
          }
        }

        // The objurl entry is added on every call that finds a link list, whatever the object's
        // type and whether or not any link matched.
        var objurl_result = _context.Request["objurl"] == null ? "" : _context.Request["objurl"].ToString();
        if (!string.IsNullOrEmpty(objurl_result))
        {
          actions.Add(GetAction4ObjectPanel(HttpContext.GetGlobalResourceObject("EquipmentView", "Web").ToString(), "openObjectUrl", "appObject-small", objurl_result));
        }
      }
    }

    /// <summary>
    /// Returns the children of root area 0, serialized, with the root itself left out. The table
    /// holds the areas the user may walk; a missing session, a missing root row, or a root with no
    /// children of the requested type gives an empty string.
    /// </summary>
    private string BuildJSONAreaTree(int areaType)
    {
      if (_context.Session != null)
      {
        WS_Access.WS_Access2 wsAccessCom = new WS_Access.WS_Access2();
        User currentUser = (User)_context.Session["currentUser"];

        DataTable areasVisibleForUserWalk = wsAccessCom.GetURAreasVisibleForUserWalk(currentUser._iUserID);
        // The root is found by AreaID 0 with a DataTable filter expression; only the first
        // matching row is used.
        DataRow[] rect = areasVisibleForUserWalk.Select("AreaID = " + "0"); //IdRootArea = 0
        if (rect.Length > 0)
        {
          DataRow rootdr = rect[0];
          JObject root = new JObject();
          // Presetting leaf on the root stops FillAreaChildrenForNode from setting leaf and the
          // leaf icon on it; every other node gets those from there.
          root.Add("leaf", false);
          FillAreaNodeFromData(ref root, rootdr, areasVisibleForUserWalk, areaType);
          // root has children only when at least one direct child has the requested area type.
          // Filtering applies at every level, so an area of another type hides its whole subtree,
          // even descendants of the requested type.
          var array = root["children"];
          if (array != null)
          {
            return JsonConvert.SerializeObject(array);
          }
          else
          {
            return "";
          }
        }
      }
      return "";
    }

    /// <summary>
    /// Plain holders for topology rows; the DataRowTo methods fill them and leave columns that are
    /// DBNull at their defaults, 0 or null.
    /// </summary>
    private class DetectionUnit
    {
      public int DetectionUnitID { get; set; }
      public int DetectionUnitStatusID { get; set; }
      public int AreaID { get; set; }

      public string Description { get; set; }
      public string DetectionUnitType { get; set; }
      public string IntersectionDescription { get; set; }
      public string ExternalCode { get; set; }
    }

    /// <summary>
    /// Only one parent id is filled, depending on whether rows came from the per-controller or the
    /// per-detection-unit query; the other stays 0.
    /// </summary>
    private class Detector
    {
      public int DetectionUnitID { get; set; }
      public int ControllerID { get; set; }

      public int DetectorID { get; set; }
      public int ProgressID { get; set; }

      public string MaintenanceCode { get; set; }
      public string TypeName { get; set; }
      public string ExternalCode { get; set; }
    }

    /// <summary>
    /// Same split as Detector: ControllerID or DetectionUnitID is filled, never both.
    /// </summary>
    private class MeasurementStation
    {
      public int MeasurementStationID { get; set; }

      public string Name { get; set; }
      public string ExternalCode { get; set; }

      public int DetectionUnitID { get; set; }
      public int ControllerID { get; set; }
    }

    /// <summary>
    /// ControllerStatusId comes from the diagnostic gateway table, not from the topology row.
    /// </summary>
    private class Controller
    {
      public int ControllerID { get; set; }
      public int AreaID { get; set; }
      public int ControllerStatusId { get; set; }
      public string ControllerUrl { get; set; }

      public string ControllerExternalCode { get; set; }
      public string ControllerType { get; set; }
      public string ControllerDescription { get; set; }
      public string IntersectionDescription { get; set; }

      /// <summary>
      /// -1 means the controller has no roadside unit; GetControllerFolders skips the
      /// per-controller roadside folder for it.
      /// </summary>
      public int RoadsideUnitID { get; set; } = -1;
    }
    /// <summary>
    /// Movements and signal groups are mapped only for trafficdata trees, through the parallel
    /// per-controller fetches.
    /// </summary>
    private class Movement
    {
      public int ControllerID { get; set; }

      public int MovementID { get; set; }
      public int ProgressID { get; set; }

      public string Name { get; set; }
    }

    private class SignalGroup
    {
      public int ControllerID { get; set; }

      public int SignalGroupID { get; set; }
      public int ProgressID { get; set; }

      public string MaintenanceCode { get; set; }
      public string TypeName { get; set; }
      public string ExternalCode { get; set; }
    }

    /// <summary>
    /// Returns null when the id is DBNull or when anything throws, such as a missing column or an
    /// unboxing cast on a column that is not Int32; callers drop null results. Other DBNull columns
    /// leave the property at its default.
    /// </summary>
    private DetectionUnit DataRowToDetectionUnit(DataRow row)
    {
      try
      {
        DetectionUnit detectionUnit = new DetectionUnit();
        if (row["DetectionUnitID"] == DBNull.Value)
        {
          return null;
        }
        detectionUnit.DetectionUnitID = (int)row["DetectionUnitID"];
        if (row["Description"] != DBNull.Value)
        {
          detectionUnit.Description = row["Description"].ToString();
        }
        if (row["DetectionUnitType"] != DBNull.Value)
        {
          detectionUnit.DetectionUnitType = row["DetectionUnitType"].ToString();
        }
        if (row["IntersectionDescription"] != DBNull.Value)
        {
          detectionUnit.IntersectionDescription = row["IntersectionDescription"].ToString();
        }
        if (row["ExternalCode"] != DBNull.Value)
        {
          detectionUnit.ExternalCode = row["ExternalCode"].ToString();
        }
        if (row["DetectionUnitStatusID"] != DBNull.Value)
        {
          detectionUnit.DetectionUnitStatusID = (int)row["DetectionUnitStatusID"];
        }
        if (row["AreaID"] != DBNull.Value)
        {
          detectionUnit.AreaID = (int)row["AreaID"];
        }
        return detectionUnit;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// isForController picks which parent id column is read, so the per-controller table need not
    /// have DetectionUnitID and the per-unit table need not have ControllerID.
    /// </summary>
    private Detector DataRowToDetector(DataRow row, bool isForController)
    {
      try
      {
        Detector detector = new Detector();
        if (row["DetectorID"] == DBNull.Value)
        {
          return null;
        }
        detector.DetectorID = (int)row["DetectorID"];
        if (isForController)
        {
          if (row["ControllerID"] != DBNull.Value)
          {
            detector.ControllerID = (int)row["ControllerID"];
          }
        }
        else
        {
          if (row["DetectionUnitID"] != DBNull.Value)
          {
            detector.DetectionUnitID = (int)row["DetectionUnitID"];
          }
        }
        if (row["ProgressID"] != DBNull.Value)
        {
          detector.ProgressID = (int)row["ProgressID"];
        }
        if (row["MaintenanceCode"] != DBNull.Value)
        {
          detector.MaintenanceCode = row["MaintenanceCode"].ToString();
        }
        if (row["TypeName"] != DBNull.Value)
        {
          detector.TypeName = row["TypeName"].ToString();
        }
        if (row["ExternalCode"] != DBNull.Value)
        {
          detector.ExternalCode = row["ExternalCode"].ToString();
        }
        return detector;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Same null and exception rules as the other mappers; isForController chooses the parent id
    /// column as in DataRowToDetector.
    /// </summary>
    private MeasurementStation DataRowToMeasurementStation(DataRow row, bool isForController)
    {
      try
      {
        MeasurementStation measurementStation = new MeasurementStation();
        if (row["MeasurementStationID"] == DBNull.Value)
        {
          return null;
        }
        measurementStation.MeasurementStationID = (int)row["MeasurementStationID"];
        if (row["Name"] != DBNull.Value)
        {
          measurementStation.Name = row["Name"].ToString();
        }
        if (row["ExternalCode"] != DBNull.Value)
        {
          measurementStation.ExternalCode = row["ExternalCode"].ToString();
        }
        if (isForController)
        {
          if (row["ControllerID"] != DBNull.Value)
          {
            measurementStation.ControllerID = (int)row["ControllerID"];
          }
        }
        else
        {
          if (row["DetectionUnitID"] != DBNull.Value)
          {
            measurementStation.DetectionUnitID = (int)row["DetectionUnitID"];
          }
        }
        return measurementStation;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Merges one topology row with the matching row of the diagnostic gateway table, looked up by
    /// ControllerID. A controller missing from that table keeps status 0. If dgControllers itself
    /// is null the Select call throws and the catch drops the controller.
    /// </summary>
    private Controller DataRowToController(DataRow row, DataTable dgControllers)
    {
      try
      {
        Controller controller = new Controller();
        if (row["ControllerID"] == DBNull.Value)
        {
          return null;
        }
        controller.ControllerID = (int)row["ControllerID"];
        DataRow controllerInDgControllers = dgControllers.Select("ControllerID=" + controller.ControllerID).FirstOrDefault();
        if (row["AreaID"] != DBNull.Value)
        {
          controller.AreaID = (int)row["AreaID"];
        }
        if (row["RoadsideUnitID"] != DBNull.Value)
        {
          controller.RoadsideUnitID = (int)row["RoadsideUnitID"];
        }
        if (row["ControllerUrl"] != DBNull.Value)
        {
          controller.ControllerUrl = row["ControllerUrl"].ToString();
        }
        if (row["ControllerExternalCode"] != DBNull.Value)
        {
          controller.ControllerExternalCode = row["ControllerExternalCode"].ToString();
        }
        if (row["ControllerType"] != DBNull.Value)
        {
          controller.ControllerType = row["ControllerType"].ToString();
        }
        if (row["ControllerDescription"] != DBNull.Value)
        {
          controller.ControllerDescription = row["ControllerDescription"].ToString();
        }
        if (row["IntersectionDescription"] != DBNull.Value)
        {
          controller.IntersectionDescription = row["IntersectionDescription"].ToString();
        }
        if (controllerInDgControllers != null)
        {
          if (controllerInDgControllers["ControllerStatusID"] != DBNull.Value)
          {
            controller.ControllerStatusId = (int)controllerInDgControllers["ControllerStatusID"];
          }
        }
        return controller;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Movement rows follow the same null and exception rules; they always read ControllerID as the
    /// parent.
    /// </summary>
    private Movement DataRowToMovement(DataRow row)
    {
      try
      {
        Movement movement = new Movement();
        if (row["MovementID"] == DBNull.Value)
        {
          return null;
        }
        movement.MovementID = (int)row["MovementID"];
        if (row["ControllerID"] != DBNull.Value)
        {
          movement.ControllerID = (int)row["ControllerID"];
        }
        if (row["ProgressID"] != DBNull.Value)
        {
          movement.ProgressID = (int)row["ProgressID"];
        }
        if (row["Name"] != DBNull.Value)
        {
          movement.Name = row["Name"].ToString();
        }
        return movement;
      }
      catch
      {
      }
      return null;
    }

    private SignalGroup DataRowToSignalGroup(DataRow row)
    {
      try
      {
        SignalGroup signalGroup = new SignalGroup();
        if (row["SignalGroupID"] == DBNull.Value)
        {
          return null;
        }
        signalGroup.SignalGroupID = (int)row["SignalGroupID"];
        if (row["ControllerID"] != DBNull.Value)
        {
          signalGroup.ControllerID = (int)row["ControllerID"];
        }
        if (row["ProgressID"] != DBNull.Value)
        {
          signalGroup.ProgressID = (int)row["ProgressID"];
        }
        if (row["MaintenanceCode"] != DBNull.Value)
        {
          signalGroup.MaintenanceCode = row["MaintenanceCode"].ToString();
        }
        if (row["TypeName"] != DBNull.Value)
        {
          signalGroup.TypeName = row["TypeName"].ToString();
        }
        if (row["ExternalCode"] != DBNull.Value)
        {
          signalGroup.ExternalCode = row["ExternalCode"].ToString();
        }
        return signalGroup;
      }
      catch
      {
      }
      return null;
    }

    /// <summary>
    /// Turns ids into a parenthesised list for the topology queries: 4 and 9 give (4, 9, and
    /// removing the last two characters leaves (4, 9 before the closing bracket. An empty list
    /// would make Remove throw, so callers call this only after checking that the list has entries.
    /// </summary>
    private string GetFilterIDs(List<int> ids)
    {
      string res = "(";
      foreach (int row in ids)
      {
        res += row.ToString() + ", ";
      }
      // Without last coma and space
      res = res.Remove(res.Length - 2);
      return res + ")";
    }

    /// <summary>
    /// Maps the per-unit detector rows; a null or empty table gives an empty list, never null.
    /// </summary>
    private List<Detector> GetDetectorsPerDetectionUnits(string duFilterIDs)
    {
      List<Detector> dets = new List<Detector>();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      DataTable dtDetectors = wsTopologyCom.WGetDetectorsPerDetectionUnits(duFilterIDs);
      if (dtDetectors != null && dtDetectors.Rows.Count > 0)
      {
        foreach (DataRow row in dtDetectors.Rows)
        {
          Detector det = DataRowToDetector(row, false);
          if (det != null)
          {
            dets.Add(det);
          }
        }
      }
      return dets;
    }

    /// <summary>
    /// Same as the detector helper, for measurement stations of the given units.
    /// </summary>
    private List<MeasurementStation> GetMeasurementStationsPerDetectionUnits(string duFilterIDs)
    {
      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      List<MeasurementStation> mss = new List<MeasurementStation>();
      DataTable dtMS = wsTopologyCom.WGetMeasurementStationsPerDetectionUnits(duFilterIDs);
      if (dtMS != null && dtMS.Rows.Count > 0)
      {
        foreach (DataRow row in dtMS.Rows)
        {
          MeasurementStation ms = DataRowToMeasurementStation(row, false);
          if (ms != null)
          {
            mss.Add(ms);
          }
        }
      }
      return mss;
    }

    /// <summary>
    /// Builds the detection-unit folder for an area, or null when the area has no usable units.
    /// Detectors and stations for all units are fetched at once in two parallel tasks and split per
    /// unit in memory, so the service is called twice rather than twice per unit. Task.WaitAll
    /// rethrows a failure from either task as an AggregateException. In the map, selection_iv and
    /// SysConf contexts units become leaves.
    /// </summary>
    private JObject GetDetectionUnitsFolders(int userID, int areaID, RTL rtl, string pageContext)
    {
      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();

      /// GET DETECTION UNITS
      DataTable dtDetectionUnits = wsTopologyCom.WGetDetectionUnits(userID, areaID);
      if (dtDetectionUnits == null || dtDetectionUnits.Rows.Count == 0)
      {
        return null;
      }

      List<DetectionUnit> dus = new List<DetectionUnit>();
      foreach (DataRow row in dtDetectionUnits.Rows)
      {
        DetectionUnit du = DataRowToDetectionUnit(row);
        if (du != null)
        {
          dus.Add(du);
        }
      }
      if (dus.Count == 0)
      {
        return null;
      }

      ///#######################################################################
      List<int> duIDs = dus.Select(x => x.DetectionUnitID).ToList();
      string duFilterIDs = GetFilterIDs(duIDs);
      // The task bodies call only web services and row mappers and read no HttpContext, so they do
      // not depend on running on the request thread.
      Task<List<Detector>> taskDets = Task.Factory.StartNew(() => GetDetectorsPerDetectionUnits(duFilterIDs));
      Task<List<MeasurementStation>> taskMSs = Task.Factory.StartNew(() => GetMeasurementStationsPerDetectionUnits(duFilterIDs));
      Task.WaitAll(taskDets, taskMSs);
      ///#######################################################################
      
      JObject duFolder = new JObject();
      duFolder.Add("id", "detectionunits_folder");
      // Folder labels use the session's Culture, which must hold a valid culture name; the
      // CultureInfo constructor throws otherwise.
      duFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
      duFolder.Add("leaf", false);
      duFolder.Add("expanded", true);
      duFolder.Add("searchable", true);
      JArray children = new JArray();
      duFolder.Add("children", children);
      foreach (DetectionUnit du in dus)
      {
        JObject duNode = new JObject();
        int duID = du.DetectionUnitID;
        duNode.Add("id", "detectionunit_folder_detectionunit_" + duID);
        duNode.Add("iconCls", "icon-detection-unit");
        duNode.Add("leaf", false); // is a folder
        duNode.Add("objecttypeid", (int)StaticWebObjectType.DETECTION_UNIT);
        duNode.Add("objectid", duID);
        duNode.Add("areaid", du.AreaID);
        duNode.Add("statusId", du.DetectionUnitStatusID);
        // Detection units always report strategy condition 0.
        duNode.Add("strategyCondition", 0);

        // Label pieces: external code, then - description, (type) and - intersection when each is
        // non-blank. Code DU1, description North, type Loop and intersection Main St give DU1 -
        // North (Loop) - Main St before rtl.Fix.
        string description = du.ExternalCode;
        if (!string.IsNullOrWhiteSpace(du.Description))
        {
          description = description + " - " + du.Description;
        }
        if (!string.IsNullOrWhiteSpace(du.DetectionUnitType))
        {
          description = description + " (" + du.DetectionUnitType + ")";
        }
        if (!string.IsNullOrWhiteSpace(du.IntersectionDescription))
        {
          description = description + " - " + du.IntersectionDescription;
        }
        description = rtl.Fix(description);
        duNode.Add("text", description);

        JArray childrenOfDU = new JArray();
        duNode.Add("children", childrenOfDU);

        // Detectors folder
        List<Detector> duDets = new List<Detector>();
        // Detectors are matched to this unit by DetectionUnitID from the single batch the task
        // returned.
        if (taskDets != null && taskDets.Result.Count > 0)
        {
          duDets = taskDets.Result.Where(x => x.DetectionUnitID == du.DetectionUnitID).ToList();
          if (duDets != null && duDets.Count > 0)
          {
            JObject detsFolder = new JObject();
            JArray detFoldChildren = new JArray();
            foreach (Detector det in duDets)
            {
              // construccion del nombre 1500 'Manual' (P) - ER1
              string detectorDescription = det.ProgressID.ToString();
              // When MaintenanceCode equals the ProgressID text it is left out, so ProgressID 1500
              // with code 1500 and type P gives 1500 (P).
              if (!string.IsNullOrWhiteSpace(det.MaintenanceCode))
              {
                if (det.MaintenanceCode != det.ProgressID.ToString())
                {
                  detectorDescription = detectorDescription + " '" + det.MaintenanceCode + "'";
                }
              }
              if (!string.IsNullOrWhiteSpace(det.TypeName))
              {
                detectorDescription = detectorDescription + " (" + det.TypeName + ")";
              }
              if (!string.IsNullOrWhiteSpace(det.ExternalCode))
              {
                detectorDescription = detectorDescription + " - " + det.ExternalCode;
              }
              ///--------------------------

              JObject detectorNode = new JObject();
              // The detector node carries the requested areaID, not the unit's own AreaID.
              detectorNode.Add("id", "detector_" + det.DetectorID);
              detectorNode.Add("areaid", areaID);
              detectorNode.Add("iconCls", "icon-detector");
              detectorNode.Add("leaf", true);
              detectorNode.Add("objecttypeid", (int)StaticWebObjectType.DETECTOR);
              detectorNode.Add("objectid", det.DetectorID);
              detectorNode.Add("text", detectorDescription);
              detFoldChildren.Add(detectorNode);
            }

            // The folder id appends the unit id with no separator.
            detsFolder.Add("id", "detectors_folder" + duID);
            detsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Detectors", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            detsFolder.Add("leaf", false);
            detsFolder.Add("expanded", false);
            detsFolder.Add("children", detFoldChildren);
            // Detectors are hidden in the map, selection_iv and SysConf contexts; the folder is
            // built anyway, only not attached.
            if (pageContext != "map" && pageContext != "selection_iv" && pageContext != "SysConf")
            {
              childrenOfDU.Add(detsFolder);
            }
          }
        }

        // MeasurementStation folder
        List<MeasurementStation> duMS = new List<MeasurementStation>();
        if (taskMSs != null && taskMSs.Result.Count > 0)
        {
          duMS = taskMSs.Result.Where(x => x.DetectionUnitID == du.DetectionUnitID).ToList();
          if (duMS != null && duMS.Count > 0)
          {
            JObject detsFolder = new JObject();
            JArray detFoldChildren = new JArray();
            foreach (MeasurementStation ms in duMS)
            {
              JObject msNode = new JObject();
              msNode.Add("id", "measurement_" + ms.MeasurementStationID);
              msNode.Add("areaid", areaID);
              msNode.Add("iconCls", "icon-measurementstation");
              msNode.Add("leaf", true);
              msNode.Add("objecttypeid", (int)StaticWebObjectType.MEASUREMENT_STATION);
              msNode.Add("objectid", ms.MeasurementStationID);
              // A blank Name falls back to the external code.
              msNode.Add("text", string.IsNullOrWhiteSpace(ms.Name) ? ms.ExternalCode : ms.Name);
              detFoldChildren.Add(msNode);
            }

            detsFolder.Add("id", "measurementstation_folder" + duID);
            detsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "MeasurementStations", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            detsFolder.Add("leaf", false);
            detsFolder.Add("expanded", false);
            detsFolder.Add("children", detFoldChildren);
            // Stations are hidden only in map and selection_iv; in SysConf the folder is attached
            // even though the unit is marked a leaf below.
            if (pageContext != "map" && pageContext != "selection_iv")
            {
              childrenOfDU.Add(detsFolder);
            }
          }
        }

        // A unit becomes a leaf when it has no detectors and no stations, or in the three contexts
        // that hide its child folders; otherwise leaf stays false from creation.
        if ((duMS.Count == 0 && duDets.Count == 0) ||
            (pageContext == "map" || pageContext == "selection_iv" || pageContext == "SysConf"))
        {
          duNode["leaf"] = true;
        }

        children.Add(duNode);
      }
      return duFolder;
    }

    /// <summary>
    /// Per-controller counterparts of the detection-unit helpers; all four run in parallel, and
    /// only for trafficdata trees.
    /// </summary>
    private List<Detector> GetDetectorsPerControllers(string cFilterIDs)
    {
      List<Detector> dets = new List<Detector>();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      DataTable dtDetectors = wsTopologyCom.WGetDetectorsPerControllers(cFilterIDs);
      if (dtDetectors != null && dtDetectors.Rows.Count > 0)
      {
        foreach (DataRow row in dtDetectors.Rows)
        {
          Detector det = DataRowToDetector(row, true);
          if (det != null)
          {
            dets.Add(det);
          }
        }
      }
      return dets;
    }

    private List<MeasurementStation> GetMeasurementStationsPerControllers(string cFilterIDs)
    {
      List<MeasurementStation> mss = new List<MeasurementStation>();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      DataTable dtMS = wsTopologyCom.WGetMeasurementStationsPerControllers(cFilterIDs);
      if (dtMS != null && dtMS.Rows.Count > 0)
      {
        foreach (DataRow row in dtMS.Rows)
        {
          MeasurementStation ms = DataRowToMeasurementStation(row, true);
          if (ms != null)
          {
            mss.Add(ms);
          }
        }
      }
      return mss;
    }

    /// <summary>
    /// Movement rows always carry ControllerID, so the mapper needs no parent flag.
    /// </summary>
    private List<Movement> GetMovementsPerControllers(string cFilterIDs)
    {
      List<Movement> mvts = new List<Movement>();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      DataTable dtMvts = wsTopologyCom.WGetMovementsPerControllers(cFilterIDs);
      if (dtMvts != null && dtMvts.Rows.Count > 0)
      {
        foreach (DataRow row in dtMvts.Rows)
        {
          Movement mvt = DataRowToMovement(row);
          if (mvt != null)
          {
            mvts.Add(mvt);
          }
        }
      }
      return mvts;
    }

    private List<SignalGroup> GetSignalGroupsPerControllers(string cFilterIDs)
    {
      List<SignalGroup> sgs = new List<SignalGroup>();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
      DataTable dtSGs = wsTopologyCom.WGetSignalGroupsPerControllers(cFilterIDs);
      if (dtSGs != null && dtSGs.Rows.Count > 0)
      {
        foreach (DataRow row in dtSGs.Rows)
        {
          SignalGroup sg = DataRowToSignalGroup(row);
          if (sg != null)
          {
            sgs.Add(sg);
          }
        }
      }
      return sgs;
    }

    /// <summary>
    /// Builds the controllers folder for an area, or null when it has no usable controllers. Status
    /// and strategy condition come from the diagnostic gateway, queried once; sr and hst fetch
    /// detectors once when _bShowDetectors is set, and trafficdata fetches detectors, stations,
    /// movements and signal groups in four parallel tasks. Each controller node then gets, as
    /// context and flags allow, a roadside-unit folder, a detectors folder, a logs folder or the
    /// four traffic-data folders, and is a leaf only when none was added.
    /// </summary>
    private JObject GetControllerFolders(int userID, int areaID, RTL rtl, string pageContext)
    {
      JArray children = new JArray();

      WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();

      /// GET CONTROLLERS
      DataTable dtControllers = wsTopologyCom.WGetControllers(userID, areaID);
      if (dtControllers == null || dtControllers.Rows.Count == 0)
      {
        return null;
      }

      WS_Configuration.WS_Configuration confsdgc = new WS_Configuration.WS_Configuration();
      // The gateway address is read from the system parameters on every call.
      string urlDGAPI = confsdgc.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString();

      DiagnosticGatewayCalls dgc = new DiagnosticGatewayCalls(urlDGAPI);

      // The always-true filter 0=0 asks the gateway for every controller, not only this area's;
      // rows are matched by ControllerID afterwards.
      DataTable controllersDG = dgc.GetDevices("DG_GetControllers", "SO", "0=0", "-1", null, null, "", "");
      List<Controller> ctrls = new List<Controller>();
      foreach (DataRow row in dtControllers.Rows)
      {
        Controller c = DataRowToController(row, controllersDG);
        if (c != null)
        {
          ctrls.Add(c);
        }
      }

      // Checked before GetFilterIDs, which needs at least one id.
      if (ctrls.Count == 0)
      {
        return null;
      }

      List<int> ctIDs = ctrls.Select(x => x.ControllerID).ToList();
      string cFilterIDs = GetFilterIDs(ctIDs);

      /// GET DETECTORS (para sr)
      List<Detector> detsForSR = new List<Detector>();
      // This fetch is synchronous and runs only for report contexts with detectors shown.
      if (pageContext == "sr" || pageContext == "hst")
      {
        if (_bShowDetectors)
        {
          DataTable dtDetectors = wsTopologyCom.WGetDetectorsPerControllers(cFilterIDs);
          if (dtDetectors != null && dtDetectors.Rows.Count > 0)
          {
            foreach (DataRow row in dtDetectors.Rows)
            {
              Detector det = DataRowToDetector(row, true);
              if (det != null)
              {
                detsForSR.Add(det);
              }
            }
          }
        }
      }

      ///#######################################################################
      Task<List<Detector>> taskDets = null;
      Task<List<MeasurementStation>> taskMSs = null;
      Task<List<Movement>> taskMvts = null;
      Task<List<SignalGroup>> taskSGs = null;
      // Outside trafficdata the four tasks stay null, and the null checks further down skip their
      // folders.
      if (pageContext == "trafficdata")
      {
        taskDets = Task.Factory.StartNew(() => GetDetectorsPerControllers(cFilterIDs));
        taskMSs = Task.Factory.StartNew(() => GetMeasurementStationsPerControllers(cFilterIDs));
        taskMvts = Task.Factory.StartNew(() => GetMovementsPerControllers(cFilterIDs));
        taskSGs = Task.Factory.StartNew(() => GetSignalGroupsPerControllers(cFilterIDs));
        Task.WaitAll(taskDets, taskMSs, taskMvts, taskSGs);
      }
      ///#######################################################################

      JObject controllersFolder = new JObject();
      controllersFolder.Add("id", "controllers_folder");
      controllersFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Controllers", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
      controllersFolder.Add("leaf", false);
      controllersFolder.Add("expanded", true);
      JArray controllerFolderChildren = new JArray();

      // For IDs
      int ctrlsCount = 0;
      // Node ids use the running index rather than ControllerID: the third controller in result
      // order gets controllers_folder_controller_2, and its child folder ids end in 2 as well.
      foreach (Controller controller in ctrls)
      {
        // The gateway table is searched again for StrategyCondition; a controller without a
        // gateway row gets 0, but a matching row must hold an Int32 value for the cast.
        DataRow controllerInDgControllers = controllersDG.Select("ControllerID=" + controller.ControllerID).FirstOrDefault();

        JObject controllerNode = new JObject();
        controllerNode.Add("id", "controllers_folder_controller_" + ctrlsCount);
        controllerNode.Add("areaid", controller.AreaID);
        controllerNode.Add("iconCls", "icon-intersection");
        controllerNode.Add("objecttypeid", (int)StaticWebObjectType.INTERSECTION);
        controllerNode.Add("objectid", controller.ControllerID);
        controllerNode.Add("objecturl", controller.ControllerUrl);
        controllerNode.Add("statusId", controller.ControllerStatusId);
        controllerNode.Add("strategyCondition", controllerInDgControllers != null ? (int)controllerInDgControllers["StrategyCondition"] : 0);
        controllerNode.Add("searchable", true);

        JArray controllerFolderChildrenOfController = new JArray();

        // Requires both the flag and a roadside unit id on the controller row; the units are then
        // fetched with one service call per such controller.
        if (_bShowRoadsideUnitFolder && controller.RoadsideUnitID != -1)
        {
          // add Roadside unit folder

          DataTable dtRSUForController = wsTopologyCom.WGetRoadsideUnitsByControllerId(userID, areaID, controller.ControllerID);

          if (dtRSUForController.Rows.Count > 0)
          {
            JObject rsuFolder = new JObject();
            rsuFolder.Add("id", "roadsideunits_folder_" + controller.ControllerID);
            rsuFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "RoadsideUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            rsuFolder.Add("leaf", false);
            rsuFolder.Add("expanded", true);
            rsuFolder.Add("searchable", true);
            JArray rsuFoldersOfController = new JArray();

            foreach (DataRow rowRoadsideUnit in dtRSUForController.Rows)
            {
              // The id includes the controller id, so a unit listed under several controllers gets
              // distinct ids: unit 5 under controller 12 becomes
              // roadsideunits_folder_roadsideunit_5_12, while the top-level roadside folder uses
              // roadsideunits_folder_roadsideunit_5.
              JObject roadSideUnitNode = GetRoadsideUnitNode(rowRoadsideUnit, rtl, "roadsideunits_folder_roadsideunit_" + rowRoadsideUnit["RoadsideUnitID"] + "_" + controller.ControllerID);
              rsuFoldersOfController.Add(roadSideUnitNode);
            }

            rsuFolder.Add("children", rsuFoldersOfController);
            controllerFolderChildrenOfController.Add(rsuFolder);
          }
        }

        // Text order is code, (type), intersection, then controller description, as assembled by
        // getObjectTreeDescription.
        string description = getObjectTreeDescription(rtl, controller.ControllerExternalCode, controller.ControllerType, controller.ControllerDescription, controller.IntersectionDescription);
        controllerNode.Add("text", description);

        //add referencia a childn de detectores si toca. en no sr da 
        if (_bShowDetectors)
        {
          if (pageContext == "sr" || pageContext == "hst")
          {
            if (detsForSR.Count > 0)
            {
              List<Detector> dets = detsForSR.Where(x => x.ControllerID == controller.ControllerID).ToList();
              if (dets.Count > 0)
              {
                JObject detsForSrFolder = new JObject();
                JArray detFoldChildren = new JArray();
                foreach (Detector det in dets)
                {
                  // construccion del nombre 1500 'Manual' (P) - ER1
                  string detectorDescription = det.ProgressID.ToString();
                  if (!string.IsNullOrWhiteSpace(det.MaintenanceCode))
                  {
                    if (det.MaintenanceCode != det.ProgressID.ToString())
                    {
                      detectorDescription = detectorDescription + " '" + det.MaintenanceCode + "'";
                    }
                  }
                  if (!string.IsNullOrWhiteSpace(det.TypeName))
                  {
                    detectorDescription = detectorDescription + " (" + det.TypeName + ")";
                  }
                  if (!string.IsNullOrWhiteSpace(det.ExternalCode))
                  {
                    detectorDescription = detectorDescription + " - " + det.ExternalCode;
                  }
                  ///--------------------------

                  JObject detectorNode = new JObject();
                  detectorNode.Add("id", "detector_" + det.DetectorID);
                  detectorNode.Add("areaid", areaID);
                  detectorNode.Add("iconCls", "icon-detector");
                  detectorNode.Add("leaf", true);
                  detectorNode.Add("objecttypeid", (int)StaticWebObjectType.DETECTOR);
                  detectorNode.Add("objectid", det.DetectorID);
                  detectorNode.Add("text", detectorDescription);
                  detFoldChildren.Add(detectorNode);
                }

                detsForSrFolder.Add("id", "detectors_folder" + ctrlsCount);
                detsForSrFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Detectors", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
                detsForSrFolder.Add("leaf", false);
                detsForSrFolder.Add("expanded", false);
                detsForSrFolder.Add("children", detFoldChildren);
                controllerFolderChildrenOfController.Add(detsForSrFolder);
              }
            }
          }
        }

        // Scheduler trees add each controller's logs, with one log service call per controller;
        // log nodes carry LogID as both areaid and objectid, and Description must be non-null for
        // the string cast.
        if (pageContext == "Scheduler")
        {
          WS_LogManager.WS_LogManager logManagerService = new WS_LogManager.WS_LogManager();
          DataTable dtLogs = logManagerService.GetLogs(controller.ControllerID);

          if (dtLogs != null && dtLogs.Rows.Count > 0)
          {
            JArray logFolderChildren = new JArray();
            JObject logsFolder = new JObject();

            foreach (DataRow row in dtLogs.Rows)
            {
              JObject logNode = new JObject();
              logNode.Add("id", "log_" + row["LogID"]);
              logNode.Add("areaid", (int)row["LogID"]);
              logNode.Add("iconCls", "icon-intersection");
              logNode.Add("leaf", true);
              logNode.Add("objecttypeid", (int)StaticWebObjectType.LOGS);
              logNode.Add("objectid", (int)row["LogID"]);
              logNode.Add("text", (string)row["Description"]);
              logFolderChildren.Add(logNode);
            }

            logsFolder.Add("id", "log_folder" + ctrlsCount);
            logsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Log", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            logsFolder.Add("leaf", false);
            logsFolder.Add("expanded", false);
            logsFolder.Add("children", logFolderChildren);
            controllerFolderChildrenOfController.Add(logsFolder);
          }
        }
        if (pageContext == "trafficdata")
        {
          /// DETECTORS
          if (taskDets != null && taskDets.Result.Count > 0)
          {
            // Matches this controller's detectors from the single batch fetched by the task.
            List<Detector> dets = taskDets.Result.Where(x => x.ControllerID == controller.ControllerID).ToList();
            if (dets.Count > 0)
            {
              JObject detsFolder = new JObject();
              JArray detFoldChildren = new JArray();
              foreach (Detector det in dets)
              {
                // construccion del nombre 1500 'Manual' (P) - ER1
                string detectorDescription = det.ProgressID.ToString();
                if (!string.IsNullOrWhiteSpace(det.MaintenanceCode))
                {
                  if (det.MaintenanceCode != det.ProgressID.ToString())
                  {
                    detectorDescription = detectorDescription + " '" + det.MaintenanceCode + "'";
                  }
                }
                if (!string.IsNullOrWhiteSpace(det.TypeName))
                {
                  detectorDescription = detectorDescription + " (" + det.TypeName + ")";
                }
                if (!string.IsNullOrWhiteSpace(det.ExternalCode))
                {
                  detectorDescription = detectorDescription + " - " + det.ExternalCode;
                }
                ///--------------------------

                JObject detectorNode = new JObject();
                detectorNode.Add("id", "detector_" + det.DetectorID);
                detectorNode.Add("areaid", areaID);
                detectorNode.Add("iconCls", "icon-detector");
                detectorNode.Add("leaf", true);
                detectorNode.Add("objecttypeid", (int)StaticWebObjectType.DETECTOR);
                detectorNode.Add("objectid", det.DetectorID);
                detectorNode.Add("text", detectorDescription);
                detFoldChildren.Add(detectorNode);
              }

              detsFolder.Add("id", "detectors_folder" + ctrlsCount);
              detsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Detectors", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
              detsFolder.Add("leaf", false);
              detsFolder.Add("expanded", false);
              detsFolder.Add("children", detFoldChildren);
              controllerFolderChildrenOfController.Add(detsFolder);
            }
          }

          /// MeasurementStation
          if (taskMSs != null && taskMSs.Result.Count > 0)
          {
            List<MeasurementStation> mss = taskMSs.Result.Where(x => x.ControllerID == controller.ControllerID).ToList();
            if (mss.Count > 0)
            {
              JObject detsFolder = new JObject();
              JArray detFoldChildren = new JArray();
              foreach (MeasurementStation ms in mss)
              {
                JObject msNode = new JObject();
                msNode.Add("id", "measurement_" + ms.MeasurementStationID);
                msNode.Add("areaid", areaID);
                msNode.Add("iconCls", "icon-measurementstation");
                msNode.Add("leaf", true);
                msNode.Add("objecttypeid", (int)StaticWebObjectType.MEASUREMENT_STATION);
                msNode.Add("objectid", ms.MeasurementStationID);
                msNode.Add("text", string.IsNullOrWhiteSpace(ms.Name) ? ms.ExternalCode : ms.Name);
                detFoldChildren.Add(msNode);
              }

              detsFolder.Add("id", "measurementstations_folder" + ctrlsCount);
              detsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "MeasurementStations", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
              detsFolder.Add("leaf", false);
              detsFolder.Add("expanded", false);
              detsFolder.Add("children", detFoldChildren);
              controllerFolderChildrenOfController.Add(detsFolder);
            }
          }

          /// MOVEMENTS
          if (taskMvts != null && taskMvts.Result.Count > 0)
          {
            List<Movement> mvts = taskMvts.Result.Where(x => x.ControllerID == controller.ControllerID).ToList();
            if (mvts.Count > 0)
            {
              JObject mvtsFolder = new JObject();
              JArray mvtFoldChildren = new JArray();
              foreach (Movement mvt in mvts)
              {
                // Movement text is Name, a space and ProgressID: Name Left and ProgressID 3 give
                // Left 3; a null Name gives a leading space before the number.
                string movementDescription = mvt.Name + " " + mvt.ProgressID;

                JObject mvtNode = new JObject();
                mvtNode.Add("id", "movement_" + mvt.MovementID);
                mvtNode.Add("areaid", areaID);
                mvtNode.Add("iconCls", "icon-movement");
                mvtNode.Add("leaf", true);
                mvtNode.Add("objecttypeid", (int)StaticWebObjectType.MOVEMENT);
                mvtNode.Add("objectid", mvt.MovementID);
                mvtNode.Add("text", movementDescription);
                mvtFoldChildren.Add(mvtNode);
              }

              mvtsFolder.Add("id", "movements_folder" + ctrlsCount);
              mvtsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "Movements", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
              mvtsFolder.Add("leaf", false);
              mvtsFolder.Add("expanded", false);
              mvtsFolder.Add("children", mvtFoldChildren);
              controllerFolderChildrenOfController.Add(mvtsFolder);
            }
          }

          /// SIGNAL GROUPS
          if (taskSGs != null && taskSGs.Result.Count > 0)
          {
            List<SignalGroup> sgs = taskSGs.Result.Where(x => x.ControllerID == controller.ControllerID).ToList();
            if (sgs.Count > 0)
            {
              JObject detsFolder = new JObject();
              JArray detFoldChildren = new JArray();
              foreach (SignalGroup sg in sgs)
              {
                // construccion del nombre 1500 'Manual' (P) - ER1
                string signalGroupDescription = sg.ProgressID.ToString();
                if (!string.IsNullOrWhiteSpace(sg.MaintenanceCode))
                {
                  if (sg.MaintenanceCode != sg.ProgressID.ToString())
                  {
                    signalGroupDescription = signalGroupDescription + " '" + sg.MaintenanceCode + "'";
                  }
                }
                if (!string.IsNullOrWhiteSpace(sg.TypeName))
                {
                  signalGroupDescription = signalGroupDescription + " (" + sg.TypeName + ")";
                }
                if (!string.IsNullOrWhiteSpace(sg.ExternalCode))
                {
                  signalGroupDescription = signalGroupDescription + " - " + sg.ExternalCode;
                }
                ///--------------------------

                JObject signalGroupNode = new JObject();
                signalGroupNode.Add("id", "signalGroup_" + sg.SignalGroupID);
                signalGroupNode.Add("areaid", areaID);
                signalGroupNode.Add("iconCls", "icon-signalgroup");
                signalGroupNode.Add("leaf", true);
                signalGroupNode.Add("objecttypeid", (int)StaticWebObjectType.SIGNAL_GROUP);
                signalGroupNode.Add("objectid", sg.SignalGroupID);
                signalGroupNode.Add("text", signalGroupDescription);
                detFoldChildren.Add(signalGroupNode);
              }

              detsFolder.Add("id", "signalGroup_folder" + ctrlsCount);
              detsFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "SignalGroups", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
              detsFolder.Add("leaf", false);
              detsFolder.Add("expanded", false);
              detsFolder.Add("children", detFoldChildren);
              controllerFolderChildrenOfController.Add(detsFolder);
            }
          }
        }

        // Setting if the controller has children.
        if (controllerFolderChildrenOfController.Count > 0)
        {
          // leaf is added only here, once, because the controller node was created without it;
          // children are attached only when at least one folder was built.
          controllerNode.Add("leaf", false);
          controllerNode.Add("children", controllerFolderChildrenOfController);
        }
        else
        {
          controllerNode.Add("leaf", true);
        }

        controllerFolderChildren.Add(controllerNode);

        ctrlsCount++;
      }

      controllersFolder.Add("children", controllerFolderChildren);
      return controllersFolder;
    }

    /// <summary>
    /// Builds the object tree for one area as a JSON array of folders, chosen by area type and page
    /// context. Each case fills parentTree and serializes it; an area type without a case, or a
    /// missing session, returns an empty string. For cameras, environment sensors and VMS the
    /// device list comes from the diagnostic gateway when it has an address, filtered to the user's
    /// devices, and from the topology service otherwise.
    /// </summary>
    private string BuildJSONObjectsTree(string pageContext, int areaTypeId, int areaId)
    {
      // RTL is built from the session before the null check below; its Fix is applied to the
      // labels built from rows.
      RTL rtl = new RTL(_context.Session);
      string jsonString = "";
      //definicion del arbol
      JArray parentTree = new JArray();

      if (_context.Session != null)
      {
        WS_Access.WS_Access2 wsAccess = new WS_Access.WS_Access2();
        User currentUser = (User)_context.Session["currentUser"];
        WS_Topology.WS_Topology2 wsTopologyCom = new WS_Topology.WS_Topology2();
        WS_Configuration.WS_Configuration wsConfigurationCom = new WS_Configuration.WS_Configuration();
        WS_LogManager.WS_LogManager logManagerService = new WS_LogManager.WS_LogManager();

        switch (areaTypeId)
        {
          case (int)AreaType.TRAFFIC_CONTROL:

            // SysConf skips the controllers and roadside units folders but can still get the
            // detection-unit folder further down.
            if (pageContext != "SysConf")
            {
              JObject controllerFolderResult = GetControllerFolders(currentUser._iUserID, areaId, rtl, pageContext);
              if (controllerFolderResult != null)
              {
                parentTree.Add(controllerFolderResult);

                // The top-level roadside-unit folder is added only after a non-null controllers
                // folder, so an area with roadside units but no controllers shows none.
                if (_bShowRoadsideUnitFolder)
                {
                  /// RSU FOLDER
                  DataTable roadsideUnits = wsTopologyCom.WGetRoadsideUnits(currentUser._iUserID, areaId);
                  if (roadsideUnits != null && roadsideUnits.Rows.Count > 0)
                  {
                    JObject roadsideUnitFolder = new JObject();
                    roadsideUnitFolder.Add("id", "roadsideunits_folder");
                    roadsideUnitFolder.Add("text", HttpContext.GetGlobalResourceObject("WebResources", "RoadsideUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
                    roadsideUnitFolder.Add("leaf", false);
                    roadsideUnitFolder.Add("expanded", true);
                    roadsideUnitFolder.Add("searchable", true);

                    JArray roadSideUnitFolderChildren = new JArray();
                    foreach (DataRow rowRoadsideUnit in roadsideUnits.Rows)
                    {
                      JObject roadSideUnitNode = GetRoadsideUnitNode(rowRoadsideUnit, rtl, "roadsideunits_folder_roadsideunit_" + rowRoadsideUnit["RoadsideUnitID"]);
                      roadSideUnitFolderChildren.Add(roadSideUnitNode);
                    }
                    roadsideUnitFolder.Add("children", roadSideUnitFolderChildren);
                    parentTree.Add(roadsideUnitFolder);
                  }
                }
              }
            }

            //######################################DETECTION UNITS###########################
            //carga los detection units
            if (pageContext == "sr" || pageContext == "hst")
            {
              // Report contexts list detection units as plain leaves from the raw rows, without
              // per-unit folders; the casts here expect non-null Int32 ids and status.
              DataTable dtDetectionUnits = wsTopologyCom.WGetDetectionUnits(currentUser._iUserID, areaId);
              if (dtDetectionUnits != null && dtDetectionUnits.Rows.Count > 0)
              {
                JObject duFolder = new JObject();
                duFolder.Add("id", "detectionunits_folder");
                duFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetectionUnits", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
                duFolder.Add("leaf", false);
                duFolder.Add("expanded", true);
                duFolder.Add("searchable", true);
                JArray children = new JArray();
                duFolder.Add("children", children);
                foreach (DataRow row in dtDetectionUnits.Rows)
                {
                  JObject duNode = new JObject();
                  int duID = (int)row["DetectionUnitID"];
                  duNode.Add("id", "detectionunit_folder_detectionunit_" + duID);
                  duNode.Add("iconCls", "icon-detection-unit");
                  duNode.Add("leaf", true);
                  duNode.Add("objecttypeid", (int)StaticWebObjectType.DETECTION_UNIT);
                  duNode.Add("objectid", duID);
                  // Here areaid is the requested area rather than the unit's own AreaID, unlike
                  // GetDetectionUnitsFolders.
                  duNode.Add("areaid", areaId);
                  duNode.Add("statusId", (int)row["DetectionUnitStatusID"]);

                  // These columns are read through ToString, so DBNull becomes an empty string and
                  // is skipped by the IsNullOrEmpty checks.
                  string description = row["ExternalCode"].ToString();
                  if (!string.IsNullOrEmpty(row["Description"].ToString()))
                  {
                    description = description + " - " + row["Description"].ToString();
                  }
                  if (!string.IsNullOrEmpty(row["DetectionUnitType"].ToString()))
                  {
                    description = description + " (" + row["DetectionUnitType"].ToString() + ")";
                  }
                  if (!string.IsNullOrEmpty(row["IntersectionDescription"].ToString()))
                  {
                    description = description + " - " + row["IntersectionDescription"].ToString();
                  }
                  description = rtl.Fix(description);
                  duNode.Add("text", description);

                  children.Add(duNode);
                }

                parentTree.Add(duFolder);

                // This serialization is repeated below whenever parentTree has entries, so the
                // later result is the one returned.
                jsonString = JsonConvert.SerializeObject(parentTree);
              }
            }

            // The per-unit detection-unit folder is skipped in the five contexts listed, including
            // the report contexts that got the flat list above, and also needs its flag.
            if (pageContext != "selection_sgd" && pageContext != "Scheduler" && pageContext != "logmanager" && pageContext != "sr" && pageContext != "hst")
            {
              if (_bShowDetectionUnitFolder)
              {
                JObject dus = GetDetectionUnitsFolders(currentUser._iUserID, areaId, rtl, pageContext);
                if (dus != null)
                {
                  parentTree.Add(dus);
                }
              }
            }
            // Nothing added leaves jsonString empty, which ProcessRequest turns into [].
            if (parentTree.Count > 0)
            {
              jsonString = JsonConvert.SerializeObject(parentTree);
            }
            break;

          // Parking folder labels are literal text, not resources. The parking-house folder is
          // always added, even with no children; parking signs are left out in trafficdata.
          case (int)AreaType.PARKING:
            /// PARKING HOUSES
            JObject parkingHouseFolder = new JObject();
            parkingHouseFolder.Add("id", "parkinghouses_folder");
            parkingHouseFolder.Add("text", "Parkings");
            parkingHouseFolder.Add("leaf", false);
            parkingHouseFolder.Add("expanded", true);
            JArray parkingHouseFolderChildren = new JArray();
            DataTable parkingHouses = wsTopologyCom.WGetParkingHouses(currentUser._iUserID, areaId, null, null);
            if (parkingHouses != null)
            {
              foreach (DataRow dataRowParkingHouse in parkingHouses.Rows)
              {
                JObject parkingHouseNode = new JObject();
                parkingHouseNode.Add("id", "parkinghouses_folder_parkinghouse_" + dataRowParkingHouse["ParkinghouseID"]?.ToString());
                parkingHouseNode.Add("areaid", (int)dataRowParkingHouse["AreaID"]);
                parkingHouseNode.Add("iconCls", "icon-parkinghouse");
                parkingHouseNode.Add("leaf", true);
                parkingHouseNode.Add("objecttypeid", (int)StaticWebObjectType.PARKINGHOUSE);
                parkingHouseNode.Add("objectid", (int)dataRowParkingHouse["ParkinghouseID"]);
                // Parking rows pass Code, Type and Description, with no intersection part.
                string description = getObjectTreeDescription(rtl, dataRowParkingHouse["Code"], dataRowParkingHouse["Type"], dataRowParkingHouse["Description"], null);
                parkingHouseNode.Add("text", description);
                parkingHouseFolderChildren.Add(parkingHouseNode);
              }
            }
            parkingHouseFolder.Add("children", parkingHouseFolderChildren);
            parentTree.Add(parkingHouseFolder);

            /// PARKING SIGNS
            if (pageContext != "trafficdata")
            {
              JObject parkingSignFolder = new JObject();
              parkingSignFolder.Add("id", "parkingsigns_folder");
              parkingSignFolder.Add("text", "Parking signs");
              parkingSignFolder.Add("leaf", false);
              parkingSignFolder.Add("expanded", true);
              DataTable parkingSigns = wsTopologyCom.WGetParkingSigns(currentUser._iUserID, areaId, null, null);

              JArray parkingSignFolderChildren = new JArray();
              if (parkingSigns != null)
              {
                foreach (DataRow dataRowParkingSign in parkingSigns.Rows)
                {
                  JObject parkingSignNode = new JObject();
                  parkingSignNode.Add("id", "pakringsigns_folder_parkingsign_" + dataRowParkingSign["ParkingSignID"]?.ToString());
                  parkingSignNode.Add("areaid", (int)dataRowParkingSign["AreaID"]);
                  parkingSignNode.Add("iconCls", "icon-parkingsign");
                  parkingSignNode.Add("leaf", true);
                  parkingSignNode.Add("objecttypeid", (int)StaticWebObjectType.PARKINGSIGN);
                  parkingSignNode.Add("objectid", (int)dataRowParkingSign["ParkingSignID"]);
                  string description = getObjectTreeDescription(rtl, dataRowParkingSign["Code"], dataRowParkingSign["Type"], dataRowParkingSign["Description"], null);
                  parkingSignNode.Add("text", description);
                  parkingSignFolderChildren.Add(parkingSignNode);
                }
              }
              parkingSignFolder.Add("children", parkingSignFolderChildren);
              parentTree.Add(parkingSignFolder);
            }
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;

          case (int)AreaType.CAMERAS:
            JObject camerasFolder = new JObject();
            camerasFolder.Add("id", "cameras_folder");
            camerasFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "Cameras", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            camerasFolder.Add("leaf", false);
            camerasFolder.Add("expanded", true);
            JArray camerasFolderChildren = new JArray();

            /// Calls DiagnosticGateway
            DiagnosticGatewayCalls diagService = new DiagnosticGatewayCalls();
            DataTable cameras;

            // With no gateway address the topology service supplies the cameras; otherwise the
            // gateway does, restricted by a DeviceID filter built from the user's devices in this
            // area and ordered by Code ascending.
            if (diagService.urlDiagnosticGatewayApi == "")
            {
              cameras = wsTopologyCom.WGetCameras(currentUser._iUserID, areaId, null, null, "", -1);
            }
            else
            {
              string filter = GetDevicesForUserAndAreaString(wsConfigurationCom, "CAM", currentUser._iUserID, areaId);

              cameras = diagService.GetDevices("DG_GetCameras", "MV", filter, "-1", null, null, "Code", "ASC");
            }

            if (cameras != null)
            {
              foreach (DataRow rowCamera in cameras.Rows)
              {

                JObject cameraNode = new JObject();
                cameraNode.Add("id", "cameras_folder_camera_" + rowCamera["CameraID"]?.ToString());
                cameraNode.Add("areaid", (int)rowCamera["AreaID"]);
                cameraNode.Add("iconCls", "icon-camera");
                cameraNode.Add("leaf", true);
                // GuiID, GUID and Code are copied onto the node for the client; the string casts
                // require non-null values.
                cameraNode.Add("GuiID", (string)rowCamera["GuiID"]);
                cameraNode.Add("Guid", (string)rowCamera["GUID"]);
                cameraNode.Add("Code", (string)rowCamera["Code"]);
                cameraNode.Add("objecttypeid", (int)StaticWebObjectType.CAMERA);
                cameraNode.Add("objectid", (int)rowCamera["CameraID"]);
                cameraNode.Add("objecturl", rowCamera["Url"] != DBNull.Value ? rowCamera["Url"].ToString() : "");
                string description = getObjectTreeDescription(rtl, rowCamera["Code"], rowCamera["Model"], rowCamera["Description"], null);
                cameraNode.Add("text", description);

                // The storage and video wall contexts keep only their subsystem's cameras. "Torranix"
                // must match exactly, while "Genetec" only has to appear somewhere in
                // SubSystemType, with case significant in both. Every other context keeps all
                // cameras.
                if (pageContext == "aitekstorage" || pageContext == "aitekvideowall")
                {
                  if (rowCamera["SubSystemType"].ToString() == "Torranix")
                  {
                    camerasFolderChildren.Add(cameraNode);
                  }
                }
                else if (pageContext == "genetecstorage")
                {
                  if (rowCamera["SubSystemType"].ToString().Contains("Genetec"))
                  {
                    camerasFolderChildren.Add(cameraNode);
                  }
                }
                else
                {
                  camerasFolderChildren.Add(cameraNode);
                }
              }
            }

            camerasFolder.Add("children", camerasFolderChildren);
            parentTree.Add(camerasFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;

          // SysConf lists all sensors from the topology service; other contexts follow the camera
          // rule of gateway when it has an address, topology otherwise.
          case (int)AreaType.ENVIRONMENT_SENSORS:
            JObject environmentSensorsFolder = new JObject();
            environmentSensorsFolder.Add("id", "environmentsensors_folder");
            environmentSensorsFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "SensorsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            environmentSensorsFolder.Add("leaf", false);
            environmentSensorsFolder.Add("expanded", true);
            JArray environmentSensorsFolderChildren = new JArray();

            DataTable enviromentSensors;

            if (pageContext == "SysConf")
            {
              enviromentSensors = wsTopologyCom.WGetAllEnvironmentSensors(currentUser._iUserID, areaId, null, null);
            }
            else
            {
              // diagService was declared in the camera case; switch sections share one scope, so
              // this case assigns a new instance instead of declaring one.
              diagService = new DiagnosticGatewayCalls();
              if (diagService.urlDiagnosticGatewayApi == "")
              {
                enviromentSensors = wsTopologyCom.WGetEnvironmentSensors(currentUser._iUserID, areaId, null, null);
              }
              else
              {
                string filter = GetDevicesForUserAndAreaString(wsConfigurationCom, "ENV", currentUser._iUserID, areaId);

                enviromentSensors = diagService.GetDevices("DG_GetEnvironmentSensors", "MV", filter, "-1", null, null, "Code", "ASC");
              }
            }

            if (enviromentSensors != null)
            {
              foreach (DataRow rowEnviromentSensor in enviromentSensors.Rows)
              {
                JObject enviromentSensorNode = new JObject();
                enviromentSensorNode.Add("id", "environmentsensors_folder_sensor_" + rowEnviromentSensor["EnvironmentSensorID"]?.ToString());
                enviromentSensorNode.Add("areaid", (int)rowEnviromentSensor["AreaID"]);
                enviromentSensorNode.Add("iconCls", "icon-environmentsensor");
                enviromentSensorNode.Add("leaf", true);
                enviromentSensorNode.Add("objecttypeid", (int)StaticWebObjectType.ENVIROMENTSENSORS);
                enviromentSensorNode.Add("objectid", (int)rowEnviromentSensor["EnvironmentSensorID"]);
                string description = getObjectTreeDescription(rtl, rowEnviromentSensor["Code"], rowEnviromentSensor["Model"], rowEnviromentSensor["Description"], null);
                enviromentSensorNode.Add("text", description);
                environmentSensorsFolderChildren.Add(enviromentSensorNode);
              }
            }

            environmentSensorsFolder.Add("children", environmentSensorsFolderChildren);
            parentTree.Add(environmentSensorsFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;

          case (int)AreaType.VMS:
            JObject variableMessageSignsFolder = new JObject();
            variableMessageSignsFolder.Add("id", "variablemessagesigns_folder");
            variableMessageSignsFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "VariableMessageSignsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            variableMessageSignsFolder.Add("leaf", false);
            variableMessageSignsFolder.Add("expanded", true);
            JArray variableMessageSignsFolderChildren = new JArray();

            /// Calls DiagnosticGateway
            diagService = new DiagnosticGatewayCalls();
            DataTable variableMessageSigns;

            // Same choice as for sensors, with SysConf checked first so configuration always gets
            // the full topology list.
            if (pageContext == "SysConf")
            {
              variableMessageSigns = wsTopologyCom.WGetAllVariableMessageSigns(currentUser._iUserID, areaId, null, null, null);
            }
            else if (diagService.urlDiagnosticGatewayApi == "")
            {
              variableMessageSigns = wsTopologyCom.WGetVariableMessageSigns(currentUser._iUserID, areaId, null, null, null);
            }
            else
            {
              string filter = GetDevicesForUserAndAreaString(wsConfigurationCom, "VMS", currentUser._iUserID, areaId);

              variableMessageSigns = diagService.GetDevices("DG_GetVms", "MV", filter, "-1", null, null, "Code", "ASC");
            }

            if (variableMessageSigns != null)
            {
              foreach (DataRow rowVariableMessageSign in variableMessageSigns.Rows)
              {
                JObject variableMessageSignNode = new JObject();
                variableMessageSignNode.Add("id", "variablemessagesigns_folder_variablemessagesign_" + rowVariableMessageSign["VariableMessageSignID"]?.ToString());
                variableMessageSignNode.Add("areaid", (int)rowVariableMessageSign["AreaID"]);
                variableMessageSignNode.Add("iconCls", "icon-variablemessagesign");
                variableMessageSignNode.Add("leaf", true);
                variableMessageSignNode.Add("objecttypeid", (int)StaticWebObjectType.VMS);
                variableMessageSignNode.Add("objectid", (int)rowVariableMessageSign["VariableMessageSignID"]);
                variableMessageSignNode.Add("objecturl", rowVariableMessageSign["Url"] != DBNull.Value ? rowVariableMessageSign["Url"].ToString() : "");
                // VMS nodes also carry status and strategy condition from the row, cast directly
                // to Int32.
                variableMessageSignNode.Add("statusId", (int)rowVariableMessageSign["VariableMessageSignStatusID"]);
                variableMessageSignNode.Add("strategyCondition", (int)rowVariableMessageSign["StrategyCondition"]);
                string description = getObjectTreeDescription(rtl, rowVariableMessageSign["Code"], rowVariableMessageSign["Model"], rowVariableMessageSign["Description"], null);
                variableMessageSignNode.Add("text", description);
                variableMessageSignsFolderChildren.Add(variableMessageSignNode);
              }
            }

            variableMessageSignsFolder.Add("children", variableMessageSignsFolderChildren);
            parentTree.Add(variableMessageSignsFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;

          case (int)AreaType.LPR_UNITS:
            JObject lprUnitsFolder = new JObject();
            lprUnitsFolder.Add("id", "lprunits_folder");
            // This label is resolved in the thread's UI culture, not the session's Culture.
            lprUnitsFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "LPRLabel").ToString());
            lprUnitsFolder.Add("leaf", false);
            lprUnitsFolder.Add("expanded", true);
            JArray lprUnitsFolderChildren = new JArray();
            // LPR units always come from the topology service.
            DataTable lprUnits = wsTopologyCom.WGetLprUnits(currentUser._iUserID, areaId, null, null);
            if (lprUnits != null)
            {
              foreach (DataRow rowLprUnit in lprUnits.Rows)
              {
                JObject lprUnitNode = new JObject();
                lprUnitNode.Add("id", "lprunits_folder_lprunit_" + rowLprUnit["lprUnitID"]?.ToString());
                lprUnitNode.Add("areaid", (int)rowLprUnit["AreaID"]);
                lprUnitNode.Add("iconCls", "icon-lprunit");
                lprUnitNode.Add("leaf", true);
                lprUnitNode.Add("objecttypeid", (int)StaticWebObjectType.LPRUNIT);
                lprUnitNode.Add("objectid", (int)rowLprUnit["lprUnitID"]);
                lprUnitNode.Add("objecturl", rowLprUnit["Url"] != DBNull.Value ? rowLprUnit["Url"].ToString() : "");
                string description = getObjectTreeDescription(rtl, rowLprUnit["Code"], rowLprUnit["Model"], rowLprUnit["Description"], null);
                lprUnitNode.Add("text", description);
                lprUnitsFolderChildren.Add(lprUnitNode);
              }
            }
            lprUnitsFolder.Add("children", lprUnitsFolderChildren);
            parentTree.Add(lprUnitsFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;

          // Vehicles are grouped into one folder per model; a model folder is expanded only when
          // there is exactly one group.
          case (int)AreaType.OPERATIONAL_AREA:
            JObject VehiclesFolder = new JObject();
            VehiclesFolder.Add("id", "vehicles_folder");
            VehiclesFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "TrafficDataMeasuresVehiclesCountLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            VehiclesFolder.Add("expanded", true);
            JArray VehiclesFolderChildren = new JArray();

            DataTable vehicles = wsConfigurationCom.WPGetVehiclesList(currentUser._iUserID, areaId);
            VehiclesFolder.Add("leaf", false);

            if (vehicles != null && vehicles.Rows.Count > 0)
            {
              Dictionary<string, JArray> vehiclesPerModelNames = new Dictionary<string, JArray>();
              foreach (DataRow rowVehicle in vehicles.Rows)
              {
                // The group key is the model translated through DBResources; if the lookup returns
                // null, ToString throws inside the try and the raw model is kept, and an empty
                // model skips the lookup and groups under the empty key.
                string shortModelKey = rowVehicle["Model"].ToString();
                if (shortModelKey != "")
                {
                  try
                  {
                    shortModelKey = HttpContext.GetGlobalResourceObject("DBResources", shortModelKey).ToString();
                  }
                  catch { }
                }

                if (!vehiclesPerModelNames.ContainsKey(shortModelKey))
                {
                  vehiclesPerModelNames[shortModelKey] = new JArray();
                }

                JObject vehiclesNode = new JObject();
                vehiclesNode.Add("id", "vehicles_folder_vehicle_" + rowVehicle["VehicleID"]?.ToString());
                vehiclesNode.Add("areaid", (int)rowVehicle["AreaID"]);
                vehiclesNode.Add("iconCls", "icon-policevehicle");
                vehiclesNode.Add("leaf", true);
                vehiclesNode.Add("objecttypeid", (int)StaticWebObjectType.VEHICLE);
                vehiclesNode.Add("objectid", (int)rowVehicle["VehicleID"]);
                string description = getObjectTreeDescription(rtl, rowVehicle["Code"], rowVehicle["Model"], rowVehicle["Description"], null);
                vehiclesNode.Add("text", description);
                // The vehicle's own text still uses the raw Model column, not the translated key.
                vehiclesPerModelNames[shortModelKey].Add(vehiclesNode);
              }

              // Groups are emitted in the dictionary's enumeration order. Each key is looked up
              // once more, in MenuResources and the session culture: model M1 translated to Van in
              // DBResources makes a folder labelled with the MenuResources entry for Van if one
              // exists, else Van.
              foreach (string model in vehiclesPerModelNames.Keys)
              {
                JObject modelFolder = new JObject();
                object modelResource = HttpContext.GetGlobalResourceObject("MenuResources", model, new CultureInfo(HttpContext.Current.Session["Culture"].ToString()));
                string translate = modelResource != null ? rtl.Fix(modelResource.ToString()) : model;
                modelFolder.Add("text", translate);
                modelFolder.Add("leaf", false);
                if (vehiclesPerModelNames.Keys.Count == 1)
                {
                  modelFolder.Add("expanded", true);
                }
                modelFolder.Add("children", vehiclesPerModelNames[model]);
                VehiclesFolderChildren.Add(modelFolder);
              }
            }

            VehiclesFolder.Add("children", VehiclesFolderChildren);
            parentTree.Add(VehiclesFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);

            break;

          // Routes nest sectors and segments, with one service call per route and one per sector.
          // Every level starts as a leaf and flips to false only when it gains children, so a
          // route without sectors stays a leaf, as does the routes folder when there are no
          // routes.
          case (int)AreaType.ROUTES:

            JObject routeFolder = new JObject();
            routeFolder.Add("id", "routes_folder");
            routeFolder.Add("text", "Routes");
            routeFolder.Add("leaf", true);
            routeFolder.Add("expanded", true);
            DataTable routes = wsTopologyCom.WGetRoutes(currentUser._iUserID, areaId);
            JArray routesFolderChildren = new JArray();
            if (routes != null)
            {
              foreach (DataRow rowRoute in routes.Rows)
              {
                // Ids are parsed from their text, so any numeric column type works here.
                int id_route = int.Parse(rowRoute["EmergencyRouteID"].ToString());
                DataTable sectors = wsTopologyCom.WGetSectors(id_route);

                JArray routeFolderChildren = new JArray();
                if (sectors != null)
                {
                  foreach (DataRow rowSector in sectors.Rows)
                  {
                    int id_sector = int.Parse(rowSector["EmergencySectorID"].ToString());
                    DataTable segments = wsTopologyCom.WGetSegments(id_sector);
                    JArray sectorFolderChildren = new JArray();

                    if (segments != null)
                    {
                      foreach (DataRow rowSegment in segments.Rows)
                      {
                        int id_segment = int.Parse(rowSegment["LocatingSegmentID"].ToString());
                        JObject segmentNode = new JObject();
                        // Segment ids chain route, sector and segment ids: route 3, sector 8 and
                        // segment 21 give routes_folder_segment_3_8_21, so a segment shared by
                        // routes gets a distinct id under each.
                        segmentNode.Add("id", "routes_folder_segment_" + id_route.ToString() + "_" + id_sector.ToString() + "_" + id_segment.ToString());
                        // Sectors and segments take their areaid from the route row.
                        segmentNode.Add("areaid", (int)rowRoute["AreaID"]);
                        segmentNode.Add("iconCls", "icon-routesegment");
                        segmentNode.Add("leaf", true);
                        segmentNode.Add("objecttypeid", (int)StaticWebObjectType.SEGMENT);
                        segmentNode.Add("objectid", id_segment);
                        segmentNode.Add("text", rowSegment["Description"].ToString());
                        sectorFolderChildren.Add(segmentNode);
                      }
                    }
                    JObject sectorNode = new JObject();
                    sectorNode.Add("id", "routes_folder_sector_" + id_route.ToString() + "_" + id_sector.ToString());
                    sectorNode.Add("areaid", (int)rowRoute["AreaID"]);
                    sectorNode.Add("iconCls", "icon-route");
                    sectorNode.Add("leaf", true);
                    sectorNode.Add("objecttypeid", (int)StaticWebObjectType.SECTOR);
                    sectorNode.Add("objectid", id_sector);
                    sectorNode.Add("text", rowSector["Description"].ToString());
                    if (sectorFolderChildren.Count > 0)
                    {
                      sectorNode.Add("children", sectorFolderChildren);
                      sectorNode["leaf"] = false;
                    }
                    routeFolderChildren.Add(sectorNode);

                  }
                }
                JObject routeNode = new JObject();
                routeNode.Add("id", "routes_folder_route_" + id_route.ToString());
                routeNode.Add("areaid", (int)rowRoute["AreaID"]);
                routeNode.Add("iconCls", "icon-hyperroute");
                routeNode.Add("leaf", true);
                routeNode.Add("objecttypeid", (int)StaticWebObjectType.ROUTE);
                routeNode.Add("objectid", id_route);
                routeNode.Add("text", rowRoute["Description"].ToString());

                if (routeFolderChildren.Count > 0)
                {
                  routeNode.Add("children", routeFolderChildren);
                  routeNode["leaf"] = false;
                }
                routesFolderChildren.Add(routeNode);
              }
            }

            if (routesFolderChildren.Count > 0)
            {
              routeFolder.Add("children", routesFolderChildren);
              routeFolder["leaf"] = false;
            }
            parentTree.Add(routeFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;
          // WGetPaths takes no user or area, so every path is listed whichever area was asked for,
          // each with areaid 0 and an empty url.
          case (int)AreaType.PATHS:
            JObject pathsFolder = new JObject();
            pathsFolder.Add("id", "paths_folder");
            pathsFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "paths", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            pathsFolder.Add("leaf", false);
            pathsFolder.Add("expanded", true);
            JArray pathsFolderChildren = new JArray();
            DataTable paths = wsTopologyCom.WGetPaths();
            if (paths != null)
            {
              foreach (DataRow dataRowPath in paths.Rows)
              {
                JObject pathNode = new JObject();
                pathNode.Add("id", "paths_folder_path_" + dataRowPath["ID_PATH"]?.ToString());
                pathNode.Add("areaid", 0);
                pathNode.Add("iconCls", "icon-path");
                pathNode.Add("leaf", true);
                pathNode.Add("objecttypeid", (int)StaticWebObjectType.PATH);
                pathNode.Add("objectid", (int)dataRowPath["ID_PATH"]);
                pathNode.Add("objecturl", "");
                // as string yields null for a DBNull name.
                string description = dataRowPath["name"] as string;
                pathNode.Add("text", description);
                pathsFolderChildren.Add(pathNode);
              }
            }
            pathsFolder.Add("children", pathsFolderChildren);
            parentTree.Add(pathsFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;
          case (int)AreaType.TUNNELS:
            JObject tunnelsFolder = new JObject();
            tunnelsFolder.Add("id", "tunnels_folder");
            tunnelsFolder.Add("text", HttpContext.GetGlobalResourceObject("MenuResources", "TunnelsLabel", new CultureInfo(HttpContext.Current.Session["Culture"].ToString())).ToString());
            tunnelsFolder.Add("leaf", false);
            tunnelsFolder.Add("expanded", true);
            JArray tunnelsFolderChildren = new JArray();

            // Tunnels always come from the gateway, with no topology fallback when its address is
            // empty.
            diagService = new DiagnosticGatewayCalls();
            string filtertunnel = GetDevicesForUserAndAreaString(wsConfigurationCom, "TUN", currentUser._iUserID, areaId);

            DataTable tunnels = diagService.GetDevices("DG_GetTunnels", "MV", filtertunnel, "-1", null, null, "Code", "ASC");

            if (tunnels != null)
            {
              foreach (DataRow rowTunnel in tunnels.Rows)
              {

                JObject tunnelNode = new JObject();
                tunnelNode.Add("id", "tunnels_folder_tunnel_" + rowTunnel["TunnelID"]?.ToString());
                tunnelNode.Add("areaid", (int)rowTunnel["AreaID"]);
                tunnelNode.Add("iconCls", "icon-tunnel");
                tunnelNode.Add("leaf", true);
                tunnelNode.Add("objecttypeid", (int)StaticWebObjectType.TUNNEL);
                tunnelNode.Add("objectid", (int)rowTunnel["TunnelID"]);
                string description = getObjectTreeDescription(rtl, rowTunnel["Code"], rowTunnel["Model"], rowTunnel["Description"], null);
                tunnelNode.Add("text", description);
                tunnelsFolderChildren.Add(tunnelNode);


              }

            }
            tunnelsFolder.Add("children", tunnelsFolderChildren);
            parentTree.Add(tunnelsFolder);
            jsonString = JsonConvert.SerializeObject(parentTree);
            break;
        }

        return jsonString;
      }
      // Reached only when the session is null, returning the empty string.
      return jsonString;
    }

    /// <summary>
    /// Builds a filter naming the user's devices in an area: DeviceIDs 4 and 9 give DeviceID IN
    /// (4,9), with no space after the comma, unlike GetFilterIDs. No rows give an empty string,
    /// which callers pass on as the filter.
    /// </summary>
    private string GetDevicesForUserAndAreaString(WS_Configuration.WS_Configuration config, string system, int userid, int areaId)
    {
      DataTable camerDT = config.GetDevicesForUserAndArea(system, userid, areaId);
      if (camerDT != null && camerDT.Rows.Count > 0)
      {
        string filter = "DeviceID IN (";
        foreach (DataRow row in camerDT.Rows)
        {
          filter += row["DeviceID"].ToString() + ",";
        }

        filter = filter.Remove(filter.Length - 1) + ")";
        return filter;
      }

      return "";
    }

    /// <summary>
    /// Joins the parts in the order code, type, intersection, description, each trimmed except the
    /// type, then applies rtl.Fix. A present type adds a space after the code and, when non-empty,
    /// another before the parenthesis: code C1, type T and description Main give C1  (T) Main with
    /// two spaces, and an empty type gives C1  Main. Callers pass description before intersection,
    /// but the output puts intersection first.
    /// </summary>
    private string getObjectTreeDescription(RTL rtl, Object externalCode, Object type, Object description, Object intersection)
    {
      string buildPosition = "";

      if (externalCode != null && externalCode != DBNull.Value)
      {
        buildPosition = externalCode.ToString().Trim();
      }

      if (type != null && type != DBNull.Value)
      {
        if (buildPosition.Length > 0)
          buildPosition = buildPosition + " ";
        if (!String.IsNullOrEmpty(type.ToString()))
          buildPosition = buildPosition + " (" + type.ToString() + ")";
      }
      if (intersection != null && intersection != DBNull.Value)
      {
        if (buildPosition.Length > 0)
          buildPosition = buildPosition + " ";
        buildPosition = buildPosition + intersection.ToString().Trim();
      }
      if (description != null && description != DBNull.Value)
      {
        if (buildPosition.Length > 0)
          buildPosition = buildPosition + " ";
        buildPosition = buildPosition + description.ToString().Trim();
      }

      buildPosition = rtl.Fix(buildPosition);
      return buildPosition;
    }

    /// <summary>
    /// Roadside unit nodes are leaves whose text is only the external code and type, joined by the
    /// same spacing rule as getObjectTreeDescription; the caller supplies the id so one unit can
    /// appear under several parents with distinct ids.
    /// </summary>
    private JObject GetRoadsideUnitNode(DataRow rowRoadsideUnit, RTL rtl, string id)
    {
      JObject roadSideUnitNode = new JObject
      {
        {"id", id},
        {"areaid", (int)rowRoadsideUnit["AreaID"]},
        {"iconCls", "icon-roadsideunit"},
        {"leaf", true},
        {"objecttypeid", (int)StaticWebObjectType.ROADSIDEUNIT},
        {"objectid", (int)rowRoadsideUnit["RoadsideUnitID"]}
      };

      string description1 = "";
      if (rowRoadsideUnit["RoadsideUnitExternalCode"] != DBNull.Value)
      {
        description1 = rowRoadsideUnit["RoadsideUnitExternalCode"].ToString().Trim();
      }
      if (rowRoadsideUnit["RoadsideUnitType"] != DBNull.Value)
      {
        if (description1.Length > 0)
          description1 = description1 + " ";
        if (!String.IsNullOrEmpty(rowRoadsideUnit["RoadsideUnitType"].ToString()))
          description1 = description1 + " (" + rowRoadsideUnit["RoadsideUnitType"]?.ToString() + ")";
      }
      description1 = rtl.Fix(description1);

      roadSideUnitNode.Add("text", description1);
      return roadSideUnitNode;
    }

    /// <summary>
    /// Fills one area node and recurses through FillAreaChildrenForNode. The id joins area type and
    /// id, so AreaType 1 and AreaID 12 give 1_area_12. A null row leaves the node unchanged.
    /// </summary>
    private void FillAreaNodeFromData(ref JObject node, DataRow dataRow, DataTable walkableAreas, int areaTypeToFilter)
    {
      if (dataRow != null)
      {
        node.Add("id", dataRow["AreaType"]?.ToString() + "_area_" + dataRow["AreaID"]?.ToString());
        node.Add("areatype", (int)dataRow["AreaType"]);
        node.Add("areaid", (int)dataRow["AreaID"]);
        node.Add("text", (string)dataRow["Description"]);
        node.Add("draggable", false);
        node.Add("iconCls", "x-tree-icon-parent");
        FillAreaChildrenForNode(ref node, (int)dataRow["AreaID"], walkableAreas, areaTypeToFilter);
      }
    }

    /// <summary>
    /// Selects the direct children of areaId that have the requested area type, sorted by
    /// Description. leaf and the leaf icon are set only when the node has no leaf key yet, which
    /// spares the root. The walk follows parentAreaID links as a tree, filling each child by a
    /// recursive call.
    /// </summary>
    private void FillAreaChildrenForNode(ref JObject node, int areaId, DataTable walkableAreas, int areaTypeToFilter)
    {
      DataRow[] areaChildrenRows = walkableAreas.Select("parentAreaID = " + areaId + " AND AreaType = " + areaTypeToFilter, "Description ASC");
      bool bHasChildren = areaChildrenRows.Length > 0;

      if (node["leaf"] == null)
      {
        if (!bHasChildren)
          node["iconCls"] = "icon-area-omnia";
        node.Add("leaf", !bHasChildren);
      }

      // === Children ===
      if (bHasChildren)
      {
        JArray childrenArray = new JArray();
        for (int i = 0; i < areaChildrenRows.Length; i++)
        {
          JObject children = new JObject();
          FillAreaNodeFromData(ref children, areaChildrenRows[i], walkableAreas, areaTypeToFilter);
          childrenArray.Add(children);
        }
        node.Add("children", childrenArray);
      }
    }

    /// <summary>
    /// Always returns false; request state is kept in this instance's fields.
    /// </summary>
    public bool IsReusable
    {
      get
      {
        return false;
      }
    }
  }
}
