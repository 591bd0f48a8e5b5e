/*
 * Sets up the emergency vehicles overview page on an ExtJS 5.1.0 layout. It exposes the user's
 * rights and refresh settings to the client as global variables. Page_Load runs on every request;
 * the pre-render handler it attaches writes variables and script references only on the first
 * request. A static page method lets the client read a mail status flag from session.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class EmergencyVehiclesOverview : OMNIAPage
{
    public override string GetPageAccessFunctionCode()
    {
        return "EMERGENCY_OVERVIEW_ACCESS";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        Layout.is4Layout = true;

        this.PreRender += new System.EventHandler(this.EmergencyOverview_PreRender);
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
        // The center component and title are set on every request, postbacks included.
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

        Master.Page.Header.Title = "OMNIA " + GetGlobalResourceObject("MenuResources", "EmergencyOverviewLabel").ToString();
    }

    private void EmergencyOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            var masterPage = ((OMNIA)Master);

            //check user rights for editing 
            var userRights = OmniaUserRights.GetRightsFromSession(this.Session);

            var rightsJs = new StringBuilder();

            if (userRights.UserCanEdit("EMERGENCY"))
                rightsJs.Append("var rights_EMERGENCY_OPS = true;");
            else
                rightsJs.Append("var rights_EMERGENCY_OPS = false;");

            if (userRights.UserCanAccess("VEHICLE_MANAGEMENT"))
                rightsJs.Append("var rights_VEHICLE_MANAGEMENT = true;");
            else
                rightsJs.Append("var rights_VEHICLE_MANAGEMENT = false;");

            // Both flags are joined into one string, for example var rights_EMERGENCY_OPS =
            // true;var rights_VEHICLE_MANAGEMENT = false;, and registered as one block.
            masterPage.RegisterClientScriptResourceInHeader(rightsJs.ToString(), false);

            // The same 30000 fallback applies when TrafficAVLRefresh is unset; the value is
            // written unquoted.
            var refreshInterval = (ConfigurationManager.AppSettings["TrafficAVLRefresh"] != null ? ConfigurationManager.AppSettings["TrafficAVLRefresh"] : "30000").ToString();


            masterPage.RegisterClientScriptResourceInHeader("var trafficAVLRefresh = " + refreshInterval + "; ", false);
            var ws_configuration = new WebDesktopApp.WS_Configuration.WS_Configuration();
            masterPage.RegisterClientScriptResourceInHeader("var AutoupdateReset = " + ws_configuration.GetSystemOverviewAutoupdateReset().ToString() + "; ", false);

            //add extjs 5 scripts here!!
            masterPage.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");

            // The menu script is registered before the overview script, and both come before the
            // localized string scripts.
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyVehiclesMenu.js");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmergencyVehiclesOverview.js");

            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStatusReport.js");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18n.js");
        }
    }

    /// <summary>
    /// EnableSession gives this static method session access. It returns the stored SendMailOK
    /// text, or "0" when the key is missing or its text is empty.
    /// </summary>
    [WebMethod(EnableSession = true)]
    public static string GetSendMailOK()
    {
        if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
            return HttpContext.Current.Session["SendMailOK"].ToString();
        else return "0";
    }


}
