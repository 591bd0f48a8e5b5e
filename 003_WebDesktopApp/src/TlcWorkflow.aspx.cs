/*
 * Sets up a page whose content sits in a border-layout center region, then writes client globals
 * and script includes into the header on the first render. Page_Load hooks the PreRender handler.
 * That handler reads the session user and emits ctrlList, OmniaVersion and currentUserId as inline
 * script, plus the grid and TlcWorkflow script files, through the OMNIA master.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class TlcWorkflow : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // This is subscribed on every request, but the handler only emits scripts when the request
        // is not a postback.
        PreRender += new EventHandler(TlcWorkflow_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        Layout.is4Layout = true;

        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
    }

    private void TlcWorkflow_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA _mpMaster=(OMNIA)Master;
            System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();
            OmniaUserRights.GetRightsFromSession(Session);
            WebDesktopApp.WS_Access.User cUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
            // Without a session user nothing is registered, not even the ctrlList or OmniaVersion
            // globals.
            if (cUser == null) return;
            if (!string.IsNullOrEmpty(Request.QueryString["ctrlList"]))
            {
                // UrlEncode turns quotes into percent escapes, so the query value cannot end the
                // JavaScript string literal; client code receives the encoded text.
                sbTemp.Append("var ctrlList = \"" + HttpUtility.UrlEncode(Request.QueryString["ctrlList"]) + "\";");
            }
            int iClientSessionTimeoutMinutes = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            sbTemp.Append("var OmniaVersion = " + iClientSessionTimeoutMinutes.ToString() + ";");
            _mpMaster.RegisterClientScriptResourceInHeader(sbTemp.ToString(), false);
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TlcWorkflow.js");
            _mpMaster.RegisterClientScriptResourceInHeader("var currentUserId = " + cUser._iUserID.ToString() + "; ", false);
        }
    }


    public override string GetPageAccessFunctionCode()
    {
        return "WORKFLOW_OPERATOR_ACCESS";
    }

}
