/*
 * Shows the incident comparison page. On the first request Page_Load sets up a border-layout
 * center region with a reportPanel component and attaches the PreRender handler. That handler
 * passes the optional firstInstance and secondInstance request values to the client as script
 * variables, then loads the page's localization and script files.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Compare Incident Report Page
/// </summary>
public partial class IncidentCompare : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // On postbacks InitPage is skipped, so no PreRender handler is attached and no scripts
            // are registered.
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
            
            // A variable is declared only when its value is present, so client code may find
            // firstInstance or secondInstance undefined; an empty value gives an empty string.
            // Request[...] also looks in form fields, cookies and server variables, not only the
            // query string.
            if(Request["firstInstance"] != null) 
            {
                string firstInstanceQueryString = string.IsNullOrEmpty(Request["firstInstance"].ToString()) ? string.Empty : Request["firstInstance"].ToString();
                master.RegisterClientScriptResourceInHeader(@"
                    var firstInstance = '" + HttpUtility.JavaScriptStringEncode(firstInstanceQueryString) + @"';
                ", false);
            }

            if (Request["secondInstance"] != null)
            {
                string secondInstanceQueryString = string.IsNullOrEmpty(Request["secondInstance"].ToString()) ? string.Empty : Request["secondInstance"].ToString();
                master.RegisterClientScriptResourceInHeader(@"
                    var secondInstance = '" + HttpUtility.JavaScriptStringEncode(secondInstanceQueryString) + @"';
                ", false);
            }

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nIncidentCompare.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=IncidentCompare.js");

        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "EVENT_REPORT_ACCESS";
    }
}
