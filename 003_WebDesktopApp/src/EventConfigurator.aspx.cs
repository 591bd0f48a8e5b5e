/*
 * Builds the event configurator page: page load sets up a layout with only the center region,
 * which holds a tab panel defined in client script, and pre-render writes the JavaScript globals,
 * scripts and styles that the client code reads. Pre-render first configures the events engine
 * client from the "EventsEngine" system-parameter section whenever that client reports it is not
 * initialized, including on postbacks. On a first request it copies query-string values into
 * client variables, emits map settings for the configured map server type, and may look up the
 * panel nearest to the requested event. GetProvidersAndNetworkStuff turns the provider XML file
 * into a script that fills mapProviderList, and GetJSFrameworkRoot supplies the path prefix for
 * the OpenLayers files.
 */
using log4net;
using Newtonsoft.Json;
using Braroro.Elvovia.EventsEngineClient;
using EventsEngineClient.Dto;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using WebDesktopApp.Utility;
using WebDesktopApp.Utility.Security;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Gartatro;

public class EventConfigurator : OMNIAPage
{
    /// <summary>
    /// Model id taken from the eventModelid request value; it stays 0 when that value is not a
    /// whole number.
    /// </summary>
    private int idModel;
    /// <summary>
    /// Starts as the shared instance and is replaced in pre-render by the one returned from
    /// GetInstance when the client is not yet initialized.
    /// </summary>
    private EventsEngineWebClient _eventsEngineClient = EventsEngineWebClient.Instance;
    /// <summary>
    /// Defaults to MapGuide until pre-render overwrites it from the MAP_SERVER_TYPE setting; the
    /// value picks which map block runs and is also sent to the client as xmapServerType.
    /// </summary>
    private int mapServerType = (int)Global.MapServer.MAPGUIDE;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the header scripts in PreRender rather than here means they are added after
        // load and after any postback event handlers have run.
        PreRender += new EventHandler(EventConfigurator_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        Layout.is4Layout = true;
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "fit";
        Layout.CenterRegion.AutoScroll = false;
        Layout.WestRegion.Visible = false;
        Layout.EastRegion.Visible = false;
        Layout.SouthRegion.Visible = false;
        // The center region holds one client-side component; the two ids are passed through as
        // given and must match names used by the page script.
        Layout.CenterRegion.AddComponent((ExtControl)new ExtJavascriptControl("buttonsPanelId", "tabPanel"));
    }

    private void EventConfigurator_PreRender(object sender, EventArgs e)
    {
        // This check runs on every request, postbacks included, so configuration is repeated until
        // the client reports it is initialized.
        if (!_eventsEngineClient.IsInitialized)
        {
            var configurationManager = new WS_Configuration();
            // Each First call below throws InvalidOperationException when its parameter row is
            // missing, so every named parameter must exist in this section.
            var source = configurationManager.GetSystemParametersBySection("EventsEngine").AsEnumerable();
            var crypter = new Crypter();
            // Both flags are true only for the exact text "1"; "true", "yes" or an empty value all
            // count as false.
            bool eventIsEnabled = source.First(x => x.Field<string>("ParamName").Equals("IsEnabled")).Field<string>("ParamValue").Equals("1");
            bool authIsEnabled = source.First(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).Field<string>("ParamValue").Equals("1");

            // Password and client secret are decrypted only when both flags are on; otherwise
            // empty strings are passed, while username, token URL and client id are passed as
            // stored.
            var clientConfiguration = new OAuthConfig(
                source.First(x => x.Field<string>("ParamName").Equals("Username")).Field<string>("ParamValue"),
                eventIsEnabled && authIsEnabled ? crypter.Decrypt(source.First(x => x.Field<string>("ParamName").Equals("Password")).Field<string>("ParamValue")) : string.Empty,
                source.First(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).Field<string>("ParamValue"),
                source.First(x => x.Field<string>("ParamName").Equals("ClientId")).Field<string>("ParamValue"),
                eventIsEnabled && authIsEnabled ? crypter.Decrypt(source.First(x => x.Field<string>("ParamName").Equals("ClientSecretId")).Field<string>("ParamValue")) : string.Empty,
                authIsEnabled,
                source.First(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).Field<string>("ParamValue").Equals("1"));

            // Endpoints starts as an empty dictionary; only the base URI and the enabled flag come
            // from the parameters.
            var eventConfig = new EventsEngineClientConfig
            {
                BaseUri = source.First(x => x.Field<string>("ParamName").Equals("BaseUri")).Field<string>("ParamValue"),
                Endpoints = new Dictionary<string, string>(),
                IsEnabled = eventIsEnabled,
            };
            // The field takes the instance returned here, so the event lookup further down uses
            // this configured client.
            _eventsEngineClient = EventsEngineWebClient.GetInstance(new OAuthEventsEngine(clientConfiguration), eventConfig);
        }
        // Header variables and scripts are registered only on the first request; a postback stops
        // here after the client check.
        if (IsPostBack) return;

        string eventCode = null;
        var master = (OMNIA)Master;
        var configurationManager1 = new WS_Configuration();
        string parameter1 = configurationManager1.GetParameterValueFromSystemParameters("panelEventImpactCombo", "");
        string parameter2 = configurationManager1.GetParameterValueFromSystemParameters("panelEventRoadTypeCombo", "");
        // Session["Culture"] must be set, because calling ToString on a missing value throws
        // NullReferenceException.
        master.RegisterClientScriptResourceInHeader(" var userLang2 = '" + HttpContext.Current.Session["Culture"].ToString() + "';", false);
        master.RegisterClientScriptResourceInHeader(" var panelEventImpactCombo = '" + parameter1 + "';", false);
        master.RegisterClientScriptResourceInHeader(" var panelEventRoadTypeCombo = '" + parameter2 + "';", false);
        if (Request["eventModelid"] != null)
        {
            // TryParse sets idModel to 0 when parsing fails, so eventModelid=12a still emits
            // subSystem = {idModel:0}.
            int.TryParse(Request["eventModelid"], out this.idModel);
            master.RegisterClientScriptResourceInHeader(" var subSystem = {idModel:" + (object)this.idModel + "};", false);
        }
        if (Request["eventCode"] != null)
        {
            // The code is kept in a local because it is used again further down to look up the
            // nearest panel.
            eventCode = string.IsNullOrEmpty(Request["eventCode"].ToString()) ? string.Empty : Request["eventCode"].ToString();
            // JavaScriptStringEncode escapes quotes, backslashes and control characters so the
            // value stays inside the single-quoted literal.
            master.RegisterClientScriptResourceInHeader("\r\n                    var sEventCode = '" + HttpUtility.JavaScriptStringEncode(eventCode) + "';\r\n                ", false);
        }
        if (Request["eventInstanceId"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["eventInstanceId"].ToString()) ? string.Empty : Request["eventInstanceId"].ToString();
            master.RegisterClientScriptResourceInHeader("\r\n                    var sEventInstanceId = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["eventMerge"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["eventMerge"].ToString()) ? string.Empty : Request["eventMerge"].ToString();
            master.RegisterClientScriptResourceInHeader("\r\n                    var sEventMerge = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["eventCodeFromMerge"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["eventCodeFromMerge"].ToString()) ? string.Empty : Request["eventCodeFromMerge"].ToString();
            master.RegisterClientScriptResourceInHeader("\r\n                    var sEventCodeFromMerge = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["linkedeventcode"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["linkedeventcode"].ToString()) ? string.Empty : Request["linkedeventcode"].ToString();
            master.RegisterClientScriptResourceInHeader("\r\n                    var slinkedeventcode = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["arcsId"] != null)
        {
            // Unlike the values above this one is not checked for emptiness, but an empty value
            // gives the same '' literal after encoding.
            string str1 = Request["arcsId"];
            master.RegisterClientScriptResourceInHeader("\r\n                    var sarcsId = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["streetsName"] != null)
        {
            string str1 = Request["streetsName"];
            master.RegisterClientScriptResourceInHeader("\r\n                    var sstreetsName = '" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n                ", false);
        }
        if (Request["isreadonly"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["isreadonly"].ToString()) ? string.Empty : Request["isreadonly"].ToString();
            // ToScriptLiteral picks the literal type: "1" becomes 1, "true" becomes true, other
            // text becomes a quoted string; when the parameter is absent the else branch writes 0.
            master.RegisterClientScriptResourceInHeader("\r\n                    var sisreadonly = " + ToScriptLiteral(str1) + ";\r\n                ", false);
        }
        else
            master.RegisterClientScriptResourceInHeader("\r\n                    var sisreadonly = 0;\r\n                ", false);
        if (Request["isisumission"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["isisumission"].ToString()) ? string.Empty : Request["isisumission"].ToString();
            // Same typing rules as sisreadonly, with 0 written when the parameter is absent.
            master.RegisterClientScriptResourceInHeader("\r\n                    var sisisumission = " + ToScriptLiteral(str1) + ";\r\n                ", false);
        }
        else
            master.RegisterClientScriptResourceInHeader("\r\n                    var sisisumission = 0;\r\n                ", false);
        if (Request["tabid"] != null)
        {
            string str1 = string.IsNullOrEmpty(Request["tabid"].ToString()) ? string.Empty : Request["tabid"].ToString();
            // The window id is the tab id prefixed with 'w', so tabid=7 gives 'w7', and CloseMe
            // closes that window in the parent desktop when it exists.
            master.RegisterClientScriptResourceInHeader("\r\n                    var windowid = 'w" + HttpUtility.JavaScriptStringEncode(str1) + "';\r\n\r\n                    function CloseMe () {\r\n                        var windowme = parent.MyDesktop.desktop.getWindow(windowid);\r\n                        if (windowme) windowme.close();\r\n                    };\r\n                ", false);
        }
        var config = new WS_Configuration();
        var wsGartatro = new WS_Gartatro();
        // The parameter value is inserted as raw script, so it must be a valid literal; "0" is
        // used when the parameter is not found.
        master.RegisterClientScriptResourceInHeader("var sisisumoduleactive = " + config.GetParameterValueFromSystemParameters("IsISUModuleActive", "0") + ";", false);
        DataTable enableEventTabs = config.GetEnableEventTabs();
        // The first row sets the attribute-tab flag and an optional second row the parameter-tab
        // flag, which defaults to true; with no rows both are true.
        if (enableEventTabs != null && enableEventTabs.Rows.Count > 0)
        {
            // Both ParamValue entries are written unquoted, so they must be valid JavaScript
            // literals such as true or false.
            master.RegisterClientScriptResourceInHeader("\r\n\t\t\t\t\t\tvar TAB_ATTRIBUTE_ENABLED = " + enableEventTabs.Rows[0]["ParamValue"] + ";\r\n\t\t\t\t\t\tvar TAB_PARAMETER_ENABLED = " + (enableEventTabs.Rows.Count > 1 ? enableEventTabs.Rows[1]["ParamValue"] : "true") + ";\r\n\t\t\t\t", false);
        }
        else
        {
            master.RegisterClientScriptResourceInHeader("\r\n\t\t\t\t\t\tvar TAB_ATTRIBUTE_ENABLED = true;\r\n\t\t\t\t\t\tvar TAB_PARAMETER_ENABLED = true;\r\n\t\t\t\t", false);
        }
        Hashtable omniaSettings = Global.OmniaSettings;
        // Unboxing to int throws when MAP_SERVER_TYPE is missing or does not hold a boxed int.
        this.mapServerType = (int)omniaSettings["MAP_SERVER_TYPE"];
        DataTable roadTypes = wsGartatro.GetRoadTypes();
        var objectList = new List<object>();
        if (roadTypes != null && roadTypes.Rows.Count > 0)
        {
            for (int index = 0; index < roadTypes.Rows.Count; ++index)
            {
                DataRow dataRow = roadTypes.Rows[index];
                dynamic item1 = new ExpandoObject();
                item1.Id = (int)dataRow["Id"];
                // The resource key is the road type with its spaces removed, so "Main Road" is
                // looked up as "MainRoad" in the EventConfigurator resources.
                item1.RoadType = HttpContext.GetGlobalResourceObject("EventConfigurator", ((string)dataRow["RoadType"]).Replace(" ", "")).ToString();
                var list = objectList;
                var item2 = item1;
                list.Add((object)item2);
            }
        }
        // With no road types the list is empty and the client receives sRoadTypes = [].
        string str = JsonConvert.SerializeObject((object)objectList);
        master.RegisterClientScriptResourceInHeader("\r\n\t\t\t\t\t\tvar sRoadTypes  = " + str + ";\r\n\t\t\t\t", false);
        DataTable systemParameter = config.GetSystemParameter("MapZoomLevel");
        // This requires at least one row in the MapZoomLevel result, and its Value is inserted
        // unquoted as a number.
        master.RegisterClientScriptResourceInHeader("\r\n\t\t\t\t\t\tvar MapZoomLevel = " + systemParameter.Rows[0]["Value"].ToString() + ";\r\n\t\t\t\t", false);
        // The closure base script is registered before any map library script is added.
        master.RegisterClientScriptResourceInHeader("UI/resources/openlayers/closure-library/closure/goog/base.js");
        if (this.mapServerType == (int)Global.MapServer.MAPGUIDE)
        {
            var javaScriptSerializer = new JavaScriptSerializer();
            if (omniaSettings["MAP_COORDINATES_SYSTEM"] != null)
                master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideCoordintateSystemWKT = '{0}';", omniaSettings["MAP_COORDINATES_SYSTEM"]), false);
            else
                master.RegisterClientScriptResourceInHeader("var mapGuideCoordintateSystemWKT = '';", false);
            if (omniaSettings["MAP_EXTENT"] != null)
            {
                // The four stored numbers are reordered into smaller-of-first-pair,
                // smaller-of-second-pair, larger-of-first-pair, larger-of-second-pair; for example
                // [10, 2, 5, 8] becomes [2, 5, 10, 8].
                double[] local = (double[])omniaSettings["MAP_EXTENT"];
                double[] numArray = new double[4]
                {
                    local[0] < local[1] ? local[0] : local[1],
                    local[2] < local[3] ? local[2] : local[3],
                    local[0] < local[1] ? local[1] : local[0],
                    local[2] < local[3] ? local[3] : local[2]
                };
                // A present extent is written as a JSON array, while the else branch writes an
                // empty object.
                master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideExtent = {0};", (object)javaScriptSerializer.Serialize((object)numArray)), false);
            }
            else
                master.RegisterClientScriptResourceInHeader("var mapGuideExtent = {};", false);
            if (omniaSettings["MAP_ZOOMLEVELS"] != null)
                master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideScales = {0};", (object)javaScriptSerializer.Serialize(omniaSettings["MAP_ZOOMLEVELS"])), false);
            else
                master.RegisterClientScriptResourceInHeader("var mapGuideScales = {};", false);
            string appSetting = ConfigurationManager.AppSettings["MapguideWebURL"];
            // A tile URL is built only when the MapguideWebURL app setting is non-empty and both
            // map settings are present; otherwise the client gets an empty string.
            if (!string.IsNullOrEmpty(appSetting) && omniaSettings["MAP_BASE_LAYER_GROUP_NAME"] != null && omniaSettings["MAP_DEFINITION_PATH"] != null)
            {
                string str1 = string.Format("{0}/mapagent/mapagent.fcgi?USERNAME=Anonymous&OPERATION=GETTILEIMAGE&VERSION=1.2.0&MAPDEFINITION={1}&BASEMAPLAYERGROUPNAME={2}&", (object)appSetting, omniaSettings["MAP_DEFINITION_PATH"], omniaSettings["MAP_BASE_LAYER_GROUP_NAME"]);
                // The {x}, {y} and {z} placeholders are appended after string.Format, which would
                // otherwise treat them as format items and throw FormatException; the client fills
                // them in per tile.
                string str2 = str1 + "tilecol={x}&tilerow={y}&scaleindex={z}";
                master.RegisterClientScriptResourceInHeader(string.Format("var mapGuideTileUrl = '{0}';", (object)str2), false);
            }
            else
                master.RegisterClientScriptResourceInHeader("var mapGuideTileUrl = '';", false);
        }
        if (this.mapServerType == (int)Global.MapServer.GMAP)
        {
            // Without a GoogleAPIKey app setting the placeholder text is used both for the
            // variable and for the Maps script URL below.
            master.RegisterClientScriptResourceInHeader("var sGoogleAPIKey = '" + (ConfigurationManager.AppSettings["GoogleAPIKey"] != null ? ConfigurationManager.AppSettings["GoogleAPIKey"] : "YOUR_GOOGLE_API_KEY") + "';", false);
            master.RegisterClientScriptResourceInHeader("https://maps.googleapis.com/maps/api/js?v=3&key=" + (ConfigurationManager.AppSettings["GoogleAPIKey"] != null ? ConfigurationManager.AppSettings["GoogleAPIKey"] : "YOUR_GOOGLE_API_KEY"));
        }
        if (this.mapServerType == (int)Global.MapServer.BING)
            master.RegisterClientScriptResourceInHeader("var sBingAPIKey = '" + (ConfigurationManager.AppSettings["BingAPIKey"] != null ? ConfigurationManager.AppSettings["BingAPIKey"] : "YOUR_BING_API_KEY") + "';", false);
        string str2_1 = Request["caller"] == null ? "" : Request["caller"].ToString();
        master.RegisterClientScriptResourceInHeader("\r\n                var sCaller = '" + HttpUtility.JavaScriptStringEncode(str2_1) + "';\r\n            ", false);
        // Declared as undefined first so the client can test it whether or not a panel is found
        // below.
        master.RegisterClientScriptResourceInHeader("var lcmPanelDetails = undefined;", false);
        // The lookup happens only for a non-blank event code and when the events engine client is
        // enabled.
        if (!string.IsNullOrWhiteSpace(eventCode) && this._eventsEngineClient.IsEnabled)
        {
            EventPanelInfosDto eventInfoByCode = this._eventsEngineClient.GetEventInfoByCode(eventCode);
            // The panel with the smallest panelToEventDistance is chosen; a null result or an
            // empty Infos list gives no panel.
            EventPanelInfo eventPanelInfo = eventInfoByCode == null ? (EventPanelInfo)null : eventInfoByCode.Infos.OrderBy<EventPanelInfo, double>((Func<EventPanelInfo, double>)(i => i.panelToEventDistance)).FirstOrDefault<EventPanelInfo>();
            if (eventPanelInfo != null)
            {
                // The corridor id for the chosen panel is fetched from the service and sent with
                // the panel id and name.
                var corridorByPanel = wsGartatro.GetCorridorByPanel(eventPanelInfo.panelId);
                var anonymousType = new
                {
                    panelId = eventPanelInfo.panelId,
                    panelName = eventPanelInfo.panelName,
                    corridorId = corridorByPanel
                };
                // This assigns to the variable declared above rather than declaring it again.
                master.RegisterClientScriptResourceInHeader("\r\n\t\t\t\t\tlcmPanelDetails = " + new JavaScriptSerializer().Serialize((object)anonymousType) + ";\r\n\t\t\t\t\t", false);
            }
        }
        // The injected function sends a synchronous POST to EventManagerHandler.ashx as the header
        // loads and stores the decoded reply in colorClassSeverity; on failure the value stays
        // null.
        master.RegisterClientScriptResourceInHeader("\r\n                    var colorClassSeverity = null;\r\n\r\n                   function getClassSeverity()\r\n\t\t\t{\r\n\t\t\t\tvar classSeverity = '';\r\n\t\t\t\tvar url = './EventManagerHandler.ashx?request=colorseverity';\r\n\t\t\t\tExt.Ajax.request({\r\n\r\n\t\t\t\tmethod: 'POST',\r\n            url: url,\r\n            params: { },\r\n            async: false,\r\n            success: function(response) {\r\n\t\t\t\tclassSeverity = Ext.util.JSON.decode(response.responseText);\r\n\t\t\t\tcolorClassSeverity = classSeverity;\r\n\t\t\t},\r\n            failure: function(response) {\r\n\r\n\t\t\t},\r\n        })\r\n}\r\ngetClassSeverity();\r\n                ", false);
        var user = (User)HttpContext.Current.Session["currentUser"];
        // Without a current user in session nothing after this point is registered, including the
        // map, grid, workflow and page scripts.
        if (user == null) return;
        master.RegisterClientScriptResourceInHeader(" var isRTL = " + (RTL.IsSupported(this.Session) ? "true" : "false") + ";", false);
        master.RegisterClientScriptResourceInHeader("var VirtualPath = '" + ConfigurationManager.AppSettings["AttachmentsTempDirVirtual"] + "'", false);
        master.RegisterClientScriptResourceInHeader("var OmniaVersion = 2;", false);
        master.RegisterClientScriptResourceInHeader("var xmapServerType = " + (object)this.mapServerType + ";", false);
        master.RegisterClientScriptResourceInHeader(MapHelper.InitMapExtent(this.Session), false);
        // GetJSFrameworkRoot is prefixed directly, so an empty root gives the relative path
        // "openlayers5.3/ol.css".
        master.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "openlayers5.3/ol.css");
        master.RegisterClientStyleResourceInHeader("UI/resources/openlayers/v4.0.1/ol.css");
        master.RegisterClientStyleResourceInHeader("UI/resources/openlayers/v4.0.1/ol.css");
        master.RegisterClientStyleResourceInHeader("Css/eventconfigurator.css");
        // OpenLayers is served through FileHandler.ashx using the same framework-root prefix as
        // its stylesheet.
        master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "openlayers5.3/ol.js&cache=1");
        master.RegisterClientScriptResourceInHeader("Frontend/2/js/functions.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventConfigurator.js");
        master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapClusterBackgrounds.js");
        // The provider list script is registered before the grid, workflow and page scripts that
        // follow.
        master.RegisterClientScriptResourceInHeader(GetProvidersAndNetworkStuff(), false);
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ResponsePlanGrid.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nWorkflowTodoList.js");
        // The user id is written before the workflow scripts are registered.
        master.RegisterClientScriptResourceInHeader("var currentUserId = " + (object)user._iUserID + "; ", false);
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowTemplate.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowGrid.js");
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventConfigurator.js");
        master.RegisterClientScriptResourceInHeader("Scripts/Typo/en_US.dic", true);
        master.RegisterClientScriptResourceInHeader("Scripts/Typo/en_US.aff", true);
        master.RegisterClientScriptResourceInHeader("Scripts/Typo/typo.js", true);
        master.RegisterClientScriptResourceInHeader("Scripts/Typo/spellCheckEditor.js", true);
        master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EventConfigurator.js");
    }

    public override string GetPageAccessFunctionCode()
    {
        // Returns the fixed access function code this page reports through the base page override.
        return "MAPVIEW_ACCESS";
    }

    /// <summary>
    /// Tries int first, then bool, then falls back to an encoded quoted string: "007" gives 7,
    /// "True" gives true because bool.TryParse ignores case, and "abc" gives 'abc'.
    /// </summary>
    private static string ToScriptLiteral(string value)
    {
        int number;
        bool flag;
        if (int.TryParse(value, out number))
            return number.ToString(CultureInfo.InvariantCulture);
        if (bool.TryParse(value, out flag))
            return flag ? "true" : "false";
        return "'" + HttpUtility.JavaScriptStringEncode(value) + "'";
    }

    /// <summary>
    /// Builds the script that declares gartatroNetworkStarterLayer and fills mapProviderList from the
    /// provider XML file. Any exception returns the two variables with an empty layer name and an
    /// empty list.
    /// </summary>
    public string GetProvidersAndNetworkStuff()
    {
        try
        {
            // When the app setting is absent the starter layer defaults to "arcs".
            string str1 = ConfigurationManager.AppSettings["GartatroNetworkStarterLayer"] == null ? "arcs" : ConfigurationManager.AppSettings["GartatroNetworkStarterLayer"].ToString();
            string str2 = "var gartatroNetworkStarterLayer = '" + str1 + "';";
            string str3 = "var mapProviderList = [];";
            // The provider file path is resolved with Server.MapPath; when the file does not exist
            // the result holds only the two declarations with an empty list.
            string path1 = ConfigurationManager.AppSettings["ProviderList"] == null ? "../WebData/UI/map/providers.xml" : ConfigurationManager.AppSettings["ProviderList"].ToString();
            if (System.IO.File.Exists(this.Server.MapPath(path1)))
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // loaded.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(this.Server.MapPath(path1));
                // The XPath matches provider elements at any depth in the document.
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("//provider");
                if (xmlNodeList != null)
                {
                    foreach (XmlNode xmlNode1 in xmlNodeList)
                    {
                        string innerText1 = xmlNode1.SelectSingleNode("code") != null ? xmlNode1.SelectSingleNode("code").InnerText : string.Empty;
                        string innerText2 = xmlNode1.SelectSingleNode("name") != null ? xmlNode1.SelectSingleNode("name").InnerText : string.Empty;
                        string innerText3 = xmlNode1.SelectSingleNode("url") != null ? xmlNode1.SelectSingleNode("url").InnerText : string.Empty;
                        // Missing child elements get default text, and flags and numbers are later
                        // written unquoted, so their values must be valid JavaScript literals.
                        string innerText4 = xmlNode1.SelectSingleNode("enabled") != null ? xmlNode1.SelectSingleNode("enabled").InnerText : "false";
                        string innerText5 = xmlNode1.SelectSingleNode("haslayerlibrary") != null ? xmlNode1.SelectSingleNode("haslayerlibrary").InnerText : "false";
                        string innerText6 = xmlNode1.SelectSingleNode("enableRefresh") != null ? xmlNode1.SelectSingleNode("enableRefresh").InnerText : "false";
                        string innerText7 = xmlNode1.SelectSingleNode("isbaselayer") != null ? xmlNode1.SelectSingleNode("isbaselayer").InnerText : "false";
                        string innerText8 = xmlNode1.SelectSingleNode("minResolution") != null ? xmlNode1.SelectSingleNode("minResolution").InnerText : "0";
                        string innerText9 = xmlNode1.SelectSingleNode("maxResolution") != null ? xmlNode1.SelectSingleNode("maxResolution").InnerText : "700";
                        string innerText10 = xmlNode1.SelectSingleNode("visible") != null ? xmlNode1.SelectSingleNode("visible").InnerText : "true";
                        string innerText11 = xmlNode1.SelectSingleNode("extent") != null ? xmlNode1.SelectSingleNode("extent").InnerText : "";
                        string innerText12 = xmlNode1.SelectSingleNode("resolution") != null ? xmlNode1.SelectSingleNode("resolution").InnerText : "";
                        string innerText13 = xmlNode1.SelectSingleNode("projection") != null ? xmlNode1.SelectSingleNode("projection").InnerText : "";
                        string innerText14 = xmlNode1.SelectSingleNode("type") != null ? xmlNode1.SelectSingleNode("type").InnerText : "Tile";
                        string innerText15 = xmlNode1.SelectSingleNode("unit") != null ? xmlNode1.SelectSingleNode("unit").InnerText : "m";
                        // A provider is kept when at least one of code, name or url is non-empty
                        // and enabled is exactly "true"; "True" or "1" skips it.
                        if (!string.IsNullOrEmpty(innerText1) || !string.IsNullOrEmpty(innerText2) || !string.IsNullOrEmpty(innerText3))
                        {
                            if (!(innerText4 != "true"))
                            {
                                string str4;
                                // The params element is optional; without it the provider gets an
                                // empty params array.
                                XmlNode xmlNode2 = xmlNode1.SelectSingleNode("params") != null ? xmlNode1.SelectSingleNode("params") : (XmlNode)null;
                                string str5 = "[";
                                int num = 1;
                                if (xmlNode2 != null)
                                foreach (XmlNode childNode in xmlNode2.ChildNodes)
                                {
                                    string name = childNode.Name;
                                    // Every child of params must carry a type attribute, because a
                                    // missing one throws and the outer catch then returns the
                                    // empty fallback for all providers.
                                    string innerText16 = childNode.Attributes["type"].InnerText;
                                    string innerText17 = childNode.InnerText;
                                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(innerText16) && !string.IsNullOrEmpty(innerText17))
                                    {
                                        string str6 = "{ 'name': '" + name + "', 'value': '" + innerText17 + "', 'type': '" + innerText16 + "' }";
                                        // A comma is added unless the child is the last child
                                        // node, so with three children commas follow the first
                                        // two.
                                        if (num != xmlNode2.ChildNodes.Count)
                                            str6 += ",";
                                        str5 += str6;
                                    }
                                    ++num;
                                }
                                string str7 = str5 + "]";
                                // The url is wrapped in decodeURIComponent so the XML can hold an
                                // encoded URL, and extent and resolution are written as comma
                                // lists inside brackets.
                                str4 = "\r\n                                        mapProviderList.push({\r\n                                            code: '" + innerText1 + "',\r\n                                            name: '" + innerText2 + "',\r\n                                            url: decodeURIComponent('" + innerText3 + "'),\r\n                                            haslayerlibrary: " + innerText5 + ",\r\n                                            enableRefresh: " + innerText6 + ",\r\n                                            isbaselayer: " + innerText7 + ",\r\n                                            projection: '" + innerText13 + "',\r\n                                            unit: '" + innerText15 + "',\r\n                                            extent: [" + innerText11 + "],\r\n                                            resolution: [" + innerText12 + "],\r\n                                            minResolution: " + innerText8 + ",\r\n                                            maxResolution: " + innerText9 + ",\r\n                                            visible: " + innerText10 + ",\r\n                                            type: '" + innerText14 + "',\r\n                                            params: " + str7 + "\r\n                                        });\r\n                                    ";
                                str3 += str4;
                            }
                        }
                    }
                }
            }
            // The starter-layer declaration comes first, followed by the list declaration and then
            // one push call per kept provider.
            return str2 + str3;
        }
        catch (Exception)
        {
            // Any exception, such as a malformed XML file, yields both variables with an empty
            // layer name and an empty list.
            return "var gartatroNetworkStarterLayer = '';var mapProviderList = [];";
        }
    }

    /// <summary>
    /// Returns the JSFrameworkRoot app setting, or an empty string when it is missing, empty or
    /// reading it throws; a non-empty value needs a trailing slash, since "Scripts/" gives
    /// "Scripts/openlayers5.3/ol.css".
    /// </summary>
    public static string GetJSFrameworkRoot()
    {
        string str = string.Empty;
        try
        {
            if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["JSFrameworkRoot"]))
                str = ConfigurationManager.AppSettings["JSFrameworkRoot"];
        }
        catch
        {
        }
        return str;
    }
}
