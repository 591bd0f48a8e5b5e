/*
 * Serves a page that lists reports and queues export requests for them. Page_Load sets up an ExtJS
 * 3.4.1 border layout holding one script panel and hooks PreRender, which registers the client
 * scripts on the first request only. Client code then calls the two static page methods:
 * GetReports returns report rows as nested arrays, and AddReportRequest submits a report ID and a
 * date range for the user held in the session.
 */
using System;
using System.Collections;
using System.Linq;
using System.Dynamic;
using WebDesktopApp.WS_Configuration;

public partial class RTDOnLineExport : OMNIAPage
{
    public override string GetPageAccessFunctionCode()
    {
        return "RTD_PLUGIN";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Subscribed on every load, postbacks included; the handler itself does nothing on
        // postbacks.
        this.PreRender += new EventHandler(RTDOnLineExport_PreRender);

        //set the extjs version
        ((OMNIA)this.Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        this.Layout.RenderAnyWay = true;
        //set layout of the center region to border layout.
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            // The panel is added only on the first request, not on postbacks.
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }
    #region PreRender
    void RTDOnLineExport_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)this.Master);
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=RTDOnLineExport.js");
            master.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
        }
    }
    #endregion

    [System.Web.Services.WebMethod]
    public static object[][] GetReports()
    {
        WS_Configuration c = new WS_Configuration();
        System.Data.DataTable table = c.GetRTDReports();
        ArrayList result = new ArrayList();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                System.Data.DataRow datarow = table.Rows[i];
                // Each report becomes a fixed six-slot array: 0 ReportID, 1 Description, 2 mail
                // list entries, 3 coverage in minutes, 4 TimeResolution, 5 Free_Text.
                object[] row = new object[6];
                row[0] = datarow["ReportID"];

                // Direct casts throw if the column holds DBNull or a value of another type.
                int dataCoverageMinutes = (int)datarow["DataCoverage"];
                TimeSpan dataCoverageTimeSpan = TimeSpan.FromMinutes(dataCoverageMinutes);
                string description = (string)datarow["Description"];
                row[1] = description;
                // An empty MailList yields an empty array rather than one empty string; "a;b"
                // gives two entries, and "a;" gives "a" plus an empty last entry.
                row[2] = (datarow["MailList"].ToString().Length > 0) ? datarow["MailList"].ToString().Split(new char[] { ';' }) : new object[0];
                row[3] = dataCoverageMinutes;
                row[4] = datarow["TimeResolution"];
                row[5] = datarow["Free_Text"];
                result.Add(row);
            }
        }
        // A null table yields an empty array.
        return result.ToArray(typeof(object[])) as object[][];

    }

    [System.Web.Services.WebMethod(EnableSession = true)]
    public static void AddReportRequest(int reportID, string startDateISO, string endDateISO)
    {
        // DateTime.Parse throws FormatException on a malformed string, so nothing is submitted.
        DateTime startDate = DateTime.Parse(startDateISO);
        DateTime endDate = DateTime.Parse(endDateISO);
        WebDesktopApp.WS_TrafficData.WS_TrafficData2 td = new WebDesktopApp.WS_TrafficData.WS_TrafficData2();
        // Relies on EnableSession above; a missing currentUser entry makes the next line fail on
        // null.
        WebDesktopApp.WS_Access.User currentUser = (WebDesktopApp.WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
        td.RTDAddReportRequest(reportID, startDate, endDate, currentUser._iUserID);
    }

}
