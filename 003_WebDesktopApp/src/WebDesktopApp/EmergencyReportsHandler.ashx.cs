/*
 * Serves an emergency-request report as JSON for an HTTP handler, chosen by the "action" query
 * value. For "get", it reads paging, area, controller, date range and optional JSON sort/filter
 * arrays from the request. It fetches the rows through a status web service for the session's
 * current user and maps them into CData objects. It then filters, sorts and pages those rows in
 * memory. For "export" and "sendmail", it defers to ExportData or echoes a session flag, and every
 * branch ends by flushing and ending the response.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// Returning false makes ASP.NET create a fresh handler instance for each request rather
        /// than pooling this one.
        /// </summary>
        public bool IsReusable { get { return false; } }

        /// <summary>
        /// Sets the response cacheability to NoCache, so the browser is told not to reuse a stored
        /// copy of these results.
        /// </summary>
        private void AllowBrowserCaching(HttpContext context)
        {
            // Disable page caching in browser
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        public void ProcessRequest(HttpContext context)
        {
            AllowBrowserCaching(context);
            if (context.Request["action"] == "get")
            {
                context.Response.ContentType = "application/json";

                // These int.Parse calls throw if any of the five parameters is missing or
                // non-numeric, so the "get" action requires all of them.
                int page = int.Parse(context.Request["page"]);
                int start = int.Parse(context.Request["start"]);
                int limit = int.Parse(context.Request["limit"]);
                int areaID = int.Parse(context.Request["areaid"]);
                int controllerID = int.Parse(context.Request["ctrlid"]);
                CFilter[] filter = null;
                CSort[] sort = null;
                string sortString = context.Request["sort"];
                string filterString = context.Request["filter"];
                if (!string.IsNullOrEmpty(sortString))
                {
                    sort = (CSort[])Newtonsoft.Json.JsonConvert.DeserializeObject(sortString, typeof(CSort[]));
                }
                if (!string.IsNullOrEmpty(filterString))
                {
                    filter = (CFilter[])Newtonsoft.Json.JsonConvert.DeserializeObject(filterString, typeof(CFilter[]));
                }
                string fromDateT = context.Request["fromDate"];
                string toDateT = context.Request["toDate"];

                // These defaults apply when parsing fails: GetReport then receives now minus two
                // days as its start and now as its end.
                DateTime dateFrom = DateTime.Now;
                DateTime dateTo = dateFrom.AddDays(-2);
                try
                {
                    // The local names are crossed: dateTo holds the request's fromDate and
                    // dateFrom holds its toDate. Passing them as (dateTo, dateFrom) below restores
                    // the request's order. If only the second parse fails, the first parsed value
                    // is kept and the other stays at its default.
                    dateTo = DateTime.Parse(fromDateT, CultureInfo.InvariantCulture);
                    dateFrom = DateTime.Parse(toDateT, CultureInfo.InvariantCulture);
                }
                catch
                { }
                dynamic json = GetReport(dateTo, dateFrom, start, page, limit, filter, sort, areaID, controllerID);

                //This sttatement convert the result of JSON to string with  JSON format by using JSON.NET framework
                context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(json));
            }
            else if (context.Request["action"] == "export")
            {
                context.Response.ContentType = "text/plain";
                ExportData(context);
            }
            else if (context.Request["action"] == "sendmail")
            {
                context.Response.ContentType = "text/plain";
                // Missing or empty session values both read as "0"; otherwise the stored value is
                // echoed as text.
                var resultMail = ((context.Session["SendMailOK"] == null) || (context.Session["SendMailOK"].ToString().Equals(""))) ? "0" : context.Session["SendMailOK"].ToString();
                context.Response.Write(resultMail);
            }

            // Ending the response after the branch stops any further output, so an unknown or
            // absent action returns an empty body.
            context.Response.Flush();
            context.Response.End();
        }

        /// <summary>
        /// Rows come from the web service already limited by user, date range, area and controller.
        /// Filtering, sorting and paging happen afterwards in memory over the full result.
        /// </summary>
        private dynamic GetReport(DateTime fromDate, DateTime toDate, int start, int page, int limit, CFilter[] filters, CSort[] sort, int areaID, int controllerID)
        {
            // The session must hold a User under "currentUser"; _iUserID scopes which reports the
            // service returns.
            User myUser = (User)HttpContext.Current.Session["currentUser"];
            WS_Status.WS_Status2 ws_status = new WS_Status.WS_Status2();
            DataTable dt = ws_status.GetEmergencyReports(myUser._iUserID, fromDate, toDate, areaID, controllerID);
            dynamic results = new ExpandoObject();
            results.rows = new List<CData>();

            if (dt != null && dt.Rows.Count > 0)
            {
                List<CData> data = new List<CData>();
                foreach (DataRow row in dt.Rows)
                {
                    CData rowData = new CData();

                    if (
                        row["Heading"] != DBNull.Value)
                        rowData.Heading = int.Parse(row["Heading"].ToString());

                    // Non-nullable columns such as this one, RequestTypeID, AuthorizedID and
                    // EndReasonID are cast directly, so a DBNull there throws an
                    // InvalidCastException.
                    rowData.DoubleWayAction = (bool)row["DoubleWayAction"];

                    rowData.Segment = string.Empty;
                    if (row["Segment"] != DBNull.Value)
                        rowData.Segment = row["Segment"] as string;

                    rowData.Code = string.Empty;
                    if (row["ControllerExternalCode"] != DBNull.Value)
                        rowData.Code = (row["ControllerExternalCode"] as string).Trim();

                    rowData.Description = string.Empty;
                    if (row["IntersectionDescription"] != DBNull.Value)
                        rowData.Description = (row["IntersectionDescription"] as string).Trim();

                    rowData.RequestTypeID = (int)row["RequestTypeID"];
                    
                    if (row["UserName"] != DBNull.Value)
                        rowData.RequestedBy = row["UserName"] as string;
                    
                    // When both columns have values, the vehicle code overwrites the user name.
                    // For example, UserName "op1" with VehicleExternalCode "V12" yields
                    // RequestedBy "V12".
                    if (row["VehicleExternalCode"] != DBNull.Value)
                        rowData.RequestedBy = row["VehicleExternalCode"] as string;


                    rowData.Details = string.Empty;
                    if (row["Details"] != DBNull.Value)
                    {
                        rowData.Details = row["Details"] as string;
                        //kikeressük a nyelvkörnyezetet
                        if (rowData.RequestTypeID == 25 && !string.IsNullOrEmpty(rowData.Details))
                        {
                            try
                            {
                                // For request type 25, Details holds a key into the DBResources
                                // global resources and is replaced by the localized text. If the
                                // lookup throws or returns null, the catch leaves the raw key in
                                // place.
                                rowData.Details = HttpContext.GetGlobalResourceObject("DBResources", rowData.Details).ToString();
                            }
                            catch
                            { }
                        }
                    }

                    rowData.RequestStart = null;
                    if (row["RequestStart"] != DBNull.Value)
                        rowData.RequestStart = ((DateTime)row["RequestStart"]).ToUniversalTime();

                    rowData.RequestEnd = null;
                    if (row["RequestEnd"] != DBNull.Value)
                        rowData.RequestEnd = ((DateTime)row["RequestEnd"]).ToUniversalTime();

                    rowData.AuthorizedID = (int)row["AuthorizedID"];

                    rowData.ActuationStart = null;
                    if (row["ActuationStart"] != DBNull.Value)
                        rowData.ActuationStart = ((DateTime)row["ActuationStart"]).ToUniversalTime();

                    rowData.ActuationEnd = null;
                    if (row["ActuationEnd"] != DBNull.Value)
                        rowData.ActuationEnd = ((DateTime)row["ActuationEnd"]).ToUniversalTime();

                    rowData.EndReasonID = (int)row["EndReasonID"];

                    data.Add(rowData);
                }
                //FILTERING
                if (filters != null)
                {

                    data = FilterData(data, filters);
                }
                //SORTING
                if (sort != null)
                {
                    data = SortData(data, sort);
                }
                else
                {
                    // Without a client sort, the newest RequestStart comes first. Rows with a null
                    // RequestStart sort last, because null compares lowest.
                    data = data.OrderByDescending(row => row.RequestStart).ToList();
                }
                //PAGINATION
                var pageRows = data.Skip(start).Take(limit);
                // Skip(start) and Take(limit) do the paging, so the page number is not used here.
                // For example, with 57 filtered rows, start=50 and limit=25 return rows 50–56.
                results.rows = pageRows;
                // The total counts filtered rows before paging, which lets the client compute page
                // counts.
                results.total = data.Count;
                results.success = true;
            }
            else
            {
                // An empty or null table still reports success, with an empty rows array and a
                // total of 0.
                results.rows = new string[] { };
                results.success = true;
                results.total = 0;
            }
            return results;
        }

        private class CFilter
        {
            /// <summary>
            /// The JSON key "operator" is mapped explicitly because operator is a reserved word in
            /// C#.
            /// </summary>
            [JsonProperty("operator")]
            public string Operator { get; set; }
            public object value { get; set; }
            public string property { get; set; }
            public string type { get; set; }
        }

        private class CSort
        {
            public string property { get; set; }
            public string direction { get; set; }
        }

        /// <summary>
        /// Each property becomes a JSON field of the same name in the rows array sent to the
        /// client.
        /// </summary>
        private class CData
        {
            public int? Heading { get; set; }
            public bool DoubleWayAction { get; set; }
            public string Segment { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public int RequestTypeID { get; set; }
            public string RequestedBy { get; set; }
            public string Details { get; set; }
            public DateTime? RequestStart { get; set; }
            public DateTime? RequestEnd { get; set; }
            public int AuthorizedID { get; set; }
            public DateTime? ActuationStart { get; set; }
            public DateTime? ActuationEnd { get; set; }
            public int EndReasonID { get; set; }
        }
    }
}
