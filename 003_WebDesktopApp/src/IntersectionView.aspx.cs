/*
 * Drives a page that shows one intersection. On the first request it resolves the intersection and
 * controller from the query string, checks the user's rights, sets up the tiled background map,
 * the topology tree, the event panel and the signal-group status diagram, and writes client-side
 * script variables into the page header. The map background is an SVG file that an external Java
 * process turns into a PNG, which is then cut into 256-pixel tiles for each of ten zoom levels;
 * this is redone when the intersection's two stored timestamps differ or are both missing. Static
 * web methods serve the client script: they edit lamps, IO points and symbol positions, and they
 * return lists and the recent events table. Intersection id, controller id and controller list
 * live in view state, so postbacks such as a controller change reuse them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Diagnostics;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_Status;
using ControllerStatus = WebDesktopApp.WS_Status.ControllerStatus;
using CommonLibrary;
using System.Web.Services;

public partial class IntersectionView : OMNIAPage
{
    #region Protected Attributes
    protected Controls_Map mapViewControl;
    protected Controls_AppletCtrl _applet;
    protected Controls_IntersectionTopology _treeObject;
    protected UpdatePanel UpdatePanel2;
    protected ListBox cbChangeController;
    /// <summary>
    /// Filled by BuildGroupStatusDiagram, both on the first request and when the controller list
    /// box changes.
    /// </summary>
    protected Controls_SVGGroupStatusDiagram _groupDiagram;
    protected Controls_PopupPanel UserCommandsPanel;
    protected Controls_PopupPanel pnChangeBackground;
    protected HtmlGenericControl scatsPhasesIframe;
    protected Controls_EventViewer _eventPanel;
     #endregion

     #region Private attributes
    /// <summary>
    /// Static, so a single value is held for the whole application rather than for each page
    /// instance; ParseQueryString overwrites it on every successful parse.
    /// </summary>
    private static int JunctionID = -1;
     /*Related to the events table*/
    private static int _maxMessages = 50;
    /*In minutes. Window of historical events to add to the table */
    private static int _maxTimeWindow = 120;
    /*Size in pixels of a map tile */
    private static int _tileSize = 256;
    /*Number of zoom levels of the map */
    private static int _zoomLevels = 10;
    /// <summary>
    /// Lower bound passed to CreateTilesForImage when the background tiles are generated; InitMap
    /// gives the map control the literal 0.5 on its own.
    /// </summary>
    private static double _minResolution = 0.5;
     #endregion

    /// <summary>
    /// When true, CreateTileMap writes an 8-bit copy named with a "new_" prefix and tiles that copy
    /// instead of the rasterized PNG.
    /// </summary>
    private bool _enable8BitTileConversion = false; /* This property will only allow to run an Image consersion Tool */
     #region Page Events
    /// <summary>
    /// Init the page getting parameters from the query string and the request
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The master is cast to its concrete type to reach its header script registration and its
        // server address settings; hosting the page under another master makes this cast throw.
        OMNIA master = (OMNIA)Master;
        master.FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        // intersection view page contains a bordered layout
        this.Layout.NorthRegion.Visible = false;

        // The layout settings above the IsPostBack check run on every request, postbacks included;
        // the center region becomes a nested border layout with scrolling off.
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        this.Layout.SouthRegion.Visible = true;
        this.Layout.SouthRegion.Collapsed = false;
        this.Layout.SouthRegion.Title = GetGlobalResourceObject("MenuResources", "ShowEventTable").ToString();

        this.Layout.EastRegion.Visible = true;
        this.Layout.EastRegion.Collapsed = false;
        this.Layout.EastRegion.Width = 320;
        this.Layout.EastRegion.Title = GetGlobalResourceObject("WebResources", "ViewLabel").ToString();
        this.Layout.EastRegion.AutoScroll = false;
        // The east region only carries a client component reference; the script behind it,
        // EastPanel.js, and the eastPanelType variable are registered in MapView_PreRender.
        this.Layout.EastRegion.AddComponent(new ExtJavascriptControl("eastPanelID", "eastPanel"));

        // Everything in this block runs on the first request only; on postbacks the view-state
        // properties ControllerId, IntersectionId and Controllers carry what was set here.
        if (!IsPostBack)
        {
            // Request[...] searches the query string, form, cookies and server variables in turn,
            // so the tab id can come from any of them and is null when absent.
            _applet.Arguments = Request["tabid"];
            _applet.ServerIpAddress = master.ServerIpAddress;
            _applet.ServerTcpPort = master.ServerTcpPort;
            _applet.ServerWSPort = master.ServerWSPort;

            ForwardPageMethodsToChildControls = true;

            // to know what page redirect to in case of not being allowed
            bool isUI2 = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]) == 2;

            // ParseQueryString has to run before anything that reads IntersectionId or
            // ControllerId, because it fills both. When the query string is missing a key or has
            // an unknown object type, the user is redirected to notAllowedPage.aspx under UI
            // version 2 or to notAllowed.aspx otherwise; Response.Redirect ends the response
            // there.
            if (!ParseQueryString())
                Response.Redirect("notAllowed" + (isUI2 ? "Page" : "") + ".aspx?functionCode=" + GetPageAccessFunctionCode());

            // Hooks MapView_PreRender. Because this happens only on the first request, the script
            // registration in that handler does not run on postbacks.
            InitPage();

            // map
            InitMap();

            // Setup tree
            WS_Topology2 wsTopology = new WS_Topology2();
            // The tree is keyed by the intersection's GUID from the topology service, not by the
            // numeric id.
            _treeObject.IntersectionGuid = wsTopology.GetGuidForIntersection(IntersectionId);    // get intersection guid

            // event panel config
            _eventPanel.IsIntersectionView = true;

            //Sets all context for the page depending on the IntersectionId recieved.
            BuildContent(IntersectionId);

            //Edit Title depending Junction name
            Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "MapViewLabel").ToString();

            // get the area id from the intersection id
            WebDesktopApp.WS_Configuration.WS_Configuration webConfiguration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // With several rows the last AreaID wins. With no rows, areaId stays -1 and that value
            // goes to the rights checks and to the client variables.
            var rows = webConfiguration.GetIntersectionArea(IntersectionId);
            int areaId = -1;
            foreach (DataRow row in rows.Rows)
                areaId = (int)row["AreaID"];

            // Header scripts are raw JavaScript statements. Numbers are concatenated without
            // quotes, so an areaId of -1 becomes the literal -1 in the page.
            master.RegisterClientScriptResourceInHeader("var showGartatroEventEditing = false;", false);
            master.RegisterClientScriptResourceInHeader("var layerSelectorAreaId = " + areaId + ";", false);
            // check if user has right to access the page
            if (!OmniaUserRights.GetRightsFromSession(Session).UserCan("JUNCTIONVIEW_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaId))
                Response.Redirect("notAllowed" + (isUI2 ? "Page" : "") + ".aspx?functionCode=" + GetPageAccessFunctionCode());

            // The change-background menu is offered only to users who hold the edit right for this
            // same area; the access check above uses the access right for the same area.
            mapViewControl.ShowChangeBackgroundMenu = OmniaUserRights.GetRightsFromSession(Session).UserCan("JUNCTIONVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, areaId); ;
            master.RegisterClientScriptResourceInHeader("var AreaId = " + areaId + ";", false);
            // Tile generation runs on the request path before the page renders. When the
            // timestamps call for it, this response waits for the SVG conversion and for all ten
            // tile levels.
            CreateTileMap(IntersectionId.ToString());

            int junctionId = IntersectionId; 
            #region log
            // Logged against the intersection resolved by ParseQueryString, which is 0 when a
            // controller or detection unit has no intersection.
            LogUserAction("Access", "JUNCTIONVIEW_ACCESS", null, "Intersection", junctionId);
            #endregion log
            // to know the size of the tile (256 x 256 pixels now), and the number of zoom levels (10 levels)
            master.RegisterClientScriptResourceInHeader("var MAP_TILE_SIZE = " + _tileSize + ";", false);
            master.RegisterClientScriptResourceInHeader("var MAP_ZOOM_LEVEL = " + _zoomLevels + ";", false);

            // When the id is -1, the priority flag, the server address variables and the status
            // colour table are left out of the header.
            if (junctionId == -1) return;
            GetPriorityRights();
            // The server address is written as a quoted string and the port as a bare number.
            master.RegisterClientScriptResourceInHeader("var _serverIP = '" + master.ServerIpAddress + "';", false);
            master.RegisterClientScriptResourceInHeader("var _serverWSport = " + master.ServerWSPort + ";", false);

            master.RegisterClientScriptResourceInHeader(GetStatusColor(), false);
        }
    }
    /// <summary>
    /// To instance the map and define its items
    /// </summary>
    private void InitMap()
    {
        // GetBounds returns four numbers: 0, background width, 0, minus background height; with no
        // database row they are 0, 1000, 0, -500.
        double[] mapBounds = GetBounds(IntersectionId.ToString());

        mapViewControl.MapServerType = Controls_Map.ServerType.OFFLINE;
        mapViewControl.MapBaseLayerGroupName = IntersectionId.ToString();
        mapViewControl.MapExtents = mapBounds;
        mapViewControl.MapMinResolution = 0.5;
        // At the coarsest level the whole background width fits in one tile. With the default
        // bounds, 1000 / 256 = 3.90625 units per pixel. A stored width of 0 gives 0.
        double maxResolution = mapBounds[1] / _tileSize;
        mapViewControl.MapMaxResolution = maxResolution;
        mapViewControl.MapZoomLevels = _zoomLevels;

        // Points at the same folder that CreateTilesFolder fills: one subfolder per zoom level,
        // named 0 to 9, with tiles named column-row.png.
        mapViewControl.MapDefinitionPath = "../WebData/Backgrounds/"+ IntersectionId.ToString()+ "/";

        // Seven overlay layers are added in this order; each name is passed already wrapped in
        // single quotes.
        mapViewControl.AddLayer("'iv_controllers'");
        mapViewControl.AddLayer("'iv_roadsideunits'");
        mapViewControl.AddLayer("'lamps'");
        mapViewControl.AddLayer("'detectors'");
        mapViewControl.AddLayer("'priority'");
        mapViewControl.AddLayer("'IO'");
        mapViewControl.AddLayer("'iv_detectionunits'");
        mapViewControl.IntersectionID = IntersectionId;
        mapViewControl.ShowViewsMenu = false;
        mapViewControl.ShowAutoLocateMenu = false;
    }

    /// <summary>
    /// Defines JS statement
    /// </summary>
    /// <returns></returns>
    private string GetStatusColor()
    {
        WS_Topology2 wsTopo = new WS_Topology2();

        DataTable dt = wsTopo.Layers_GetColorStatus();

        // Builds a JavaScript array of [colour id, localized name] pairs. For example, rows (1,
        // Red) and (2, Green) give var StatusColor = [[1,'Red'],[2,'Green']];. An empty table
        // gives var StatusColor = [];.
        StringBuilder sb = new StringBuilder();
        sb.Append("var StatusColor = [");

        int t = 0;
        foreach (DataRow dr in dt.Rows)
        {
            sb.Append("[" + dr["SignalGroupColorID"].ToString() + ",'" + Util.LocalizeString(dr["Name"].ToString(), "SignalGroupColor") + "']");
            // The comma is left out after the last row by comparing the running counter with
            // Rows.Count - 1.
            if (t != (dt.Rows.Count - 1))
                sb.Append(",");
            t++;
        }
        sb.Append("];");
        return sb.ToString();
    }
    #endregion Page Events

    #region Map Events
    /// <summary>
    /// To add Lamp to the Map.
    /// </summary>
    /// <param name="controllerId"></param>
    /// <param name="SignalGroupProgressId"></param>
    /// <param name="MaintenanceCode"></param>
    /// <returns></returns>
    [WebMethod]
    public static object[] AddLamp(int controllerId, int SignalGroupProgressId, String maintenanceCode)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        // The topology service creates the lamp and returns its row or rows. Each row becomes the
        // five values [lamp id, signal group id, trimmed maintenance code, controller id, GUID
        // string]. A null table gives an empty array.
        DataTable dt = wsTopo.AddLamp(controllerId, SignalGroupProgressId, maintenanceCode);
        ArrayList lampList = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                object[] obj = new object[5];
                // Numeric columns are parsed from their string form, so a DBNull value, which
                // becomes an empty string, throws FormatException.
                obj[0] = int.Parse(dr["LampId"].ToString());
                obj[1] = int.Parse(dr["SignalGroupID"].ToString());
                obj[2] = dr["MaintenanceCode"].ToString().Trim();
                obj[3] = int.Parse(dr["ControllerID"].ToString());
                obj[4] = dr["GUID"].ToString();
                lampList.Add(obj);
            }
        }

        // ToArray(typeof(object[])) builds a jagged object[][]. Returning it as object[] is
        // allowed by array covariance, so the client still receives an array of five-element
        // arrays.
        return (object[])(object[][])lampList.ToArray(typeof(object[]));
    }

    /// <summary>
    /// To remove Lamp from the Map.
    /// </summary>
    /// <param name="Id"></param>
    [WebMethod]
    public static void RemoveLamp(int Id)
    {
        // Throws with an empty message both when the right is missing and when the service returns
        // false, so the client sees the same failure for both.
        if (!CanEditJunctionView())
            throw new Exception("");
        WS_Topology2 wsTopo = new WS_Topology2();
        bool response = wsTopo.RemoveLamp(Id);

        if (!response)
            throw new Exception("");
    }

    /// <summary>
    /// Checks that the session user holds the edit right of the junction view (in any area: the
    /// page method does not know the intersection, and JunctionID is shared by all sessions).
    /// </summary>
    /// <returns></returns>
    private static bool CanEditJunctionView()
    {
        // UserCan is called here without an area argument, unlike the area-specific calls in
        // Page_Load.
        return OmniaUserRights.GetRightsFromSession(HttpContext.Current.Session).UserCan("JUNCTIONVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM);
    }

    /// <summary>
    /// To add IO to the Map.
    /// </summary>
    /// <param name="controllerId"></param>
    /// <param name="progressId"></param>
    /// <param name="type"></param>
    ///
    [WebMethod]
    public static void AddIO(int controllerId, int progressId, String type)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        // The service reports failure as false. The exception below turns that into a failed
        // page-method call on the client.
        bool response = wsTopo.AddIO(controllerId, progressId, type);

        if (!response)
            throw new Exception("");

    }

    /// <summary>
    /// To remove IO from the Map.
    /// </summary>
    /// <param name="controllerId"></param>
    /// <param name="progressId"></param>
    /// <param name="type"></param>
    [WebMethod]
    public static void RemoveIO(int controllerId, int progressId, String type)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        // The same three values that AddIO received identify the point to remove.
        bool response = wsTopo.RemoveIO(controllerId, progressId, type);

        if (!response)
            throw new Exception("");
    }

    /// <summary>
    /// To save the position of the elements after a change in the map
    /// </summary>
    /// <param name="objectitem"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="rotation"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="labelX"></param>
    /// <param name="labelY"></param>
    [WebMethod]
    public static void SaveObjectPosition(Dictionary<string, object> objectitem, double x, double y,
            int rotation, double width, double height, double labelX, double labelY, bool labelVisible)
    {
        // The right is checked before any lookup or write, so a refused call changes nothing and
        // is not logged.
        if (!CanEditJunctionView())
            throw new Exception("Position was not saved!!");
        WS_Topology2 wsTopo = new WS_Topology2();
        bool response = false;
        // "omniatype" must be present; a missing key throws KeyNotFoundException.
        String type = (string)objectitem["omniatype"];
        int id = -1;

        int symbolId = 0;
        // Inputs and outputs are identified further down by controllerId and progressId, so they
        // skip the id and GUID resolution.
        if (type != "input" && type != "output")
        {
            // The id comes from the "id" key when present, otherwise -1. A "guid" key replaces it
            // with the service lookup for the five known types; other types keep the plain id.
            if (objectitem.ContainsKey("id"))
                id = (int)objectitem["id"];
            if (objectitem.ContainsKey("guid"))
            {
                // Guid.Parse throws FormatException on a malformed GUID string, so the position is
                // not saved.
                Guid guid = Guid.Parse(objectitem["guid"].ToString());
                switch (type)
                {
                        case "lamp": id = wsTopo.GetLampIDForLamp(guid); break;
                        case "detector": id = wsTopo.GetDetectorIDForDetector(guid); break;
                        case "roadsideunit": id = wsTopo.GetRoadsideUnitIDForRoadsideUnit(guid); break;
                        case "controller": id = wsTopo.GetControllerIDForController(guid); break;
                        case "detection_unit": id = wsTopo.GetDetectionUnitIDForDetectionUnit(guid); break;
                }
            }
        }

        // The unboxing casts on dictionary values succeed only when the deserialized number is an
        // int; any other numeric type throws InvalidCastException.
        symbolId = (int)objectitem["symbolid"];
        // Converts the client's centre point and upward y into the stored top-left corner with y
        // flipped. Example: x = 100, y = 50, width = 20, height = 10 gives y = -50, then x = 100 -
        // 10 = 90 and y = -50 - 5 = -55. Only the label's y is flipped; its x is kept as sent.
        y = -y;
        x = x - (width / 2);
        y = y - (height / 2);
        labelY = -labelY;

        if (type.Equals("input") || type.Equals("output"))
        {
            // The casts to int truncate toward zero, so 90.7 is stored as 90 and -55.5 as -55. The
            // generic branch below keeps the doubles.
            response = wsTopo.SetIOPosition((int)objectitem["controllerId"], (int)objectitem["progressId"],
                type, (int)x, (int)y, width, height, rotation, symbolId, labelX, labelY, labelVisible);
        }
        else if (type.Equals("lamp"))
        {
            response = wsTopo.SetLampPosition(id, (int)x, (int)y, width,
                height, rotation, symbolId, labelX, labelY, labelVisible);
        }
        else if (type.Equals("detection_unit"))
        {
            response = wsTopo.SetDetectionUnitPosition(id, (int)x, (int)y, width,
                height, rotation, symbolId, labelX, labelY, labelVisible);
        }
        else
        {
            // Any type not handled above goes through the generic object call with the resolved
            // id, which is -1 when neither "id" nor a matching GUID lookup supplied one.
            response = wsTopo.SetUIIntersectionObject(0, id, type, x, y, width,
                height, rotation, symbolId, labelX, labelY, labelVisible);
        }
        if (!response)
            throw new Exception("Position was not saved!!");

        #region logAction
        // Reached only when the save succeeded, since a failure throws just above.
        LogUserAction("Edit", "JUNCTIONVIEW_EDIT");
        #endregion logAction
    }

    /// <summary>
    /// To get the visibility of a element from the Map.
    /// </summary>
    /// <param name="id"></param>
    /// <param name="omniatype"></param>
    /// <returns></returns>
    [WebMethod]
    public static bool GetLabelVisibility(int id, string omniatype)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        // Maps the client's type names to the service's names: input and output become io, and
        // detection_unit becomes detectionunit. Any other name is passed on unchanged.
        switch (omniatype)
        {
            case "output": omniatype = "io"; break;
            case "input": omniatype = "io"; break;
            case "detection_unit": omniatype = "detectionunit"; break;
        }
       
        return wsTopo.GetLabelVisibility(id, omniatype);
    }

    #endregion Map Events

    #region IOMNIAPage implementation
    // get the info about object type (controller or intersection) and object id from the query string
    private bool ParseQueryString()
    {
        // A missing object or id key returns false, which leads to the redirect. A non-numeric id
        // makes int.Parse throw FormatException instead.
        if (Request.QueryString["object"] == null)
            return false;
        string objectType = Request.QueryString["object"];

        if (Request.QueryString["id"] == null)
            return false;
        int objectId = int.Parse(Request.QueryString["id"]);

        // chech object type
        switch (objectType.ToLower())
        {
            //if is an intersection Id
            case "intersection":
                // An intersection request looks up its controller through the service.
                this.ControllerId = GetControllerFromIntersection(objectId);
                IntersectionId = objectId;
                JunctionID = objectId;
                return true;
            case "controller":
                // A controller request finds its intersection; GetIntersectionFromController
                // returns the first match, or 0 when there is none.
                this.ControllerId = objectId;
                IntersectionId = GetIntersectionFromController(objectId);
                JunctionID = GetIntersectionFromController(objectId);
                return true;
            case "detection_unit":
                // A detection-unit request sets no ControllerId, so its getter returns -1. In that
                // case BuildContent matches no controller: no diagram is built and no list entry
                // is selected.
                IntersectionId = GetIntersectionFromDetectionUnit(objectId);
                JunctionID = GetIntersectionFromDetectionUnit(objectId);
                return true;
            default:
                return false;
        }
    }

    private void GetPriorityRights()
    {
        OMNIA master = (OMNIA)Master;
        // The check ignores case. A missing setting, or any value other than "true", writes
        // PRIORITY_ENABLED = false.
        if (ConfigurationManager.AppSettings["PriorityReportsEnabled"] != null)
        {
            if (ConfigurationManager.AppSettings["PriorityReportsEnabled"].ToLower() == "true")
                master.RegisterClientScriptResourceInHeader("var PRIORITY_ENABLED = true;", false);
            else
                master.RegisterClientScriptResourceInHeader("var PRIORITY_ENABLED = false;", false);
        }
        else
            master.RegisterClientScriptResourceInHeader("var PRIORITY_ENABLED = false;", false);
    }

    // initializations that are the same as MapView
    private void InitPage()
    {
        // setup event handlers
        PreRender += MapView_PreRender;
    }

    //called before render
    private void MapView_PreRender(object sender, EventArgs e)
    {
        // Runs in PreRender, after Page_Load and the control events, so IntersectionId has its
        // final value by then.
        OMNIA master = (OMNIA)Master;
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=commonActions.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIntersectionToolbar.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEquipment.js");
        // The cache value in each handler URL is passed to the handler as given: 1 for most
        // scripts and 0 for MapPopup.js.
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");
        master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/MapPopup.js&cache=0");
        master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/IntersectionToolbar.js&cache=1");

        // The scripts needed for the TreeGrid
        master.RegisterClientStyleResourceInHeader("Scripts/Ext.ux/TreeGrid/css/TreeGrid.css");
        master.RegisterClientStyleResourceInHeader("Scripts/Ext.ux/TreeGrid/css/TreeGridLevels.css");

        // Under UI version 2 the extra stylesheet goes through the page's own registration rather
        // than the master's. A missing setting converts to 0, which skips it.
        if (Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2)
        {
            this.RegisterClientStyleResourceInHeader("Frontend/2/css/modules.css");
        }

        // to add the toggle column and the row expander to the TreeGrid
        master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaToggleColumn.js&cache=1");

        // The files needed for the TreeGrid
        master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/Ext.ux/TreeGrid/TreeGrid.js&cache=1");

        // to Upload files, UniformFileUploadPanel
        master.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/css/fileuploadfield.css");
        master.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/css/Spinner.css");
        master.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/FileUploadField.js");
        master.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/CustomUploadField.js");
        master.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/Spinner.js");
        master.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/SpinnerField.js");

        // to edis diagram
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nChooser.js");
        master.RegisterClientScriptResourceInHeader("Scripts/chooser.js");
        master.RegisterClientStyleResourceInHeader("Css/chooser.css");


        // The client's intersectionId comes from view state; the scripts registered here read it
        // under that name.
        master.RegisterClientScriptResourceInHeader("var intersectionId = " + IntersectionId + ";", false);

        WebDesktopApp.WS_Configuration.WS_Configuration webConfSOAPService = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // The system parameter value, with "0" as its default, is inserted as a bare script
        // expression.
        master.RegisterClientScriptResourceInHeader("var showSCATSPhases = " + webConfSOAPService.GetParameterValueFromSystemParameters("IsShowSCATSPhases", "0") + ";", false);

        // To show or not the group status diagram
        if (GetIfIntersectionHasController(IntersectionId))
            master.RegisterClientScriptResourceInHeader("var showDiagraBox = true;", false);
        else
            master.RegisterClientScriptResourceInHeader("var showDiagraBox = false;", false);


        master.RegisterClientScriptResourceInHeader("var showObjectsTree = true;", false);

        master.RegisterClientScriptResourceInHeader("var showLayerSelector = true;", false);
        master.RegisterClientScriptResourceInHeader("var eastPanelType = 'iv';", false);

        // For the scats phases
        scatsPhasesIframe.Attributes["src"] = "./SCATSPhases.aspx?roadCode=" + IntersectionId;

        // A missing cache entry concatenates as an empty string, giving _sSystemRoot = ''.
        master.RegisterClientScriptResourceInHeader("var _sSystemRoot = '" + Cache["SystemRoot"] + "';", false);

        // IntersectionView.js is registered after the intersection and flag variables above;
        // EastPanel.js follows through the page's own registration.
        master.RegisterClientScriptResourceInHeader("Scripts/IntersectionView.js");
     

        RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EastPanel.js");
    }

    #endregion IOmniaPopup implementation

    #region Override OmniaPage
    /// <summary>
    /// The same code is used for the header access check's redirect URL and by the base page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "JUNCTIONVIEW_ACCESS";
    }

    private bool GetIfIntersectionHasController(int IntersectionID)
    {
        WS_Topology2 webTopoConf = new WS_Topology2();
        return webTopoConf.GetIfIntersectionHasController(IntersectionID);
    }

    protected string OnLoadClientScript()
    {
        // The returned script starts a status check after 10000 ms, fills the delete-confirmation
        // text from resources, and installs the unload handler.
        return @"
			setTimeout('manageStatusCheck();',10000);
			_strAskDelete = '" + GetGlobalResourceObject("WebResources", "AreYouSureToDeleteThisObject") + @"';
			window.onbeforeunload = onBeforeUnloadJunctionView;
            ";
    }
    #endregion Override OmniaPage

    #region Auxiliar withe tree handling
    protected void cbChangeController_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Postback handler for the controller list. It rebuilds the diagram for the chosen
        // controller, while the view-state ControllerId keeps its original value.
        WS_Topology2 wsTopoConf = new WS_Topology2();
        // The list item values are controller ids written by BuildContent, so they parse as ints.
        int controllerId = int.Parse(cbChangeController.SelectedItem.Value.ToString());

        // retrieve the serialized objects from database
        string[] _ctrlObjects = wsTopoConf.GetControllerObjectList(controllerId);

        // create omni objects from the serialized objects
        OmniaUIObject[] vOmniaObjects = new OmniaUIObject[_ctrlObjects.Length];
        // Each serialized string is turned back into a UI object; BuildGroupStatusDiagram then
        // picks out the signal groups.
        for (int i = 0; i < _ctrlObjects.Length; i++)
        {
            OmniaUIObject ctrlObj = OmniaUIObject.CreateObject(_ctrlObjects[i]);
            vOmniaObjects[i] = ctrlObj;
        }

        BuildGroupStatusDiagram(controllerId, vOmniaObjects);
    }
    #endregion Auxiliar withe tree handling

    //Select the Intersection to work on, and get value in area.
    private void BuildContent(int intersectionId)
    {
        // The list box and the view-state controller list are cleared first, so calling
        // BuildContent again does not duplicate entries.
        cbChangeController.Items.Clear();

        WS_Topology2 topoConf = new WS_Topology2();

        this.Controllers.Clear();
        string[] wsControllers = topoConf.GetControllersFromIntersectionRoadsideUnit(intersectionId);

        ArrayList ntcipRsuList = new ArrayList();

        // A first pass fills Controllers with every controller id. BuildGroupStatusDiagram adds
        // all of them to the diagram, so the list has to be complete before the second pass builds
        // any diagram.
        for (int i = 0; i < wsControllers.Length; i++)
        {
            int idCtrl = ((Controller)OmniaUIObject.CreateObject(wsControllers[i])).GetObjectId();
            this.AddController(idCtrl);
        }

        // Build the group status diagrams to show each one of the controllers on this area
        for (int i = 0; i < wsControllers.Length; i++)
        {
            // The second pass deserializes each controller again to read its id and description,
            // then loads that controller's own objects.
            Controller ctrl = (Controller)OmniaUIObject.CreateObject(wsControllers[i]);
            //database is not used here because there was a problem with a recent change in a stored procedure.
            int controllerID = ctrl.GetObjectId();
            string controllerDescription = ctrl.ExtendedDescription;

            string[] wsObjects = topoConf.GetControllerObjectList(controllerID);
            OmniaUIObject[] vOmniaObjects = new OmniaUIObject[wsObjects.Length];

            for (int j = 0; j < wsObjects.Length; j++)
            {
                OmniaUIObject ctrlObj = OmniaUIObject.CreateObject(wsObjects[j]);
                vOmniaObjects[j] = ctrlObj;

                bool add = true;

                // Roadside units are compared by their ToString text and added only once across
                // all controllers; other objects are always added.
                if (ctrlObj is RoadsideUnit)
                {
                    for (int k = 0; k < ntcipRsuList.Count; k++)
                    {
                        if (ntcipRsuList[k].ToString() == ctrlObj.ToString())
                        {
                            add = false;
                        }
                    }
                }

                if (add) ntcipRsuList.Add(ctrlObj);
            }

            //It's used to show the Controller SVGGroupStatusDiagram.
            if (controllerID.ToString() == ControllerId.ToString())
            {
                BuildGroupStatusDiagram(ControllerId, vOmniaObjects);
            }


            // Each controller becomes a list entry, with its extended description as the text and
            // its id as the value.
            cbChangeController.Items.Add(new ListItem(controllerDescription, controllerID.ToString()));
        }

        //This selects the Controller to work for SVGGroupStatusDiagram

        if (cbChangeController.Items.Count > 1)
        {
            foreach (ListItem li in cbChangeController.Items)
            {
                if (li.Value == ControllerId.ToString())
                {
                    li.Selected = true;
                }
            }
        }
        else cbChangeController.Visible = false;

        // The browser runs this wait dialog when the selection changes. BuildGroupStatusDiagram
        // sets Ext.MessageBox.hide() as the diagram's after-load action.
        cbChangeController.Attributes["onchange"] = GetDialogCommand();
    }

    protected string GetDialogCommand()
    {
        // Only the label text is localized and passed through Util.ToJSString; the title "Loading
        // diagram..." is a fixed string.
        return "showWaitDialog('Loading diagram...','" +
            Util.ToJSString("" + this.GetGlobalResourceObject("WebResources", "PleaseWaitLabel")) +
            "','sgd-medium-small');";
    }

    protected void BuildGroupStatusDiagram(int controllerId, OmniaUIObject[] vOmniaObjects)
    {
        // create an array of signal groups
        ArrayList omniaTmpList = new ArrayList();

        for (int i = 0; i < vOmniaObjects.Length; i++)
        {

            // The match is on the exact runtime type name, so an object of a class derived from
            // SignalGroup is left out.
            if (vOmniaObjects[i].GetType().Name == "SignalGroup")
            {
                SignalGroup signalGroup = (SignalGroup)vOmniaObjects[i];
                omniaTmpList.Add(signalGroup);
            }
        }

        SignalGroup[] vSignalGroups = new SignalGroup[omniaTmpList.Count];
        for (int i = 0; i < vSignalGroups.Length; i++)
        {

            vSignalGroups[i] = (SignalGroup)omniaTmpList[i];
        }

        // The diagram is cleared before being refilled, so repeated calls, for example from the
        // list box postback, do not stack groups.
        _groupDiagram.Clear();
        _groupDiagram.ActionAfterLoad = "Ext.MessageBox.hide();";
        // Convert.ToInt32 returns 0 when the diagramDefaultLength setting is missing.
        _groupDiagram._diagramLength = Convert.ToInt32(ConfigurationManager.AppSettings["diagramDefaultLength"]);
        // Every controller of the intersection is added to the diagram, not only the one whose
        // groups are drawn.
        foreach (int id in Controllers)
        {
            _groupDiagram.AddController(id);
        }
        _groupDiagram.SmallDimensions = true;

        // With no signal groups the diagram is hidden, and the method returns before
        // CurrentControllerID is set and before UpdateDiagram runs.
        if (vSignalGroups.Length == 0)
        {
            _groupDiagram.Visible = false;
            return;
        }

        for (int i = 0; i < vSignalGroups.Length; i++)
        {
            SignalGroup sg = vSignalGroups[i];

            // create a group
            SvgLibrary.CSVGLampGroup sgGroup = new SvgLibrary.CSVGLampGroup();
            // Groups are identified by their progress id within the given controller.
            sgGroup.ID = sg._iProgressId;
            sgGroup.Controller = controllerId;
            // The short description is cut by StringUtils.TruncateString with a limit of 11; the
            // full long description is kept as the tooltip.
            sgGroup.Description = StringUtils.TruncateString(sg.getShortDescription(), 11, true);
            sgGroup.Tooltip = sg.getLongDescription();

            // add the group to the diagram
            _groupDiagram.AddGroup(sgGroup);
        }

        _groupDiagram.CurrentControllerID = controllerId;
        _groupDiagram.UpdateDiagram();
    }

    /// <summary>
    /// Get CONTROLLER_ID from INTERSECTION_Id
    /// </summary>
    /// <param name="intersectionId">Intersection id</param>
    /// <returns>Controller id</returns>
    private int GetControllerFromIntersection(int intersectionId)
    {
        // The using block disposes the service proxy once the single call returns.
        using (WS_Topology2 uiTopologyConfigurationWs = new WS_Topology2())
        {
            return uiTopologyConfigurationWs.GetControllerFromIntersection(intersectionId);
        }
    }

    /// <summary>
    /// Get INTERSECTION_ID from CONTROLLER_Id
    /// </summary>
    /// <param name="controllerId"> controller id</param>
    /// <returns>INTERSECTION id</returns>
    private int GetIntersectionFromController(int controllerId)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        int[] intersectionArray = wsTopo.GetIntersectionsFromController(controllerId);

        // With no intersection 0 is returned; with several, the first one the service listed is
        // used.
        if (intersectionArray.Length == 0)
            return 0;
        else
            return intersectionArray[0];
    }

    /// <summary>
    /// Get INTERSECTION_ID from DETECTION UNIT Id
    /// </summary>
    /// <param name="detectionUnitId">Detection Unit Id</param>
    /// <returns></returns>
    private int GetIntersectionFromDetectionUnit(int detectionUnitId)
    {
        WS_Topology2 wsTopo = new WS_Topology2();
        int[] intersectionArray = wsTopo.GetIntersectionsFromDetectionUnit(detectionUnitId);

        // Follows the same rule: 0 for no match, otherwise the first entry.
        if (intersectionArray.Length == 0)
            return 0;
        else
            return intersectionArray[0];
    }

    #region Priority Lists

    /// <summary>
    /// Get the controllers of an intersection
    /// </summary>
    /// <param name="intersection_id">Intersection</param>
    /// <returns>A 2D array the following format: [controller id, external code]</returns>
    [WebMethod]
    public static object[][] GetControllerList(int intersection_id)
    {
        WS_Status2 service = new WS_Status2();
        // A null table gives an empty array rather than null.
        DataTable dt = service.PTGetControllerList(intersection_id);
        ArrayList controllerList = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // The id column is unboxed directly, so it must hold an int; only ExternalCode is
                // checked for DBNull.
                int controllerId = (int)dr["ControllerID"];
                string externalCode = "";
                if (dr["ExternalCode"] != DBNull.Value)
                    externalCode = dr["ExternalCode"].ToString();

                object[] obj = new object[2];
                obj[0] = controllerId;
                obj[1] = externalCode;
                controllerList.Add(obj);
            }
        }

        return (object[][])controllerList.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Get the movements of an intersection
    /// </summary>
    /// <param name="intersection_id">Intersection</param>
    /// <returns>A 2D array the following format: [movement id, external code]</returns>
    [WebMethod]
    public static object[][] GetMovementList(int intersection_id)
    {
        WS_Status2 service = new WS_Status2();
        DataTable dt = service.PTGetMovementList(intersection_id);
        ArrayList movementList = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Only ExternalCode is null-checked; a DBNull movement id makes the unboxing cast
                // throw.
                int movementId = (int)dr["MovementID"];
                string externalCode = "";
                if (dr["ExternalCode"] != DBNull.Value)
                    externalCode = dr["ExternalCode"].ToString();

                object[] obj = new object[2];
                obj[0] = movementId;
                obj[1] = externalCode;
                movementList.Add(obj);
            }
        }

        return (object[][])movementList.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Get the signal groups of an intersection
    /// </summary>
    /// <param name="intersection_id">Intersection</param>
    /// <returns>A 2D array the following format: [controller id, progress id, maintenance code]</returns>
    [WebMethod]
    public static object[][] GetSignalGroupList(int intersection_id)
    {
        WS_Status2 service = new WS_Status2();
        DataTable dt = service.PTGetSignalGroupList(intersection_id);
        ArrayList signalGroupList = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                int controllerId = (int)dr["ControllerID"];
                // Both ids are unboxed directly; only MaintenanceCode falls back to an empty
                // string.
                int progressId = (int)dr["ProgressID"];
                string maintenanceCode = "";
                if (dr["MaintenanceCode"] != DBNull.Value)
                    maintenanceCode = dr["MaintenanceCode"].ToString();

                object[] obj = new object[3];
                obj[0] = controllerId;
                obj[1] = progressId;
                obj[2] = maintenanceCode;
                signalGroupList.Add(obj);
            }
        }

        return (object[][])signalGroupList.ToArray(typeof(object[]));
    }

    #endregion Priority Lists

    #region Events Table
    
    /// <summary>
    /// Get the events table to show inside OMNIA
    /// </summary>
    /// <param name="intersection_id">Intersection</param>
    /// <returns>A 2D array the following format: [id, timestamp, level, element, external code, description, user, remarks]</returns>
    [WebMethod]
    public static object[][] GetEventsTable(int intersection_id)
    {
        ArrayList arrlist = new ArrayList();
        ObjectEvent[] status = null;

        WS_Status2 service = new WS_Status2();
        // Asks the service for the intersection's events within the last _maxTimeWindow minutes,
        // which is 120.
        status = service.IntersectionEvents(intersection_id, _maxTimeWindow);

        // At most the first 50 events are used, and they are walked from the highest index down.
        // Example: with 70 events, indexes 49 to 0 are emitted, with ids "evt-49" first and
        // "evt-0" last. The row id keeps the event's index in the service array.
        int max = status.Length;
        if (max > _maxMessages) max = _maxMessages;

        for (int i = max - 1; i >= 0; i--)
        {
            ObjectEvent statusEvent = status[i];

            int level = 0;
            string description = "";
            string user = "";
            string remarks = "";
            string element = "";
            string externalCode = "";

            EventTableEnums.EventType type = GetEventType(statusEvent);

            // Events of an undefined type match no case, so their row keeps level 0 and empty
            // description, element, user and remarks.
            switch (type)
            {
                case EventTableEnums.EventType.ControllerStatus:
                    description = ControllerStatusDescription((ControllerStatus)statusEvent);
                    // Level is sent as a string: 1 for controller events, 4 for roadside unit
                    // events, 8 for detector events, and 0 for special requests.
                    level = 1;
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
                    break;
                case EventTableEnums.EventType.ControllerAlarm:
                    description = ControllerAlarmDescription((ControllerAlarms)statusEvent);
                    level = 1;
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
                    break;
                case EventTableEnums.EventType.RoadsideUnitStatus:
                    description = RoadsideUnitStatusDescription((RoadsideUnitStatus)statusEvent);
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelRoadsideUnit");
                    level = 4;
                    break;
                case EventTableEnums.EventType.ControllerStatusRequest:
                    ControllerStatusRequest ctrlRequestEvt = (ControllerStatusRequest)statusEvent;
                    description = FillControllerStatusRequestRow(ctrlRequestEvt);
                    // For status requests the user goes into the description, through
                    // FillControllerStatusRequestRow, rather than into the user column.
                    remarks = ctrlRequestEvt._strEventDescription;
                    level = 1;
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
                    break;
                case EventTableEnums.EventType.ControllerPlanRequest:
                    ControllerPlanRequest ctrlPlanRequestEvt = (ControllerPlanRequest)statusEvent;
                    description = FillControllerPlanRequestRow(ctrlPlanRequestEvt);
                    user = ctrlPlanRequestEvt._strUserSoftware;
                    remarks = ctrlPlanRequestEvt._strEventDescription;
                    level = 1;
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelController");
                    break;
                case EventTableEnums.EventType.RoadsideUnitPlanRequest:
                    RoadsideUnitPlanRequest rsuPlanRequestEvt = (RoadsideUnitPlanRequest)statusEvent;
                    description = FillRoadsideUnitPlanRequestRow(rsuPlanRequestEvt);
                    user = rsuPlanRequestEvt._strUserSoftware;
                    remarks = rsuPlanRequestEvt._strEventDescription;
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelRoadsideUnit");
                    level = 4;
                    break;
                case EventTableEnums.EventType.DetectorStatus:
                    description = FillDetectorStatusRow((DetectorStatus)statusEvent);
                    element = (string)HttpContext.GetGlobalResourceObject("MenuResources", "SRLabelDetector");
                    level = 8;
                    break;
                case EventTableEnums.EventType.SpecialRequest:
                    SpecialRequest specialRequestEvt = (SpecialRequest)statusEvent;
                    description = FillSpecialRequestRow((SpecialRequest)statusEvent);
                    user = specialRequestEvt._strUserSoftware;
                    remarks = specialRequestEvt._strEventDescription;
                    level = 0;
                    //element not defined
                    break;
            }

            // Every row gets an external code, with the element id used when the code is empty.
            externalCode = GetExternalCode(statusEvent);

            // The row order matches the format in the summary; the timestamp is passed as a
            // DateTime and serialized by the page-method serializer.
            object[] o = new object[8] 
            { "evt-" + i, 
            statusEvent._dtEventTime, 
            level.ToString(), 
            element,
            externalCode, 
            description, 
            user, 
            remarks 
            };


            arrlist.Add(o);

        }

        return (object[][])arrlist.ToArray(typeof(object[]));
    }

    /// <summary>
    /// Get the event type from the object of the event.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns></returns>
    private static EventTableEnums.EventType GetEventType(ObjectEvent evt)
    {
        // The type tests run in a fixed order and the first match wins.
        if (evt is ControllerStatus)
            return EventTableEnums.EventType.ControllerStatus;
        if (evt is ControllerAlarms)
            return EventTableEnums.EventType.ControllerAlarm;
        if (evt is RoadsideUnitStatus)
            return EventTableEnums.EventType.RoadsideUnitStatus;
        if (evt is ControllerStatusRequest)
            return EventTableEnums.EventType.ControllerStatusRequest;
        if (evt is ControllerPlanRequest)
            return EventTableEnums.EventType.ControllerPlanRequest;
        if (evt is RoadsideUnitPlanRequest)
            return EventTableEnums.EventType.RoadsideUnitPlanRequest;
        if (evt is DetectorStatus)
            return EventTableEnums.EventType.DetectorStatus;
        if (evt is SpecialRequest)
            return EventTableEnums.EventType.SpecialRequest;
        return EventTableEnums.EventType.Undefined;
    }

    /// <summary>
    /// Get the event event description from a event object.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns>String the event description</returns>
    private static string ControllerStatusDescription(ControllerStatus evt)
    {
        // Each id is shown as a number unless a resource named TlcStatus or TlcOpMode followed by
        // that number exists.
        string desc = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerStatus");
        string opMode = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerOpMode");
        string status = evt._iStatusID.ToString();
        string mode = evt._iOpModeID.ToString();
        string plan = string.Empty;

        object tmpObj = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcStatus" + evt._iStatusID.ToString());
        if (tmpObj != null)
            status = tmpObj.ToString();
        tmpObj = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcOpMode" + evt._iOpModeID.ToString());
        if (tmpObj != null)
            mode = tmpObj.ToString();

        // Plan text is added only for a positive plan id, and only when its label resource exists.
        if (evt._iPlanID > 0)
        {
            tmpObj = (string)HttpContext.GetGlobalResourceObject("EventResources", "TlcPlan" + evt._iOpModeID.ToString());
            if (tmpObj != null)
                plan = tmpObj + " " + evt._iPlanID;
        }

        string ret = desc + ": " + status;
        // The operation mode is shown only when both the status id and the mode id are positive.
        // Example: status 2 and mode 3 with plan 0 give "<ControllerStatus>: <TlcStatus2> -
        // <ControllerOpMode>: <TlcOpMode3>".
        if (evt._iStatusID > 0 && evt._iOpModeID > 0)
            ret += " - " + opMode + ": " + mode;

        if (plan.Length > 0)
            ret += " - " + plan;

        return ret;
    }

    /// <summary>
    /// Get the event event description from a event object.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns>String the event description</returns>
    private static string ControllerAlarmDescription(ControllerAlarms evt)
    {
        // Builds the resource key from the controller type, error number and two info values; an
        // info value of 255 or more is written as 0. Example: type 5, error 12, info1 3 and info2
        // 300 give lbl_5_12_3_0_0_0.
        string resId = "lbl_" + evt._iControllerTypeID + "_" + evt._iControllerErrorNumber + "_" +
                        (evt._iErrorInfo1 < 255 ? evt._iErrorInfo1.ToString() : "0") + "_" +
                        (evt._iErrorInfo2 < 255 ? evt._iErrorInfo2.ToString() : "0") + "_0_0";

        string value = "";
        try
        {
            // A missing resource returns null, so ToString throws and the catch builds the
            // fallback.
            value = HttpContext.GetGlobalResourceObject("ControllerAlarms", resId).ToString();
        }
        catch (Exception)
        {
            // The fallback turns underscores into spaces and drops the first four characters, the
            // "lbl " prefix, so lbl_5_12_3_0_0_0 becomes "5 12 3 0 0 0".
            value = resId.Replace('_', ' ').Substring(4);
        }

        if (evt._iAlarmCount > 0)
        {
            // The count label is used as a format string, with the alarm count filling its {0}
            // placeholder.
            string countLabel = HttpContext.GetGlobalResourceObject("EventResources", "countLabel").ToString();
            value += string.Format(countLabel, evt._iAlarmCount);
        }
        return value;
    }

    /// <summary>
    /// Get the event event description from a event object.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns>String the event description</returns>
    private static string RoadsideUnitStatusDescription(RoadsideUnitStatus evt)
    {
        string desc = HttpContext.GetGlobalResourceObject("EventResources", "RoadsideUnitStatus").ToString();
        string staDesc = "RsuStatus";
        // A negative status id leaves the key as plain RsuStatus.
        if (evt._iStatusID >= 0)
            staDesc += evt._iStatusID.ToString();

        // There is no fallback here: a missing status resource makes ToString throw, and the page
        // method fails.
        string status = HttpContext.GetGlobalResourceObject("EventResources", staDesc).ToString();

        // The plan label and number are added only for a positive plan id.
        if (evt._iPlanID > 0)
            status += " " + HttpContext.GetGlobalResourceObject("EventResources", "PlanLabel") + " " + evt._iPlanID;

        return desc + ": " + status;
    }

    /// <summary>
    /// Get the event event description from a event object.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns>String the event description</returns>
    private static string ControllerStatusRequestDescription(ControllerStatusRequest evt)
    {
        string desc = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerStatusRequest");
        string status = evt._iRequestedStatusID.ToString() + " " + evt._iRequestedOpModeID.ToString();
        // Example: status 1 and op mode 2 look up RequestedTlcStatus_1_2. Without that resource,
        // the raw "1 2" is shown.
        string rid = "RequestedTlcStatus_" + evt._iRequestedStatusID + "_" + evt._iRequestedOpModeID;

        object value = (string)HttpContext.GetGlobalResourceObject("EventResources", rid);
        if (value != null)
            status = (string)value;

        return desc + ": " + status;
    }

    /// <summary>
    /// Fill a row for a controller status request event
    /// </summary>
    /// <param name="evt">Event to be added as a row</param>
    private static string FillControllerStatusRequestRow(ControllerStatusRequest evt)
    {
        string description = ControllerStatusRequestDescription(evt);
        // A failed request is marked with the failed label instead of the user; a successful one
        // shows the requesting user software.
        if (!evt._bRequestOk)
        {
            description += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
        }
        else
        {
            description += " - " + evt._strUserSoftware;
        }

        // Scheduled requests get the execution date and time in the current culture's short
        // formats.
        if (evt._bScheduled)
        {
            description += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel") + " " + evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
        }

        return description;
    }

    /// <summary>
    /// Fill a row for a controller plan request event
    /// </summary>
    /// <param name="evt">Event to be added as a row</param>
    private static string FillControllerPlanRequestRow(ControllerPlanRequest evt)
    {
        string description = (string)HttpContext.GetGlobalResourceObject("EventResources", "ControllerPlanRequest") + ": " + evt._iPlanID;
        // No user is added to this description; GetEventsTable puts the plan request's user in its
        // own column.
        if (!evt._bRequestOk)
        {
            description += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
        }

        if (evt._bScheduled)
        {
            description += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel") + " " + evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
        }

        return description;
    }

    /// <summary>
    /// Fill a row for a RSU plan request event
    /// </summary>
    /// <param name="evt">Event to be added as a row</param>
    private static string FillRoadsideUnitPlanRequestRow(RoadsideUnitPlanRequest evt)
    {
        string description = ((string)HttpContext.GetGlobalResourceObject("EventResources", "RoadsideUnitPlanRequest")) + ": " + evt._iPlanID;
        // Follows the same pattern as controller plan requests: the plan id, then the failed and
        // scheduled markers.
        if (!evt._bRequestOk)
        {
            description += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
        }

        if (evt._bScheduled)
        {
            description += " - " + ((string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel")) + " " + evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
        }

        return description;
    }

    /// <summary>
    /// Fill a row for a detector status event
    /// </summary>
    /// <param name="evt">Event to be added as a row</param>
    private static string FillDetectorStatusRow(DetectorStatus evt)
    {
        string description = (string)HttpContext.GetGlobalResourceObject("EventResources", "DetectorStatus");
        string id = "LoopStatus";
        // A negative status id leaves the key as plain LoopStatus.
        if (evt._iStatusID >= 0)
            id += evt._iStatusID;

        // A missing resource gives null, which concatenates as nothing, so the row reads
        // "<DetectorStatus>: ".
        string status = (string)HttpContext.GetGlobalResourceObject("EventResources", id);

        return description + ": " + status;
    }

    /// <summary>
    /// Fill a row for a special request event
    /// </summary>
    /// <param name="evt">Event to be added as a row</param>
    private static string FillSpecialRequestRow(SpecialRequest evt)
    {
        string desc = SpecialRequestDescription(evt);

        // The failed and scheduled markers are added in the same way as for the plan requests.
        if (!evt._bRequestOk)
        {
            desc += " - " + (string)HttpContext.GetGlobalResourceObject("EventResources", "FailedLabel");
        }

        if (evt._bScheduled)
        {
            desc += " - " + ((string)HttpContext.GetGlobalResourceObject("EventResources", "ScheduledLabel")) + " " + evt._dtExecution.ToShortDateString() + " " + evt._dtExecution.ToShortTimeString();
        }

        return desc;
    }

    /// <summary>
    /// Get the event event description from a event object.
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns>String the event description</returns>
    private static string SpecialRequestDescription(SpecialRequest evt)
    {
        // Looks up two resources. Example: device type X and command type Y use ReqDeviceType_X as
        // the prefix and ReqDeviceType_X_Y as the body. Without the body resource, the event's own
        // description is used.
        string desc = "ReqDeviceType_" + evt._strDeviceType;
        object value = (string)HttpContext.GetGlobalResourceObject("EventResources", desc);

        string ret = "";
        if (value != null)
            ret = value + ": ";

        desc += "_" + evt._strCommandType;
        value = (string)HttpContext.GetGlobalResourceObject("EventResources", desc);

        if (value != null)
            ret += value;
        else
            ret += evt._strEventDescription;

        return ret;
    }

    /// <summary>
    /// Get the external code from the event
    /// </summary>
    /// <param name="evt">Object with the event</param>
    /// <returns></returns>
    private static string GetExternalCode(ObjectEvent evt)
    {
        // Only an empty string falls back to the element id; a null external code is returned as
        // null.
        if (evt._strExternalCode == string.Empty)
            return evt._iElementID.ToString();

        return evt._strExternalCode;
    }

    #endregion Events Table

    #region To set the background of the map
    /// <summary>
    /// A value type, so Resize works on a copy and returns it; the caller must assign the result
    /// back, as ConvertImage does.
    /// </summary>
    private struct ImageParameter
    {
        private float _height;
        private float _width;
        private bool _isResized;

        private int _boundsWidth;
        private int _boundsHeight;

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private float _ratio;
        public float Ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }

        public bool IsResized
        {
            get { return _isResized; }
            set { _isResized = value; }
        }

        public int BoundsWidth
        {
            get { return _boundsWidth; }
            set { _boundsWidth = value; }
        }
        public int BoundsHeight
        {
            get { return _boundsHeight; }
            set { _boundsHeight = value; }
        }
    }

    /// <summary>
    /// To get the map boudaries from the DB defined by the intersection.
    /// </summary>
    /// <param name="sIntersectionId"></param>
    /// <returns></returns>
    private double[] GetBounds(string sIntersectionId)
    {
        // The result is the four map extents used by InitMap and ConvertSvgToImage. Y runs
        // negative so the background lies below the origin; for example, an 800 x 600 background
        // gives 0, 800, 0, -600.
        double[] res = new double[4];
        // Default values
        res[0] = 0;
        res[1] = 1000;
        res[2] = 0;
        res[3] = -500;
        WS_Topology2 wsTopo = new WS_Topology2();
        DataTable dt = wsTopo.GetIntersectionBounds(sIntersectionId);

        if (dt != null && dt.Rows.Count > 0)
        {
            DataRow dr = dt.Rows[0];
            int width = 0;
            int height = 0;
            // A DBNull width or height becomes 0 instead of the default.
            if (dr["IntersectionBackWidth"] != DBNull.Value)
                width = (int)dr["IntersectionBackWidth"];
            if (dr["IntersectionBackHeight"] != DBNull.Value)
                height = (int)dr["IntersectionBackHeight"];

            res[0] = 0;
            res[1] = width;
            res[2] = 0;
            res[3] = -height;
        }
        return res;
    }

    /// <summary>
    /// To find the Tile information linked to a Intersection. If it does not exist it creates it.
    /// </summary>
    /// <param name="sIntersectionId"></param>
    private void CreateTileMap(string sIntersectionId)
    {
        // An empty intersection id skips the whole tile check.
        if (!string.IsNullOrEmpty(sIntersectionId))
        {
            WS_Topology2 wsTopo = new WS_Topology2();

            DataTable dt = wsTopo.GetTileInformationForIntersection(sIntersectionId);
            if (dt != null)
            {
                DateTime? lastUpdate = null;
                DateTime? tileLastUpdate = null;
                string sIntersectionBackground = "";
                // The tile information row holds the background file name and the two timestamps
                // compared below.
                DataRow dr = dt.Rows[0];
                if (dr["LastUpdate"] != DBNull.Value)
                {
                    lastUpdate = DateTime.Parse(dr["LastUpdate"].ToString());
                }
                if (dr["TileLastUpdate"] != DBNull.Value)
                {
                    tileLastUpdate = DateTime.Parse(dr["TileLastUpdate"].ToString());
                }
                if (dr["IntersectionBackground"] != DBNull.Value)
                {
                    sIntersectionBackground = dr["IntersectionBackground"].ToString();
                }

                // Tiles are regenerated when the timestamps differ, a null against a value
                // counting as different, or when both are missing. For example, a set LastUpdate
                // with a null TileLastUpdate triggers regeneration.
                if (lastUpdate != tileLastUpdate || (lastUpdate == null && tileLastUpdate == null))
                {
                    // The paths are relative to the application root. The Java process runs with
                    // that root as its working directory, so its output lands at the same file
                    // that newFilePath names below.
                    string sDestinationPath = "..\\WebData\\Backgrounds\\";
                    string scalableGraphicsPath = "SvgBackgrounds\\";

                    if (!string.IsNullOrEmpty(sIntersectionBackground))
                        if (ConvertSvgToImage(scalableGraphicsPath, sDestinationPath, sIntersectionBackground, sIntersectionId))
                        {
                            // The helper keeps the trailing dot, so appending "png" turns
                            // "cross.svg" into "cross.png".
                            string _fileName = GetFileNameWithoutExtension(sIntersectionBackground);
                            if (!string.IsNullOrEmpty(_fileName))
                            {
                                // The path to the destination of the tiles
                                string tilesFolderPath = Server.MapPath("~") + "\\" + sDestinationPath + sIntersectionId + "\\";

                                // The path of the image which will be proceed
                                string newFilePath = Server.MapPath("~") + "\\" + sDestinationPath + _fileName + "png";
                                // At this point the new png generated
                                string graphicsPath = newFilePath;

                                // When the conversion produced no PNG, tiling is skipped and the
                                // timestamps stay unchanged, so the next page load tries again.
                                if (File.Exists(newFilePath))
                                {
                                    // Load the image
                                    Bitmap bmp;

                                    try
                                    {
                                        bmp = new System.Drawing.Bitmap(newFilePath);

                                        // Calculate the resolution based on the actual tile size and the image size
                                        double actualResolution = 1;
                                        // The image's own width over the tile size becomes the
                                        // coarsest resolution. Example: a 3000-pixel-wide PNG
                                        // gives 3000 / 256 = 11.71875, so level 0 is one tile
                                        // wide.
                                        actualResolution = (double)bmp.Width / (double)_tileSize;

                                        if (_enable8BitTileConversion)
                                        {
                                            // The path of the 8 bits image which will be proceed
                                            graphicsPath = Server.MapPath("~") + "\\" + sDestinationPath + "new_" + _fileName + "png";

                                            if (File.Exists(graphicsPath))
                                            {
                                                try
                                                {
                                                    // A failed delete is ignored, and Save8bitImage then
                                                    // writes to the same path.
                                                    File.Delete(graphicsPath);
                                                }
                                                catch
                                                {
                                                    // A new file with a new creation date has to be created.
                                                }
                                            }

                                            // To transform the image in 8 bits and considering the color alpha
                                            ImageLibrary.ImageLibrary imageLibrary = new ImageLibrary.ImageLibrary(7/*8 bits*/, CommonLibrary.ImageTileSize.TILE_SIZE_256, true, 128);

                                            // The new png generated
                                            imageLibrary.Save8bitImage(bmp, graphicsPath);
                                            
                                        }
                                        // The image is not used any other time
                                        bmp.Dispose();

                                        // To make the tiles
                                        CreateTilesForImage(graphicsPath, tilesFolderPath, _minResolution, actualResolution);
                                        
                                        // Update Timestamp in DB
                                        wsTopo.UpdateIntersectionTimestamps(sIntersectionId);
                                    }
                                    catch { }
                                }
                            }
                        }
                }
            }
        }
    }

    /// <summary>
    /// To create the tile map taken into account the resolution for a specific image.
    /// </summary>
    /// <param name="sourceImagePath"></param>
    /// <param name="destinationFolderPath"></param>
    /// <param name="minResolution"></param>
    /// <param name="maxResolution"></param>
    private void CreateTilesForImage(string sourceImagePath, string destinationFolderPath, double minResolution, double maxResolution)
    {
        // The ratio spreads the resolutions geometrically across the levels. Example: max 4 and
        // min 0.5 give 8^(1/9) ≈ 1.26, so level 0 is 4, level 3 is 2 and level 9 is 0.5. An image
        // narrower than 128 pixels puts max below min, and the levels then shrink instead.
        double resolutionRatio = (double)Math.Pow(maxResolution / minResolution, 1.0 / (_zoomLevels - 1));
        for (int zoomLevel = 0; zoomLevel < _zoomLevels; zoomLevel++)
        {
            // Resolution calculation
            double actualResolution = maxResolution / Math.Pow(resolutionRatio, zoomLevel);

            // File creation containing the new key
            CreateTilesFolder(sourceImagePath, destinationFolderPath, actualResolution, zoomLevel.ToString());
        }
    }

    /// <summary>
    /// To create a .png file.
    /// </summary>
    /// <param name="sourceImagePath"></param>
    /// <param name="destinationFolderPath"></param>
    /// <param name="resolution"></param>
    /// <param name="zoomFolderName"></param>
    private void CreateTilesFolder(string sourceImagePath, string destinationFolderPath, double resolution, string zoomFolderName)
    {
        int _tileSizeWidth = _tileSize;
        int _tileSizeHeight = _tileSize;
        // The source file is loaded fresh for each zoom level and disposed at the end of the call.
        Bitmap preCutBitmap = new Bitmap(sourceImagePath);
        //get actual bounds
        GraphicsUnit gfx = GraphicsUnit.Pixel;
        RectangleF bounds = preCutBitmap.GetBounds(ref gfx);

        //calculate desired width and height
        int desiredWidth = (int)Math.Ceiling(bounds.Width / resolution);
        double ratio = bounds.Width / bounds.Height;
        int desiredHeight = (int)Math.Ceiling(desiredWidth / ratio);

        //calculate border sizes
        int borderWidth = (int)Math.Ceiling(((double)(desiredWidth) / _tileSizeWidth)) * _tileSizeWidth - desiredWidth;
        int borderHeight = (int)Math.Ceiling(((double)(desiredHeight) / _tileSizeHeight)) * _tileSizeHeight - desiredHeight;

        //resize original image according to selected resolution
        Bitmap resizedImage = new Bitmap(preCutBitmap, new Size(desiredWidth, desiredHeight));

        //create destinationFolder with proper borders
        Bitmap bmpImage = new Bitmap(desiredWidth + borderWidth, desiredHeight + borderHeight);
        bmpImage.SetResolution(resizedImage.HorizontalResolution, resizedImage.VerticalResolution);

        // The image is drawn below the top padding, so its bottom edge sits on the canvas bottom.
        // Rows are then cut from the bottom up, and row 0 is the bottom row, matching the map's
        // upward y.
        System.Drawing.Graphics.FromImage(bmpImage).DrawImageUnscaled(resizedImage, 0, borderHeight);

        // The level folder is deleted recursively and recreated, so tiles left from an earlier,
        // larger image cannot remain.
        if (Directory.Exists(destinationFolderPath + zoomFolderName))
        {
            Directory.Delete(destinationFolderPath + zoomFolderName, true);
        }
        Directory.CreateDirectory(destinationFolderPath + zoomFolderName);

        int xDivisions = (desiredWidth + borderWidth) / _tileSizeWidth;
        int yDivisions = (desiredHeight + borderHeight) / _tileSizeHeight;

        int yLocation = bmpImage.Height;
        for (int i = 0; i < yDivisions; i++)
        {
            for (int j = 0; j < xDivisions; j++)
            {
                //Calculate portion to cut
                int xLocation = j * _tileSizeWidth;
                // Each tile is cut from the current row, counted from the canvas bottom, and saved
                // as column-row.png, for example 2-0.png for the third tile in the bottom row.
                Bitmap bmp = bmpImage.Clone(new Rectangle(xLocation, yLocation - _tileSizeHeight, _tileSizeWidth, _tileSizeHeight), System.Drawing.Imaging.PixelFormat.Undefined);

                String path = destinationFolderPath + zoomFolderName + "\\" + j + "-" + i + ".png";

                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                bmp.Save(path);
                bmp.Dispose();
            }
            // Moves one tile height up for the next row.
            yLocation -= _tileSizeHeight;
        }
        bmpImage.Dispose();
        resizedImage.Dispose();
        preCutBitmap.Dispose();
    }

    /// <summary>
    /// To convert a .svg into a certain format.
    /// </summary>
    /// <param name="destinationFilePath"></param>
    /// <param name="fileName"></param>
    /// <param name="sIntersectionId"></param>
    /// <returns></returns>
    private bool ConvertSvgToImage(string svgBackgroudsPath, string destinationFilePath, string fileName, string sIntersectionId)
    {
        bool res = false;
        // The SVG must exist under the application root; doubled backslashes in the joined path
        // are collapsed first.
        if (File.Exists(Server.MapPath("~") + "\\" + (svgBackgroudsPath + fileName).Replace(@"\\",@"\")))
        {
            int width = 0;
            int height = 0;

            // The pixel size comes from the stored bounds: width is the second value and height is
            // minus the fourth. For example, 0, 800, 0, -600 give 800 x 600.
            double[] bounds = GetBounds(IntersectionId.ToString());
            if (bounds != null)
            {
                double hEnd = bounds[3];
                height = (int)(hEnd * -1);
                width = (int)bounds[1];
                res = ConvertImage(svgBackgroudsPath, destinationFilePath, fileName, width, height, sIntersectionId);
            }
        }
        return res;
    }

    /// <summary>
    /// Useful for all the conversions regarding a .svg to all the available formats. 
    /// </summary>
    /// <param name="destinationFilePath"></param>
    /// <param name="fileName"></param>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <returns></returns>
    private bool ConvertImage(string _svgBackgroudsPath, string destinationFilePath, string fileName, int width, int height, string sIntersectionId)
    {
        bool res = false;
        //Limit size for the image
        ImageParameter sizeParameters = new ImageParameter();
        sizeParameters.Width = width;
        sizeParameters.Height = height;
        // Ratio is width over height in float arithmetic, so a zero height gives infinity rather
        // than an exception.
        sizeParameters.Ratio = sizeParameters.Width / sizeParameters.Height;
        sizeParameters.IsResized = false;
        // Resize returns a changed copy, which replaces sizeParameters here.
        sizeParameters = Resize(sizeParameters);

        // Removing any possible ".png" that already exists at the end of filename
        string _filename = GetFileNameWithoutExtension(fileName);
        if (!string.IsNullOrEmpty(_filename))
        {
            // The output keeps the name and swaps the extension. For example,
            // "..\WebData\Backgrounds\" and "cross.svg" give "..\WebData\Backgrounds\cross.png".
            _filename = destinationFilePath + _filename + "png";

            string _webUtilityRoot = OMNIAPage.GetWebUtilityRoot();
            // The process is created by calling .jar archive.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // java.exe is taken from the jre6 folder under the web utility root, with forward
            // slashes used throughout the path.
            startInfo.FileName = string.Format("{0}/{1}/jre6/bin/java.exe", Server.MapPath("~").Replace("\\", "/"), _webUtilityRoot.Replace("\\", "/"));
            startInfo.WorkingDirectory = Server.MapPath("~");
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.UseShellExecute = false;

            //A generic conversion to any allowed format, this is used in SVG conversion to png.
            int _height = (int)sizeParameters.Height;
            int _width = (int)sizeParameters.Width;
            // Runs the rasterizer jar with the resized width and height, the PNG output path after
            // -d, and the source SVG path last.
            startInfo.Arguments = "-jar \"" + _webUtilityRoot.Replace("/", "\\") + "\\batik-1.7\\batik-rasterizer.jar\" -w " +
                _width + " -h " + _height + " -d \"" + _filename + "\" \"" + _svgBackgroudsPath + fileName + "\"";

            Logger.Debug(string.Format("ConvertImage(). startInfo.Arguments {0}", startInfo.Arguments));
            Logger.Debug(string.Format("ConvertImage(). startInfo.WorkingDirectory  {0}", startInfo.WorkingDirectory));
            Logger.Debug(string.Format("ConvertImage(). startInfo.FileName  {0}", startInfo.FileName));

            try
            {
                // To delete the file Background
                if (File.Exists(Server.MapPath("~") + "\\" + _filename))
                {
                    File.Delete(Server.MapPath("~") + "\\" + _filename);
                }
                Logger.Debug(string.Format("ConvertImage(). output {0} startInfo.UseShellExecute {1}", _filename, startInfo.UseShellExecute));
                using (Process exeProcess = Process.Start(startInfo))
                {
                    // The request thread blocks until the converter exits, with no time limit.
                    exeProcess.WaitForExit();
                }

                Logger.Debug(string.Format("ConvertImage(). End exeProcess.WaitForExit();", _filename));

            }
            catch (Exception ex)
            {
                // A failure to delete or to start the process is logged and reported as false, so
                // CreateTileMap skips tiling.
                Logger.Error("Unable to ConvertImage on JV, ex: " + ex.Message);
                return false;
            }
            res = true;
        }
        return res;
    }

    /// <summary>
    /// Resize the image, returns new values
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    private ImageParameter Resize(ImageParameter value)
    {
        // Get the boundaries
        value.BoundsWidth = (int)value.Width;
        value.BoundsHeight = (int)value.Height;
        // A square image takes the portrait branch, where its height is checked against 3000.
        if (value.Width > value.Height)	// Landscape
        {
            if (value.Width > 3000)
            {
                // The longest side is capped at 3000 and the other side is scaled to match.
                // Example: 4000 x 2000 becomes 3000 x 1500, because the height is multiplied by
                // 3000 / 4000 = 0.75.
                value.Height *= (3000 / value.Width);
                value.Width = 3000;
                value.Ratio = value.Width / value.Height;
                value.BoundsWidth = (int)value.Width;
                value.BoundsHeight = (int)value.Height;
                value.IsResized = true;
            }
        }
        else  // Portrait
        {
            if (value.Height > 3000)
            {
                value.Width *= (3000 / value.Height);
                value.Height = 3000;
                value.Ratio = value.Width / value.Height;
                value.BoundsWidth = (int)value.Width;
                value.BoundsHeight = (int)value.Height;
                value.IsResized = true;
            }
        }
        return value;
    }

    /// <summary>
    /// To retrieve a file name't without the extention.
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    private string GetFileNameWithoutExtension(string fileName)
    {
        string res = "";
        // Keeps every dot-separated part but the last, each with a dot after it. Examples:
        // "a.b.svg" gives "a.b." and "cross.svg" gives "cross.". A name without a dot gives an
        // empty string, which callers treat as no file.
        String[] separeteName = fileName.Split('.');
        for (int i = 0; i < (separeteName.Length - 1); i++)
        {
            res += separeteName[i] + ".";
        }
        return res;
    }
    #endregion To calculate background of map

    #region State Information
    /// <summary>
    /// Used for the Group Status Diagram (COP_CTRL or VA_CTRL).
    /// </summary>
    public int ControllerId
    {
        get
        {
            // Until a value is stored, the getter returns -1; the detection-unit path of
            // ParseQueryString leaves it in that state.
            if (this.ViewState["ControllerId"] == null)
                return -1;
            else return (int)this.ViewState["ControllerId"];
        }
        set
        {
            this.ViewState["ControllerId"] = value;
        }
    }

    //Used for the Map.
    public int IntersectionId
    {
        get
        {
            // Returns -1 until ParseQueryString stores a value; Convert.ToInt32 reads the stored
            // value back.
            if (this.ViewState["_IntersectionId"] == null) return -1;
            return Convert.ToInt32(this.ViewState["_IntersectionId"]);
        }
        set { this.ViewState["_IntersectionId"] = value; }
    }

    public ArrayList Controllers
    {
        get
        {
            // The list is created on first read and stored in view state at once, so later Add
            // calls change the stored list and persist across postbacks.
            if (this.ViewState["Controllers"] == null)
                this.ViewState["Controllers"] = new ArrayList();
            return (ArrayList)this.ViewState["Controllers"];
        }

        set
        {
            this.ViewState["Controllers"] = value;
        }
    }

    //This list is used to work with the diagram.
    public void AddController(int controllerId)
    {
        // Adds the id to the view-state list that BuildGroupStatusDiagram passes to the diagram;
        // duplicates are not checked.
        Controllers.Add(controllerId);
    }
    #endregion State Information

    #region Log User Action Methods
    /// <summary>
    /// Override of the log action for this page
    /// </summary>
    /// <returns></returns>
    public override bool LogAccess()
    {
        // Returns false; Page_Load logs the page access itself through LogUserAction.
        return false;
    }
    #endregion Log User Action Methods
}
