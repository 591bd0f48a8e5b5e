/*
 * Sets up the emergency panel page on an ExtJS 5.1.0 layout and passes query-string and
 * configuration options to the client as global script variables. Page_Load builds the layout and
 * title on every request and adds the map action script only on the first. The pre-render handler
 * attached in Page_Load then writes the variables and script references into the header, also only
 * on the first request.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;

public partial class EmergencyPanel : OMNIAPage
{
    public override string GetPageAccessFunctionCode()
    {
        return "EMERGENCY_OVERVIEW_ACCESS";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        Layout.is4Layout = true;

        this.PreRender += new System.EventHandler(this.EmergencyPanel_PreRender);

        Layout.RenderAnyWay = true; //render page even if javascript is not enabled!
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
        // Here the center component is added on every request, postbacks included.
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        // The title is "OMNIA " followed by the localized EmergencyPanelLabel from MenuResources.
        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "EmergencyPanelLabel").ToString();

        if (!IsPostBack)
        {
            var page = (OMNIAPage)Page;
            MapScripts tmp = new MapScripts();
            // Registered once, on the first request, as a declaration script block of this page,
            // using the script text from MapScripts.GetActionScript(true).
            page.AddDeclarationScriptBlock(tmp.GetActionScript(true));
        }

    }

    private void EmergencyPanel_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            var masterPage = ((OMNIA)Master);

            // Only mode=full sets showCompactMode to false; a missing or different mode leaves it
            // true.
            if (Request["mode"] != null && Request["mode"] == "full")
            {
                masterPage.RegisterClientScriptResourceInHeader("var showCompactMode = false;", false);
            }
            else
            {
                masterPage.RegisterClientScriptResourceInHeader("var showCompactMode = true;", false);
            }

            // A present controllerid must parse as an integer or int.Parse throws. On success the
            // client gets controllerId and showSingleController = true; without it, only
            // showSingleController = false.
            if (Request["controllerid"] != null)
            {
                var cid = int.Parse(Request["controllerid"]);

                masterPage.RegisterClientScriptResourceInHeader("var controllerId = " + Request["controllerid"] + "; ", false);
                masterPage.RegisterClientScriptResourceInHeader("var showSingleController = true;", false);
            }
            else
            {
                masterPage.RegisterClientScriptResourceInHeader("var showSingleController = false;", false);
            }


            // Only status=active sets showOnlyActive to true; any other value, or none, sets it
            // false.
            if (Request["status"] != null && Request["status"] == "active")
            {
                masterPage.RegisterClientScriptResourceInHeader("var showOnlyActive = true;", false);
            }
            else
            {
                masterPage.RegisterClientScriptResourceInHeader("var showOnlyActive = false;", false);
            }

            // TrafficAVLRefresh falls back to 30000 when unset and is written unquoted, so 15000
            // yields var trafficAVLRefresh = 15000;.
            var refreshInterval = (ConfigurationManager.AppSettings["TrafficAVLRefresh"] != null ? ConfigurationManager.AppSettings["TrafficAVLRefresh"] : "30000").ToString();

            masterPage.RegisterClientScriptResourceInHeader("var trafficAVLRefresh = " + refreshInterval + "; ", false);

            var ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            // The reset value comes from the configuration service on each first load and is
            // written as its ToString text.
            masterPage.RegisterClientScriptResourceInHeader("var AutoupdateReset = " + ws_configuration.GetSystemOverviewAutoupdateReset().ToString() + "; ", false);

            //add extjs 5 scripts here!!
            masterPage.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");

            // The map view script is registered before the panel and common action scripts.
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapView21.js&cache=1");


            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyPanel.js");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=commonActions.js");
        }
    }

}
