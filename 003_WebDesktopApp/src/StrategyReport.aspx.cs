/*
 * Sets up the strategy report page and gives client code a page method. Page_Load selects the
 * ExtJS version and, on the first request only, gives the center region a border layout holding
 * one component built from myPanelId and myPanel. The PreRender handler then declares OmniaVersion
 * and loads the date-time field and grid printer extensions before the report's localisation and
 * page scripts. GetSendMailOK lets client code read the SendMailOK session value through a
 * WebMethod call.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Services;

public partial class StrategyReport : OMNIAPage
{
    protected void Page_Load(Object sender, EventArgs e)
    {
        // The handler, framework version and is4Layout are set on postbacks too. The rest of the
        // layout is set only on the first request.
        this.PreRender += new EventHandler(this.StrategyReport_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;

        if (!IsPostBack)
        {
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    /// <summary>
    /// Handles the PreRender event of the StrategyReport control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void StrategyReport_PreRender(Object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Master;

            // A missing UIVersion setting becomes 0 and a non-numeric one throws FormatException.
            int uiVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + uiVersion.ToString() + ";", false);

            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nStrategyReport.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=StrategyReport.js");         
        }
    }

    /// <summary>
    /// Gets the access function code.
    /// </summary>
    /// <value>The access function code.</value>
    public override String GetPageAccessFunctionCode()
    {
        return "EVENT_REPORT_ACCESS"; 
    }

    /// <summary>
    /// Returns the session's SendMailOK value as text, or "0" when it is missing or converts to an
    /// empty string. A stored 1 returns "1" and an unset key returns "0". Being static, it reaches
    /// the session through HttpContext.Current.
    /// </summary>
    [WebMethod]
    public static String GetSendMailOK()
    {
        if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
        {
            return HttpContext.Current.Session["SendMailOK"].ToString();
        }

        return "0";
    }
}
