/*
 * Serves the bus tracking report. Every request builds a border layout using ExtJS version v652,
 * with a JavaScript panel in the center and a fixed 200-pixel south region that cannot be
 * collapsed. On the first request, pre-render writes the vehicle id and UI version into script
 * variables. It then adds the date-time field and grid printer extensions ahead of the
 * localisation and page scripts. The base page checks rights against the returned function code.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using WebDesktopApp;
using WebDesktopApp.WS_Configuration;

public partial class BusTrackingReport : OMNIAPage
{
    #region Event Handler

    /// <summary>
    /// This setup has no postback guard, so the layout and the PreRender hook are applied again on
    /// every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new System.EventHandler(BusTrackingReport_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtComponents.ExtJavascriptControl("myPanelId", "myPanel"));

        this.Layout.SouthRegion.Visible = true;
        this.Layout.SouthRegion.Layout = "border";
        this.Layout.SouthRegion.AutoScroll = false;
        this.Layout.SouthRegion.Collapsed = false;
        this.Layout.SouthRegion.Collapsible = false;
        this.Layout.SouthRegion.Height = 200;
    }

    private void BusTrackingReport_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA page = (OMNIA)Master;
            // A missing UIVersion setting gives 0, because Convert.ToInt32 returns 0 for null; a
            // non-numeric value throws.
            int iUiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            string strVehicleId = "";
            // vehicleid is optional and defaults to an empty JavaScript string.
            if (Request["vehicleid"] != null)
                strVehicleId = Request["vehicleid"].ToString();
            page.RegisterClientScriptResourceInHeader(" var vehicleid = '" + HttpUtility.JavaScriptStringEncode(strVehicleId) + "';", false);
            page.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + iUiVersion.ToString() + ";", false);
            
            page.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            page.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");

            page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nBusTrackingReport.js");
            page.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=BusTrackingReport.js");
        }
    }
    #endregion

    #region "Override"
    public override string GetPageAccessFunctionCode()
    {
        return "BUS_TRACKING_REPORT_ACCESS";
    }

    #endregion
}
