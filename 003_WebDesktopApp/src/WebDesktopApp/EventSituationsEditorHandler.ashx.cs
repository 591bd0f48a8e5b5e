/*
 * Handles four event-situation actions against the WS_Events service, chosen by the "action"
 * request value. "getsituationsdata" reads situations and, for each one, its date and time rows,
 * and returns them as {list, Count}. "updatesituationsdata" and "createsituationsdata" deserialize
 * an NData from the "datasit" parameter, flatten Dates and Times into pipe-separated strings and
 * pass them to the service. "destroysituationsdata" reads an NDataSingle from "data" and deletes
 * that situation. The three write actions return {"result": bool}, and any exception becomes
 * false; an unknown action or an unreadable situation table yields "[]".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ServiceModel;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for EventSituationsEditorHandler
    /// </summary>
    public class EventSituationsEditorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Per-request context set at the start of ProcessRequest, so one instance must not serve
        /// two requests at the same time.
        /// </summary>
        HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            this._context = context;
            var response = string.Empty;
            string action = _context.Request["action"];
            // Default content type, kept only when no action matches.
            _context.Response.ContentType = "text/plain";

            if (action == "getsituationsdata")
            {
                _context.Response.ContentType = "application/json";
                WS_Events.WS_Events events = new WS_Events.WS_Events();
                WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];
                OmniaUserRights rights = OmniaUserRights.GetRightsFromSession(context.Session);

                int idSituation = 0;
                // A missing or non-numeric idSituation is passed to the service as 0.
                int.TryParse(_context.Request["idSituation"], out idSituation);

                // Only this read action checks for a session user. Without one, the response falls
                // back to "[]".
                if (currentUser != null)
                {
                    DataTable situationsData = events.EventSituationsData(idSituation);
                    if (situationsData != null)
                    {
                        List<NData> situations = new List<NData>();
                        for (int i = 0; i < situationsData.Rows.Count; i++)
                        {
                            DataRow dr = situationsData.Rows[i];
                            NData nat = new NData();
                            nat.idSituation = (int)dr["idSituation"];
                            nat.Name = dr["Name"] as string;
                            nat.Description = dr["Description"] as string;
                            // Casting straight to bool and int throws if the column holds DBNull,
                            // and the exception is not caught in this branch.
                            nat.Enabled = (bool)dr["Enabled"];
                            nat.ForceActive = (bool)dr["ForceActive"];
                            nat.WeekDayMask = (int)dr["WeekDayMask"];
                            // Models is always null in read responses and is only sent by the
                            // client on update or create.
                            nat.Models = null;

                            // Each situation costs two more service calls, one for its date ranges
                            // and one for its time ranges.
                            var dates = events.EventSituationsDateData(nat.idSituation);
                            var times = events.EventSituationsTimeData(nat.idSituation);
                            // The arrays are created only when rows exist, so a situation with no
                            // dates or times keeps null and serializes as null, not []. The loops
                            // below then run zero times, so a null array is never indexed.
                            if (dates.Rows.Count > 0) nat.Dates = new NTime[dates.Rows.Count];
                            if (times.Rows.Count > 0) nat.Times = new NTime[times.Rows.Count];

                            for (int a = 0; a < dates.Rows.Count; a++)
                            {
                                DataRow dr2 = dates.Rows[a];
                                NTime tm = new NTime();
                                tm.idTime = (int)dr2["idTime"];
                                tm.TimeStart = (DateTime)dr2["TimeStart"];
                                tm.TimeEnd = (DateTime)dr2["TimeEnd"];
                                tm.IntervalType = (int)dr2["IntervalType"];

                                nat.Dates[a] = tm;
                            }

                            for (int a = 0; a < times.Rows.Count; a++)
                            {
                                DataRow dr2 = times.Rows[a];
                                NTime tm = new NTime();
                                tm.idTime = (int)dr2["idTime"];
                                tm.TimeStart = (DateTime)dr2["TimeStart"];
                                tm.TimeEnd = (DateTime)dr2["TimeEnd"];
                                tm.IntervalType = (int)dr2["IntervalType"];

                                nat.Times[a] = tm;
                            }

                            situations.Add(nat);
                        }

                        // Produces {"list":[...],"Count":n}, where Count always equals the list
                        // length.
                        response = JsonConvert.SerializeObject(new EventSituationsEditorResponse<NData>
                        {
                            list = situations,
                            Count = situations.Count
                        });
                    }
                }
            }
            else if (action == "updatesituationsdata")
            {
                _context.Response.ContentType = "application/json";
                // Starts true, and is then replaced by the service result or by false on any
                // exception.
                bool result = true;
                try
                {
                    // If "datasit" is missing or is not valid JSON for NData, deserialization
                    // throws and the catch reports false.
                    NData situation = JsonConvert.DeserializeObject<NData>(_context.Request["datasit"]);
                    WS_Events.WS_Events events = new WS_Events.WS_Events();

                    string times = "";
                    string dates = "";

                    // Each date range becomes "id,yyyy-MM-dd 00:00:00,yyyy-MM-dd 00:00:00", and
                    // ranges are joined with "|". The time of day is always sent as midnight. The
                    // empty-string test puts no "|" before the first entry.
                    if (situation.Dates != null && situation.Dates.Length > 0)
                    {
                        foreach (var d in situation.Dates)
                        {
                            if (dates == "")
                                dates = d.idTime.ToString() + "," +
                                    string.Format("{0:0000}", d.TimeStart.Year) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Month) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Day) + " 00:00:00," +
                                    string.Format("{0:0000}", d.TimeEnd.Year) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Month) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Day) + " 00:00:00";
                            else
                                dates = dates + "|" + d.idTime.ToString() + "," +
                                    string.Format("{0:0000}", d.TimeStart.Year) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Month) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Day) + " 00:00:00," +
                                    string.Format("{0:0000}", d.TimeEnd.Year) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Month) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Day) + " 00:00:00";
                        }
                    }

                    // Each time range becomes "idTime,IntervalType,HH:mm,HH:mm", joined with "|".
                    // For example, idTime 7 and IntervalType 2 from 9:05 to 17:30 give
                    // "7,2,09:05,17:30", and a second entry is appended after "|".
                    if (situation.Times != null && situation.Times.Length > 0)
                    {
                        foreach (var d in situation.Times)
                        {
                            if (times == "")
                                times = d.idTime.ToString() + "," + d.IntervalType.ToString() + "," +
                                    string.Format("{0:00}", d.TimeStart.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeStart.Minute) + "," +
                                    string.Format("{0:00}", d.TimeEnd.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Minute);
                            else
                                times = times + "|" + d.idTime.ToString() + "," + d.IntervalType.ToString() + "," +
                                    string.Format("{0:00}", d.TimeStart.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeStart.Minute) + "," +
                                    string.Format("{0:00}", d.TimeEnd.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Minute);
                        }
                    }


                    // When a situation has no dates or times, empty strings are passed. The
                    // service's boolean result goes straight into the response.
                    result = events.UpdateEventSituations(situation.idSituation, situation.Name, situation.Description, situation.Enabled, situation.ForceActive,
                        dates, situation.WeekDayMask, times, situation.Models);
                }
                catch (Exception e)
                {
                    // The exception details are discarded, and the client only sees result false.
                    result = false;
                }

                response = JsonConvert.SerializeObject(new JObject { { "result", result } });
            }
            else if (action == "destroysituationsdata")
            {
                _context.Response.ContentType = "application/json";
                // No session user is checked for the delete action.
                bool result = true;
                try
                {

                    // Only idSituation is read from the "data" JSON. Missing or malformed JSON
                    // throws and ends as false.
                    NDataSingle data = JsonConvert.DeserializeObject<NDataSingle>(_context.Request["data"]);
                    WS_Events.WS_Events events = new WS_Events.WS_Events();


                    result = events.DeleteEventSituations(data.idSituation);
                }
                catch (Exception e)
                {
                    result = false;
                }
                response = JsonConvert.SerializeObject(new JObject { { "result", result } });
            }
            else if (action == "createsituationsdata")
            {
                _context.Response.ContentType = "application/json";
                // Starts false here, so only a successful insert call reports true.
                bool result = false;
                try
                {
                    NData situation = JsonConvert.DeserializeObject<NData>(_context.Request["datasit"]);
                    WS_Events.WS_Events events = new WS_Events.WS_Events();
                    // The session user supplies the creator id. If there is no user, reading
                    // _iUserID throws and the catch reports false.
                    WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];

                    string times = "";
                    string dates = "";

                    // Dates are flattened in the same "id,start 00:00:00,end 00:00:00" pipe-joined
                    // form as in update.
                    if (situation.Dates != null && situation.Dates.Length > 0)
                    {
                        foreach (var d in situation.Dates)
                        {
                            if (dates == "")
                                dates = d.idTime.ToString() + "," +
                                    string.Format("{0:0000}", d.TimeStart.Year) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Month) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Day) + " 00:00:00," +
                                    string.Format("{0:0000}", d.TimeEnd.Year) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Month) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Day) + " 00:00:00";
                            else
                                dates = dates + "|" + d.idTime.ToString() + "," +
                                    string.Format("{0:0000}", d.TimeStart.Year) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Month) + "-" +
                                    string.Format("{0:00}", d.TimeStart.Day) + " 00:00:00," +
                                    string.Format("{0:0000}", d.TimeEnd.Year) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Month) + "-" +
                                    string.Format("{0:00}", d.TimeEnd.Day) + " 00:00:00";
                        }
                    }

                    if (situation.Times != null && situation.Times.Length > 0)
                    {
                        foreach (var d in situation.Times)
                        {
                            if (times == "")
                                times = d.idTime.ToString() + "," +
                                    string.Format("{0:00}", d.TimeStart.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeStart.Minute) + "," +
                                    string.Format("{0:00}", d.TimeEnd.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Minute) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Second);
                            else
                                times = times + "|" + d.idTime.ToString() + "," +
                                    string.Format("{0:00}", d.TimeStart.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeStart.Minute) + "," +
                                    string.Format("{0:00}", d.TimeEnd.Hour) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Minute) + ":" +
                                    string.Format("{0:00}", d.TimeEnd.Second);
                        }
                    }


                    // The service receives no idSituation, only the fields and the id of the
                    // creating user.
                    result = events.InsertEventSituations(situation.Name, situation.Description, situation.Enabled, situation.ForceActive,
                        dates, situation.WeekDayMask, times, situation.Models, currentUser._iUserID);
                }
                catch (Exception e)
                {
                    result = false;
                }

                response = JsonConvert.SerializeObject(new JObject { { "result", result } });
            }


            // Reached only when getsituationsdata had no user or a null table, or when the action
            // was unknown. The write actions always set a result.
            if (response == string.Empty) response = "[]";


            _context.Response.Write(response);
            _context.Response.End();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Scans the user's roles for an exact "ADM" match. Any exception, such as a null user or
        /// role list, yields false.
        /// </summary>
        private bool isADM(WS_Access.User user)
        {
            try
            {
                foreach (string role in user._vUserRoles)
                {
                    if (role.Equals("ADM"))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }


        public EventSituationsEditorHandler() { }
        /// <summary>
        /// Wrapper used by getsituationsdata, where Count is the number of entries in list.
        /// </summary>
        public class EventSituationsEditorResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// One date range or time-of-day range. When writing, date entries use only the date part
        /// and update's time entries use only the hour and minute.
        /// </summary>
        public class NTime
        {
            public int idTime { get; set; }
            public DateTime TimeStart { get; set; }
            public DateTime TimeEnd { get; set; }
            public int IntervalType { get; set; }
        }
        /// <summary>
        /// Shape of a situation for both reading and writing. Property names must match the
        /// client's JSON keys for JsonConvert to fill them.
        /// </summary>
        public class NData
        {
            public int idSituation { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public bool Enabled { get; set; }
            public bool ForceActive { get; set; }
            public NTime[] Dates { get; set; }
            /// <summary>
            /// Passed through unchanged as an int between the service and the client.
            /// </summary>
            public int WeekDayMask { get; set; }
            public NTime[] Times { get; set; }

            /// <summary>
            /// Opaque string forwarded to the service on update and create. It is never filled on
            /// read.
            /// </summary>
            public string Models { get; set; }
        }

        /// <summary>
        /// Minimal payload for delete, which carries only the situation id.
        /// </summary>
        public class NDataSingle
        {
            public int idSituation { get; set; }
        }
    }
}
