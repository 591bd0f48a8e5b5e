/*
 * Prepares the map search page. Page_Load picks the asset component the client opens first: from
 * the user's rights, then from an optional layerEdit list, and on the first request from cluster
 * feature names. It also sets the west panel's context from the context parameter. The choice is
 * kept in a field so the PreRender handler, which runs afterwards, can write it into the header as
 * objtype. Alongside it go map parameters, bounds, a UI version and a minor-paths flag from a
 * configuration web service, before the cluster localization and map search scripts are added.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Configuration;

public class MapSearch : OMNIAPage
{
    /// <summary>
    /// West panel control whose context, cluster flags and layer-edit flags are filled in
    /// Page_Load.
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// Positional lookup for the layerEdit flags: the first enabled flag i selects assets[i].
    /// </summary>
    private string[] assets = new string[] { "tc", "cctv", "vms", "environment", "parkings", "parkings", "tunnel"};

    /// <summary>
    /// Component the client opens first; it stays empty when no right matches and no later rule
    /// sets it.
    /// </summary>
    private string component = "";

    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        this.Layout.is4Layout = true;
        this.PreRender += new EventHandler(MapSearch_PreRender);
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        this.Layout.WestRegion.Visible = true;



        // Read on every request but used only on the first one, to choose the panel context.
        string context = Request["context"];

        // Create user right instance
        OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

        ArrayList enabledComponents = new ArrayList();


        // Rights are checked in a fixed priority order and the first accessible area wins. For
        // example, a user with CCTV and VMS but no traffic control or AVL access gets "cctv".
        if (rights.UserCanAccess("TRAFFIC_CONTROL"))
        {
            component = "tc";
        }
        else if (rights.UserCanAccess("AVL"))
        {
            component = "avl";
        }
        else if (rights.UserCanAccess("CCTV"))
        {
            component = "cctv";
        }


        else if (rights.UserCanAccess("VMS"))
        {
            component = "vms";
        }

        else if (rights.UserCanAccess("STREETLIGHTS"))
        {
            component = "streetlights";
        }


        else if (rights.UserCanAccess("PUBLIC_TRANSPORT"))
        {
            component = "publictransport";
        }

        else if (rights.UserCanAccess("PARKINGS"))
        {
            component = "parkings";
        }
        else if (rights.UserCanAccess("ENVIRONMENT"))
        {
            component = "environment";
        }
        else if (rights.UserCanAccess("LPR"))
        {
            component = "lpr";
        }
        else if (rights.UserCan("ACTIVATE_EMERGENCYROUTE", OmniaUserRights.OBJECT_TYPE.SYSTEM))
        {
            // This area is granted by an action right on the system object rather than by an
            // access right.
            component = "greenstreets";
        }
        else if (rights.UserCanAccess("NETWORK_PATHS"))
        {
            component = "path";
        }
        else if (rights.UserCanAccess("TUNNEL"))
        {
            component = "tunnel";
        }


        // All six layer flags default to enabled; layerEdit overrides them by position. For
        // example, "false,true" gives false, true, true, true, true, true, so component becomes
        // assets[1] = "cctv".
        bool[] layerEditConfiguration = new bool[] { true, true, true, true, true, true };
        string layerEdit = Request["layerEdit"];
        if (!string.IsNullOrEmpty(layerEdit))
        {
            string[] configurationParams = layerEdit.Split(',');
            for (int i = 0; i < configurationParams.Length; i++)
            {
                // Boolean.Parse accepts only true or false, case-insensitive and
                // whitespace-trimmed, and throws on anything else.
                layerEditConfiguration[i] = Boolean.Parse(configurationParams[i]);
            }

            for (int i = 0; i < layerEditConfiguration.Length; i++)
            {
                // The first enabled flag replaces the rights-based choice; if every flag is false,
                // the earlier value stays.
                if (layerEditConfiguration[i])
                {
                    component = assets[i];
                    break;
                }
            }
        }

        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "MapSearchLabel").ToString();

        if (!IsPostBack)
        {
            string clusterFeatures = Request["clusterFeatures"];
            if (clusterFeatures != null)
            {
                // Features are matched by substring, so any text containing e.g. "camera" sets the
                // CCTV flag.
                _westPanel.ClusterHasTc = clusterFeatures.Contains("controller") || clusterFeatures.Contains("detection_unit") || clusterFeatures.Contains("roadsideunit");
                _westPanel.ClusterHasCCTV = clusterFeatures.Contains("camera");
                _westPanel.ClusterHasPath = clusterFeatures.Contains("path");
                _westPanel.ClusterHasVms = clusterFeatures.Contains("vms");
                _westPanel.ClusterHasLpr = clusterFeatures.Contains("lprunit");
                _westPanel.ClusterHasAvl = clusterFeatures.Contains("vehicle");
                _westPanel.ClusterHasParkings = clusterFeatures.Contains("parking");
                _westPanel.ClusterHasEnvironment = clusterFeatures.Contains("environmentsensor");
                _westPanel.ClusterHasGreenStreets = clusterFeatures.Contains("emergencyroutelist");
                _westPanel.ClusterHasTunnel = clusterFeatures.Contains("tunnel");

                // The cluster contents override all earlier choices, in their own priority order;
                // if no known feature is present, the result still falls to "tunnel".
                component = _westPanel.ClusterHasTc ? "tc" :
                            _westPanel.ClusterHasCCTV ? "cctv" :
                            _westPanel.ClusterHasPath ? "path" :
                            _westPanel.ClusterHasVms ? "vms" :
                            _westPanel.ClusterHasLpr ? "lpr" :
                            _westPanel.ClusterHasAvl ? "avl" :
                            _westPanel.ClusterHasParkings ? "parkings" :
                            _westPanel.ClusterHasEnvironment ? "environment" :
                            _westPanel.ClusterHasGreenStreets ? "greenstreets" : "tunnel";
            }

            // An unrecognised context leaves PanelContext untouched; only the add and remove item
            // contexts pass the layer-edit flags.
            if (string.IsNullOrEmpty(context))
            {
                _westPanel.PanelContext = "mapsearch";
            }
            else if (context == "cluster")
            {
                _westPanel.PanelContext = "mapclusterpopup";
            }
            else if (context == "additem" ||
                context == "removeitem")
            {
                _westPanel.PanelContext = "maptoolconfigurator";
                _westPanel.LayerEdit = layerEditConfiguration;
            }
            else if (context == "corridorAddItem")
            {
                _westPanel.PanelContext = "corridorConfigurator";
            }
        }
    }
    private void MapSearch_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            OMNIA master = ((OMNIA)Master);
            // Stays 1 only when conversion throws; a missing setting converts from null to 0
            // without throwing.
            int UIVersion = 1;
            try
            {
                UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            }
            catch
            {
                //NOP
            }

            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion + ";", false);

            // Absent parameters become empty strings so each can sit inside quotes in the script.
            string mapID = Request["mapId"] == null ? "" : Request["mapId"].ToString();
            string mapDate = Request["mapDate"] == null ? "" : Request["mapDate"].ToString();
            string mapContext = Request["mapContext"] == null ? "" : Request["mapContext"].ToString();
            string context = Request["context"] == null ? "" : Request["context"].ToString();
            string caller = Request["caller"] == null ? "" : Request["caller"].ToString();
            string mapDayType = Request["mapDayType"] == null ? "" : Request["mapDayType"].ToString();

            //Leggiamo il parametro Minor Paths Drawing Visualizer:
            int showMinorPaths = IsShowMinorPaths();

            // Text values are JavaScript-string-encoded because they land inside single quotes,
            // while numbers are written bare. Each bound is emitted only if it parses as a float,
            // otherwise it is left blank, e.g. x1=12.5&x2=abc starts the array [12.5, , ...].
            master.RegisterClientScriptResourceInHeader(@"
            var sPageContext = '" + HttpUtility.JavaScriptStringEncode(context) + @"';
            var sCaller = '" + HttpUtility.JavaScriptStringEncode(caller) + @"';       
            var showMinorPathsDefaultConfig = " + showMinorPaths + @";       
            var objtype = '" + HttpUtility.JavaScriptStringEncode(component) + @"';" +
                "var MCmapID = '" + HttpUtility.JavaScriptStringEncode(mapID) + "';" +
                "var sMapDate = '" + HttpUtility.JavaScriptStringEncode(mapDate) + "';" +
                "var sMapContext = '" + HttpUtility.JavaScriptStringEncode(mapContext) + "';" +
                "var sMapDayType = '" + HttpUtility.JavaScriptStringEncode(mapDayType) + "';" +
                "var OmniaVersion = " + UIVersion + ";\r\n\t\t\t" +
                "var currentBounds = [" + NumericOrEmpty(Request["x1"]) + ", " + NumericOrEmpty(Request["x2"]) + ", " + NumericOrEmpty(Request["y1"]) + ", " + NumericOrEmpty(Request["y2"]) + @"];
            ", false);


            #region ext.ux
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Hashtable.js");

            #endregion


            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapCluster.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaMapSearch.js");
        }
    }

    /// <summary>
    /// Returns the raw text only when it parses as an invariant-culture float, so a decimal point
    /// is required and a comma is rejected, e.g. "1,5" yields empty.
    /// </summary>
    private static string NumericOrEmpty(string value)
    {
        double parsed;
        return !string.IsNullOrEmpty(value) && Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed) ? value : string.Empty;
    }

    private int IsShowMinorPaths()
    {
        // A new service proxy is created for each call; the result is written unquoted as
        // showMinorPathsDefaultConfig.
        WebDesktopApp.WS_Configuration.WS_Configuration configClient = new WebDesktopApp.WS_Configuration.WS_Configuration();
        return configClient.GetShowMinorPathsDefaultConfig();
    }
}
