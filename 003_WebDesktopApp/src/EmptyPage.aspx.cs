/*
 * Sets up a page whose center region holds one client-built panel, and on the first request loads
 * its localization script and page script into the header. Page_Load configures the layout and
 * subscribes the PreRender handler, which registers the scripts later in the same request. A
 * static page method lets client code read a session flag.
 */
using System;

using System.Web;
using System.Web.Services;
using System.Web.Http;
using WebDesktopApp.WS_Topology;
using System.Web.UI;
using System.Xml.XPath;
using System.Xml.Xsl;

public class EmptyPage : OMNIAPage
{
    /// <summary>
    /// Page Load Handler
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event Args</param>
    protected void Page_Load(object sender, EventArgs e)
    {

        // Subscribed during Load so the handler runs later in this request, after the layout below
        // has been configured.
        this.PreRender += new EventHandler(EmptyPage_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
    }

    /// <summary>
    /// PreRender event handler
    /// </summary>
    /// <param name="sender">sender object</param>
    /// <param name="e">event args</param>
    private void EmptyPage_PreRender(object sender, EventArgs e)
    {
        // Scripts are registered only on the initial request, not on postbacks.
        if (!IsPostBack)
        {


            OMNIA master = ((OMNIA)Master);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nEmptyPage.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=EmptyPage.js");
        }
    }
    /// <summary>
    /// GetPaceAccessFunctionCode
    /// </summary>
    /// <returns></returns>
    public override string GetPageAccessFunctionCode()
    {
        // No access function code is reported for this page.
        return null;
    }


    [WebMethod(EnableSession = true)]
    public static string GetSendMailOK()
    {
        // A missing key and an empty value both fall back to "0"; any other value is returned in
        // its string form, e.g. a stored 1 yields "1".
        if (HttpContext.Current.Session["SendMailOK"] != null && !HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
        {
            return HttpContext.Current.Session["SendMailOK"].ToString();
        }
        else
        {
            return "0";
        }
    }


}
