/*
 * Sets up the notification report page with one panel in the center region. On the first request,
 * its PreRender handler tells the client whether exports go by mail, writes the UI version, and
 * loads the date-time and grid-printer extensions, the localization and the page script. A static
 * page method exposes the session SendMailOK flag.
 */
using System;
using System.Configuration;
using System.Web.Services;

public class NotificationReport : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(NotificationReport_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v510;
        this.Layout.is4Layout = true;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
    }

    private void NotificationReport_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            OMNIA master = ((OMNIA)Master);

            // Convert.ToInt32 yields 0 when the setting is missing, and throws when it is not an
            // integer.
            int UIVersion = Convert.ToInt32(ConfigurationManager.AppSettings["UIVersion"]);

            // Mail delivery is chosen only when the user's export preference is MAIL and an e-mail
            // address is on record; otherwise the flag is false.
            if(CurrentUser._intFileExport == (int)USERREQUESTFILEEXPORT.MAIL && !String.IsNullOrEmpty(CurrentUser._strEMail))
            {
                master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = true; ", false);
            }
            else
            {
               master.RegisterClientScriptResourceInHeader(" var downloadManagerUseEmail = false; ", false);
            }
            
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion + ";", false);
            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/form/field/DateTime.js");
            master.RegisterClientScriptResourceInHeader("Scripts/ext5/ux/grid/Printer.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nNotificationReport.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=NotificationReport.js");
        }
    }

    public override string GetPageAccessFunctionCode()
    {
        return "LOGBOOK_ACCESS";
    }

    [WebMethod(EnableSession = true)]
    public static string GetSendMailOK()
    {
        // A missing or empty session value returns "0"; otherwise the stored value is returned as
        // a string.
        if (System.Web.HttpContext.Current.Session["SendMailOK"] != null && !System.Web.HttpContext.Current.Session["SendMailOK"].ToString().Equals(""))
        {
            return System.Web.HttpContext.Current.Session["SendMailOK"].ToString();
        }
        else
        {
            return "0";
        }
    }

}
