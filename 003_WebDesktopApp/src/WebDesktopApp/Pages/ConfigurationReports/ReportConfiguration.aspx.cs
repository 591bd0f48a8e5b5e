/*
 * Hosts an ExtJS 4.2.1 page for managing report configurations. Static web methods forward to the
 * WS_Configuration service to list reports, report types and a report's sensors, and to insert,
 * delete and update a configuration. On the first request, Page_Load sets the layout, adds the
 * panel and hooks PreRender to register the localisation and page scripts. List results pass
 * through DataTable_to_ObjectArray, so the client reads each row's columns by position.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Data;
using System.Collections;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp.Pages.ConfigurationReports
{
    public class ReportConfiguration : OMNIAPage
    {
        /// <summary>
        /// Unlike the report pages, this page supplies no access code.
        /// </summary>
        public override string GetPageAccessFunctionCode()
        {
            return null;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v421;
                Layout.is4Layout = true;


                // PreRender is hooked only inside the first-request branch, so on postbacks no
                // scripts are registered.
                PreRender += new EventHandler(ReportConfiguration_PreRender);

                Layout.RenderAnyWay = true;
                Layout.CenterRegion.Visible = true;
                Layout.CenterRegion.Layout = "border";
                Layout.CenterRegion.AutoScroll = false;

                Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
            }
        }

        private void ReportConfiguration_PreRender(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                OMNIA ch = (OMNIA)Master;
                ch.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nReportConfiguration.js");
                ch.RegisterClientScriptResourceInHeader("Scripts/ReportConfiguration.js");
            }
        }

        [System.Web.Services.WebMethod]
        public static object[] GetReports()
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            return DataTable_to_ObjectArray(service.GetReports());
        }

        [System.Web.Services.WebMethod]
        public static object[] GetReportTypes()
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            return DataTable_to_ObjectArray(service.GetReportTypes());
        }

        [System.Web.Services.WebMethod]
        public static Boolean InsertReportConfiguration(string description, int reportTypeId)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            // A new configuration is always sent with false as its third argument and the server's
            // current time. Later settings are applied through UpdateReportConfiguration.
            return service.InsertReportConfiguration(description, reportTypeId, false, DateTime.Now);

        }

        [System.Web.Services.WebMethod]
        public static Boolean DeleteReportConfiguration(int reportId)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            return service.DeleteReportConfiguration(reportId);

        }

        [System.Web.Services.WebMethod]
        public static Boolean UpdateReportConfiguration(int reportId, string description, int? period, 
            int? timeResolution, string fileName, string emails, int reportTypeId, Boolean isEnabled, DateTime startDate, 
            DateTime? endDate, DateTime? timeSend, string sID_SENSORS)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            DateTime? _endDate = null;
            DateTime? _timeSend = null;

            // Every date is converted with ToLocalTime before it is sent. A value whose Kind is
            // Unspecified is treated as UTC by that call and shifted to server local time.
            if (endDate != null) _endDate = ((DateTime)endDate).ToLocalTime();
            if (timeSend != null) _timeSend = ((DateTime)timeSend).ToLocalTime();


            return service.UpdateReportConfiguration(reportId, description, period, timeResolution, 
                fileName, emails, reportTypeId, isEnabled, startDate.ToLocalTime(), _endDate, _timeSend, sID_SENSORS);

        }

        [System.Web.Services.WebMethod]
        public static object[] GetSensorsReport(int reportId, int reportTypeId)
        {
            WebDesktopApp.WS_Configuration.WS_Configuration service = new WebDesktopApp.WS_Configuration.WS_Configuration();

            return DataTable_to_ObjectArray(service.GetSensorsReport(reportId, reportTypeId));
        }

        [System.Web.Services.WebMethod]
        public static void displayMask()
        {
        }

        /// <summary>
        /// Returns null for a null table and an empty array for a table with no rows. Otherwise
        /// each row becomes an object array in column order, so a table with 3 rows and 2 columns
        /// gives 3 arrays of 2 values.
        /// </summary>
        private static object[] DataTable_to_ObjectArray(DataTable dt)
        {
            if (dt != null)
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
                // ToArray with typeof(object[]) produces a real object[][], which is returned
                // through the object[] signature as an array of row arrays.
                object[][] massiveObject = (object[][])massiveObjArr.ToArray(typeof(object[]));

                return massiveObject;
            }

            return null;
        }

    }
}
