/*
 * Serves AJAX-style calls for a strategy report. ProcessRequest reads the "request" parameter and
 * dispatches to a private handler, which writes its answer and ends the response. Two of these
 * handlers fetch a caller-supplied URL, but only after IsStrategyBackendUrl confirms that its
 * scheme, host and port match the backend URL stored in configuration. The export handler
 * deserializes that JSON into the nested Resp classes, flattens each strategy into a DataTable row
 * with a user-name lookup, and passes the table to DataExport for Excel output. Further helpers
 * turn JSON filter and sort lists into SQL condition text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebDesktopApp
{
    /// <summary>
    /// One instance holds per-request state in _context, so a request must enter through
    /// ProcessRequest before any private handler runs.
    /// </summary>
    public class StrategyReportHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Assigned at the start of each ProcessRequest call and read by the four request handlers
        /// instead of passing the context as a parameter.
        /// </summary>
        HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            // The base handler runs first, before any dispatching on this request.
            base.ProcessRequest(context);

            _context = context;

            // HttpRequest's indexer looks in the query string, form, cookies and server variables,
            // so "request" may come from any of them. A missing value ends processing with an
            // empty response.
            if (_context.Request["request"] == null)
                return;

            // Values that match no case fall through silently and write nothing.
            switch (_context.Request["request"].ToString())
            {
                case "getUserById":
                    this.GetUserById();
                    break;
                case "getStrategyData":
                    this.GetStrategyData();
                    break;
                case "getStrategyBackendUrl":
                    this.GetStrategyBackendUrl();
                    break;
                case "exportStrategies":
                    this.ExportStrategies();
                    break;;
            }
        }

        private void GetUserById()
        {
            WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();
            // Convert.ToInt32 turns a missing id into 0, which skips the lookup below. A
            // non-numeric id throws a FormatException.
            int userId = Convert.ToInt32(_context.Request["id"]);
            if (userId > 0)
            {
                DataTable user = configuration.GetUserById(userId);
                if (user != null)
                {
                    // Only the first row is read, and the answer is the first and last name joined
                    // by a single space.
                    string userName = user.Rows[0]["FirstName"] + " " + user.Rows[0]["LastName"];
                    _context.Response.Write(userName);
                    _context.Response.Flush();
                    // Response.End stops the request here. When no user is found, no text is
                    // written and the response is not ended explicitly.
                    _context.Response.End();
                }
            }
        }

        private void GetStrategyData()
        {
            string url = _context.Request["url"];
            string resultJson = "";
            // The URL is fetched only when IsStrategyBackendUrl accepts it. Otherwise resultJson
            // stays empty.
            if (IsStrategyBackendUrl(url))
            {
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        // Any download error is caught and discarded, so the client gets an empty
                        // body rather than an error.
                        resultJson = client.DownloadString(url);
                    }
                    catch (Exception ex) { }
                }
            }
            _context.Response.Write(resultJson);
            _context.Response.Flush();
            _context.Response.End();
        }

        private void GetStrategyBackendUrl()
        {
            WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();
            DataTable url = configuration.GetStrategyBackendUrl();
            if (url != null)
            {
                // Writes the ParamValue column of the first configuration row as plain text, with
                // no JSON wrapping.
                _context.Response.Write(url.Rows[0]["ParamValue"]);
                _context.Response.Flush();
                _context.Response.End();
            }
        }

        /// <summary>
        /// Returns true only when url is an absolute URI whose scheme, host and port equal those of
        /// the configured backend URL, compared without regard to case. The path and query are
        /// ignored. For example, a URL on the same host and port but with a different path passes,
        /// while one that differs only in port or scheme fails.
        /// </summary>
        private bool IsStrategyBackendUrl(string url)
        {
            Uri target;
            // A null, empty or relative URL is rejected before any configuration lookup.
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out target))
                return false;
            WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();
            DataTable backend = configuration.GetStrategyBackendUrl();
            // A missing or empty configuration table, or an unparsable stored value, also yields
            // false.
            if (backend == null || backend.Rows.Count == 0)
                return false;
            Uri baseUri;
            if (!Uri.TryCreate(Convert.ToString(backend.Rows[0]["ParamValue"]), UriKind.Absolute, out baseUri))
                return false;
            // UriComponents.SchemeAndServer covers scheme, host and port together, and Compare
            // returns 0 only when all three match.
            return Uri.Compare(target, baseUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        private void ExportStrategies()
        {
            string url = _context.Request["url"];
            string resultJson = "";
            // This uses the same gate and silent error handling as GetStrategyData, so a rejected
            // or failed fetch leaves resultJson empty.
            if (IsStrategyBackendUrl(url))
            {
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        resultJson = client.DownloadString(url);
                    }
                    catch (Exception ex) { }
                }
            }
            // The loop condition below checks allStrategies for null, so an empty or null
            // deserialization result produces a table with headers and no rows.
            Resp allStrategies = JsonConvert.DeserializeObject<Resp>(resultJson);
            DataTable dt = new DataTable();
            dt.Clear();
            dt.Columns.Add("Strategy");
            dt.Columns.Add("Service");
            dt.Columns.Add("ServiceLevel");
            dt.Columns.Add("DayNight");
            dt.Columns.Add("ActiveDays");
            dt.Columns.Add("ActiveTime");
            dt.Columns.Add("ActivationPeriod");
            dt.Columns.Add("CreationDate");
            dt.Columns.Add("LastUpdate");
            dt.Columns.Add("ActivationType");
            dt.Columns.Add("ActivatedBy");
            for (int i = 0; allStrategies != null && i < allStrategies.Items.Count; i++ )
            {
                DataRow dr = dt.NewRow();

                dr["Strategy"] = allStrategies.Items[i].Description;
                dr["Service"] = allStrategies.Items[i].Service.Description;
                dr["ServiceLevel"] = allStrategies.Items[i].CurrentLevel.Value;
                dr["DayNight"] = allStrategies.Items[i].DayNightManagement;
                dr["ActiveDays"] = allStrategies.Items[i].ActivationRule.Days;
                dr["ActiveTime"] = allStrategies.Items[i].ActivationRule.Hours;
                // The period is stored as the two raw strings joined by a hyphen, such as
                // "ValidFrom-ValidTo", with no date parsing.
                dr["ActivationPeriod"] = allStrategies.Items[i].ActivationRule.ValidFrom + "-" + allStrategies.Items[i].ActivationRule.ValidTo;
                dr["CreationDate"] = allStrategies.Items[i].CreationDate;
                dr["LastUpdate"] = allStrategies.Items[i].LastUpdate;
                dr["ActivationType"] = allStrategies.Items[i].ActivationType;

                WS_Configuration.WS_Configuration configuration = new WS_Configuration.WS_Configuration();
                // UserUID is parsed as an integer, and the lookup takes the first returned row. A
                // separate configuration call is made for each strategy.
                int userId = Convert.ToInt32(allStrategies.Items[i].UserUID);
                DataTable user = configuration.GetUserById(userId);
                string userName = user.Rows[0]["FirstName"] + " " + user.Rows[0]["LastName"];

                dr["ActivatedBy"] = userName; 

                dt.Rows.Add(dr);
            }


            _context.Response.ContentType = "text/plain";
            // The two lists share the same order and each has 11 entries. headersData names the
            // DataTable columns added above, and headersCaption gives their display labels,
            // positionally aligned.
            string headersCaption = "Strategy;Service;Service Level;Day/Night;Active Days;Active Time;Activation Period;Creation Date;Last Update;Activation Type;Activated By";
            string headersData    = "Strategy;Service;ServiceLevel;DayNight;ActiveDays;ActiveTime;ActivationPeriod;CreationDate;LastUpdate;ActivationType;ActivatedBy";
            DataExport exporter   = new DataExport(dt, HttpContext.Current.Response, HttpContext.Current, false, headersData, headersCaption, "UserActivities");
            bool       opResult = exporter.SaveToExcel(false);
            // The session flag records the export result as "1" on success and "0" otherwise.
            _context.Session["SendMailOK"] = ((opResult == true) ? "1" : "0");

            _context.Response.Flush();
            _context.Response.End();
        }

        /// <summary>
        /// Builds an AND-joined SQL condition from a JSON array of objects with property, operator,
        /// type and value. It returns null when the input is null or no condition is produced.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {
            ArrayList filterConditions = new ArrayList();

            if (stringFilter != null)
            {
                var filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < filters.Count; i++)
                {
                    // Grid property names are mapped to SQL expressions. A name with no mapping
                    // becomes an empty string.
                    var id = (string)translateToValidPropertyValue(filters[i]["property"].Value);
                    // Only lt, gt and eq are rewritten to SQL symbols. Other operators pass
                    // through unchanged and are used as given in the numeric and string branches.
                    switch ((string)filters[i]["operator"].Value)
                    {
                        case "lt":
                            filters[i]["operator"].Value = "<";
                            break;
                        case "gt":
                            filters[i]["operator"].Value = ">";
                            break;
                        case "eq":
                            filters[i]["operator"].Value = "=";
                            break;
                    }

                    string sqlFilter = null;

                    if ((string)filters[i]["type"].Value == "numeric")
                    {
                        sqlFilter = id + " " + filters[i]["operator"].Value + " " + filters[i]["value"].Value;
                    }
                    else if ((string)filters[i]["type"].Value == "boolean")
                    {
                        // The value is used as a boolean through dynamic dispatch, so true becomes
                        // "= 1" and false becomes "= 0", whatever the operator.
                        sqlFilter = id + " = " + ((filters[i]["value"].Value) ? "1" : "0");
                    }
                    else if ((string)filters[i]["type"].Value == "string")
                    {
                        // Single quotes in the value are doubled, and the value is wrapped in
                        // percent signs inside quotes.
                        sqlFilter = id + " " + filters[i]["operator"].Value + "'%" + ((string)filters[i]["value"].Value).Replace("'", "''") + "%'";
                    }
                    else if ((string)filters[i]["type"].Value == "date")
                    {
                        // The date value is parsed with the current culture, and only its day part
                        // is kept in the output format below.
                        DateTime date = DateTime.Parse(filters[i]["value"].Value.ToString());

                        switch ((string)filters[i]["operator"].Value)
                        {
                            case ">":
                                // "After day D" is written as greater than or equal to D+1 at
                                // midnight, so the whole of day D is excluded.
                                sqlFilter = id + filters[i]["operator"].Value + "='" + date.AddDays(+1).ToString("yyyy-MM-dd") + "'";
                                break;
                            case "<":
                                // "Before day D" compares against D at midnight, so the whole of
                                // day D is excluded.
                                sqlFilter = id + filters[i]["operator"].Value + "'" + date.ToString("yyyy-MM-dd") + "'";
                                break;
                            case "=":
                                // Equality spans D from midnight up to, but not including, D+1 at
                                // midnight.
                                sqlFilter = "(" + id + " >= '" + date.ToString("yyyy-MM-dd") + "' AND " + id + "<'" + date.AddDays(+1).ToString("yyyy-MM-dd") + "')";
                                break;
                        }
                    }
                    else if ((string)filters[i]["type"].Value == "list")
                    {
                        // The value is treated as an array, and its elements are joined into a
                        // quoted IN list. For example, elements a and b become IN ('a','b').
                        // Quotes inside elements are not doubled here.
                        sqlFilter = id + " IN ('" + string.Join("','", filters[i]["value"]) + "')";
                    }

                    // A filter with an unrecognized type, or a date filter with an operator other
                    // than <, > or =, leaves sqlFilter null and is dropped.
                    if (sqlFilter != null)
                        filterConditions.Add(sqlFilter);
                }
            }
            if (filterConditions.Count > 0)
                return string.Join(" AND ", (string[])filterConditions.ToArray(typeof(string)));
            return null;
        }

        /// <summary>
        /// Turns a JSON array of {property, direction} objects into an ORDER BY-style list, such as
        /// "Name ASC, Code DESC". It returns null when the input is null or empty. Property names
        /// are used as given, without translateToValidPropertyValue.
        /// </summary>
        private string GetSortConditions(string stringSort)
        {
            ArrayList sortConditions = new ArrayList();

            if (stringSort != null)
            {
                List<dynamic> items = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < items.Count; i++)
                {
                    string sortCondition = items[i]["property"].Value + " " + items[i]["direction"].Value;
                    sortConditions.Add(sortCondition);
                }
                
            }
            if (sortConditions.Count > 0)
                return string.Join(", ", (string[])sortConditions.ToArray(typeof(string)));

            return null;
        }



        /// <summary>
        /// Maps a grid column name to the SQL expression used in filters. Several entries are
        /// computed expressions rather than plain columns, such as Planned, which is 1 when the
        /// start time is more than one minute from now.
        /// </summary>
        private string translateToValidPropertyValue(string rawPropertyValue)
        {
            string translatedValue = string.Empty;
            switch (rawPropertyValue)
            {
                case "InstanceID":
                    translatedValue = "EVI.eventInstanceId";
                    break;
                case "StreetName":
                    translatedValue = "dbo.fnGetEventLocationDescription(EVI.eventInstanceId, EVI.locationType)";
                    break;
                case "IconName":
                    translatedValue = "TM.iconName";
                    break;
                case "Description":
                    translatedValue = "TR1.translation";
                    break;
                case "Planned":
                    translatedValue = "(case when (DATEDIFF(minute,getdate(),EVI.startTime) > 1) then 1 else 0 end)";
                    break;
                case "Username":
                    translatedValue = "case when (U.RealName is null) then '' else U.RealName end";
                    break;
                case "Source":
                    translatedValue = "EVI.Source";
                    break;
                case "Status":
                    translatedValue = "EVI.Status";
                    break;
                case "InsertTime":
                    translatedValue = "EV.inputTime";
                    break;
                case "StartTime":
                    translatedValue = "EVI.startTime";
                    break;
                case "EndTime":
                    translatedValue = "EVI.stopTime";
                    break;
                case "UpdateTime":
                    translatedValue = "EVI.updateTime";
                    break;
                case "Severity":
                    translatedValue = "EVI.severity";
                    break;
                case "Code":
                    translatedValue = "EV.eventCode";
                    break;
            }

            return translatedValue;
        }

        /// <summary>
        /// These classes mirror the backend JSON. Json.NET matches property names without regard to
        /// case, and the lowercase total is filled in the same way.
        /// </summary>
        public class Resp
        {
            /// <summary>
            /// Items is a public field, not a property. Json.NET populates it too, and the export
            /// loop reads its Count.
            /// </summary>
            public IList<SingleStrategy> Items;
            public int total;
        }

        public class SingleStrategy
        {
            public string UId { get; set; }
            public string Description { get; set; }
            public bool DayNightManagement { get; set; }
            public string CreationDate { get; set; }
            public string LastUpdate { get; set; }
            public string ActivationType { get; set; }
            public string UserUID { get; set; }
            public Service Service { get; set; }
            public CurrentLevel CurrentLevel { get; set; }
            public string Status { get; set; }
            public ActivationRule ActivationRule { get; set; }
        }

        public class Service
        {
            public string UId { get; set; }
            public int Id { get; set; }
            public string Description { get; set; }
        }

        public class CurrentLevel
        {
            public int Value { get; set; }
            public string Description { get; set; }
            public string Quality { get; set; }
        }

        public class ActivationRule
        {
            public string ValidFrom { get; set; }
            public string ValidTo { get; set; }
            public string Days { get; set; }
            public string Hours { get; set; }
        }
    }
}
