/*
 * Shows the video wall page. On every request Page_Load sets up a border center region and a north
 * region of height 40, adding the mainPanel component only on the first request. The PreRender
 * handler declares the UI version, loads the grid scripts, defines a placeholder ListPanel class
 * inline and then loads the page script.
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
/// OmniaVideo Wall Page
/// </summary>
public partial class OmniaVideoWall : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        // Layout properties are set on postbacks as well; only the component add below is limited
        // to the first request.
        this.Layout.is4Layout = true;
        this.PreRender += new System.EventHandler(OmniaVideoWall_PreRender);

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        this.Layout.NorthRegion.Visible = true;
        this.Layout.NorthRegion.Height = 40;

        if (!IsPostBack)
        {
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("mainPanelId", "mainPanel"));
        }
    }

    private void OmniaVideoWall_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;

            OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(Session);

            // Convert.ToInt32 turns a missing UIVersion setting into 0 and throws when the setting
            // is not an integer.
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaVideoWall.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

            // The class has fixed placeholder html and an empty tools array, so nothing in it
            // depends on the user's rights.
            string panel =
"Ext.define('Omnia.OmniaVideoWall.ux.ListPanel', {" +
            "extend: 'Ext.panel.Panel'," +
            "alias: 'widget.listPanel'," +
            "alternateClassName: 'ralvodorListPanel'," +
            "header:{" +
                    "title: 'Omnia VideoWall'," +
                    "style:{" +
                            "backgroundColor: '#157FCC'," +
                            "backgroundImage: 'none'" +
                          "}" +
                  "}," +
            "html: 'Here we place the grid with all videowall informations'," +
            "iconCls: 'bogus',tools: [" +
 
            "],maximizable: true,minimizable: true,closable: false}); ";

            master.RegisterClientScriptResourceInHeader(panel, false);

            // Registered after the inline panel definition in call order, following the
            // localization and grid scripts.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaVideoWall.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        ///return page access.
        return "VIDEO_WALL_ACCESS";
    }
}
