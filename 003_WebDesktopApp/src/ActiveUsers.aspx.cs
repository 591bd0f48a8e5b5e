/*
 * Shows the active-users page inside the OMNIA master. On every request Page_Load sets up a
 * border-layout center region holding one listPanel component and attaches a PreRender handler.
 * That handler writes header scripts only on the first request: the UI version, the
 * download-manager flag, the grid scripts, an inline ListPanel class whose tools depend on the
 * user's rights, and then the page's own localization and script files.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Active users page
/// </summary>
public partial class ActiveUsers : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on postbacks too, but its body registers nothing when IsPostBack
        // is true.
        this.PreRender += new System.EventHandler(ActiveUsers_PreRender);

        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        // The second argument, listPanel, matches the widget.listPanel alias of the class defined
        // during PreRender.
        Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void ActiveUsers_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;
            int version = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + version.ToString() + ";", false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            // True only for a MAIL export mode with a non-empty e-mail address; a MAIL user with
            // no address gets false.
            if ((CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL) &&
         (!string.IsNullOrEmpty(CurrentUser._strEMail)))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }

            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

            // The tools array holds a single plus tool only when the user can edit EVENT_MODEL;
            // otherwise the string closes as "tools: []" and the panel shows no tools. The plus
            // callback opens the event model configurator through parent.openWindow with
            // idModel=0.
            string panel =
            "Ext.define('Omnia.TestGrid.ux.ListPanel', {" +
            "extend: 'Ext.panel.Panel'," +
            "alias: 'widget.listPanel'," +
            "alternateClassName: 'ralvodorListPanel'," +
            "header:{" +
                "title: 'Test Grid'," +
                "style:{" +
                    "backgroundColor: '#157FCC'," +
                    "backgroundImage: 'none'" +
                "}" +
                "}," +
            "iconCls: 'bogus',tools: [" +

        (rights.UserCanEdit("EVENT_MODEL") ? "{type: 'plus'," +
                                  "callback: function() { var url = 'EventModelEditor.aspx'; " +
                                 " parent.openWindow('evtmodeledit', 'Event Model Configurator', 'idModel=0');}}"
                                              : "") + "],maximizable: true,minimizable: true,closable: false}); ";

            master.RegisterClientScriptResourceInHeader(panel, false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nActiveUsers.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ActiveUsers.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        ///return page access.
        return "LOGBOOK_ACCESS";
    }
}
