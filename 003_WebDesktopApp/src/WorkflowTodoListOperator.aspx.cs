/*
 * Sets up an ExtJS border-layout page whose center region hosts a client-side main container, then
 * on the first request writes configuration values and the to-do list scripts into the page
 * header. Page_Load subscribes the PreRender handler, so script registration runs later in the
 * same request, after the layout is set.
 */
#region Using Directives

using System;
using System.Web;
using WebDesktopApp.WS_Access;
using System.Configuration;
using AjaxControlToolkit;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


#endregion

public partial class WorkflowTodoListOperator : OMNIAPage
{
    #region VISTA
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every load, postbacks included, but it acts only when
        // IsPostBack is false.
        this.PreRender += WorkflowTodoListOperator_PreRender;
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        Layout.is4Layout = true;
        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("mainViewConfiguratorId", "mainContainer"));




    }

    void WorkflowTodoListOperator_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Register the common script(s)
            OMNIA oMaster = (OMNIA)this.Master;

            // Initialize client script file:
            User currentUser = (User)HttpContext.Current.Session["currentUser"];
            // Without a session user nothing is registered, so the layout renders with none of the
            // client scripts.
            if (currentUser == null) { return; }
            
            // A missing setting yields 0 through Convert.ToInt32, while a non-numeric value throws
            // a FormatException.
            var UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            oMaster.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion + ";", false);
            oMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nWorkflowTodoList.js");
            oMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            oMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            oMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowTemplate.js");
            // The user ID goes straight into script text, so 42 produces "var currentUserId = 42;
            // ".
            oMaster.RegisterClientScriptResourceInHeader("var currentUserId = " + currentUser._iUserID + "; ", false);
            oMaster.RegisterClientScriptResourceInHeader("Scripts/Typo/typo.js", true );
            oMaster.RegisterClientScriptResourceInHeader("Scripts/Typo/spellCheckEditor.js", true);
            oMaster.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WorkflowTodoListOperator.js");
        }
    }

    #endregion

    #region OMNIAPage Members

    public override string GetPageAccessFunctionCode()
    {
        // Fixed code that identifies this page to the access check.
        return "WORKFLOW_OPERATOR_ACCESS";
    }

    #endregion
}
