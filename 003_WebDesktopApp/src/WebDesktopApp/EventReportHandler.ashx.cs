/*
 * Serves the event report screens over HTTP: paged JSON lists of traffic events, paged details for
 * one event, Excel exports of either, and a zip export for one event. The "request" query value
 * picks the action, and each action reads its inputs from the same stored request context. Grid
 * filters and sorters arrive as JSON and are turned into SQL condition and ORDER BY text by
 * GetFilterConditions, translateToValidPropertyValue and GetSortConditions. That text goes to the
 * WS_Gartatro service together with the current language. The returned DataTable rows are copied
 * into the nested DTO classes and serialized with Json.NET, and every export is recorded through
 * SaveLog.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using Braroro.Elvovia.TrafficEventManagerClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace WebDesktopApp
{
    /// <summary>
    /// Implements IRequiresSessionState so that the session is readable, which the export paths
    /// need for "currentUser" and the "SendMailOK" flag.
    /// </summary>
    public class EventReportHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        /// <summary>
        /// Set at the start of every ProcessRequest call; every private action reads the request
        /// and writes the response through this field.
        /// </summary>
        private HttpContext _context;
        /// <summary>
        /// Taken once from the client's static Instance property rather than created for each
        /// request.
        /// </summary>
        private TrafficEventManagerWebClient _trafficEventManagerClient = TrafficEventManagerWebClient.Instance;

        /// <summary>
        /// Whitelist checked after "lt", "gt" and "eq" are mapped to symbols; the comparer ignores
        /// case, so "LIKE" and "Not Like" pass as well.
        /// </summary>
        private static readonly HashSet<string> AllowedOperators = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "<", ">", "=", "<=", ">=", "<>", "!=", "like", "not like"
        };

        /// <summary>
        /// One row of the event list grid, filled column by column from the table returned by
        /// GetEventsReport.
        /// </summary>
        public class SingleEvent
        {
            public int InstanceID { get; set; }

            public string StreetName { get; set; }

            public string IconName { get; set; }

            public string Type { get; set; }

            public string SubType { get; set; }

            public bool Planned { get; set; }

            public bool Expired { get; set; }

            public string Source { get; set; }

            public int Valid { get; set; }
            
            public string Status { get; set; }

            public string RoadType { get; set; }

            public string Username { get; set; }

            public string MergedInto { get; set; }

            public string Assignee { get; set; }

            /// <summary>
            /// The four time fields stay null when the column holds DBNull; otherwise they hold the
            /// stored value converted to UTC.
            /// </summary>
            public DateTime? InsertTime { get; set; }

            public DateTime? StartTime { get; set; }

            public DateTime? EndTime { get; set; }

            public DateTime? UpdateTime { get; set; }

            public int Severity { get; set; }

            public int SeverityByCode { get; set; }

            public string Code { get; set; }

            /// <summary>
            /// Holds plain text produced by getNotesHtmlFormatted, not the stored HTML.
            /// </summary>
            public string Notes { get; set; }

            public string EventTitle { get; set; }

            public string EventThirdPartyAgency { get; set; }

        }

        /// <summary>
        /// JSON body for getEvents: list is one page of rows, and total is the full match count
        /// from a separate count call, which the grid uses for paging.
        /// </summary>
        public class EventsReportResponse
        {
            public List<SingleEvent> list { get; set; }

            public int total { get; set; }

        }

        /// <summary>
        /// One row of the per-event detail grid; it carries ValidFrom and ValidTo where the list
        /// row has start and end times.
        /// </summary>
        public class SingleEventDetails
        {
            public int InstanceID { get; set; }

            public string IconName { get; set; }

            public string Type { get; set; }

            public string SubType { get; set; }
            
            public string Status { get; set; }

            public int Valid { get; set; }

            public string Source { get; set; }
            
            public string Username { get; set; }

            public string Assignee { get; set; }

            public DateTime? UpdateTime { get; set; }

            public DateTime? ValidFrom { get; set; }

            public DateTime? ValidTo { get; set; }

            public int Severity { get; set; }

            public int SeverityByCode { get; set; }

            public string EventTitle { get; set; }

            public string EventThirdPartyAgency { get; set; }

        }

        /// <summary>
        /// JSON body for getEventDetails, with the same list and total layout as
        /// EventsReportResponse.
        /// </summary>
        public class EventsReportResponseDetails
        {
            public List<SingleEventDetails> list { get; set; }

            public int total { get; set; }

        }

        /// <summary>
        /// The handler keeps the current request in _context, so one shared instance serving two
        /// requests at once would mix their contexts; returning false gives each request its own
        /// instance.
        /// </summary>
        public bool IsReusable { get { return false; } }

        /// <summary>
        /// Dispatches on the "request" value; a missing or unknown value falls through without
        /// writing anything, which leaves an empty response.
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            _context = context;

            if (_context.Request["request"] != null)
            {
                switch (_context.Request["request"].ToString())
                {
                    case "getEvents":
                        {
                            GetEvents();
                            break;
                        }
                    case "exportEvents":
                        {
                            ExportEvents();
                            break;
                        }
                    case "exportEventDetail":
                        {
                            ExportEvents(true);
                            break;
                        }
                    case "getEventDetails":
                        {
                            GetEventDetails();
                            break;
                        }
                    case "downloadZip":
                        {
                            DownloadZip();
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Builds a DataTable, either the paged detail rows of one event or the whole event report
        /// between "from" and "to", and hands it to DataExport along with the "fields" and
        /// "headers" values from the request.
        /// </summary>
        private void ExportEvents(bool exportDetail = false)
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            DataTable eventReport = new DataTable();

            if (exportDetail)
            {
                // A missing or non-numeric value leaves 0. The offset is (currentPage - 1) *
                // rowsPerPage; for example, page 3 with 25 rows per page skips 50 rows.
                int.TryParse(_context.Request["currentPage"], out int currentPage);
                int.TryParse(_context.Request["rowsPerPage"], out int rowsPerPage);
                var filters = _context.Request["filters"];
                if (!string.IsNullOrEmpty(filters))
                {
                    filters = GetFilterConditions(_context.Request["filters"].ToString());
                }
                var sorters = _context.Request["sorters"];
                if (!string.IsNullOrEmpty(sorters))
                {
                    sorters = GetSortConditions(_context.Request["sorters"].ToString());
                }
                var codeEVT = _context.Request["codeEVT"];


                // Detail export uses the same page, sort and filter inputs as the detail grid, so
                // it exports the page the user sees.
                eventReport = wsGartatro.GetEventDetails(Util.GetCurrentLangForGartatro(_context,true), codeEVT, rowsPerPage, (currentPage - 1) * rowsPerPage, sorters, filters);
            }
            else
            {
                var from = _context.Request["from"];
                var to = _context.Request["to"];
                var filters = _context.Request["filters"];
                if (!string.IsNullOrEmpty(filters))
                {
                    filters = GetFilterConditions(_context.Request["filters"].ToString());
                }

                // The summary export has no paging or sorting; "from" and "to" go to the service
                // as the raw strings.
                eventReport = wsGartatro.GetAllEventsReport(Util.GetCurrentLangForGartatro(_context, true), filters, from, to);
            }

            _context.Response.ContentType = "text/plain";

            DataExport exportData = new DataExport(eventReport,
                                                    System.Web.HttpContext.Current.Response,
                                                    System.Web.HttpContext.Current,
                                                    false,
                                                    _context.Request["fields"],
                                                    _context.Request["headers"],
                                                    "UserActivities");

            // The boolean result is kept only to set the session flag below.
            bool ret = exportData.SaveToExcel(false);

            // Stores "1" or "0" in the session so that a later request can read whether the export
            // succeeded.
            _context.Session["SendMailOK"] = ret ? "1" : "0";
            WS_Access.User currentUser = (WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
            SaveLog(currentUser._iUserID, false);

            // Flush sends the buffered export; End then stops the request so that nothing else is
            // appended to the file.
            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Passes the event code and the session user's id to the traffic event manager client,
        /// then logs the action as a zip package export.
        /// </summary>
        private void DownloadZip()
        {
            var eventCode = _context.Request["eventCode"];

            var user = (WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];

            _trafficEventManagerClient.Export(eventCode, user._iUserID);

            SaveLog(user._iUserID, isExportDownload: true);
        }
        /// <summary>
        /// Returns one page of detail rows for the event given by "codeEVT", filtered and sorted
        /// like GetEvents, as EventsReportResponseDetails JSON.
        /// </summary>
        private void GetEventDetails()
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();

            int.TryParse(_context.Request["currentPage"], out int currentPage);
            int.TryParse(_context.Request["rowsPerPage"], out int rowsPerPage);

            var filters = _context.Request["filters"];
            if (!string.IsNullOrEmpty(filters))
            {
                filters = GetFilterConditions(_context.Request["filters"].ToString());
            }
            var sorters = _context.Request["sorters"];
            if (!string.IsNullOrEmpty(sorters))
            {
                sorters = GetSortConditions(_context.Request["sorters"].ToString());
            }

            var codeEVT = _context.Request["codeEVT"];


            // Skip and take follow the same offset rule as the export path.
            DataTable eventRportDetails = wsGartatro.GetEventDetails(Util.GetCurrentLangForGartatro(_context, true), codeEVT, rowsPerPage, (currentPage - 1) * rowsPerPage, sorters, filters);

            // When the service returns null, nothing is written and the response stays empty.
            if (eventRportDetails != null)
            {
                List<SingleEventDetails> ls = new List<SingleEventDetails>();
                for (int i = 0; i < eventRportDetails.Rows.Count; i++)
                {
                    DataRow dr = eventRportDetails.Rows[i];
                    SingleEventDetails s = new SingleEventDetails();
                    s.InstanceID = Convert.ToInt32(dr["InstanceID"]);
                    // The "as string" casts turn DBNull into null, so empty text columns become
                    // JSON nulls instead of throwing.
                    s.IconName = dr["IconName"] as string;
                    s.Type = dr["Type"] as string;
                    s.SubType = dr["SubType"] as string;
                    s.Status = dr["Status"] as string;
                    s.Valid = Convert.ToInt32(dr["Valid"]);
                    s.Source = dr["Source"] as string;
                    s.Username = dr["Username"] as string;
                    s.Assignee = dr["Assignee"] as string;
                    if (dr["UpdateTime"] != DBNull.Value)
                    {
                        // ToUniversalTime treats a value whose Kind is Local or Unspecified as
                        // server local time, so the JSON always carries UTC.
                        s.UpdateTime = ((DateTime)dr["UpdateTime"]).ToUniversalTime();
                    }
                    if (dr["ValidFrom"] != DBNull.Value)
                    {
                        s.ValidFrom = ((DateTime)dr["ValidFrom"]).ToUniversalTime();
                    }
                    if (dr["ValidTo"] != DBNull.Value)
                    {
                        s.ValidTo = ((DateTime)dr["ValidTo"]).ToUniversalTime();
                    }
                    s.Severity = Convert.ToInt32(dr["Severity"]);
                    s.SeverityByCode = Convert.ToInt32(dr["SeverityByCode"]);
                    s.EventTitle = dr["eventTitle"] as string;
                    s.EventThirdPartyAgency = dr["eventThirdPartyAgency"] as string;

                    ls.Add(s);
                }

                EventsReportResponseDetails eventReportResponse = new EventsReportResponseDetails();

                eventReportResponse.list = ls;

                // The count call gets the same filter text but no paging or sort, so total covers
                // every matching row.
                eventReportResponse.total = wsGartatro.GetEventsDetailsReportCount(Util.GetCurrentLangForGartatro(_context, true), codeEVT, filters);
                _context.Response.ContentType = "application/json";

                _context.Response.Write(JsonConvert.SerializeObject(eventReportResponse));

                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Returns one page of the event list as EventsReportResponse JSON, after checking the date
        /// range and converting the grid filters and sorters.
        /// </summary>
        private void GetEvents()
        {
            WS_Gartatro.WS_Gartatro wsGartatro = new WS_Gartatro.WS_Gartatro();
            var from = _context.Request["from"];
            var to = _context.Request["to"];
            // The range is checked only when both ends are given; DateTime.Parse throws on text it
            // can't read.
            if (!String.IsNullOrEmpty(from) && !String.IsNullOrEmpty(to))
            {
                DateTime valFrom = DateTime.Parse(from);
                DateTime valTo = DateTime.Parse(to);
                if (valFrom > valTo)
                {
                    _context.Response.StatusCode = 422;
                    _context.Response.ContentType = "application/json";
                    _context.Response.Flush();
                    // Response.End aborts the request, so a reversed range returns 422 with an
                    // empty body and the query below never runs.
                    _context.Response.End();
                }
            }

            int.TryParse(_context.Request["currentPage"], out int currentPage);
            int.TryParse(_context.Request["rowsPerPage"], out int rowsPerPage);
            var filters = _context.Request["filters"];
            if (!string.IsNullOrEmpty(filters))
            {
                filters = GetFilterConditions(_context.Request["filters"].ToString());
            }
            var sorters = _context.Request["sorters"];
            if (!string.IsNullOrEmpty(sorters))
            {
                sorters = GetSortConditions(_context.Request["sorters"].ToString());
            }

            // The raw "from" and "to" strings are passed on, not the parsed values.
            DataTable eventReport = wsGartatro.GetEventsReport(Util.GetCurrentLangForGartatro(_context, true), rowsPerPage, (currentPage - 1) * rowsPerPage, sorters, filters, from, to);

            if (eventReport != null)
            {
                List<SingleEvent> ls = new List<SingleEvent>();
                for (int i = 0; i < eventReport.Rows.Count; i++)
                {
                    DataRow dr = eventReport.Rows[i];
                    SingleEvent s = new SingleEvent();
                    s.InstanceID = Convert.ToInt32(dr["InstanceID"]);
                    s.StreetName = dr["StreetName"] as string;
                    s.IconName = dr["IconName"] as string;
                    s.Type = dr["Type"] as string;
                    s.SubType = dr["SubType"] as string;
                    // Convert.ToBoolean accepts either a bit or a numeric column.
                    s.Planned = Convert.ToBoolean(dr["Planned"]);
                    s.Expired = Convert.ToBoolean(dr["Expired"]);
                    s.MergedInto = dr["MergedInto"] as string;
                    s.Source = dr["Source"] as string;
                    s.Valid = Convert.ToInt32(dr["Valid"]);
                    s.Status = dr["Status"] as string;
                    s.Username = dr["Username"] as string;
                    s.Assignee = dr["Assignee"] as string;
                    s.RoadType = dr["RoadType"] as string;
                    if (dr["InsertTime"] != DBNull.Value)
                    {
                        s.InsertTime = ((DateTime)dr["InsertTime"]).ToUniversalTime();
                    }
                    if (dr["StartTime"] != DBNull.Value)
                    {
                        s.StartTime = ((DateTime)dr["StartTime"]).ToUniversalTime();
                    }
                    if (dr["EndTime"] != DBNull.Value)
                    {
                        s.EndTime = ((DateTime)dr["EndTime"]).ToUniversalTime();
                    }
                    if (dr["UpdateTime"] != DBNull.Value)
                    {
                        s.UpdateTime = ((DateTime)dr["UpdateTime"]).ToUniversalTime();
                    }
                    s.Severity = Convert.ToInt32(dr["Severity"]);
                    s.SeverityByCode = Convert.ToInt32(dr["SeverityByCode"]);
                    s.Code = dr["Code"] as string;
                    // Reads the lowercase "notes" column and strips its markup before serializing.
                    s.Notes = getNotesHtmlFormatted(dr["notes"]);
                    s.EventTitle = dr["eventTitle"] as string;
                    s.EventThirdPartyAgency = dr["eventThirdPartyAgency"] as string;

                    ls.Add(s);
                }

                EventsReportResponse eventReportResponse = new EventsReportResponse();

                eventReportResponse.list = ls;

                eventReportResponse.total = wsGartatro.GetEventsReportCount(Util.GetCurrentLangForGartatro(_context, true), filters, from, to);
                _context.Response.ContentType = "application/json";

                _context.Response.Write(JsonConvert.SerializeObject(eventReportResponse));

                _context.Response.Flush();
                _context.Response.End();
            }
        }
        /// <summary>
        /// DBNull.ToString() is empty, so a null notes column yields an empty string.
        /// </summary>
        private string getNotesHtmlFormatted(Object note)
        {
            // Order matters here. Line breaks become CRLF before the tag strip would delete them.
            // Entities are decoded last, so encoded markup such as &lt;b&gt; stays as literal
            // text. For example, "a<br/>b &amp; <i>c</i>" becomes "a\r\nb & c".
            note = Regex.Replace(note.ToString(), @"<br[^>]+>|<br>", "\r\n");
            // A tag must have a non-space character right after "<", so text like "a < b"
            // survives. The <br> replacement above is case-sensitive, so "<BR>" is not turned into
            // a line break; it is removed here instead.
            Regex r = new Regex(@"<\S[^><]*>", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
            note = r.Replace(note.ToString(), string.Empty);
            note = HttpUtility.HtmlDecode(note.ToString());
            return note.ToString();
        }
        private void TranslateUserActivities(ref DataTable eventReport)
        {
            if (eventReport == null)
                return;

            for (int i = 0; i < eventReport.Rows.Count; i++)
            {
                DataRow dr = eventReport.Rows[i];
                try
                {
                    dr["ActivityType"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", dr["ActivityType"].ToString().Trim()).ToString();
                }
                catch (Exception)
                {
                }

                try
                {
                    if ((dr["ActionName"] != DBNull.Value) && (dr["ActionName"].ToString().Length > 0))
                        dr["ActionName"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", dr["ActionName"].ToString().Trim()).ToString();
                }
                catch (Exception)
                {
                }

                try
                {
                    dr["ActivityDescription"] = HttpContext.GetGlobalResourceObject("SystemSettings", dr["ActivityDescription"].ToString().Trim()).ToString();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Turns the grid's JSON filter array into SQL conditions joined with AND. Entries with a
        /// disallowed operator, an unparsable number, an unhandled date operator or an unknown type
        /// add nothing. It returns null when no condition remains.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {
            ArrayList conditions = new ArrayList();

            if (stringFilter != null)
            {
                // Each entry is expected to carry "property", "operator", "type" and "value"; read
                // through dynamic, these are Json.NET JTokens.
                List<dynamic> conditionsArrray = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < conditionsArrray.Count; i = i + 1)
                {
                    // Maps the grid column name to a SQL expression; an unlisted name yields the
                    // empty string.
                    string property = translateToValidPropertyValue(conditionsArrray[i]["property"].Value);
                    string operatorValue = (string)conditionsArrray[i]["operator"].Value;
                    // The grid sends "lt", "gt" and "eq" for numbers and dates; any other operator
                    // text is kept as sent.
                    switch (operatorValue)
                    {
                        case "lt":
                            operatorValue = "<";
                            break;
                        case "gt":
                            operatorValue = ">";
                            break;
                        case "eq":
                            operatorValue = "=";
                            break;
                    }
                    // A null operator, which happens when the entry has none, counts as not
                    // allowed.
                    bool operatorAllowed = operatorValue != null && AllowedOperators.Contains(operatorValue);

                    string condition = null;
                    switch ((string)conditionsArrray[i]["type"].Value)
                    {
                        case "numeric":
                            // The value is written out in invariant form and parsed back as a
                            // decimal, so only a real number reaches the SQL. For example,
                            // Severity, "gt", 3 gives "EVI.severity > 3", while "abc" adds
                            // nothing.
                            string numericText = Convert.ToString((object)conditionsArrray[i]["value"].Value, CultureInfo.InvariantCulture);
                            decimal numericValue;
                            if (operatorAllowed && decimal.TryParse(numericText, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue))
                            {
                                condition = property + " " + operatorValue + " " + numericValue.ToString(CultureInfo.InvariantCulture);
                            }
                            break;
                        case "boolean":
                            // The operator is ignored; true gives "property = 1" and false gives
                            // "property = 0".
                            condition = property + " = " + (((bool)conditionsArrray[i]["value"]) ? '1' : '0');
                            break;
                        case "string":
                            if (operatorAllowed)
                            {
                                // The value is wrapped in % wildcards and single quotes are
                                // doubled. For example, Type, "like", "O'Brien" gives
                                // "TR1.translation like'%O''Brien%'".
                                condition = property + " " + operatorValue + "'%" + ((string)conditionsArrray[i]["value"]).Replace("'", "''") + "%'";
                            }
                            break;
                        case "date":
                            // The time of day is dropped by the yyyy-MM-dd format, so only the
                            // calendar day counts.
                            DateTime dt = DateTime.Parse(conditionsArrray[i]["value"].Value.ToString());
                            // Only ">", "<" and "="; any other operator leaves the condition null.
                            switch (operatorValue)
                            {
                                case ">":
                                    // "After day D" becomes ">= start of D+1", so events on D
                                    // itself are excluded; for example, D gives
                                    // "EVI.startTime>='D+1'".
                                    dt = dt.AddDays(1);
                                    condition = property + operatorValue + "='" + dt.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    // "Before day D" means strictly before midnight at the start
                                    // of D.
                                    condition = property + operatorValue + "'" + dt.ToString("yyyy-MM-dd") + "'";
                                    break;
                                // From the start of D up to but not including midnight at
                                // the start of D+1.
                                case "=":
                                    condition = "(" + property + " >= '" + dt.ToString("yyyy-MM-dd") + "' AND " + property + "<'" + dt.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                    break;
                            }
                            break;
                        case "list":
                            // Only the first element is checked. When the property is the Planned
                            // expression, "true" becomes "1" and anything else becomes "0", to
                            // match the 1/0 that the CASE expression yields.
                            JArray val = (JArray)conditionsArrray[i]["value"];
                            var exp = val[0].ToString();
                            if (property.Contains("case when (DATEDIFF(minute,getdate(),EVI.startTime") && exp == "true")
                            {
                                val[0] = "1";
                            }
                            else if (property.Contains("case when (DATEDIFF(minute,getdate(),EVI.startTime") && exp != "true")
                            {
                                val[0] = "0";
                            }
                            // For example, Status with ["A","B"] gives "EVI.Status IN ('A','B')";
                            // quotes inside items are doubled.
                            condition = property + " IN ('" + String.Join("','", val.Select(v => v.ToString().Replace("'", "''"))) + "')";
                            break;
                        default:
                            break;
                    }

                    // Entries that produced no condition are skipped rather than added as empty
                    // text.
                    if (condition != null)
                    {
                        conditions.Add(condition);
                    }
                }
            }

            if (conditions.Count > 0)
            {
                // Two conditions a and b give "a AND b".
                return string.Join(" AND ", (string[])conditions.ToArray(typeof(string)));
            }

            return null;
        }

        /// <summary>
        /// Turns the grid's JSON sorter array into an ORDER BY list such as "EVI.startTime DESC,
        /// EVI.severity ASC", or returns null when no entry is valid.
        /// </summary>
        private string GetSortConditions(string stringSort)
        {
            ArrayList sorters = new ArrayList();

            if (stringSort != null)
            {
                List<dynamic> sortersArray = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < sortersArray.Count; i++)
                {
                    string property = Convert.ToString((object)sortersArray[i]["property"].Value);
                    string direction = Convert.ToString((object)sortersArray[i]["direction"].Value);
                    // The property must be letters, digits, underscores or dots and start with a
                    // letter or underscore; the direction must be asc, desc (any case) or empty.
                    // Entries that fail either check are skipped.
                    if (!Regex.IsMatch(property, @"^[A-Za-z_][A-Za-z0-9_\.]*$") || !Regex.IsMatch(direction, @"^(?i:asc|desc)?$"))
                    {
                        continue;
                    }

                    // The property is used as sent, without translateToValidPropertyValue; an
                    // empty direction leaves a trailing space, which SQL reads as ascending.
                    var sorter = property + " " + direction;

                    sorters.Add(sorter);
                }
            }

            if (sorters.Count > 0)
            {
                // Two sorters are joined as "a ASC, b DESC".
                return string.Join(", ", (string[])sorters.ToArray(typeof(string)));
            }

            return null;
        }

        /// <summary>
        /// Returns the SQL expression behind a grid column name; the text is used directly in the
        /// filter conditions, so it must match the aliases in the service's query.
        /// </summary>
        private string translateToValidPropertyValue(string rawPropertyValue)
        {
            string propertyName = string.Empty;
            switch (rawPropertyValue)
            {

                case "InstanceID":
                    propertyName = "EVI.eventInstanceId";
                    break;
                case "StreetName":
                    propertyName = "dbo.fnGetEventLocationDescription(EVI.eventInstanceId, EVI.locationType)";
                    break;
                case "IconName":
                    propertyName = "TM.iconName";
                    break;
                case "Type":
                    propertyName = "TR1.translation";
                    break;
                case "SubType":
                    propertyName = "TR2.translation";
                    break;
                case "Planned":
                    // Yields 1 when the event starts more than one minute from now, else 0; the
                    // "list" filter relies on this exact text when it rewrites "true".
                    propertyName = "(case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end)";
                    break;
                case "Username":
                    propertyName = "case when (U.RealName is null) then '' else U.RealName end";
                    break;
                case "Source":
                    propertyName = "EVI.Source";
                    break;
                case "Status":
                    propertyName = "EVI.Status";
                    break;
                case "InsertTime":
                    propertyName = "EV.inputTime";
                    break;
                case "StartTime":
                    propertyName = "EVI.startTime";
                    break;
                case "EndTime":
                    propertyName = "EVI.stopTime";
                    break;
                case "UpdateTime":
                    propertyName = "EVI.updateTime";
                    break;
                case "Severity":
                    propertyName = "EVI.severity";
                    break;
                case "SeverityByCode":
                    propertyName = "CS.code";
                    break;
                case "Code":
                    propertyName = "EV.eventCode";
                    break;
                case "EventTitle":
                    propertyName = "EVI.eventTitle";
                    break;
                case "EventThirdPartyAgency":
                    propertyName = "ETA.Description";
                    break;
                case "Notes":
                    propertyName = "EVI.Notes";
                    break;
                case "Assignee":
                        propertyName = "case when (U.RealName is null) then '' else U.RealName end";
                        break;
                default:
                    break;
            }
            return propertyName;
        }

        /// <summary>
        /// Records an export in the user action log, with the page name and a report type of "zip
        /// package" or "Excel File".
        /// </summary>
        public void SaveLog(int UserID, bool isExportDownload)
        {
            try
            {
                var wsAccess2 = new WS_Access.WS_Access2();

                // Parallel arrays: the attribute at each index pairs with the value at the same
                // index, so entries must be added in matching order.
                ArrayList arrayAdditionalAttributes = new ArrayList();
                ArrayList arrayAdditionalValues = new ArrayList();

                arrayAdditionalAttributes.Add("Page");
                arrayAdditionalValues.Add("Event Reports");

                arrayAdditionalAttributes.Add("Report Type");
                if (isExportDownload)
                {
                    arrayAdditionalValues.Add("zip package");
                }
                else
                {
                    arrayAdditionalValues.Add("Excel File");
                }

                wsAccess2.LogUserAction(UserID, "EXPORT_MANAGEMENT", "Report", "Run", "", -1, arrayAdditionalAttributes.ToArray(), arrayAdditionalValues.ToArray());
            }
            catch (Exception exe)
            {
                // A logging failure is only written to the debug log, so the export itself still
                // completes.
                Logger.Debug("Log Error Export: " + exe?.ToString());
            }
        }
    }
}
