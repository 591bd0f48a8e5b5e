/*
 * Sets up a single-panel page whose interface is built by client script. Page_Load attaches the
 * PreRender handler. On first load only, it also configures a non-collapsible, non-scrolling
 * border-layout center region that holds one client-side panel. The PreRender handler, also first
 * load only, writes the UI version into the header and then registers the localisation script and
 * the page script. GetSendMailOK is a page method that client script can call to read a session
 * flag.
 */
using System;
using WebDesktopApp.WS_Access;
using System.Configuration;

using System.Web.Services;
using System.Web;

public partial class CorridorManagementSelector : OMNIAPage
{

    #region PAGE_EVENTS

    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, postbacks included, so the handler itself
        // checks IsPostBack before registering anything.
        PreRender += new EventHandler(CorridorManagementSelector_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        if (!IsPostBack)
        {
            Layout.is4Layout = true;
            Layout.RenderAnyWay = true;
            Layout.CenterRegion.Visible = true;
            Layout.CenterRegion.Layout = "border";
            Layout.CenterRegion.Collapsible = false;
            Layout.CenterRegion.AutoScroll = false;
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    

    #endregion

    #region AJAX_EVENTS



    #endregion

    #region UTILITIES

    private void CorridorManagementSelector_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omniaMaster = (OMNIA)this.Master;
            // Convert.ToInt32 turns a missing UIVersion setting into 0 and throws on non-numeric
            // text, so the emitted value is always a plain integer literal.
            omniaMaster.RegisterClientScriptResourceInHeader("var OmniaVersion = " +
                           Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

            // per i diritti utente
            OmniaUserRights.GetRightsFromSession(Session);


            string strTmpRegister = "";


            omniaMaster.RegisterClientScriptResourceInHeader(strTmpRegister.ToString(), false);
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nCorridorManagementSelector.js");
            // Registered after the localisation script, so the i18n file comes first in the
            // header.
            omniaMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=CorridorManagementSelector.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        // The base page uses this value as the access function code for this page.
        return "CORRIDOR_SELECT_ACCESS";
    }

    [WebMethod(EnableSession = true)]
    public static string GetSendMailOK()
    {
        // Returns the stored session value as text, for example a stored 1 gives "1". The fallback
        // "0" covers both an absent key and a value whose text is empty.
        if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
            return HttpContext.Current.Session["SendMailOK"].ToString();

        return "0";
    }

    #endregion

}
