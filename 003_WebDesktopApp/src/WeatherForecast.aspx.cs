/*
 * Code-behind for a page that does its setup on the first request only. It sets the master page's
 * framework version and configures the center layout region with one panel component. At prerender
 * it registers header scripts: an optional sensor ID variable, a map extent script for the session
 * and a script served by JavaScriptHandler.ashx for WeatherForecast.js.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class WeatherForecast : OMNIAPage 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPage();
        }
    }

    /// <summary>
    /// Method for write scripts
    /// </summary>
    private void InitPage()
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        // The handler is attached only on the first request, so postbacks register none of these
        // header scripts.
        this.PreRender += new EventHandler(WeatherForecast_PreRender);

        if (!IsPostBack)
        {
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }    
    }

    /// <summary>
    ///Loads custom scripts for generic configurations
    /// </summary>
    private void WeatherForecast_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA theHeader = (OMNIA)this.Master;

            if (Request["environmentSensorID"] != null)
            {
                // The Request indexer searches the query string, form, cookies and server
                // variables. The value is JavaScript-string-encoded so that quotes or line breaks
                // in it do not end the string literal.
                string environmentSensorId = string.IsNullOrEmpty(Request["environmentSensorID"].ToString())
                                     ? string.Empty
                                     : Request["environmentSensorID"].ToString();
                theHeader.RegisterClientScriptResourceInHeader(@"
                    var sEnvironmentSensorID = '" + HttpUtility.JavaScriptStringEncode(environmentSensorId) + @"';
                ", false);
            }

            theHeader.RegisterClientScriptResourceInHeader(MapHelper.InitMapExtent(Session), false);

            theHeader.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=WeatherForecast.js");
        }
    }

    /// <summary>
    /// Returns null, so this page supplies no access function code.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return null;
    }
}
