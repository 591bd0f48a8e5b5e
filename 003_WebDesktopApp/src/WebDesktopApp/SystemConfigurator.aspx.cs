/*
 * Builds the system configuration page. Page_Load sets the master to the v652 ExtJS framework
 * version and gives the center region a border layout holding the client component mainPanel. It
 * also shows the west region with the side panel in the "SysConf" context. A PreRender handler
 * then writes the current user's ID and culture into the page header as script globals, followed
 * by the localization, layout library and page scripts.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public class SystemConfigurator : OMNIAPage
    {
        protected Controls_WestPanelExtended _westPanel;

        public override string GetPageAccessFunctionCode()
        {
            return "SYSTEM_CONFIGURATOR_ACCESS";
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            this.Layout.is4Layout = true;
            // The handler is attached on every request, so the header scripts are registered after
            // Page_Load has finished setting up the layout.
            this.PreRender += new EventHandler(MapCluster_PreRender);

            this.Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;

            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("mainPanelId", "mainPanel"));

            _westPanel.PanelContext = "SysConf";
            this.Layout.WestRegion.Visible = true;
        }

        private void MapCluster_PreRender(object sender, EventArgs e)
        {
            OMNIA theMaster = (OMNIA)Master;

            // Session["currentUser"] must hold a WS_Access.User; if it is absent, the cast yields
            // null and reading _iUserID throws.
            string ids = ((WebDesktopApp.WS_Access.User)Session["currentUser"])._iUserID.ToString();
            theMaster.RegisterClientScriptResourceInHeader(" var cu = " + ids + ";", false);
            theMaster.RegisterClientScriptResourceInHeader(" var ctr = '" + Session["Culture"].ToString() + "';", false);
            // Only the layout library and page script are requested with cache=1; the localization
            // file is requested without it.
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSystemConfigurator.js");
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ConfiguratorLayoutLibrary.js&cache=1");
            theMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SystemConfigurator.js&cache=1");

        }


    }
}
