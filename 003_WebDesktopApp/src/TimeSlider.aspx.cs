using System;
using System.Web;
using System.Web.Services;

public partial class TimeSlider : OMNIAPage
{

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // PreRender is wired on every request, but scripts are only added on the first GET.
        this.PreRender += new EventHandler(this.TimeSlider_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;
        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        // The center region hosts a component with id myPanelId and xtype myPanel. This page does
        // not define that type itself.
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
    }

    /// <summary>
    /// Handles the PreRender event of the TimeSlider control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void TimeSlider_PreRender(Object sender, EventArgs e)
    {
        // Unlike the other pages, this one registers no OmniaVersion or downloadManagerUseEmail
        // variables.
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Master;

            //consumes jscript resources

            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nTimeSlider.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=TimeSlider.js");
        }
    }

    /// <summary>
    /// Gets the access function code.
    /// </summary>
    /// <value>The access function code.</value>
    public override String GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }

    /// <summary>
    /// Page method for client script. It returns the session's SendMailOK value, or "0" when that
    /// value is missing or empty.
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
