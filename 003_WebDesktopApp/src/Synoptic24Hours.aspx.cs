/*
 * Sets up a page with a listPanel component in a border-layout center region. On the initial
 * request it writes OmniaVersion from configuration and loads scripts: localization, grid i18n,
 * grid settings, and the Synoptic24HoursOverview page script last. The component is added in
 * Page_Load on postbacks and in PreRender otherwise, so it is added once per request.
 */
using System;
using System.Configuration;

public partial class Synoptic24Hours : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new System.EventHandler(Synoptic24Hours_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;

        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        // The initial request gets the component from PreRender instead, which avoids adding it
        // twice.
        if (Page.IsPostBack)
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void Synoptic24Hours_PreRender(object sender, EventArgs e)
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
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));

            // Convert.ToInt32 turns a missing UIVersion into 0 and throws on non-numeric text.
            c.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]).ToString() + ";", false);

            // Localizzazione
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nSynoptic24HoursOverview.js");
            // GridPanel i18n
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            // GridPanel Graphic Settings support (PRIN)
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            // Page-level javascript
            c.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=Synoptic24HoursOverview.js");
        }
    }

    /// <summary>
    /// SimulationResults uses the same access code.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "SYSTEMOVERVIEW_ACCESS";
    }
}
