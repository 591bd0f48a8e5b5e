/*
 * Sets up a page whose center region uses a border layout and holds one client-side listPanel
 * component under the id missionsPanelId, and forces ExtJS 6.5.2. On the initial request only, the
 * PreRender handler writes header scripts. These define sEventCode from the request, OmniaVersion
 * from configuration and downloadManagerUseEmail from the current user. It then loads the
 * localization, grid, map popup and page scripts, with ISUMission.js registered last.
 */
using System;
using System.Configuration;
using System.Web;

public partial class ISUMission : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every load, but its body runs only when the request is not a
        // postback, so postbacks get no header scripts.
        this.PreRender += new System.EventHandler(AssetMonitoring_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("missionsPanelId", "listPanel"));
    }

    private void AssetMonitoring_PreRender(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            OMNIA c = (OMNIA)Master;

            OmniaUserRights Rights = OmniaUserRights.GetRightsFromSession(Session);

            // Request[] looks in the query string, form, cookies and server variables. An absent
            // eventCode gives the JavaScript value null, while a present but empty one gives the
            // empty string '', so client code can tell the two apart.
            if (Request["eventCode"] != null)
            {
                String eventCode = String.IsNullOrEmpty(Request["eventCode"].ToString()) ? String.Empty : Request["eventCode"].ToString();
                // JavaScriptStringEncode escapes quotes and backslashes, so the value cannot break
                // out of the single-quoted literal.
                c.RegisterClientScriptResourceInHeader(@"
                    var sEventCode = '" + HttpUtility.JavaScriptStringEncode(eventCode) + @"';
                ", false);
            }
            else
            {
                c.RegisterClientScriptResourceInHeader(@"
                    var sEventCode = null;
                ", false);
            }

            // Convert.ToInt32 returns 0 for a missing setting and throws FormatException for a
            // non-numeric one.
            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            c.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion.ToString() + ";", false);

            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nISUMission.js");
            // GridPanel i18n
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            // GridPanel Graphic Settings support (PRIN)
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

            // Generali di export
            if(CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(CurrentUser._strEMail))
            {
                // Email delivery is offered only when the user's export preference is MAIL and an
                // email address is on record. In every other case the flag is false.
                c.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                c.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }

            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ISUMission.js");
        }
    }

    /// <summary>
    /// MAPVIEW_ACCESS is also the code returned by SCATSPhases.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }
}
