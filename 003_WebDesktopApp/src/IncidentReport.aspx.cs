/*
 * Shows the incident report page. On the first request it builds a border-layout center region
 * with one reportPanel. At PreRender it declares sEventCode when an eventCode request value is
 * present, adds the map extent script that MapHelper builds from the session, and then loads the
 * notification and event report localizations and the page script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Incident Report Page
/// </summary>
public partial class IncidentReport : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Postbacks skip InitPage entirely, so the PreRender handler is only attached on the
            // first request.
            InitPage();
        }
        
    }

    private void InitPage()
    {
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;

        this.PreRender += new System.EventHandler(IncidentReport_PreRender);

        if (!IsPostBack)
        {
            this.Layout.is4Layout = true;
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;

            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("report", "reportPanel"));
        }
    }

    private void IncidentReport_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)this.Master;
            // Without eventCode no sEventCode variable is declared at all; with it, the value is
            // JavaScript-string encoded inside single quotes, so eventCode=A'1 becomes 'A\'1'.
            if (Request["eventCode"] != null)
            {
                string EventCode = string.IsNullOrEmpty(Request["eventCode"].ToString()) ? string.Empty : Request["eventCode"].ToString();
                master.RegisterClientScriptResourceInHeader(@"
                    var sEventCode = '" + HttpUtility.JavaScriptStringEncode(EventCode) + @"';
                ", false);
            }
            master.RegisterClientScriptResourceInHeader(MapHelper.InitMapExtent(Session), false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nNotificationReport.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEventReport.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=IncidentReport.js");

        }
    }

    public override string GetPageAccessFunctionCode()
    {
        ///return page access.
        return "EVENT_REPORT_ACCESS";
    }
}
