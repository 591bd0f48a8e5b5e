/*
 * Hosts an ExtJS 3.4.1 page for requesting a report export over a chosen period. Page_Load sets a
 * border layout, adds the panel on the first request and hooks PreRender, which registers the
 * proxy, date, toast and page scripts. GetReports lists the reports for the client.
 * AddReportRequest reads the session user and parses the period. It then passes the request to the
 * configuration service with the ~/Downloads/ folder and a file name built from the user ID and
 * the current time.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using System.Web;

namespace WebDesktopApp.Pages.ConfigurationReports
{
    public class ReportConfigurationOnLineExport : OMNIAPage
    {
        /// <summary>
        /// The access code differs from ReportConfiguration, which returns null.
        /// </summary>
        public override string GetPageAccessFunctionCode()
        {
            return "MASTRA_PLUGIN";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            PreRender += new EventHandler(ReportConfigurationOnLineExport_PreRender);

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

        private void ReportConfigurationOnLineExport_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA ch = (OMNIA)Master;
                ch.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.data.PageMethodProxy.js");
                ch.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.form.DateTime.js?refresh");
                ch.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ReportConfigurationOnLineExport.js");
                ch.RegisterClientScriptResourceInHeader("Scripts/Ext.ux/Ext.ux.Toast.js");
            }
        }

        /// <summary>
        /// EnableSession is required because a static page method has no session state otherwise,
        /// and Session["currentUser"] is read below. Both dates go through DateTime.Parse, so
        /// malformed strings throw.
        /// </summary>
        [System.Web.Services.WebMethod(EnableSession=true)]
        public static void AddReportRequest(int reportID, string startDateISO, string endDateISO)
        {
            User currentUser = (User)HttpContext.Current.Session["currentUser"];
            DateTime startDate = DateTime.Parse(startDateISO);
            DateTime endDate = DateTime.Parse(endDateISO);
            // MapPath turns the app-relative folder into a physical server path before it is
            // passed to the service.
            string fileLocation = HttpContext.Current.Server.MapPath("~/Downloads/");
            // User ID 42 gives "42_" followed by the 14-digit local timestamp and ".xlsx". Two
            // requests by the same user within one second produce the same name.
            string fileName = currentUser._iUserID.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";

            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            service.AddReportRequest(reportID, fileLocation, true, startDate, endDate, currentUser._iUserID, fileName);

        }

        [System.Web.Services.WebMethod]
        public static object[] GetReports()
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            return DataTable_to_ObjectArray(service.GetReports());
        }

        /// <summary>
        /// Expects a non-null table, unlike the null-checking copy in ReportConfiguration. Each row
        /// becomes an object array in column order.
        /// </summary>
        private static object[] DataTable_to_ObjectArray(DataTable dt)
        {
            ArrayList massiveObjArr = new ArrayList();

            foreach (DataRow row in dt.Rows)
            {
                object[] objArr = new object[dt.Columns.Count];

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    objArr[i] = row[i];
                }

                massiveObjArr.Add(objArr);
            }
            object[][] massiveObject = (object[][])massiveObjArr.ToArray(typeof(object[]));

            return massiveObject;
        }
    }
}
