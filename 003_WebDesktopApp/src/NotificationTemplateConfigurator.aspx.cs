/*
 * Sets up the notification template configuration page. Page_Load configures a non-scrolling
 * border-layout center region with one client-side list panel on every request. The PreRender
 * handler, on first load only, applies the same framework and layout settings again, emits the UI
 * version and an isAdmin flag, and registers the page scripts. getUserRight turns the session user
 * into that flag.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WebDesktopApp.WS_Configuration;

public partial class NotificationTemplateConfigurator : OMNIAPage
{

    #region PAGE_EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, and it checks IsPostBack itself.
        PreRender += new EventHandler(NotificationTemplateConfigurator_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        Layout.is4Layout = true;
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    
    private void NotificationTemplateConfigurator_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omniaMaster = (OMNIA)this.Master;

            omniaMaster.FrameWorkVersion = OMNIA.ExtJSVersion.v652;

            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.AutoScroll = false;

            // A missing UIVersion setting converts to 0.
            omniaMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"])
                                                             + ";", false);

            // A missing session user casts to null, which getUserRight maps to 0. A value of
            // another type would make the cast throw.
            int isAdmin = getUserRight((WebDesktopApp.WS_Access.User)Session["currentUser"]);
            // isAdmin is emitted as the bare number 1 or 0, not as a boolean.
            omniaMaster.RegisterClientScriptResourceInHeader(" var isAdmin = " + isAdmin + ";", false);
            
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nNotificationTemplateConfigurator.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=NotificationTemplateConfigurator.js");
            // pako.js is registered after the page script.
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=pako.js");
        }
    }
    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "SYSTEMOVERVIEW_ACCESS";
    }
    #endregion
    
    #region UTILITIES

    /// <summary>
    /// Returns 1 when the user's roles contain the exact string ADM, otherwise 0. For example,
    /// roles {"OP","ADM"} give 1, while {"OP"} or a null user give 0.
    /// </summary>
    public int getUserRight(WebDesktopApp.WS_Access.User user)
    {
        if (user == null)
        {
            return 0;
        }
        else if ((user._vUserRoles.Contains("ADM")))
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
    
    #endregion
}
