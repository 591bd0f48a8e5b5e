/*
 * Builds a priority report from query-string parameters and streams it to the client as an Excel
 * export on the first load of the page. The area condition is merged into the where filter, and
 * the where filter and both extra query conditions pass through StatusReport.SafeWhere. The
 * from/to dates are parsed by getDate. The "tabella" value then picks which WS_Status2 call fills
 * the DataTable. A non-null table goes to DataExport, and the export result is written to
 * txtSendMailOK as "1" or "0".
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using WebDesktopApp.WS_Status;


public class PriorityReportExporter : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtSendMailOK;

        /// <summary>
        /// Row cap for the export: both service calls request page 1 with this page size, so at
        /// most this many rows are asked for.
        /// </summary>
        private const int MAX_SIZE = 50000;

        private DataExport _StatusDataExport;
        protected void Page_Load(object sender, EventArgs e)
        {

            OMNIAPage.MyInitializeCulture(Session, Request);

            if (!IsPostBack)
            {
                WebDesktopApp.WS_Status.WS_Status2 s = new WebDesktopApp.WS_Status.WS_Status2();
                DataTable dt = null;
                String tabella = Request.QueryString["tabella"];
                String filter = Request.QueryString["where"];
                String dtFrom = Request.QueryString["from"];
                String dtTo = Request.QueryString["to"];
                String area = Request.QueryString["area"];
                String cq = Request.QueryString["cq"];
                String rq = Request.QueryString["rq"];
                string fields = Request.QueryString["fields"];
                string headersField = Request.QueryString["headersField"];
                string filterBy = "";
                
                // "(0=0)" is an always-true condition, so it is dropped as if no condition were
                // given.
                if (cq == "(0=0)")
                {
                cq = null;
                }

                if (rq == "(0=0)")
                {
                    rq = null;
                }

                // For example, where "A=1" with area "B=2" becomes "A=1 AND B=2", while a missing
                // where becomes just "B=2".
                if (area != null)
                {
                    if (filter != null)
                    {
                        filter = filter + " AND " + area;
                    }
                    else
                    {
                        filter = area;
                    }
                }
                filter = StatusReport.SafeWhere(filter);
                cq = StatusReport.SafeWhere(cq);
                rq = StatusReport.SafeWhere(rq);

                DateTime? dateFrom = getDate(dtFrom);
                DateTime? dateTo = getDate(dtTo);
                // Any value other than "pr" or "pp" leaves dt null, so nothing is exported and
                // txtSendMailOK keeps its value.
                switch (tabella)
                {
                    case "pr":
                        filterBy = "RouteID ASC";
                        dt = s.PRGetPriorityRequestsExport(1, MAX_SIZE, filter, filterBy, dateFrom, dateTo);
                        break;
                    case "pp":
                        filterBy = "RouteID ASC";
                        dt = s.PRGetPriorityPerformances(1, MAX_SIZE, filter, filterBy, dateFrom, dateTo, cq, rq);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows whose RouteID is -1 get the localized "any" label from the
                            // MenuResources global resources in place of a route code.
                            if (dt.Rows[i]["RouteID"] != DBNull.Value)
                            {
                                if ("-1".Equals(dt.Rows[i]["RouteID"].ToString()))
                                    {
                                        dt.Rows[i]["RouteExternalCode"] = HttpContext.GetGlobalResourceObject("MenuResources", "PRAnyLabel").ToString();
                                    }
                                }
                            }
                    }

                    break;

                }

                if (dt != null)
                {
                    // The DataExport writes to the current HTTP response, so it must run within
                    // the request.
                    _StatusDataExport = new DataExport(dt, System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false, fields, headersField, "Priority Report");
                    bool exportJob = _StatusDataExport.SaveToExcel(false);
                    if (exportJob)
                        txtSendMailOK.Text = "1";
                    else
                        txtSendMailOK.Text = "0";
                }
            }
        }

        /// <summary>
        /// Expects month/day/year, then a space, then hour:minute; seconds are always set to 0.
        /// </summary>
        private DateTime? getDate(string sDate)
        {
            int y;
            int m;
            int d;
            int hh = 0;
            int mm = 0;
            DateTime? rc = null;

            // A null string, a missing time part, non-numeric pieces or out-of-range values all
            // throw here, and the catch turns them into null, so that bound reaches the service as
            // null.
            try
            {
                var sDateParts = sDate.Split(' ');
                var sDe = sDateParts[0].Split('/');
                var sData = sDateParts[1].Split(':');

                y = Convert.ToInt32(sDe[2]);
                m = Convert.ToInt32(sDe[0]);
                d = Convert.ToInt32(sDe[1]);
                hh = Convert.ToInt32(sData[0]);
                mm = Convert.ToInt32(sData[1]);
                rc = new DateTime(y, m, d, hh, mm, 0);
            }
            catch
            {
                rc = null;
            }

            return rc;
        }
    }
