/*
 * Builds the event situation editor page: on the first, non-postback request it shows only the
 * center region of the layout, then fills the master page header with client script variables and
 * script and style references. The client-side map and editor code is expected to read those
 * variables. Values come from app settings, the shared Global.OmniaSettings table, web service
 * calls, the request and the session user's rights, with a default written whenever a setting is
 * missing. Page_Load calls InitPage, which reads idSituation and subscribes the PreRender handler,
 * so the header is built only on that same first request. GetProvidersAndNetworkStuff turns a
 * provider XML file into script that fills mapProviderList.
 */
using System;

public partial class EventSituationsEditor : OMNIAPage
{
	/// <summary>
	/// The initial value is replaced from the MAP_SERVER_TYPE setting in PreRender before any
	/// branch tests it. The final value is also sent to the client as xmapServerType.
	/// </summary>
	private int mapServerType = (int)Global.MapServer.MAPGUIDE; // 1 - Mapguide, 3 - Google Maps
	/// <summary>
	/// Stays 0 when the idSituation parameter is missing or not an integer, because TryParse writes
	/// 0 on failure. It is written unquoted into the subSystem script object.
	/// </summary>
	private int idSituation;

	#region Methods

	/// <summary>
	/// Postbacks do nothing here, so the PreRender handler is only subscribed, and the header only
	/// built, on the first request.
	/// </summary>
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
			InitPage();
	}//Page_Load

	private void InitPage()
	{
		((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
		// Convert.ToInt32 gives 0 when UIVersion is absent but throws when it is present and not
		// an integer, so the setting must be numeric or missing.
		int expiresHeader = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
		int.TryParse(Request["idSituation"], out idSituation);

		// Subscribing here rather than in Page_Load ties header generation to the same
		// first-request path as the layout setup.
		this.PreRender += EventModelEditor_PreRender;

		if (!IsPostBack)
		{
			// Only the center region is shown, with a fit layout and no scrolling, so its content
			// fills the whole page.
			this.Layout.is4Layout = true;
			this.Layout.RenderAnyWay = true;
			this.Layout.CenterRegion.Visible = true;
			this.Layout.CenterRegion.Layout = "fit";
			this.Layout.CenterRegion.AutoScroll = false;
			this.Layout.WestRegion.Visible = false;
			this.Layout.EastRegion.Visible = false;
			this.Layout.SouthRegion.Visible = false;
		}
	}//InitPage

	/// <summary>
	/// Inline script text is registered with a false second argument, while script files are passed
	/// by URL alone. The sequence of calls below is the sequence in which entries reach the header,
	/// so variables are registered ahead of the scripts that follow them.
	/// </summary>
	private void EventModelEditor_PreRender(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			OMNIA master = (OMNIA)this.Master;
			string sLabel = (string)GetGlobalResourceObject("EventSituations", "EventSituationsLabel");
			// The localized label is inserted between single quotes and idSituation is inserted as
			// a bare number. For example, idSituation 42 yields "idSituation:42".
			master.RegisterClientScriptResourceInHeader(" var subSystem = { id: 'evs', description: '" + sLabel + "', iconCls: 'icon-systems-traffic-control', 'default': true, idSituation:" + idSituation + "};", false);
			master.RegisterClientScriptResourceInHeader(" var isRTL = " + (RTL.IsSupported(Session) ? "true" : "false") + ";", false);

			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventSituationsEditor.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventSituationsEditor.js");

			//openLayers
			master.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "openlayers5.3/ol.js");
			master.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "openlayers5.3/ol.css");

			//Mapguide
			System.Collections.Hashtable omniaSettings = Global.OmniaSettings;
			// The unboxing cast requires MAP_SERVER_TYPE to be present and stored as an int; a
			// missing or differently typed value throws here.
			mapServerType = (int)omniaSettings["MAP_SERVER_TYPE"];

			master.RegisterClientScriptResourceInHeader("UI/resources/openlayers/closure-library/closure/goog/base.js");

			// In the Mapguide branch, every variable it declares (WKT, extent, scales, tile URL)
			// is still written with an empty value when its settings are absent, so the client can
			// rely on them existing.
			if (mapServerType == (int)Global.MapServer.MAPGUIDE)
			{
				System.Web.Script.Serialization.JavaScriptSerializer javascriptSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
				if (omniaSettings["MAP_COORDINATES_SYSTEM"] != null)
					master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideCoordintateSystemWKT = '{0}';", omniaSettings["MAP_COORDINATES_SYSTEM"]), false);
				else
					master.RegisterClientScriptResourceInHeader("var mapGuideCoordintateSystemWKT = '';", false);

				// MAP_EXTENT holds one axis in indexes 0 and 1 and the other in 2 and 3, in either
				// order. The block reorders them into [min0/1, min2/3, max0/1, max2/3]. For
				// example, {500, 100, 900, 300} becomes {100, 300, 500, 900}. The array must have
				// at least four elements.
				if (omniaSettings["MAP_EXTENT"] != null)
				{
					double[] array = new double[4];
					double[] MAP_EXTENT = (double[])omniaSettings["MAP_EXTENT"];

					array[0] = (MAP_EXTENT[0] < MAP_EXTENT[1]) ? MAP_EXTENT[0] : MAP_EXTENT[1];
					array[1] = (MAP_EXTENT[2] < MAP_EXTENT[3]) ? MAP_EXTENT[2] : MAP_EXTENT[3];

					array[2] = (MAP_EXTENT[0] < MAP_EXTENT[1]) ? MAP_EXTENT[1] : MAP_EXTENT[0];
					array[3] = (MAP_EXTENT[2] < MAP_EXTENT[3]) ? MAP_EXTENT[3] : MAP_EXTENT[2];

					// JavaScriptSerializer emits the double array as a JSON array literal such as
					// [100,300,500,900].
					master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideExtent = {0};", (object)javascriptSerializer.Serialize(array)), false);
				}
				else
					master.RegisterClientScriptResourceInHeader("var mapGuideExtent = {};", false);

				// Whatever object MAP_ZOOMLEVELS holds is serialized as JSON as it stands.
				if (omniaSettings["MAP_ZOOMLEVELS"] != null)
					master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideScales = {0};", (object)javascriptSerializer.Serialize(omniaSettings["MAP_ZOOMLEVELS"])), false);
				else
					master.RegisterClientScriptResourceInHeader("var mapGuideScales = {};", false);

				string mapguideWebUrl = System.Configuration.ConfigurationManager.AppSettings["MapguideWebURL"];
				// The tile URL is built only when the web URL is set and both the map definition
				// path and the base layer group name exist; otherwise an empty string is sent.
				if (!string.IsNullOrEmpty(mapguideWebUrl) && omniaSettings["MAP_BASE_LAYER_GROUP_NAME"] != null && omniaSettings["MAP_DEFINITION_PATH"] != null)
				{
					string sMapguideTileURL = string.Format("{0}/mapagent/mapagent.fcgi?USERNAME=Anonymous&OPERATION=GETTILEIMAGE&VERSION=1.2.0&MAPDEFINITION={1}&BASEMAPLAYERGROUPNAME={2}&", mapguideWebUrl, omniaSettings["MAP_DEFINITION_PATH"], omniaSettings["MAP_BASE_LAYER_GROUP_NAME"]);
					// The {x}, {y} and {z} placeholders are appended after string.Format because
					// literal braces inside the format string would be read as format items and
					// make Format throw. The client tile layer fills them in.
					sMapguideTileURL += "tilecol={x}&tilerow={y}&scaleindex={z}";
					master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideTileUrl = '{0}';", sMapguideTileURL), false);
				}
				else
					master.RegisterClientScriptResourceInHeader("var mapGuideTileUrl = '';", false);
			}//mapGuide


			// For Google Maps, the key is exposed as a variable and also used to load the Maps
			// JavaScript API script.
			if (mapServerType == (int)Global.MapServer.GMAP)
			{
				string sGoogleAPIKey = (System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"] != null
					? System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"]
					: "YOUR_GOOGLE_API_KEY") as string;

				master.RegisterClientScriptResourceInHeader("var sGoogleAPIKey = '" + sGoogleAPIKey + "';", false);

				master.RegisterClientScriptResourceInHeader("https://maps.googleapis.com/maps/api/js?v=3&key=" + sGoogleAPIKey);
			}
			// For Bing, only the key variable is registered; no script URL is added here.
			if (mapServerType == (int)Global.MapServer.BING)
			{
				string sBingAPIKey = (System.Configuration.ConfigurationManager.AppSettings["BingAPIKey"] != null
					? System.Configuration.ConfigurationManager.AppSettings["BingAPIKey"]
					: "YOUR_BING_API_KEY") as string;

				master.RegisterClientScriptResourceInHeader("var sBingAPIKey = '" + sBingAPIKey + "';", false);
			}

			// EveryMapLayerRefresh defaults to 30000. The event and AVL intervals fall back to
			// whatever it resolved to, so setting only EveryMapLayerRefresh to 60000 makes all
			// three 60000. The values are written unquoted, so they must be numeric literals.
			string mapEveryMapLayerRefresh = (System.Configuration.ConfigurationManager.AppSettings["EveryMapLayerRefresh"] != null
				? System.Configuration.ConfigurationManager.AppSettings["EveryMapLayerRefresh"]
				: "30000").ToString();
			string trafficEventRefresh = (System.Configuration.ConfigurationManager.AppSettings["TrafficEventRefresh"] != null
					? System.Configuration.ConfigurationManager.AppSettings["TrafficEventRefresh"]
					: mapEveryMapLayerRefresh).ToString();
			string trafficAVLRefresh = (System.Configuration.ConfigurationManager.AppSettings["TrafficAVLRefresh"] != null
					? System.Configuration.ConfigurationManager.AppSettings["TrafficAVLRefresh"]
					: mapEveryMapLayerRefresh).ToString();

			WebDesktopApp.WS_Configuration.WS_Configuration ws_Configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
			// This call has no try/catch, so a service failure aborts rendering. The same client
			// is reused later for the message broker flag.
			int refreshEmergencyRoute = ws_Configuration.GetSystemParameterEmergencyRouteRefresh();

			master.RegisterClientScriptResourceInHeader(" var trafficEventRefresh = " + trafficEventRefresh + "; ", false);
			master.RegisterClientScriptResourceInHeader(" var trafficAVLRefresh = " + trafficAVLRefresh + "; ", false);
			master.RegisterClientScriptResourceInHeader(" var mapRefreshConf = " + mapEveryMapLayerRefresh + "; ", false);
			master.RegisterClientScriptResourceInHeader(" var emergencyRouteRefresh = " + refreshEmergencyRoute + "; ", false);
			if (Request["centerOn"] != null)
			{
				// centerOn is expected as "x|y"; any other number of parts skips centering
				// entirely.
				string[] centerOn = Request["centerOn"].ToString().Split('|');
				if (centerOn.Length == 2)
				{
					string x = centerOn[0];
					string y = centerOn[1];
					ProjNet.CoordinateSystems.Transformations.ICoordinateTransformation converter = Global.GetCoordinateConverter();
					// The first parse uses the invariant culture, so "12.5" is read as 12.5. A
					// non-numeric part throws.
					double[] xyIn = { Convert.ToDouble(x, System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(y, System.Globalization.CultureInfo.InvariantCulture) };

					// The parsed values are formatted back in the current culture. If either lacks
					// a dot, as with a comma-decimal culture or whole numbers, the raw text is
					// reparsed in the current culture with dots turned into commas. For example,
					// under a comma culture "12.5" formats as "12,5", so "12,5" is reparsed and
					// gives 12.5.
					if (!xyIn[0].ToString().Contains(".") || !xyIn[1].ToString().Contains("."))
					{
						x = centerOn[0].Replace(".", ",");
						y = centerOn[1].Replace(".", ",");
						xyIn[0] = Convert.ToDouble(x);
						xyIn[1] = Convert.ToDouble(y);
					}

					// The converter from Global.GetCoordinateConverter maps the request
					// coordinates into map coordinates; index 0 is x and index 1 is y.
					double[] result = converter.MathTransform.Transform(xyIn);
					double mapX = result[0];
					double mapY = result[1];

					// Commas become dots so the numbers are valid JavaScript under comma-decimal
					// cultures. The typeof guard makes the snippet do nothing if initMap is not
					// defined when it runs.
					master.RegisterClientScriptResourceInHeader(@"
				if (typeof initMap !== 'undefined') {
					initMap.coords.x = " + mapX.ToString().Replace(",", ".") + @";
					initMap.coords.y = " + mapY.ToString().Replace(",", ".") + @";
					initMap.scale = 1;
				}
				", false);
				}
			}

			WebDesktopApp.WS_Gartatro.WS_Gartatro ws_Gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
			bool customCentroid = ws_Gartatro.TSGetMapCentroidHasGroups();
			master.RegisterClientScriptResourceInHeader(" var customCentroid = " + (customCentroid ? "true" : "false") + "; ", false);

			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapCluster.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIntersectionToolbar.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapHelper.js&cache=1");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapHelper.js&cache=1");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=commonActions.js");

			master.RegisterClientScriptResourceInHeader("var xmapServerType = " + mapServerType + ";", false);
			// googleMapViewType defaults to 1 and MapIsClustered to false. Both are written
			// unquoted, so settings must be valid JavaScript literals.
			master.RegisterClientScriptResourceInHeader("var googleMapViewType = " + (System.Configuration.ConfigurationManager.AppSettings["googleMapViewType"] != null 
				? System.Configuration.ConfigurationManager.AppSettings["googleMapViewType"] 
				: "1") + ";", false);
			master.RegisterClientScriptResourceInHeader("var mapIsClustered = " + (System.Configuration.ConfigurationManager.AppSettings["MapIsClustered"] != null
				? System.Configuration.ConfigurationManager.AppSettings["MapIsClustered"]
				: "false") + ";", false);

			int distance = 100;
			// An unparsable CentroidMapClusterDistance is swallowed and keeps the default. For
			// example, "abc" gives 100 and "250" gives 250.
			if (System.Configuration.ConfigurationManager.AppSettings["CentroidMapClusterDistance"] != null)
				try { distance = int.Parse(System.Configuration.ConfigurationManager.AppSettings["CentroidMapClusterDistance"].ToString()); }
				catch { }
			master.RegisterClientScriptResourceInHeader(string.Format("var centroidMapClusterDistance = {0};", distance), false);

			int currentDayTypeId = 1;
			// If the day type service call throws, the initial day type stays 1.
			try
			{
				WebDesktopApp.WS_Gartatro.WS_Gartatro ws_gartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
				currentDayTypeId = ws_gartatro.GetCurrentDayTypeID();
			}
			catch { }

			OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);
			// Each right becomes a boolean global so client code can hide or enable features
			// without another server call.
			if (userRights.UserCanAccess("HISTORY_MAP_VIEW"))
				master.RegisterClientScriptResourceInHeader("var rights_HISTORY_MAP_VIEW = true;", false);
			else
				master.RegisterClientScriptResourceInHeader("var rights_HISTORY_MAP_VIEW = false;", false);

			if (userRights.UserCanEdit("MAPVIEW"))
				master.RegisterClientScriptResourceInHeader("var rights_MAP_VIEW_EDIT = true;", false);
			else
				master.RegisterClientScriptResourceInHeader("var rights_MAP_VIEW_EDIT = false;", false);

			// Both functions resolve a VMS code for the given id through the api/ui/retrivevmscode
			// endpoint, parse the response as an integer and open a parent window with it. Ext,
			// parent.openWindow and MapHelperForm.Label must exist when they are called.
			master.RegisterClientScriptResourceInHeader(@"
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

			int serverWSPort = 0;
			int.TryParse(System.Configuration.ConfigurationManager.AppSettings["serverWSPort"], out serverWSPort);
			// A missing, unparsable, zero or negative serverWSPort falls back to 8082. For
			// example, "0" gives 8082.
			serverWSPort = serverWSPort > 0 ? serverWSPort : 8082;

			master.RegisterClientScriptResourceInHeader(string.Format("var initialDayTypeID = {0};", currentDayTypeId), false);
			master.RegisterClientScriptResourceInHeader("var serverWSPort = " + serverWSPort + ";", false);

			master.RegisterClientScriptResourceInHeader("var mapHasNetwork = " + (System.Configuration.ConfigurationManager.AppSettings["MapHasNetwork"] != null
				? System.Configuration.ConfigurationManager.AppSettings["MapHasNetwork"]
				: "false") + ";", false);

			// The physical path and version are wrapped in single quotes. Without settings, a
			// fixed path literal and an empty string are used.
			master.RegisterClientScriptResourceInHeader("var gartatroPhysicalPath = " + (System.Configuration.ConfigurationManager.AppSettings["GartatroPhysicalPath"] != null
				? "'" + System.Configuration.ConfigurationManager.AppSettings["GartatroPhysicalPath"] + "'"
				: @"'C%3A\GARTATRO\GUI\gartatro'") + ";", false);

			master.RegisterClientScriptResourceInHeader("var gartatroVersion = " + (System.Configuration.ConfigurationManager.AppSettings["GartatroVersion"] != null
				? "'" + System.Configuration.ConfigurationManager.AppSettings["GartatroVersion"] + "'"
				: "''") + ";", false);

			master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=HistoryMapConfig.js");
			master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/IntersectionToolbar.js&cache=1");
			master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=LayerSwitcherExtended.js");
			master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/MapPopup.js&cache=0");

			master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");

			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyVehiclesMenu.js");

			//External Application Authorization
			if (userRights.UserCan("EXTERNALAPPLICATION_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM))
				master.RegisterClientScriptResourceInHeader(" var ExternalApplicationAccess = true; ", false);
			else
				master.RegisterClientScriptResourceInHeader(" var ExternalApplicationAccess = false; ", false);

			//Providers Stuff
			master.RegisterClientScriptResourceInHeader(GetProvidersAndNetworkStuff(), false);


			//get and load gartatro menus (common actions)
			MapScripts mapScripts = new MapScripts();

			// The message broker flag is registered before the action script produced by
			// MapScripts.GetActionScript(true).
			bool msgBrokerEnabled = ws_Configuration.GetSystemParameterMessageBrokerEnabled();
			master.RegisterClientScriptResourceInHeader(" var USE_MESSAGE_BROKER = " + (msgBrokerEnabled ? "true" : "false") + "; ", false);

			master.RegisterClientScriptResourceInHeader(mapScripts.GetActionScript(true), false);

			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapSearch.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventManagement.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapClusterBackgrounds.js");

			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WattensLayer.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=InrixLayer.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WazeLayer.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=BreezoMeterLayer.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=GenericOmniaMap.js");
			master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapCluster.js");

		}//if
	}//EventModelEditor_PreRender

	/// <summary>
	/// Reads the provider XML file named by ProviderList (default ../WebData/UI/map/providers.xml)
	/// and appends one mapProviderList.push call for each enabled provider. If the file does not
	/// exist, it returns just the empty list declaration. Any exception discards everything built
	/// so far.
	/// </summary>
	public string GetProvidersAndNetworkStuff()
	{
		try
		{
			string providersScript = "var mapProviderList = [];";
			string providerListSource = (System.Configuration.ConfigurationManager.AppSettings["ProviderList"] != null
				? System.Configuration.ConfigurationManager.AppSettings["ProviderList"].ToString()
				: "../WebData/UI/map/providers.xml");

			if (System.IO.File.Exists(Server.MapPath(providerListSource)))
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// With no resolver, external resources referenced by the document are not fetched
				// while loading.
				doc.XmlResolver = null;
				doc.Load(Server.MapPath(providerListSource));

				// The //provider path matches provider elements at any depth.
				System.Xml.XmlNodeList providerList = doc.SelectNodes("//provider");

				if (providerList != null)
				{
					foreach (System.Xml.XmlNode node in providerList)
					{
						//Property values
						string provider = node.SelectSingleNode("code") != null ? node.SelectSingleNode("code").InnerText : string.Empty;
						string name = node.SelectSingleNode("name") != null ? node.SelectSingleNode("name").InnerText : string.Empty;
						string url = node.SelectSingleNode("url") != null ? node.SelectSingleNode("url").InnerText : string.Empty;
						string enabled = node.SelectSingleNode("enabled") != null ? node.SelectSingleNode("enabled").InnerText : "false";
						string haslayerlibrary = node.SelectSingleNode("haslayerlibrary") != null ? node.SelectSingleNode("haslayerlibrary").InnerText : "false";
						string isbaselayer = node.SelectSingleNode("isbaselayer") != null ? node.SelectSingleNode("isbaselayer").InnerText : "false";
						string minResolution = node.SelectSingleNode("minResolution") != null ? node.SelectSingleNode("minResolution").InnerText : "0";
						string maxResolution = node.SelectSingleNode("maxResolution") != null ? node.SelectSingleNode("maxResolution").InnerText : "700";
						string visible = node.SelectSingleNode("visible") != null ? node.SelectSingleNode("visible").InnerText : "true";
						string extent = node.SelectSingleNode("extent") != null ? node.SelectSingleNode("extent").InnerText : "";
						string resolution = node.SelectSingleNode("resolution") != null ? node.SelectSingleNode("resolution").InnerText : "";
						string projection = node.SelectSingleNode("projection") != null ? node.SelectSingleNode("projection").InnerText : "";
						string type = node.SelectSingleNode("type") != null ? node.SelectSingleNode("type").InnerText : "Tile";
						string unit = node.SelectSingleNode("unit") != null ? node.SelectSingleNode("unit").InnerText : "m";

						//Validate values
						if (!string.IsNullOrEmpty(provider) || !string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(url))
						{
							Uri uriResult;
							bool result = Uri.TryCreate(url, UriKind.Absolute, out uriResult) && uriResult.Scheme == Uri.UriSchemeHttp;

							// Only the exact lowercase text "true" enables a provider, so "True"
							// is skipped.
							if (enabled == "true")
							{
								System.Xml.XmlNode _params = node.SelectSingleNode("params") != null ? node.SelectSingleNode("params") : null;

								string paramsObject = "[";
								// The counter is 1-based over all params children. A comma follows
								// every entry except the one at the last child position; with
								// three children, the first two get commas. A child without a type
								// attribute, or any non-element child, throws and collapses the
								// whole result to an empty list.
								int passTen = 1;
								if (_params != null)
								foreach (System.Xml.XmlNode childNode in _params.ChildNodes)
								{
									string nodeName = childNode.Name;
									string nodeType = childNode.Attributes["type"].InnerText;
									string nodeValue = childNode.InnerText;

									if (!string.IsNullOrEmpty(nodeName) && !string.IsNullOrEmpty(nodeType) && !string.IsNullOrEmpty(nodeValue))
									{
										string jsonAttr = "{ 'name': '" + nodeName + "', 'value': '" + nodeValue + "', 'type': '" + nodeType + "' }";

										if (passTen != _params.ChildNodes.Count)
											jsonAttr += ",";

										paramsObject += jsonAttr;
									}

									passTen++;
								}

								paramsObject += "]";

								// Booleans and numbers are inserted unquoted. Extent and
								// resolution are wrapped in brackets, so "0,0,100,100" becomes
								// [0,0,100,100]. The url goes through decodeURIComponent, so the
								// XML may store it percent-encoded.
								string route = @"
                                    mapProviderList.push({
                                        code: '" + provider + @"',
                                        name: '" + name + @"',
                                        url: decodeURIComponent('" + url + @"'),
                                        haslayerlibrary: " + haslayerlibrary + @",
                                        isbaselayer: " + isbaselayer + @",
                                        projection: '" + projection + @"',
                                        unit: '" + unit + @"',
                                        extent: [" + extent + @"],
                                        resolution: [" + resolution + @"],
                                        minResolution: " + minResolution + @",
                                        maxResolution: " + maxResolution + @",
                                        visible: " + visible + @",
                                        type: '" + type + @"',
                                        params: " + paramsObject + @"
                                    });
                                ";

								providersScript += route;
							}
						}
					}
				}

			}

			return providersScript;
		}
		catch (Exception)
		{
			// Any failure while reading or building returns only the empty list declaration.
			return "var mapProviderList = [];";
		}
	}

	public override string GetPageAccessFunctionCode()
	{
		// Returns the access function code that this OMNIAPage override reports for the page.
		return "EVENT_SITUATION_ACCESS";
	}

	#endregion Methods
}//EventSituationsEditor
