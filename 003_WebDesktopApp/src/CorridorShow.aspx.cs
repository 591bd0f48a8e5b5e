/*
 * Builds the first-request view of the page showing a single corridor. It sets up an ExtJS 6.5.2
 * border layout with a visible west panel, then writes into the page header the JavaScript
 * variables and script files the client map needs. Those variables come from session rights,
 * query-string values, app settings and two configuration web services. Page_Load subscribes
 * CorridorShow_PreRender, so that handler runs after Page_Load finishes. A static page method lets
 * client script read a mail status flag from the session.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public class CorridorShow : OMNIAPage
{
    /// <summary>
    /// id of corridor to show
    /// </summary>
    private Int32 CorridorID = 0;

    /// <summary>
    /// west panel of the page
    /// </summary>
    protected Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// Page load event handler
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        // The handler is attached on every request, postbacks included, but CorridorShow_PreRender
        // does its work only on the first request.
        this.PreRender += new EventHandler(CorridorShow_PreRender);
        
         if (!this.IsPostBack)
        {
            // Layout is set only on the first request; on a postback the regions are left as they
            // are.
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;            

            this.Layout.WestRegion.TitleBar = false;
            this.Layout.WestRegion.AutoScroll = false;
            this.Layout.WestRegion.Visible = true;
            this.Layout.WestRegion.Collapsible = true;
            this.Layout.WestRegion.Collapsed = false;
            this.Layout.CenterRegion.Layout = "border";
            // The west panel receives a context key, which it can use to pick which content to
            // show.
            this._westPanel.PanelContext = "cor_show";

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }
  
    /// <summary>
    /// Pre render event handler
    /// </summary>
    private void CorridorShow_PreRender(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;

            // Rights are read from the session, so the user's permissions at load time decide the
            // client flags below.
            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(this.Session);


            StringBuilder b = new StringBuilder();
            // The edit right becomes a global JavaScript boolean that client scripts can test.
            if (rights.UserCanEdit("CORRIDOR"))
            {
                b.Append("var rights_CORRIDOR_EDIT = true;");
            }
            else
            {
                b.Append("var rights_CORRIDOR_EDIT = false;");
            }

            master.RegisterClientScriptResourceInHeader(b.ToString(), false);
            // Convert.ToInt32 gives 0 when the setting is missing, but it throws if the setting
            // holds text that is not a number.
            int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            // A missing or non-numeric CorridorID leaves the field at 0; for example, "abc"
            // becomes 0.
            int.TryParse(Request["CorridorID"], out this.CorridorID);
            master.RegisterClientScriptResourceInHeader(" var CorridorID = " + CorridorID.ToString() + ";", false);
            // JavaScriptStringEncode escapes quotes and control characters, so the name stays
            // inside the single-quoted literal.
            master.RegisterClientScriptResourceInHeader(" var CorridorName = '" + HttpUtility.JavaScriptStringEncode(Request["CorridorName"]) + "'" + ";", false);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion.ToString() + ";", false);

            if (rights.UserCan("EXTERNALAPPLICATION_ACCESS", OmniaUserRights.OBJECT_TYPE.SYSTEM))
                master.RegisterClientScriptResourceInHeader(" var ExternalApplicationAccess = true; ", false);
            else
                master.RegisterClientScriptResourceInHeader(" var ExternalApplicationAccess = false; ", false);

            
            // The tab id becomes a window id with a "w" prefix; for example, tabid=12 gives 'w12'.
            // CloseMe uses that id to look up the window on the parent frame's desktop and closes
            // it only if it is found.
            if (Request["tabid"] != null)
            {
                string tabid = string.IsNullOrEmpty(Request["tabid"].ToString()) ? string.Empty : Request["tabid"].ToString();

                master.RegisterClientScriptResourceInHeader(@"
                    var windowid = 'w" + HttpUtility.JavaScriptStringEncode(tabid) + @"';

                    function CloseMe () {
                        var windowme = parent.MyDesktop.desktop.getWindow(windowid);
                        if (windowme) windowme.close();
                    };
                ", false);

            }


            //ForceRefresh corridor Layers
            int corridorLayersRefresh;          
            // One proxy instance serves both this refresh query and the configuration query.
            var wServ = new WebDesktopApp.WS_Configuration.WS_Configuration();
            corridorLayersRefresh = wServ.GetSystemParameterCorridorLayersRefresh();
            master.RegisterClientScriptResourceInHeader(" var corridorLayersRefresh = " + corridorLayersRefresh.ToString() + "; ", false);

            string centerAreaLabel;
            centerAreaLabel = (string)GetGlobalResourceObject("MenuResources", "CenterArea");

            int tmpServerWSPort;
            Int32.TryParse(ConfigurationManager.AppSettings["serverWSPort"], out tmpServerWSPort);
            // The port falls back to 8082 when the setting is missing, non-numeric, zero or
            // negative. For example, an empty value parses to 0 and becomes 8082.
            tmpServerWSPort = tmpServerWSPort > 0 ? tmpServerWSPort : 8082;
            bool SCATS = wServ.GetScatsConfiguration().Rows.Count > 0;


            master.RegisterClientScriptResourceInHeader(" var serverWSPort = " + tmpServerWSPort.ToString() + ";", false);
            master.RegisterClientScriptResourceInHeader(" var locateZoomSectionLbl = '" + centerAreaLabel + "'; ", false);
            // getMinScale and getMaxScale each make their own web service call when the header is
            // built.
            master.RegisterClientScriptResourceInHeader(" var pathMinScale = " + this.getMinScale().ToString() + "; ", false);
            master.RegisterClientScriptResourceInHeader(" var pathMaxScale = " + this.getMaxScale().ToString() + "; ", false);
            master.RegisterClientScriptResourceInHeader(" var showControllerPlan = " + (SCATS ? "false" : "true") + "; ", false);


            // Calls that pass false send inline script text, while calls with one argument
            // register a script or style file by URL.
            master.RegisterClientScriptResourceInHeader(OMNIAPage.GetJSFrameworkRoot() + "openlayers5.3/ol.js");
            master.RegisterClientStyleResourceInHeader(OMNIAPage.GetJSFrameworkRoot() + "openlayers5.3/ol.css");

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nCorridorShow.js");
            master.RegisterClientScriptResourceInHeader("UI/resources/openlayers/closure-library/closure/goog/base.js");

            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/xDateTime.js");

            master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/IntersectionToolbar.js&cache=1");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIntersectionToolbar.js");
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=HistoryMapConfig.js");
            
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=LayerSwitcherExtended.js");

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=GenericOmniaMap.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=CorridorShow.js");

            master.RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/MapPopup.js");

            MapScripts sc = new MapScripts();
            // The map action script is generated on the server and emitted inline rather than
            // loaded by URL.
            master.RegisterClientScriptResourceInHeader(sc.GetActionScript(true), false);

            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=WindowAlarmWorkOnSite.js");

            
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapCluster.js");            
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapHelper.js&cache=1");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapHelper.js&cache=1");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");            
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=commonActions.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyVehiclesMenu.js");

        }
    }

    /// <summary>
    /// A new proxy is created on each call; the minimum path scale is returned unchanged.
    /// </summary>
    private int getMinScale()
    {
        var wServ = new WebDesktopApp.WS_Corridor.WS_Corridor();
        return wServ.GetPathMinScale();
    }

    /// <summary>
    /// Works like getMinScale, but returns the maximum path scale.
    /// </summary>
    private int getMaxScale()
    {
        var wServ = new WebDesktopApp.WS_Corridor.WS_Corridor();
        return wServ.GetPathMaxScale();
    }

    /// <summary>
    /// Get the access function code for a page
    /// </summary>
    /// <returns>access function code</returns>
    public override string GetPageAccessFunctionCode()
    {
        // The base page checks this code to grant access to the page.
        return "CORRIDOR_ACCESS";
    }


    /// <summary>
    /// Static page method that client script can call; it returns the session's SendMailOK value as
    /// text, or "0" when the value is missing or empty.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string GetSendMailOK()
    {
        if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
            return HttpContext.Current.Session["SendMailOK"].ToString();
        else
            return "0";
    }
     
}
