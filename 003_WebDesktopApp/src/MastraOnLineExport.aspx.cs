/*
 * Serves the page that asks for Mastra exports on demand. On the first request, the life-cycle
 * handlers set up an ExtJS shell and its header scripts. GetReports lists the configured reports
 * for the client, and AddReportRequest queues one report over a date range for the current session
 * user.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using System.Collections;
using System.Web.Services;
using System.Data;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using CommonLibrary;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_TrafficData;

public partial class MastraOnLineExport : OMNIAPage
{
    #region Page Life Cycle Events

    public override string GetPageAccessFunctionCode()
    {
        // Uses a different function code from the setup page, so the two pages carry separate
        // codes.
        return "MASTRA_PLUGIN";
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        PreRender += new EventHandler(MastraOnLineExport_PreRender);
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;
        Layout.RenderAnyWay = true;

        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;



        if (!IsPostBack)
        {
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    private void MastraOnLineExport_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA omnia = (OMNIA)this.Master;
            omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
            omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
            omnia.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MastraOnLineExport.js");
            omnia.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
        }
    }

    //Reports
    [WebMethod]
    public static object[][] GetReports()
    {
        // Same positional layout as the setup page's GetReports, except that DataCoverage is cast
        // to int and a DBNull Description becomes an empty string.
        WS_Configuration ws = new WS_Configuration();
        DataTable dt = ws.GetMastraReports();
        ArrayList resultArray = new ArrayList();

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                object[] tempArray = new object[7];

                tempArray[0] = row["ReportID"];
                // The direct cast needs DataCoverage to hold a boxed int; a DBNull value makes it
                // throw.
                int dataCoverage = (int) row["DataCoverage"];
                TimeSpan dataCoverageDateTime = TimeSpan.FromMinutes(dataCoverage);
                string desc = row["Description"] != DBNull.Value ? (string) row["Description"] : "";
                tempArray[1] = desc;
                tempArray[2] = row["FileName"];
                // An empty or DBNull MailList gives an empty array; otherwise the addresses are
                // split on ';'.
                tempArray[3] = row["MailList"].ToString().Length > 0
                                   ? row["MailList"].ToString().Split(new[] { ';' })
                                   : new object[0];
                tempArray[4] = dataCoverage;
                tempArray[5] = row["TimeResolution"];
                tempArray[6] = row["NoCountTimeout"];
                resultArray.Add(tempArray);
            }
        }
        return (object[][])resultArray.ToArray(typeof(object[]));
    }

    [WebMethod(EnableSession = true)]
    public static void AddReportRequest(int reportID, string startDateISO, string endDateISO)
    {
        // Both strings go through DateTime.Parse, which accepts ISO 8601 text; an unparsable value
        // throws before any service call.
        DateTime startDate = DateTime.Parse(startDateISO);
        DateTime endDate = DateTime.Parse(endDateISO);

        WS_TrafficData2 ws_tr = new WS_TrafficData2();
        // The request is stored under the session user's id, so Session["currentUser"] must hold a
        // User.
        User user = (User)HttpContext.Current.Session["currentUser"];
        ws_tr.MastraAddReportRequest(reportID, startDate, endDate, user._iUserID);
    }
    #endregion
}
