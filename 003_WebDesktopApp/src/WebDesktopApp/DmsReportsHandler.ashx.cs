/*
 * Serves one page of scheduled scenarios as JSON. ProcessRequest turns paging, sorting and
 * filtering parameters into a page number and WHERE and ORDER strings, then fetches the page from
 * WS_Status2.GetVMSScenarioDetails and maps each row to a VmsReport. For every row,
 * GetPeriodTimesFromScenario loads that scenario's periods, and parseWeekDay expands their weekday
 * text into sets of days. GetHtmlPeriodsTable then renders the periods as HTML, which is sent
 * inside the JSON as the ScenarioPeriods string. Failures in loading periods, parsing weekdays or
 * rendering give empty results, while failures in mapping the main rows fail the request.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Web.Script.Serialization;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using WebDesktopApp.Classes;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for DmsReportsHandler
    /// </summary>
    public class DmsReportHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the context of the request being served. ProcessRequest sets it first and uses it
        /// throughout.
        /// </summary>
        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            _context.Response.ContentType = "application/json";
            var user = (User)HttpContext.Current.Session["currentUser"];
            if (_context.Request["request"] != null)
            {
                var req = _context.Request["request"];
                var response = "";
                switch (req)
                {
                    case "GetVmsReports":
                        {
                            // Converts the row offset into a 1-based page number: start 0 with
                            // limit 25 gives page 1, and start 25 gives page 2. A limit of 0
                            // throws DivideByZeroException.
                            var start = int.Parse(_context.Request["start"]??"0");
                            var limit = int.Parse(_context.Request["limit"] ?? "1000000");
                            int pageIndex = (start / limit) + 1;
                            var sortersJson = _context.Request["sorters"] ?? string.Empty;
                            var filtersJson = _context.Request["filters"] ?? string.Empty;
                            string where = "";
                            if (!string.IsNullOrEmpty(filtersJson))
                            {
                                where = Util.GetWhereString(Util.GetFilterConditions(filtersJson)); // prevent sql injection
                            }
                            string order = "";
                            if (!string.IsNullOrEmpty(sortersJson))
                            {
                                order = Util.GetOrderString(Util.GetSortConditions(sortersJson)); // prevent sql injection
                            }
                            VmsReports vms_reports = new VmsReports();
                            WS_Status.WS_Status2 WStatus = new WS_Status.WS_Status2();
                            DataTable dt = WStatus.GetVMSScenarioDetails(pageIndex, limit, where, order);
                            int totRows = 0;
    
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    // Only the first row's TotRows is used. A missing column or a
                                    // value that is not a boxed Int32 leaves the total at 0.
                                    try { totRows = (int)dt.Rows[0]["TotRows"]; } catch { }
                                }
                                foreach (DataRow row in dt.Rows)
                                {                 
                                    // This makes one GetScenarioPeriods call per row, so a page of
                                    // N scenarios costs N+1 service calls. scenarioid must convert
                                    // to an int or the request fails.
                                    List<PeriodTimeObj> periodTimes = GetPeriodTimesFromScenario(Convert.ToInt32(row["scenarioid"]));
                                    // ToString on a DBNull cell gives an empty string. panelId and
                                    // priority go through int.Parse, which throws on empty or
                                    // non-numeric text and fails the whole request.
                                    vms_reports.VmsReportList.Add(
                                        new VmsReport()
                                        {
                                            ScenarioName = row["ScenarioName"].ToString(),
                                            VMSName = row["VMSName"].ToString(),
                                            panelId = int.Parse(row["panelId"].ToString()),
                                            VMSStyle = row["VMSStyle"].ToString(),
                                            Priority = int.Parse(row["priority"].ToString()),
                                            StartDate = row["StartDate"].ToString(),
                                            StartTime = row["StartTime"].ToString(),
                                            EndDate = row["EndDate"].ToString(),
                                            EndTime = row["EndTime"].ToString(),
                                            MessageName = row["MessageName"].ToString(),
                                            Snapshot = row["Snapshot"].ToString(),
                                            ScenarioPeriods = GetHtmlPeriodsTable(periodTimes)

                                        });
                                }
                            }
                            var ret = new
                            {
                                VmsReports = vms_reports.VmsReportList,
                                TotRows = totRows
                            };
                            JavaScriptSerializer sr = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                            response = sr.Serialize(ret);
                            break;
                        }
                   
                }
                _context.Response.Write(response);
                _context.Response.End();
            }
        }

        /// <summary>
        /// Loads the periods of one scenario. A null table gives an empty list. Any exception while
        /// reading rows throws away the periods already collected, logs the message and returns an
        /// empty list.
        /// </summary>
        private List<PeriodTimeObj> GetPeriodTimesFromScenario(int scenarioId)
        {
            List<PeriodTimeObj> periodTimes = new List<PeriodTimeObj>();
            WS_Status.WS_Status2 WStatus = new WS_Status.WS_Status2();
            DataTable tablePeriods = WStatus.GetScenarioPeriods(scenarioId);
            if (tablePeriods == null)
                return periodTimes;
            try
            {
                foreach (DataRow row in tablePeriods.Rows)
                {
                    DateTime? startTime = null;
                    // Each column is optional. A missing column, a DBNull cell or text that
                    // DateTime.TryParse rejects leaves the value null, and it is then stored as
                    // DateTime.MinValue, which renders as 00:00.
                    if (row.Table.Columns.Contains("startPeriod") && row["startPeriod"] != DBNull.Value && DateTime.TryParse(row["startPeriod"].ToString(), out DateTime parsedStartTime))
                    {
                        startTime = parsedStartTime;
                    }

                    DateTime? endTime = null;
                    if (row.Table.Columns.Contains("endPeriod") && row["endPeriod"] != DBNull.Value && DateTime.TryParse(row["endPeriod"].ToString(), out DateTime parsedEndTime))
                    {
                        endTime = parsedEndTime;
                    }

                    string periodWeekDay = null;
                    // A missing or DBNull weekday passes null to parseWeekDay, which returns an
                    // empty dictionary, so the period is shown with no active days.
                    if (row.Table.Columns.Contains("periodWeekDay") && row["periodWeekDay"] != DBNull.Value)
                    {
                        periodWeekDay = row["periodWeekDay"].ToString();
                    }

                    periodTimes.Add(new PeriodTimeObj
                    {
                        StartTime = startTime ?? DateTime.MinValue,
                        EndTime = endTime ?? DateTime.MinValue,
                        WeekDays = parseWeekDay(periodWeekDay)
                    });
                }
            }
            catch(Exception e)
            {
                periodTimes = new List<PeriodTimeObj> { };
                Logger.Error(e.Message);
            }
            return periodTimes;
        }
          
        /// <summary>
        /// Expands a weekday specification into a dictionary whose keys are the selected days, each
        /// mapped to true; unselected days are absent rather than false. Numbers are cast directly
        /// to DayOfWeek, where 0 is Sunday and 6 is Saturday. For example, "1-3,5" gives Monday,
        /// Tuesday, Wednesday and Friday, and "*" gives all seven. Any parse failure, including
        /// null input or a non-number, returns an empty dictionary.
        /// </summary>
        public Dictionary<DayOfWeek, bool> parseWeekDay(string weekday)
        {
            Dictionary<DayOfWeek, bool> retDictionary = new Dictionary<DayOfWeek, bool>();
            try
            {
                if (weekday == "")
                    return retDictionary;
                if (weekday == "*")
                {
                    for (int i = 0; i < 7; i++)
                        retDictionary[(DayOfWeek)i] = true;
                    return retDictionary;
                }

                // Parts are separated by commas. A hyphenated part is an inclusive range from its
                // first number to its second, and anything after a second hyphen is ignored. A
                // reversed range such as 5-2 adds no days.
                foreach (var subStr in weekday.Split(','))
                {
                    var parts = subStr.Split('-');
                    if (parts.Length == 1)
                    {
                        retDictionary[(DayOfWeek)int.Parse(parts[0])] = true;
                        continue;
                    }
                    int first = int.Parse(parts[0]);
                    int last = int.Parse(parts[1]);
                    for (int i = first; i <= last; ++i)
                        retDictionary[(DayOfWeek)i] = true;
                }

                return retDictionary;
            }
            catch (Exception)
            {
                retDictionary = new Dictionary<DayOfWeek, bool>();
                return retDictionary;
            }
        }


        /// <summary>
        /// Renders one table row per period: the start and end times, then seven cells from Monday
        /// to Sunday, green when the day is a key in WeekDays and grey otherwise. Only key presence
        /// is checked, which matches parseWeekDay because it stores only true values. An empty list
        /// gives an empty string. Any exception, such as from a null WeekDays, clears the partial
        /// markup so the result is empty.
        /// </summary>
        private string GetHtmlPeriodsTable(List<PeriodTimeObj> periodTimes)
        {
            StringBuilder periodsHTML = new StringBuilder();
            try
            {
                if (periodTimes.Count > 0)
                {
                    string mon = "Mon";
                    string tue = "Tue";
                    string wed = "Wed";
                    string thu = "Thu";
                    string fri = "Fri";
                    string sat = "Sat";
                    string sun = "Sun";

                    periodsHTML.Append("<table align='center'>");
                    foreach (var period in periodTimes)
                    {
                        periodsHTML.Append("<tr>");
                        // HH:mm is 24-hour time, so 14:30 stays 14:30, and a DateTime.MinValue
                        // from a missing time shows as 00:00.
                        periodsHTML.AppendFormat("<td colspan=2>{0} - {1}</td>", period.StartTime.ToString("HH:mm"), period.EndTime.ToString("HH:mm"));
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Monday) ? "LightGreen" : "DarkGrey", mon);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Tuesday) ? "LightGreen" : "DarkGrey", tue);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Wednesday) ? "LightGreen" : "DarkGrey", wed);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Thursday) ? "LightGreen" : "DarkGrey", thu);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Friday) ? "LightGreen" : "DarkGrey", fri);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Saturday) ? "LightGreen" : "DarkGrey", sat);
                        periodsHTML.AppendFormat("<td bgColor={0}><font color=White>{1}</font></td>", period.WeekDays.ContainsKey(DayOfWeek.Sunday) ? "LightGreen" : "DarkGrey", sun);
                        periodsHTML.Append("</tr>");
                    }
                    periodsHTML.Append("</table>");
                }
            }
            catch (Exception)
            {
                periodsHTML.Clear();
            }
            return periodsHTML.ToString();
        }

        // Function to determine the color for each day
        private string GetDayColor(PeriodTimeObj period, DayOfWeek day)
        {
            if (period.WeekDays == null || !period.WeekDays.ContainsKey(day) || !period.WeekDays[day])
            {
                return "DarkGrey";  // Inactive day
            }
            return "LightGreen"; // Active day
        }

        /// <summary>
        /// Reports false. The instance keeps the current request in _context.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The shape of one scenario row in the JSON response. The property names are the keys the
    /// client sees.
    /// </summary>
    public class VmsReport
    {
        public string ScenarioName { get; set; }
        public string VMSName { get; set; }
        public int panelId { get; set; }
        public string VMSStyle { get; set; }
        public int Priority { get; set; }
        public string StartDate { get; set; }
        public string StartTime { get; set; }
        public string EndDate { get; set; }
        public string EndTime { get; set; }
        public string EndPeriod { get; set; }
        public string MessageName { get; set; }
        public string Snapshot { get; set; }
        public string StartPeriod { get; set; }
        /// <summary>
        /// HTML markup from GetHtmlPeriodsTable, carried as an ordinary JSON string value.
        /// </summary>
        public string ScenarioPeriods { get; set; }

    }
    public class VmsReports
    {
        public List<VmsReport> VmsReportList { get; set; } = new List<VmsReport>();
    }
    /// <summary>
    /// One time window of a scenario. A MinValue in StartTime or EndTime means the source had no
    /// usable time, and WeekDays holds only the active days as keys.
    /// </summary>
    public class PeriodTimeObj
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public Dictionary<DayOfWeek, bool> WeekDays { get; set; }
    }
}
