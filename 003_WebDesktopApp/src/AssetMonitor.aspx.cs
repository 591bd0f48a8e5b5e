/*
 * Builds the asset monitor page on the server and sends no data of its own. Page_Load selects the
 * ExtJS framework version, gives the center region a border layout holding one component built
 * from listPanelId and listPanel, and hooks a PreRender handler. On a first request that handler
 * writes script into the page header. The script declares client globals and loads the
 * localisation, map popup, grid and page scripts through JavaScriptHandler.ashx.
 */
using System;
using System.Configuration;
using System.Web;

public partial class AssetMonitor : OMNIAPage
{
    protected Controls_WestPanelExtended _westPanel;


    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every load, postbacks included, but it writes script only
        // when IsPostBack is false.
        this.PreRender += new EventHandler(this.AssetMonitoring_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void AssetMonitoring_PreRender(Object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Master;
            OmniaUserRights userRights = OmniaUserRights.GetRightsFromSession(Session);
            // A missing UIVersion setting reaches Convert.ToInt32 as null and becomes 0, so
            // OmniaVersion is then written as 0. A non-numeric value throws FormatException.
            int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            // Inline declarations are passed with false as the second argument. Script URLs use
            // the one-argument form.
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion + ";", false);

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nAssetMonitor.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");

            // downloadManagerUseEmail is true only when the export mode is MAIL and an e-mail
            // address is set. A MAIL user with no address gets false.
            if (CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(CurrentUser._strEMail))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }


            // Registered last, so it follows the variable declarations and shared grid scripts in
            // the header.
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=AssetMonitor.js");
        }
    }

    /// <summary>
    /// Gets the access function code.
    /// </summary>
    /// <value>The access function code.</value>
    public override string GetPageAccessFunctionCode()
    {
        return "ASSET_MONITOR_ACCESS";
    }
}
