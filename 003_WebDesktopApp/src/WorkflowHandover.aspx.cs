/*
 * Sets up a border-layout page for workflow handover and, on its first non-postback render,
 * registers client globals and scripts through the OMNIA master. Page_Load hooks the PreRender
 * handler. That handler loads rights from the session and stops if no currentUser is stored.
 * Otherwise it emits OmniaVersion, then the translation, grid, template and handover scripts, and
 * currentUserId last.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class WorkflowHandover : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        PreRender += new EventHandler(WorkflowHandover_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        Layout.is4Layout = true;

        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
    }

    private void WorkflowHandover_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA _mpMaster=(OMNIA)Master;
            OmniaUserRights.GetRightsFromSession(Session);
            WebDesktopApp.WS_Access.User cUser = (WebDesktopApp.WS_Access.User)HttpContext.Current.Session["currentUser"];
            // Returning here leaves the header without any of the page scripts or globals.
            if (cUser == null) return;
            // Holds the UIVersion app setting, which is sent to the client as OmniaVersion; a
            // missing key converts to 0, and non-numeric text throws FormatException.
            int iClientSessionTimeoutMinutes = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            _mpMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + iClientSessionTimeoutMinutes.ToString() + ";", false);
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nWorkflowTodoList.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowTemplate.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowGrid.js");
            _mpMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowHandover.js");
            _mpMaster.RegisterClientScriptResourceInHeader("var currentUserId = " + cUser._iUserID.ToString() + "; ", false);
        }
    }

    /// <summary>
    /// Returns the same function code as the TlcWorkflow page.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "WORKFLOW_OPERATOR_ACCESS";
    }

 
}
