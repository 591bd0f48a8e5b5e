/*
 * Sets up a page with a principalPanel component in a border-layout center region. On the initial
 * request it writes OmniaVersion and loads the grid and page scripts. It also reads two endpoints
 * from system parameters fetched through the WS_Configuration service: the PtvAdapter base URI and
 * the application launcher URI. Both are written as JavaScript variables.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Data;
using System.Linq.Expressions;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class SimulationResults : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new System.EventHandler(SimulationResults_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        // The component is added here only on postbacks, and PreRender adds it only on the initial
        // request. Each request therefore adds it exactly once.
        if (Page.IsPostBack)
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("principalPanel", "principalPanel"));
    }

    private void SimulationResults_PreRender(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            OMNIA c = (OMNIA)Master;
            // Forzo la versione 6.5.2, per evitare problemi con i files js delle combo compilati con ExtJs 3.4.
            c.FrameWorkVersion = OMNIA.ExtJSVersion.v652;
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;

            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("principalPanel", "principalPanel"));

            c.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

            // GridPanel i18n
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            // GridPanel Graphic Settings support (PRIN)
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            // Page-level javascript
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=SimulationResults.js");

            // Impostazioni PtvAdapterLibrary.
            var wsConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
            {
                // This takes the first row of the PtvAdapter section whose ParamName is BaseUri.
                // First throws InvalidOperationException when no such row exists, so the page
                // fails rather than emitting an empty URI.
                var baseUri = wsConfig.GetSystemParametersBySection("PtvAdapter")
                    .AsEnumerable()
                    .First(x => x.Field<string>("ParamName").Equals("BaseUri"))
                    .Field<string>("ParamValue");
                c.RegisterClientScriptResourceInHeader(@"
                    var ptvAdapterBaseUri = '" + baseUri + @"';
                ", false);

                // The helper returns a complete JavaScript statement, not just the URI, so it is
                // registered as is.
                var applicationLauncherUri = GetApplicationLauncherUri();
                c.RegisterClientScriptResourceInHeader(applicationLauncherUri, false);
            }
        }
    }

    private String GetApplicationLauncherUri()
    {
        var wsConfig = new WebDesktopApp.WS_Configuration.WS_Configuration();
        // Default url
        String uri = "http://localhost:57666/api/commands";
        // Uri da parametri di sistema
        DataTable parameter = wsConfig.GetSystemParameter("APPLICATION_LAUNCHER_ENDPOINT");
        if (parameter != null && parameter.Rows.Count > 0 && !string.IsNullOrWhiteSpace(parameter.Rows[0][1] as string))
        {
            uri = parameter.Rows[0][1] as string;
        }
        return " var applicationLauncherUri = '" + uri + "';";
    }

    public override string GetPageAccessFunctionCode()
    {
        return "SYSTEMOVERVIEW_ACCESS";
    }
}
