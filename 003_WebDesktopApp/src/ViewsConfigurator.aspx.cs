/*
 * Sets up the views configuration page on first load. West, center and east regions are shown,
 * with the east region fixed open and scrollable and the center holding one client-side main
 * container. The PreRender handler, also first load only, emits the UI version and registers
 * helper, grid and map popup scripts, then a stylesheet and finally the page script. Access uses
 * the code CORRIDOR_EDIT.
 */
using System;
using System.Web;
using WebDesktopApp.WS_Access;
using System.Configuration;

public partial class ViewsConfigurator : OMNIAPage
{

    #region PAGE_EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        // The handler is attached on every request, and it skips its work on postbacks.
        PreRender += new EventHandler(ViewsConfigurator_PreRender);

        if (!IsPostBack)
        {
            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.WestRegion.Visible = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.EastRegion.Visible = true;
            Layout.EastRegion.Collapsible = false;
            Layout.EastRegion.AutoScroll = true;

            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("mainViewConfiguratorId", "mainContainer"));
        }
    }

    

    #endregion

    #region UTILITIES

    private void ViewsConfigurator_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omniaMaster = (OMNIA)this.Master;
            // A missing UIVersion setting converts to 0, and a non-numeric value throws.
            omniaMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);


            omniaMaster.RegisterClientScriptResourceInHeader("Frontend/2/js/functions.js");
            // The helper scripts are registered before the grid scripts and the page script.
            omniaMaster.RegisterClientScriptResourceInHeader("Frontend/2/js/zIndexManager.js");

            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nISUMission.js");

            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

            omniaMaster.RegisterClientStyleResourceInHeader("Css/ViewsConfigurator.css");
            // The page script comes last, after the stylesheet and all the shared scripts.
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ViewsConfigurator.js");
        }
    }
    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "CORRIDOR_EDIT";
    }


    #endregion

}
