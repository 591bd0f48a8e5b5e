/*
 * Sets up the traffic scenarios page on the server side and hands its settings to client script.
 * Page_Load builds an ExtJS border layout: a center panel plus a fixed-width menu panel on the
 * east side when RTL.IsSupported(Session) is true, or on the west side otherwise.
 * TrafficScenarios_PreRender runs on the first request only and fills the page header with map
 * styles, libraries, handler-served scripts and inline variables taken from AppSettings and
 * Global.OmniaSettings. GetProvidersAndNetworkStuff turns a provider XML file into script that
 * pushes entries onto mapProviderList. The mapServerType field is set in PreRender, then decides
 * which map key variable is emitted and is passed to the client as xmapServerType.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.IO;

public partial class TrafficScenarios : OMNIAPage
{
    /// <summary>
    /// Keeps the value 4 unless Global.OmniaSettings gives a MAP_SERVER_TYPE entry. A missing key
    /// yields null, and unboxing null to int throws, so the swallowed exception in PreRender leaves
    /// this default in place.
    /// </summary>
    private int mapServerType = 4;

    /// <summary>
    /// The page's access function code, supplied to the OMNIAPage base class through this override.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "TRAFFIC_SCENARIOS_ACCESS";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        OMNIA mpage = (OMNIA)Master;

        mpage.FrameWorkVersion = OMNIA.ExtJSVersion.v510;

        this.Layout.is4Layout = true;
        // The handler is attached on every request, postbacks included, but its body only acts
        // when IsPostBack is false.
        this.PreRender += TrafficScenarios_PreRender;

        Master.Page.Header.Title = "OMNIA " + this.GetGlobalResourceObject("MenuResources", "TrafficScenariosLabel").ToString();

        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        // Convert.ToInt32 returns 0 for a missing (null) setting, so no UIVersion entry means the
        // older width of 535. A non-numeric value throws here.
        bool isUIv2 = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]) == 2;
        
        if (RTL.IsSupported(Session))
        {
            this.Layout.EastRegion.Visible = true;
            this.Layout.EastRegion.Layout = "fit";
            // Width, minimum and maximum are all set to the same value, for example 520 when
            // UIVersion is 2. The splitter is shown, but the panel cannot be resized away from
            // that width.
            this.Layout.EastRegion.Width = isUIv2 ? 520 : 535;
            this.Layout.EastRegion.MinimumSize = isUIv2 ? 520 : 535;
            this.Layout.EastRegion.MaximumSize = isUIv2 ? 520 : 535;
            this.Layout.EastRegion.Split = true;
            this.Layout.WestRegion.Collapsed = false;
            this.Layout.EastRegion.AddComponent(new ExtJavascriptControl("tsMenuPanelID", "menuPanel"));
        }
        else
        {
            this.Layout.WestRegion.Visible = true;
            this.Layout.WestRegion.Layout = "fit";
            this.Layout.WestRegion.Width = isUIv2 ? 520 : 535;
            this.Layout.WestRegion.MinimumSize = isUIv2 ? 520 : 535;
            this.Layout.WestRegion.MaximumSize = isUIv2 ? 520 : 535;
            this.Layout.WestRegion.Split = true;
            this.Layout.WestRegion.Collapsed = false;
            this.Layout.WestRegion.AddComponent(new ExtJavascriptControl("tsMenuPanelID", "menuPanel"));
        }

        if (!IsPostBack)
        {
            // Produces, for example, "var menuPanelRegion = 'west';" in a left-to-right session.
            var layoutRegion = string.Format("var menuPanelRegion = '{0}';",RTL.IsSupported(Session) ? "east" : "west");
            // The calls that pass false give inline script text, while the one-argument calls give
            // a resource path or URL.
            mpage.RegisterClientScriptResourceInHeader(layoutRegion,false);
        }
    }


    private void TrafficScenarios_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            OMNIA mpage = (OMNIA)Master;

            // Registered only on the first load, along with the rest of this block. Map styles and
            // helper libraries are listed before the map and page scripts further down.
            mpage.RegisterClientStyleResourceInHeader("UI/resources/openlayers/v3.20.1/ol.css");
            mpage.RegisterClientStyleResourceInHeader("UI/resources/openlayers/olgm/ol3gm.css");

            mpage.RegisterClientScriptResourceInHeader("UI/resources/openlayers/closure-library/closure/goog/base.js");
            mpage.RegisterClientScriptResourceInHeader("Scripts/proj4.js");

            mpage.RegisterClientScriptResourceInHeader("UI/resources/jquery-2.1.4.min.js");
            mpage.RegisterClientScriptResourceInHeader("UI/resources/bootstrap-3.3.5.min.js");
            mpage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Hashtable.js");
            mpage.RegisterClientScriptResourceInHeader(MapHelper.InitMapExtent(Session), false);

            try
            {
                System.Collections.Hashtable omniaSettings = Global.OmniaSettings;
                // Both a missing key and a value that is not a boxed int throw here. The empty
                // catch then keeps the default from the field.
                mapServerType = (int)omniaSettings["MAP_SERVER_TYPE"];
            }
            catch
            {
            }

            // Only one key is emitted, chosen by matching the server type against
            // Global.MapServer. For GMAP the same AppSettings GoogleAPIKey value feeds both the
            // sGoogleAPIKey variable and the key query parameter of the Maps API script URL. If
            // that setting is missing, a fixed literal is used in both places.
            if (mapServerType == (int)Global.MapServer.GMAP)
            {
                mpage.RegisterClientScriptResourceInHeader("var sGoogleAPIKey = '" + (System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"] != null ? System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"] : "YOUR_GOOGLE_API_KEY") + "';", false);

                mpage.RegisterClientScriptResourceInHeader("https://maps.googleapis.com/maps/api/js?v=3&key=" + (System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"] != null ? System.Configuration.ConfigurationManager.AppSettings["GoogleAPIKey"] : "YOUR_GOOGLE_API_KEY"));
            }
            // BING only gets a client variable. No external script URL is registered for it here.
            if (mapServerType == (int)Global.MapServer.BING)
            {
                mpage.RegisterClientScriptResourceInHeader("var sBingAPIKey = '" + (System.Configuration.ConfigurationManager.AppSettings["BingAPIKey"] != null ? System.Configuration.ConfigurationManager.AppSettings["BingAPIKey"] : "YOUR_BING_API_KEY") + "';", false);
            }

            mpage.RegisterClientScriptResourceInHeader("UI/resources/openlayers/v4.0.1/ol.js");

            mpage.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/Ext.ux/lz-string.min.js");

            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapCluster.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIntersectionToolbar.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapHelper.js&cache=1");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapHelper.js&cache=1");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=commonActions.js");

            int webSocketPort = 0;
            // TryParse sets the port to 0 when the setting is missing or not a number. The next
            // line then replaces any value of 0 or below with 8082. For example, "9000" gives
            // 9000, while "abc" or "-1" gives 8082.
            int.TryParse(System.Configuration.ConfigurationManager.AppSettings["serverWSPort"], out webSocketPort);
            webSocketPort = webSocketPort > 0 ? webSocketPort : 8082;
            string wsport = "var serverWSPort = " + webSocketPort.ToString() + ";";
            mpage.RegisterClientScriptResourceInHeader(wsport,false);

            // Passes on the resolved server type, which is either the settings value or the field
            // default of 4.
            mpage.RegisterClientScriptResourceInHeader("var xmapServerType = " + mapServerType.ToString() + ";",false);

            // The setting is inserted without quotes, so it must be a valid JavaScript literal.
            // When it is absent, the literal 1 is used.
            mpage.RegisterClientScriptResourceInHeader("var googleMapViewType = " + (System.Configuration.ConfigurationManager.AppSettings["googleMapViewType"] != null ? System.Configuration.ConfigurationManager.AppSettings["googleMapViewType"].ToString() : "1") + ";",false);

            mpage.RegisterClientScriptResourceInHeader("var mapIsClustered = false;",false);

            // Unlike googleMapViewType, this setting is wrapped in single quotes. When it is
            // missing, a fixed default path string is emitted instead.
            mpage.RegisterClientScriptResourceInHeader("var gartatroPhysicalPath = " + (System.Configuration.ConfigurationManager.AppSettings["GartatroPhysicalPath"] != null ? "'" + System.Configuration.ConfigurationManager.AppSettings["GartatroPhysicalPath"].ToString() + "'" : "'C%3A\\GARTATRO\\GUI\\gartatro'") + ";",false);
            // A missing GartatroVersion becomes an empty JavaScript string rather than leaving the
            // variable undefined.
            mpage.RegisterClientScriptResourceInHeader("var gartatroVersion = " + (System.Configuration.ConfigurationManager.AppSettings["GartatroVersion"] != null ? "'" + System.Configuration.ConfigurationManager.AppSettings["GartatroVersion"].ToString() + "'" : "''") + ";",false);

            mpage.RegisterClientScriptResourceInHeader(GetProvidersAndNetworkStuff(),false);


            // This setting is checked with IsNullOrEmpty, so an empty value also falls back to the
            // default URL. The neighbouring settings fall back only when they are null.
            mpage.RegisterClientScriptResourceInHeader("var gartatroPointControlServiceUrl = '" + (String.IsNullOrEmpty(ConfigurationManager.AppSettings["GartatroPointControlServiceUrl"]) ? "http://localhost/GartatroPointControlService/" : ConfigurationManager.AppSettings["GartatroPointControlServiceUrl"]) + "';",false);

            MapScripts ms = new MapScripts();

            WebDesktopApp.WS_Configuration.WS_Configuration wsC = new WebDesktopApp.WS_Configuration.WS_Configuration();

            // Inline script from MapScripts.GetActionScript, registered before the map and
            // scenario scripts below.
            mpage.RegisterClientScriptResourceInHeader(ms.GetActionScript(true), false);

            mpage.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/MapPopup.js&cache=0");

            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=LayerSwitcherExtended.js");

            mpage.RegisterClientScriptResourceInHeader("Scripts/MapClusterBackgrounds.js");

            // The scenario scripts are listed last, after the map libraries, the i18n files and
            // the inline variables above.
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=GenericOmniaMap.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TrafficScenarioMap.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TSGrid.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TrafficScenarioDetails.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TrafficScenarioWestPanel.js");
            mpage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TrafficScenario.js");

        }
    }

    /// <summary>
    /// Builds script that declares gartatroNetworkStarterLayer and mapProviderList, with one push per
    /// enabled provider. On any exception both are still declared, empty, so client code that reads
    /// them still finds them.
    /// </summary>
    public string GetProvidersAndNetworkStuff()
    {
        try
        {
            // Falls back to "arcs" when the setting is absent. The value ends up in single quotes
            // in the client script.
            string gartatroNetworkStarterLayer = System.Configuration.ConfigurationManager.AppSettings["GartatroNetworkStarterLayer"] != null ? System.Configuration.ConfigurationManager.AppSettings["GartatroNetworkStarterLayer"].ToString() : "arcs";

            string retString = "var gartatroNetworkStarterLayer = '" + gartatroNetworkStarterLayer + "';";

            string cs = "var mapProviderList = [];";

            
            // The path goes through Server.MapPath, so it is relative to the application. If no
            // file exists there, only the two declarations are returned and mapProviderList stays
            // empty.
            string providersFile = System.Configuration.ConfigurationManager.AppSettings["ProviderList"] != null ? System.Configuration.ConfigurationManager.AppSettings["ProviderList"].ToString() : "../WebData/UI/map/providers.xml";
            if (System.IO.File.Exists(Server.MapPath(providersFile)))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Server.MapPath(providersFile));

                // The "//provider" query matches provider elements at any depth in the document.
                XmlNodeList providerList = xDoc.SelectNodes("//provider");

                if (providerList != null)
                {
                    foreach (XmlNode providerNode in providerList)
                    {
                        string code = providerNode.SelectSingleNode("code") != null ? providerNode.SelectSingleNode("code").InnerText : String.Empty;
                        string name = providerNode.SelectSingleNode("name") != null ? providerNode.SelectSingleNode("name").InnerText : String.Empty;
                        string url = providerNode.SelectSingleNode("url") != null ? providerNode.SelectSingleNode("url").InnerText : String.Empty;
                        // Each child element is optional, and a missing one gets the default
                        // shown. For example, a provider without enabled is treated as "false",
                        // and one without maxResolution gets 700.
                        string enabled = providerNode.SelectSingleNode("enabled") != null ? providerNode.SelectSingleNode("enabled").InnerText : "false";
                        string haslayerlibrary = providerNode.SelectSingleNode("haslayerlibrary") != null ? providerNode.SelectSingleNode("haslayerlibrary").InnerText : "false";
                        string isbaselayer = providerNode.SelectSingleNode("isbaselayer") != null ? providerNode.SelectSingleNode("isbaselayer").InnerText : "false";
                        string minResolution = providerNode.SelectSingleNode("minResolution") != null ? providerNode.SelectSingleNode("minResolution").InnerText : "0";
                        string maxResolution = providerNode.SelectSingleNode("maxResolution") != null ? providerNode.SelectSingleNode("maxResolution").InnerText : "700";
                        string extent = providerNode.SelectSingleNode("extent") != null ? providerNode.SelectSingleNode("extent").InnerText : "";
                        string resolution = providerNode.SelectSingleNode("resolution") != null ? providerNode.SelectSingleNode("resolution").InnerText : "";
                        string projection = providerNode.SelectSingleNode("projection") != null ? providerNode.SelectSingleNode("projection").InnerText : "";
                        string type = providerNode.SelectSingleNode("type") != null ? providerNode.SelectSingleNode("type").InnerText : "Tile";
                        string unit = providerNode.SelectSingleNode("unit") != null ? providerNode.SelectSingleNode("unit").InnerText : "m";
                        

                        // A provider is kept if at least one of code, name or url is non-empty.
                        if (!String.IsNullOrEmpty(code) || !String.IsNullOrEmpty(name) || !String.IsNullOrEmpty(url))
                        {

                            Uri intUrl;
                            bool isHttpProto = Uri.TryCreate(url, UriKind.Absolute, out intUrl) && intUrl.Scheme == Uri.UriSchemeHttp;

                            // This is an exact, case-sensitive comparison, so only the text "true"
                            // enables a provider.
                            if (enabled == "true")
                            {
                                // Check if there's a "params" section
                                XmlNode paramsNode = providerNode.SelectSingleNode("params") != null ? providerNode.SelectSingleNode("params") : null;
                                // Builds a JavaScript array literal of objects with single-quoted
                                // strings, for example "[{ 'name': 'LAYERS', 'value': 'x', 'type':
                                // 'string' }]".
                                string paramsString = "[";
                                // pCounter is the 1-based position among all child nodes, text and
                                // comment nodes included. A comma is added after an entry unless
                                // it sits at the last child position. With three element children,
                                // positions 1 and 2 get commas and position 3 does not.
                                int pCounter = 1;
                                if (paramsNode != null)
                                {
                                    foreach (XmlNode p in paramsNode.ChildNodes)
                                    {
                                        if (p.NodeType != XmlNodeType.Element)
                                        {
                                            // Non-element nodes produce no entry but still advance
                                            // the position, so the last-child test stays aligned
                                            // with ChildNodes.Count.
                                            pCounter++;
                                            continue;
                                        }
                                        string pName = p.Name;
                                        string pType = p.Attributes["type"].InnerText;
                                        string pValue = p.InnerText;

                                        if (!string.IsNullOrEmpty(pName) && !string.IsNullOrEmpty(pType) && !string.IsNullOrEmpty(pValue))
                                        {
                                            string paramJsonString = "{ 'name': '" + pName + "', 'value': '" + pValue + "', 'type': '" + pType + "' }";
                                            if (pCounter != paramsNode.ChildNodes.Count)
                                                paramJsonString += ",";

                                            paramsString += paramJsonString;
                                        }
                                        pCounter++;
                                    }
                                }
                                paramsString += "]";

                                // XML values are pasted straight into the script. haslayerlibrary,
                                // isbaselayer, minResolution and maxResolution go in without
                                // quotes, so they must be valid JavaScript literals. extent and
                                // resolution sit inside brackets, so they hold comma-separated
                                // numbers such as "0,0,100,100". url goes through
                                // decodeURIComponent, so the XML may hold it percent-encoded.
                                string newProviderStr = @"
                                        mapProviderList.push({
                                            code: '" + code + @"',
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
                                            type: '" + type + @"',
                                            params: " + paramsString + @"
                                        });
                                    ";

                                cs += newProviderStr;

                            }
                        }
                    }
                }
            }

            // The layer declaration comes first, then "var mapProviderList = [];", then one push
            // per enabled provider in document order.
            return retString + cs;
        
        }
        catch (Exception e)
        {
            return "var gartatroNetworkStarterLayer = '';var mapProviderList = [];";
        }

    }

}
