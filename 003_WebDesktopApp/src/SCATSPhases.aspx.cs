/*
 * Sets up a page whose center region holds a phasesPanel component under the id phasesPanelId, and
 * forces ExtJS 6.5.2. On the initial request only, it writes sRoadCode from the request and
 * OmniaVersion from configuration. It then loads the localization, grid and map popup scripts,
 * with SCATSPhases.js registered last.
 */
using System;
using System.Configuration;
using System.Web;
using log4net;

public partial class SCATSPhases : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every load, but it does nothing on postbacks.
        this.PreRender += new System.EventHandler(ScatsPhases_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("phasesPanelId", "phasesPanel"));
    }

    private void ScatsPhases_PreRender(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            OMNIA c = (OMNIA)Master;

            OmniaUserRights Rights = OmniaUserRights.GetRightsFromSession(Session);

            // An absent roadCode becomes JavaScript null, and an empty one becomes ''.
            // JavaScriptStringEncode keeps quotes and backslashes in the value from ending the
            // string literal.
            if (Request["roadCode"] != null)
            {
                String roadCode = String.IsNullOrEmpty(Request["roadCode"].ToString()) ? String.Empty : Request["roadCode"].ToString();
                c.RegisterClientScriptResourceInHeader(@"
                    var sRoadCode = '" + HttpUtility.JavaScriptStringEncode(roadCode) + @"';
                ", false);
            }
            else
            {
                c.RegisterClientScriptResourceInHeader(@"
                    var sRoadCode = null;
                ", false);
            }

            // A missing UIVersion setting yields OmniaVersion = 0, and a non-numeric one throws.
            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            c.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion.ToString() + ";", false);

            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSCATSPhases.js");
            // GridPanel i18n
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            // GridPanel Graphic Settings support (PRIN)
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SCATSPhases.js");
        }
    }

    /// <summary>
    /// This page shares the MAPVIEW_ACCESS code with ISUMission.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }
}
