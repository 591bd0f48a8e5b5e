/*
 * Builds the map page: it sets up the master page's layout regions on every request, and on the
 * first load it restores the user's saved map view and adds only the map layers the session rights
 * allow. A PreRender handler, attached only on that first load, writes the script files, style
 * sheets and global script flags that the client map code reads. The static page methods serve
 * that client code: area extents and descriptions, vehicle GeoJSON, lists of controllers that are
 * on or off the map, and device counts, plus calls that store extents and positions. Coordinates
 * read from the services go through Global.GetCoordinateConverter before they reach the client,
 * and values sent by the client go through GetCoordinateUnConverter before they are stored.
 * MapView20 is a separate page that loads an OpenLayers script set and redirects users who lack
 * MAPVIEW access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Web.Services;
using System.Web.UI;
using ProjNet.CoordinateSystems.Transformations;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Diagnostic;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Topology;

    public partial class MapView : OMNIAPage
    {
        /// <summary>
        /// Set in the markup; InitPage and Page_Load configure it before the page renders.
        /// </summary>
        protected Controls_Map mapViewControl = null;
        protected Controls_PopupPanel PopupPanel1;
        protected Controls_PopupPanel PopupPanel2;
        protected Controls_PopupPanel PopupPanel4;
        protected Controls_PopupPanel PopupPanel9;
        protected Controls_PopupPanel PopupPanel3;
        protected Controls_PopupPanel PopupPanel5;
        protected Controls_WestPanelExtended _westPanel;
        protected Controls_EventViewer _eventPanel;
        /// <summary>
        /// Set in MapView_PreRender from the UIVersion setting; it is false until that handler
        /// runs.
        /// </summary>
        private bool isOmnia2 = false;
        /// <summary>
        /// The layout block below runs on every request, including postbacks, so the regions get
        /// the same settings each time; only the map view, layers and scripts are limited to the
        /// first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            bool isPostbaek = this.IsPostBack;

            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

            //inizializzazione masterpage senza lo stato persistente
            Layout.NorthRegion.Visible = false;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;
            Layout.EastRegion.Visible = true;
            Layout.EastRegion.Collapsible = true;
            Layout.EastRegion.Collapsed = true;
            // The east panel starts collapsed at 270 pixels wide and holds the client-side
            // "eastPanel" component added further down.
            Layout.EastRegion.Width = 270;
            Layout.EastRegion.AutoScroll = false;
            Layout.WestRegion.TitleBar = false;
            Layout.WestRegion.AutoScroll = false;
            Layout.WestRegion.Visible = true;
            Layout.WestRegion.Title = this.GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
            Layout.WestRegion.Collapsible = true;
            Layout.WestRegion.Collapsed = false;
            // The event table is hidden only when ShowEventTable is the text "false" in any letter
            // case; a missing key or any other value such as "0" leaves it visible.
            bool showEvents = true;
            if (ConfigurationManager.AppSettings["ShowEventTable"] != null)
            {
                if (ConfigurationManager.AppSettings["ShowEventTable"].ToLower() == "false")
                {
                    showEvents = false;
                }
            }
            Layout.SouthRegion.Visible = showEvents;

            // Even when visible, the event region starts collapsed, so the user has to open it.
            Layout.SouthRegion.Collapsed = true;
            Layout.SouthRegion.Title = this.GetGlobalResourceObject("MenuResources", "ShowEventTable").ToString();

            Layout.EastRegion.AddComponent(new ExtJavascriptControl("eastPanelID", "eastPanel"));

            if (!this.IsPostBack)
            {
                this.ForwardPageMethodsToChildControls = true;

                // GetMapExtent returns {lon, lat, scale}. When there is no session user or no
                // stored row it returns zeros, so the zero test leaves the control's default view
                // in place.
                double[] zoom = GetMapExtent();
                if (zoom[0] != 0)
                {
                    this.mapViewControl.SetInitialView(zoom[0], zoom[1], zoom[2]);
                }


                // InitPage also attaches MapView_PreRender, so the scripts and flags are
                // registered only on this first, non-postback request.
                InitPage();

                //inizializzazione stato della masterpage
                Master.Page.Header.Title = "OMNIA " + this.GetGlobalResourceObject("MenuResources", "MapViewLabel").ToString();


                WebDesktopApp.WS_Configuration.WS_Configuration cfgService = new WebDesktopApp.WS_Configuration.WS_Configuration();
                // Tells the west panel that it is hosted by the map view.
                _westPanel.PanelContext = "map";
            }
        }

        /// <summary>
        /// Sets up the map control from Global.OmniaSettings and adds one or more layers for each
        /// feature area that the session rights allow.
        /// </summary>
        private void InitPage()
        {
            //Aggiungo i layers disponibili all'utente
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

            System.Collections.Hashtable settings = Global.OmniaSettings;
            // These casts need the settings table to hold exactly these types: an int, a double
            // array and strings. A missing key or another type throws here.
            this.mapViewControl.MapServerType = (int)settings["MAP_SERVER_TYPE"];
            this.mapViewControl.MapExtents = (double[])settings["MAP_EXTENT"];
            this.mapViewControl.MapZoomLevels = settings["MAP_ZOOMLEVELS"];
            this.mapViewControl.MapDefinitionPath = (string)settings["MAP_DEFINITION_PATH"];
            this.mapViewControl.MapBaseLayerGroupName = (string)settings["MAP_BASE_LAYER_GROUP_NAME"];

            if (rights.UserCanAccess("TRAFFIC_CONTROL"))
            {
                // Each layer name carries its own single quotes inside the string, so the names go
                // to the control already quoted.
                mapViewControl.AddLayer("'controllers'");
                mapViewControl.AddLayer("'roads'");
                mapViewControl.AddLayer("'detectionunits'");
            }

            if (rights.UserCanAccess("STREETLIGHTS"))
            {
                mapViewControl.AddLayer("'streetlightscontrollers'");
            }

            if (rights.UserCanAccess("PARKINGS"))
            {
                mapViewControl.AddLayer("'parkingsigns'");
                mapViewControl.AddLayer("'parkinghouses'");
            }

            if (rights.UserCanAccess("CCTV"))
            {
                mapViewControl.AddLayer("'cameras'");
            }

            if (rights.UserCanAccess("VMS"))
            {
                mapViewControl.AddLayer("'variablemessagesigns'");
            }

            if (rights.UserCanAccess("ENVIRONMENT"))
            {
                mapViewControl.AddLayer("'environmentsensors'");
            }

            if (rights.UserCanAccess("LPR"))
            {
                mapViewControl.AddLayer("'lprunits'");
            }

            if (rights.UserCanAccess("AVL"))
            {
                mapViewControl.AddLayer("'vehicles'");
                mapViewControl.AddLayer("'areas'");
            }

            // Unlike the other layers, emergency routes depend on a system-level action right
            // rather than on access to a feature area.
            if (rights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM))
            {
                mapViewControl.AddLayer("'emergencyroutes'");
            }

            if (rights.UserCanAccess("EVENTS"))
            {
                mapViewControl.AddLayer("'events'");
            }

            this.PreRender += new EventHandler(MapView_PreRender);
        }

        /// <summary>
        /// Runs before rendering and adds every client script and style the map needs, along with
        /// the global script variables that switch client features on or off.
        /// </summary>
        private void MapView_PreRender(object sender, EventArgs e)
        {
            OMNIA page = (OMNIA)this.Master;
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(this.Session);

            RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIntersectionToolbar.js");
            RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapHelper.js&cache=1");
            RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaTabSystems.js&cache=1");
            RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapHelper.js&cache=1");
            RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/MapPopup.js&cache=0");
            // Users who can edit events get showGartatroEventEditing = true; everyone else gets
            // false, so the variable is always defined for the client scripts.
            if (rights.UserCanEdit("EVENTS"))
            {
                RegisterClientScriptResourceInHeader("var showGartatroEventEditing = true;", false);
            }
            else
            {
                RegisterClientScriptResourceInHeader("var showGartatroEventEditing = false;", false);
            }
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/IntersectionToolbar.js&cache=1");
            RegisterClientStyleResourceInHeader("Scripts/Ext.ux/TreeGrid/css/TreeGrid.css");
            RegisterClientStyleResourceInHeader("Scripts/Ext.ux/TreeGrid/css/TreeGridLevels.css");

            // Convert.ToInt32 returns 0 for a missing setting, so only a UIVersion of exactly 2
            // turns on the version 2 style sheet.
            isOmnia2 = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2;
            if (isOmnia2)
            {
                RegisterClientStyleResourceInHeader("Frontend/2/css/modules.css");
            }

            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/OmniaToggleColumn.js&cache=1");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/Ext.ux/TreeGrid/TreeGrid.js&cache=1");

            // Defines two global script functions. Each asks api/ui/retrivevmscode for the code of
            // the sign with the given id, reads the JSON reply as an integer and opens the parent
            // window's 'vmssendmessage' or 'vmsopenqueue' window with that id. A failed request
            // does nothing.
            page.RegisterClientScriptResourceInHeader(@"

                function sendMessage (id, description) {
                    Ext.Ajax.request({
						scope: this,
						url: 'api/ui/retrivevmscode?id=' + id,
						callback: function (options, success, response) {
                            if(success) {
                                var r = Ext.util.JSON.decode(response.responseText);
                                var gartatroId = parseInt(r);
                                parent.openWindow('vmssendmessage', description + ' - ' + MapHelperForm.Label.SendMessageLabel,'id=' + gartatroId);
                            }
                            
						}
					});
                }
                function openQueue (id, description) {
                    Ext.Ajax.request({
						scope: this,
						url: 'api/ui/retrivevmscode?id=' + id,
						callback: function (options, success, response) {
                            if(success) {
                                var r = Ext.util.JSON.decode(response.responseText);
                                var gartatroId = parseInt(r);
                                parent.openWindow('vmsopenqueue', description + ' - ' + MapHelperForm.Label.OpenQueueLabel,'id=' + gartatroId);
                            }
                            
						}
					});
                }

            ", false);

            // Fixed feature flags for the shared client scripts in this view: SCATS phases, the
            // diagra box and the objects tree are off, the layer selector is on with area 0, and
            // the east panel runs in 'mv' mode.
            page.RegisterClientScriptResourceInHeader("var showSCATSPhases = false;", false);
            page.RegisterClientScriptResourceInHeader("var showDiagraBox = false;", false);
            page.RegisterClientScriptResourceInHeader("var showObjectsTree = false;", false);
            page.RegisterClientScriptResourceInHeader("var showLayerSelector = true;", false);
            page.RegisterClientScriptResourceInHeader("var eastPanelType = 'mv';", false);
            page.RegisterClientScriptResourceInHeader("var layerSelectorAreaId = 0;", false);

            // The setting is written into the script as it stands, so it must be a valid script
            // literal. For example, a value of 2 produces "var googleMapViewType = 2;", and a
            // missing key produces 1.
            page.RegisterClientScriptResourceInHeader("var googleMapViewType = " + (ConfigurationManager.AppSettings["googleMapViewType"] != null ? ConfigurationManager.AppSettings["googleMapViewType"].ToString() : "1") + ";", false);

            // EastPanel.js is registered last, after the flags it reads have been written.
            this.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EastPanel.js&cache=1");
        }

        public override string GetPageAccessFunctionCode()
        {
            return "MAPVIEW_ACCESS";
        }

        /// <summary>
        /// Returns {x, y, scale} for an area. The service's x and y go through the read converter,
        /// and the scale is passed on as it is.
        /// </summary>
        [WebMethod()]
        public static object[] GetAreaExtension(int areaId)
        {
            WS_Topology2 topologyService = new WS_Topology2();
            double x = 0;
            double y = 0;
            double scale = 0;
            topologyService.GetAreaExtension(areaId, out x, out y, out scale);


            ICoordinateTransformation converter = Global.GetCoordinateConverter();
            double[] pp = new double[2] { x, y };
            double[] tp = converter.MathTransform.Transform(pp);
            x = tp[0];
            y = tp[1];

            return new object[3] { x, y, scale };
            
        }


          /// <summary>
          /// Builds GeoJSON for the vehicles that the topology service returns for this user and
          /// area, using 48x48 icons chosen by vehicle status. It returns null when the service
          /// returns no table.
          /// </summary>
          [WebMethod()]
        public static string GetAreaVehicles(int areaId)
        {
            WS_Topology2 topologyService = new WS_Topology2();

            User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
            DataTable vehiclesTable = topologyService.WGetVehicles(currentUser._iUserID, areaId);

            OmniaLayer overrideLayer = new OmniaLayer("vehicles", OmniaLayer.LayerType.GEOJSON);
            /*Customizziamo il layer per override delle dimensioni delle icone*/
            overrideLayer.OverrideIconWidth = 48;
            overrideLayer.OverrideIconHeight = 48;

            if (vehiclesTable != null)
            {
                foreach (DataRow itemRow in vehiclesTable.Rows)
                {
                    // Title and code both come from the Code column.
                    OmniaLayerItem item = new OmniaLayerItem(itemRow["VehicleID"].ToString(), OmniaLayerItem.ITEM_TYPE.VEHICLE);
                    item.Data["areaid"] = itemRow["AreaID"].ToString();
                    item.Data["title"] = itemRow["Code"].ToString();
                    item.Data["description"] = itemRow["Description"].ToString();
                    item.Data["code"] = itemRow["Code"].ToString();
                    item.Data["status"] = itemRow["Status"].ToString();
                    item.Data["model"] = itemRow["Model"].ToString();

                    // A direct cast, so VehicleStatusID must be a non-null integer column; a
                    // DBNull value would throw here.
                    int status= (int)itemRow["VehicleStatusID"];
                    string iconUrl = "";

                    // Statuses 1 to 4 each map to an icon; any other value gets the no-info icon.
                    // For example, status 3 gives "policevehicle-emergency.png", and the URL ends
                    // in "imagepath=vehicles/policevehicle-emergency.png".
                    switch (status)
                    {
                        case 1:
                            iconUrl += "policevehicle-onduty.png";
                            break;
                        case 2:
                            iconUrl += "policevehicle-idle.png";
                            break;
                        case 3:
                            iconUrl += "policevehicle-emergency.png";
                            break;
                        case 4:
                            iconUrl += "policevehicle-depot.png";
                            break;
                        default:
                            iconUrl += "policevehicle-noinfo.png";
                            break;

                    }

                    // The active alarm count and the 48x48 size go to the icon handler in the
                    // query string, along with the other fixed drawing parameters.
                    item.Data["iconurl"] = "MapViewGetIconFor.ashx?objecttype=generic&al=" + itemRow["ActiveAlarms"].ToString() + "&w=48&h=48&p=3&wx=14&wy=38&imagepath=vehicles/"+iconUrl;
                    double latitude, longitude;


                    // A comma is swapped for a dot before parsing with the invariant culture,
                    // because NumberStyles.Any allows thousands separators. Without the swap,
                    // "45,4642" would parse as 454642 instead of 45.4642. Rows with a null or
                    // unparsable coordinate are left off the layer.
                    if (itemRow["WGS84Latitude"] != DBNull.Value &&
                       itemRow["WGS84Longitude"] != DBNull.Value &&
                       double.TryParse(itemRow["WGS84Latitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out latitude) &&
                       double.TryParse(itemRow["WGS84Longitude"].ToString().Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out longitude))
                    {
                        // AddItem takes longitude before latitude.
                        overrideLayer.AddItem(item.ID, longitude, latitude, item.Data, OmniaLayerItem.ITEM_TYPE.VEHICLE, 0, 0, "");
                    }



                }

                // The GeoJSON is written in the coordinate system named by MAP_COORDINATES_SYSTEM.
                return overrideLayer.ToGeoJSON(((string)Global.OmniaSettings["MAP_COORDINATES_SYSTEM"]));
            }
            return null;
        }

        [WebMethod()]
        public static string GetAreaDescription(int areaId)
        {
            WS_Topology2 topologyService = new WS_Topology2();
            return topologyService.GetAreaDescription(areaId);
        }

        /// <summary>
        /// Reverses GetAreaExtension: the client's x and y go through the un-converter, and the
        /// scale is stored as it is.
        /// </summary>
        [WebMethod()]
        public static void SaveAreaExtension(int areadId, double x, double y, double scale)
        {
            ICoordinateTransformation converter = Global.GetCoordinateUnConverter();
            double[] pp = new double[2] { x, y };
            double[] tp = converter.MathTransform.Transform(pp);
            x = tp[0];
            y = tp[1];

            WS_Topology2 topologyService = new WS_Topology2();
            topologyService.SaveAreaExtension(areadId, x, y, scale);
        }

        /// <summary>
        /// Stores the current view as the user's start view, which GetMapExtent reads back on the
        /// next page load. It does nothing when there is no session user.
        /// </summary>
        [WebMethod()]
        public static void SetMapExtent(double x, double y, double scale)
        {
            User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
            if (currentUser != null)
            {
                ICoordinateTransformation converter = Global.GetCoordinateUnConverter();
                double[] pp = new double[2] { x, y };
                double[] tp = converter.MathTransform.Transform(pp);
                x = tp[0];
                y = tp[1];

                WS_Access2 accessService = new WS_Access2();
                accessService.SetUserMapViewSettings(currentUser._iUserID, x, y, scale);
            }
        }


        /// <summary>
        /// Reads only the first settings row. Each DBNull column leaves 0 in place, and the columns
        /// must hold doubles for the casts to work. Only a stored row goes through the converter;
        /// without one, the zeros are returned unchanged.
        /// </summary>
        [WebMethod()]
        public double[] GetMapExtent()
        {
            System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
            double lon = 0;
            double lat = 0;
            double scale = 0;

            User currentUser = (User)session["currentUser"];
            if (currentUser != null)
            {
                WebDesktopApp.WS_Configuration.WS_Configuration configService = new WebDesktopApp.WS_Configuration.WS_Configuration();
                DataTable viewConfig = configService.GetMapViewSettingForUser(currentUser._iUserID);
                if (viewConfig != null && viewConfig.Rows.Count > 0)
                {
                    ICoordinateTransformation converter = Global.GetCoordinateConverter();

                    if (viewConfig.Rows[0]["WGS84Longitude"] != DBNull.Value)
                        lon = (double)viewConfig.Rows[0]["WGS84Longitude"];

                    if (viewConfig.Rows[0]["WGS84Latitude"] != DBNull.Value)
                        lat = (double)viewConfig.Rows[0]["WGS84Latitude"];

                    if (viewConfig.Rows[0]["WGS84Scale"] != DBNull.Value)
                        scale = (double)viewConfig.Rows[0]["WGS84Scale"];

                    double[] tp = new double[2] { lon, lat };
                    double[] pp = converter.MathTransform.Transform(tp);
                    lon = pp[0];
                    lat = pp[1];
                }
            }

            return new double[] { lon, lat, scale };
        }

        /// <summary>
        /// Only objects whose "omniatype" is "controller" are stored, through their
        /// "intersectionid". For any other type, or when the service reports no update, the method
        /// throws, so the caller gets an error instead of a silent success.
        /// </summary>
        [WebMethod()]
        public static void SaveObjectPosition(Dictionary<string, object> objectitem, double x, double y, int rotation, int width, int height, double labelX, double labelY, bool labelVisible)
        {
            WS_Topology2 topologyService = new WS_Topology2();

            ICoordinateTransformation converter = Global.GetCoordinateUnConverter();
            double[] pp = new double[2] { x, y };
            double[] tp = converter.MathTransform.Transform(pp);
            x = tp[0];
            y = tp[1];

            bool posted = false;
            if ((string)objectitem["omniatype"] == "controller")
            {
                posted = topologyService.UpdateMapIntersectionPosition(int.Parse(objectitem["intersectionid"].ToString()), x, y);
                // The user action is logged only after a successful update.
                if (posted)
                    OMNIAPage.LogUserAction("Edit", "MAPVIEW_EDIT");
            }
            if (!posted)
                throw new Exception("Position was not saved!!");
        }


        /// <summary>
        /// Lists controllers that already have both latitude and longitude, which are the ones that
        /// can be taken off the map. It is the mirror of GetControllersToAdd.
        /// </summary>
        [WebMethod()]
        public static object[][] GetControllersToRemove(string options)
        {
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session);

            WS_Diagnostic2 diagnosticService = new WS_Diagnostic2();
            DataTable data = diagnosticService.NGetControllersStatusOverview(-1, null, null);
            data.DefaultView.Sort = "ControllerID ASC";
            // The filter keeps rows with both coordinates and with a ControllerID and an AreaID.
            DataRow[] dataRows = data.Select("((Latitude is not null) and (Longitude is not null)) and (ControllerID is not null) and (AreaID is not null)");

            ArrayList list = new ArrayList();
            for (int i = 0; i < dataRows.Length; i++)
            {
                DataRow dataRow = dataRows[i];
                if (dataRow["ControllerID"] != DBNull.Value)
                {
                    OmniaLayerItem item = MapHelper.GetControllerItemFromDataRow(dataRow, options);

                    // Each entry is a seven-slot array in this fixed order: controller id, title,
                    // description, icon url, icon width, icon height, intersection id.
                    object[] objItem = new object[7] { item.Data["controllerid"], item.Data["title"], item.Data["description"], item.Data["iconurl"], item.Data["iconwidth"], item.Data["iconheight"], item.Data["intersectionid"] };

                    // A linear scan drops repeated controller ids, so the first row for each
                    // controller wins; the check costs time that grows with the square of the row
                    // count.
                    bool exists = false;
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (((object[])list[j])[0].ToString() == objItem[0].ToString())
                        {
                            exists = true;
                            break;
                        }
                    }

                    // Rows are kept only for areas where the user holds the MAPVIEW_EDIT right,
                    // checked per AreaID.
                    if (!exists && rights.UserCan("MAPVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, (int)dataRow["AreaID"]))
                        list.Add(objItem);
                }
            }
            return (object[][])list.ToArray(typeof(object[]));
        }

        /// <summary>
        /// Lists controllers that lack a latitude or a longitude, so they can be placed on the map.
        /// The output shape, duplicate removal and per-area rights check match
        /// GetControllersToRemove.
        /// </summary>
        [WebMethod(true)]
        public static object[][] GetControllersToAdd(string options)
        {
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session);

            WS_Diagnostic2 diagnosticService = new WS_Diagnostic2();
            DataTable data = diagnosticService.NGetControllersStatusOverview(-1, null, null);
            data.DefaultView.Sort = "ControllerID ASC";
            DataRow[] dataRows = data.Select("((Latitude is null) or (Longitude is null)) and (ControllerID is not null) and (AreaID is not null)");

            ArrayList list = new ArrayList();
            for (int i = 0; i < dataRows.Length; i++)
            {
                DataRow dataRow = dataRows[i];
                if (dataRow["ControllerID"] != DBNull.Value)
                {
                    OmniaLayerItem item = MapHelper.GetControllerItemFromDataRow(dataRow, options);

                    object[] objItem = new object[7] { item.Data["controllerid"], item.Data["title"], item.Data["description"], item.Data["iconurl"], item.Data["iconwidth"], item.Data["iconheight"], item.Data["intersectionid"] };

                    bool exists = false;
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (((object[])list[j])[0].ToString() == objItem[0].ToString())
                        {
                            exists = true;
                            break;
                        }
                    }

                    if (!exists && rights.UserCan("MAPVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM, (int)dataRow["AreaID"]))
                        list.Add(objItem);
                }
            }
            return (object[][])list.ToArray(typeof(object[]));
        }

        /// <summary>
        /// Requires the system-level MAPVIEW_EDIT right with no area; missing rights or a missing
        /// rights object throw before the service is called.
        /// </summary>
        [WebMethod()]
        public static void RemoveControllers(int[] intersectionIds)
        {
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session);
            if (rights == null || !rights.UserCan("MAPVIEW_EDIT", OmniaUserRights.OBJECT_TYPE.SYSTEM))
                throw new Exception("Operation not allowed");

            WS_Topology2 topologyService = new WS_Topology2();
            topologyService.RemoveIntersectionsFromMap(intersectionIds);
        }

        /// <summary>
        /// Returns an empty array when the service gives no rows. Otherwise it returns one 29-slot
        /// array built from the first row.
        /// </summary>
        [WebMethod()]
        public static object[][] GetCountDevices()
        {
            WS_Status2 statusService = new WS_Status2();
            User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
            DataTable counts = statusService.SOSRCountDevices(currentUser._iUserID);
            ArrayList list = new ArrayList();

            if (counts != null && counts.Rows.Count > 0)
            {
                object[] objItem = new object[29];

                DataRow filteredRow = counts.Rows[0];
                // Slot 0 is the fixed key "gen-1". Slots 1 to 28 hold 14 pairs of total and active
                // counts, odd slots for totals and even slots for active counts; for example,
                // slots 9 and 10 hold the camera counts.
                objItem[0] = "gen-1";
                objItem[1] = filteredRow["nControllers"];
                objItem[2] = filteredRow["nControllersAttivi"];
                objItem[3] = filteredRow["nRoadsideUnits"];
                objItem[4] = filteredRow["nRoadsideUnitsAttivi"];
                objItem[5] = filteredRow["nDetectors"];
                objItem[6] = filteredRow["nDetectorsAttivi"];
                objItem[7] = filteredRow["nDetectionUnits"];
                objItem[8] = filteredRow["nDetectionUnitsAttivi"];
                objItem[9] = filteredRow["nCameras"];
                objItem[10] = filteredRow["nCamerasAttive"];
                objItem[11] = filteredRow["nVbidUnits"];
                objItem[12] = filteredRow["nVbidUnitsAttivi"];
                objItem[13] = filteredRow["nVariableMessageSigns"];
                objItem[14] = filteredRow["nVariableMessageSignsAttivi"];
                objItem[15] = filteredRow["nLprUnits"];
                objItem[16] = filteredRow["nLprUnitsAttivi"];
                objItem[17] = filteredRow["nParkingHouses"];
                objItem[18] = filteredRow["nParkingHousesAttivi"];
                objItem[19] = filteredRow["nParkingSigns"];
                objItem[20] = filteredRow["nParkingSignsAttivi"];
                objItem[21] = filteredRow["nEnvironmentSensors"];
                objItem[22] = filteredRow["nEnvironmentSensorsAttivi"];
                objItem[23] = filteredRow["nAdapters"];
                objItem[24] = filteredRow["nAdaptersAttivi"];
                objItem[25] = filteredRow["nSignalGroups"];
                objItem[26] = filteredRow["nSignalGroupsAttivi"];
                objItem[27] = filteredRow["nVehicles"];
                objItem[28] = filteredRow["nVehiclesAttivi"];

                list.Add(objItem);
            }

            return (object[][])list.ToArray(typeof(object[]));
        }
    }

public partial class MapView20 : OMNIAPage
{
    /// <summary>
    /// Attaches the PreRender handler on every request. On a first load without MAPVIEW access, it
    /// redirects to "notAllowedPage.aspx" when UIVersion is 2 and to "notAllowed.aspx" otherwise,
    /// passing page=MapView.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.PreRender += new EventHandler(MapView20_PreRender);
        if (!IsPostBack && !OmniaUserRights.GetRightsFromSession(this.Session).UserCanAccess("MAPVIEW"))
        {
            var isOmnia2 = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2;
            Response.Redirect("notAllowed" + (isOmnia2 ? "Page" : "") + ".aspx?page=MapView");
        }
    }

    /// <summary>
    /// Loads OpenLayers first, then the scripts that build on it, followed by the popup style
    /// sheet.
    /// </summary>
    private void MapView20_PreRender(object sender, EventArgs e)
    {
        OMNIA page = (OMNIA)this.Master;
        page.RegisterClientScriptResourceInHeader("UI/openlayers2.8/lib/OpenLayers.js");
        page.RegisterClientScriptResourceInHeader("Scripts/MapView20.js?refresh");
        page.RegisterClientScriptResourceInHeader("UI/openlayers2.8/lib/Firebug/firebug.js");
        page.RegisterClientScriptResourceInHeader("UI/openlayers2.8/lib/OpenLayers/Console.js");
        page.RegisterClientScriptResourceInHeader("Scripts/OmniaOpenLayersTooltTips.js");
        page.RegisterClientScriptResourceInHeader("Scripts/OmniaGeoExtAction.js");
        page.RegisterClientScriptResourceInHeader("Scripts/OmniaGeoJSONLayer.js");
        page.RegisterClientScriptResourceInHeader("Applications.ashx?target=window");
        ((OMNIA)Master).RegisterClientStyleResourceInHeader("UI/omnia-popup.css");
    }

    /// <summary>
    /// Uses the same access code as MapView.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }
}
