/*
 * Sets up the equipment management page on an ExtJS 3.4.0 layout, with a selection tree in the
 * west region and a script-driven center panel. On the first request Page_Load writes the user id,
 * the selected controller from the query string and two edit rights into the header as global
 * variables. The attached pre-render handler then registers the upload, spinner, date-time and
 * page scripts. objId and objTypeId are static and set from the id parameter.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.Services;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Data.Common;
using WebDesktopApp.WS_Access;
using System.Web.UI.WebControls.WebParts;
using System.Linq;

public partial class Equipment : OMNIAPage
{
    protected Controls_WestPanelExtended _westPanel;
    /// <summary>
    /// Static fields are held once for the application domain, not per page instance. Each request
    /// with an id overwrites them, and requests without an id leave the last values.
    /// </summary>
    private static int objId = -1;
    private static int objTypeId = -1;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new System.EventHandler(this.Equipment_PreRender);

        var masterPage = (OMNIA)Master;
        masterPage.FrameWorkVersion = OMNIA.ExtJSVersion.v340;

        Layout.RenderAnyWay = true; //render page even if javascript is not enabled!
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        string id = Request.QueryString["id"];
        string text = Request.QueryString["text"];

        // A present id goes through Convert.ToInt32, so a non-numeric id throws. Object type 3 is
        // stored with it.
        if (!string.IsNullOrEmpty(id))
        {
            objId = Convert.ToInt32(id);
            objTypeId = 3;
        }
        if (!IsPostBack)
        {
            var sb = new StringBuilder();
            // Example: user 7 and id 15 give var _user_id = 7;var _selected_controllerId = 15;.
            // Without an id the controller variable is null.
            sb.Append("var _user_id = " + UserID.ToString() + ";");
            if (!string.IsNullOrEmpty(id))
            {
                sb.Append("var _selected_controllerId = " + id + ";");
            }
            else
            {
                sb.Append("var _selected_controllerId = null;");
            }

            if (!string.IsNullOrEmpty(text))
            {
                // JavaScriptStringEncode escapes quotes and backslashes in the text so it stays
                // inside the single-quoted literal.
                sb.Append("var _selected_controller_txt = '" + HttpUtility.JavaScriptStringEncode(text) + "';");
            }
            else
            {
                sb.Append("var _selected_controller_txt = '';");
            }

            // Two separate rights are checked: general equipment editing, and activating a
            // configuration. Each becomes its own boolean variable.
            if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("EQUIPMENT_MANAGEMENT"))
            {
                sb.Append("var _user_can_edit = true;");
            }
            else
            {
                sb.Append("var _user_can_edit = false;");
            }

            if (OmniaUserRights.GetRightsFromSession(Session).UserCanEdit("EQUIPMENT_MANAGEMENT_ACTIVATE_CONFIGURATION"))
            {
                sb.Append("var right_EQUIPMENT_MANAGEMENT_ACTIVATE_CONFIGURATION = true;");
            }
            else
            {
                sb.Append("var right_EQUIPMENT_MANAGEMENT_ACTIVATE_CONFIGURATION = false;");
            }



            // All variables go into one header block here. Page_Load runs before PreRender, so
            // this block is registered ahead of the scripts added in Equipment_PreRender.
            masterPage.RegisterClientScriptResourceInHeader(sb.ToString(), false);

            this.Layout.WestRegion.TitleBar = false;
            this.Layout.WestRegion.AutoScroll = false;
            this.Layout.WestRegion.Visible = true;
            this.Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
            // The west region is fixed at width 238, with its title bar hidden, and is not
            // collapsible.
            this.Layout.WestRegion.Width = 238;
            this.Layout.WestRegion.Collapsible = false;
            this.Layout.WestRegion.Collapsed = false;

            //Load CenterRegion with a javascript handler
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));

            // The west panel gets its context string, set only on the first request.
            _westPanel.PanelContext = "equipmentmanagement";

        }
    }
    private void Equipment_PreRender(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            var masterPage = ((OMNIA)Master);

            // Framework extension paths are built from GetJSFrameworkRoot under the ext340
            // examples/ux folder.
            masterPage.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/css/fileuploadfield.css");
            masterPage.RegisterClientStyleResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/css/Spinner.css");
            masterPage.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/FileUploadField.js");
            masterPage.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/fileuploadfield/CustomUploadField.js");
            masterPage.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/Spinner.js");
            masterPage.RegisterClientScriptResourceInHeader(GetJSFrameworkRoot() + "ext340/examples/ux/SpinnerField.js");

            masterPage.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js");
            masterPage.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEquipment.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/EquipmentObjects.js");
            masterPage.RegisterClientScriptResourceInHeader("Scripts/Equipment.js");
        }
    }

    [WebMethod]
    public static void LogClosePage(int objectId)
    {
    }

    public override string GetPageAccessFunctionCode()
    {
        return "EQUIPMENT_MANAGEMENT_ACCESS";
    }
}
