/*
 * Handles scheduler calls chosen by the "action" value after the base handler has run. "request"
 * returns a JSON description of a log entry or a controller. "add" turns a JSON task into
 * scheduler rows, and "update" deletes an existing schedule and adds it again. The nested task,
 * date-range and time-slot classes are what Newtonsoft fills from the "data" field. The request
 * context is kept in a field so helpers can read the session user, and the reply is JSON, with
 * "[]" when nothing was produced.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WebDesktopApp.WS_Map;
using System.Data;
using WebDesktopApp.WS_Topology;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class SchedulerHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Assigned at the start of each request and read by AddTask and ValidateTask for the
        /// session user, so those helpers must run only after ProcessRequest sets it. IsReusable is
        /// false, which keeps one request per instance.
        /// </summary>
        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);

            _context = context;
            string result = string.Empty;

            string action = _context.Request["action"];
            switch (action)
            {
                // logId wins when both ids are present. An unparsable id such as "abc" throws
                // inside the try and is swallowed, and the reply falls back to "[]".
                case "request":
                    string logId = _context.Request["logId"];
                    string tlcId = _context.Request["tlcId"];

                    if (!string.IsNullOrEmpty(logId))
                    {
                        try
                        {
                            int log = System.Int32.Parse(logId);
                            result = GetLogDescription(log);
                        }
                        catch { }
                    }
                    else if (!string.IsNullOrEmpty(tlcId))
                    {
                        try
                        {
                            int tlc = System.Int32.Parse(tlcId);
                            result = GetTlcDescription(tlc);
                        }
                        catch { }
                    }
                    break;

                // Any exception, whether from deserialising or from AddTask itself, is reported as
                // {"result":false,"error":...} with the same parsing prefix.
                case "add":
                    try
                    {
                        SchedulerTask data = (SchedulerTask)JsonConvert.DeserializeObject(context.Request["data"], typeof(SchedulerTask));;
                        result = AddTask(data);
                    }
                    catch (Exception ex)
                    {
                        string error = "Exception on parsing json data: " + ex.Message;
                        result = JsonConvert.SerializeObject(new JObject { { "result", false }, { "error", error } });
                    }
                    break;

                // Failures in validation, deletion or re-insertion are reported the same way as
                // for add.
                case "update":
                    try
                    {
                        SchedulerTask data = (SchedulerTask)JsonConvert.DeserializeObject(context.Request["data"], typeof(SchedulerTask));;
                        result = UpdateTask(data);
                    }
                    catch (Exception ex)
                    {
                        string error = "Exception on parsing json data: " + ex.Message;
                        result = JsonConvert.SerializeObject(new JObject { { "result", false }, { "error", error } });
                    }
                    break;
            }

            // A missing or unknown action, or a swallowed failure in "request", ends up as an
            // empty JSON array.
            if (result == string.Empty)
                result = "[]";

            context.Response.ContentType = "application/json";
            context.Response.Write(result);
        }

        public bool IsReusable {
            get {
                return false;
            }
        }

        /// <summary>
        /// Every row written for one call shares a single task id. For each controller id, the rows
        /// depend on which lists are non-empty: each date range crossed with each time slot, each
        /// range alone, each slot alone, or one row with neither. For example, 2 controllers, 3
        /// ranges and 2 slots give 12 inserts. tlcids, dates and times must be non-null, and the
        /// answer is {"result":true} once the loops finish.
        /// </summary>
        private string AddTask(SchedulerTask data)
        {
            JObject res = new JObject();

            string description = data.description;
            User utente = (User)_context.Session["currentUser"];

            WS_Topology2 ws = new WS_Topology2();
            // Fetched once before the loop, so every inserted row is grouped under the same task
            // id.
            int taskid = ws.GetTaskIDExt();
            foreach (int tlcid in data.tlcids)
            {
                System.DateTime oDateFrom;
                System.DateTime oDateTo;
                System.DateTime oDateTmp;

                if (data.dates.Count > 0)
                {
                    if (data.times.Count > 0)
                    {
                        //scheduling per giorni specifici in fasce orarie specifiche
                        foreach (ItemD d in data.dates)
                        {
                            oDateTmp = d.from.Value;
                            // Range ends are cut back to midnight, so a from value at 14:30 keeps
                            // only its day. A missing from or to throws on .Value.
                            oDateFrom = new System.DateTime(oDateTmp.Year, oDateTmp.Month, oDateTmp.Day, 0, 0, 0);
                            oDateTmp = d.to.Value;
                            oDateTo = new System.DateTime(oDateTmp.Year, oDateTmp.Month, oDateTmp.Day, 0, 0, 0);
                            foreach (ItemS t in data.times)
                            {
                                // Slots are "H:mm" strings split on the colon and placed on a
                                // fixed calendar day, so only hour and minute matter. "8:30" gives
                                // 08:30, while "830" or "25:00" throws and is reported through the
                                // catch in ProcessRequest.
                                System.DateTime oTimeFrom = new System.DateTime(2000, 1, 1, System.Int32.Parse(t.from.Split(':')[0]), System.Int32.Parse(t.from.Split(':')[1]), 0);
                                System.DateTime oTimeTo = new System.DateTime(2000, 1, 1, System.Int32.Parse(t.to.Split(':')[0]), System.Int32.Parse(t.to.Split(':')[1]), 0);
                                ws.InsertSchedulerTaskExt(tlcid, data.description, data.logid, taskid, oDateFrom, oDateTo, utente._iUserID, oTimeFrom, oTimeTo, data.wd);
                            }
                        }
                    }
                    else
                    {
                        //scheduling per giorni specifici a tempo indefinito
                        foreach (ItemD d in data.dates)
                        {
                            oDateTmp = d.from.Value;
                            oDateFrom = new System.DateTime(oDateTmp.Year, oDateTmp.Month, oDateTmp.Day, 0, 0, 0);
                            oDateTmp = d.to.Value;
                            oDateTo = new System.DateTime(oDateTmp.Year, oDateTmp.Month, oDateTmp.Day, 0, 0, 0);
                            // Date ranges without slots are stored with null times.
                            ws.InsertSchedulerTaskExt(tlcid, data.description, data.logid, taskid, oDateFrom, oDateTo, utente._iUserID, null, null, data.wd);
                        }
                    }
                }
                else
                {
                    if (data.times.Count > 0)
                    {
                        //scheduling ricorrente in fasce orarie specifiche
                        foreach (ItemS t in data.times)
                        {
                            System.DateTime oTimeFrom = new System.DateTime(2000, 1, 1, System.Int32.Parse(t.from.Split(':')[0]), System.Int32.Parse(t.from.Split(':')[1]), 0);
                            System.DateTime oTimeTo = new System.DateTime(2000, 1, 1, System.Int32.Parse(t.to.Split(':')[0]), System.Int32.Parse(t.to.Split(':')[1]), 0);
                            // Recurring slots are stored with null dates.
                            ws.InsertSchedulerTaskExt(tlcid, data.description, data.logid, taskid, null, null, utente._iUserID, oTimeFrom, oTimeTo, data.wd);
                        }
                    }
                    else
                    {
                        //scheduling senza date né fasce orarie
                        ws.InsertSchedulerTaskExt(tlcid, data.description, data.logid, taskid, null, null, utente._iUserID, null, null, data.wd);
                    }
                }
            }

            res.Add("result", true);
            return JsonConvert.SerializeObject(res);
        }

        /// <summary>
        /// Validation runs before the delete, so a payload with bad dates or times throws while the
        /// old schedule is still present. After a successful delete, AddTask stores the rows again
        /// under a newly fetched task id.
        /// </summary>
        private string UpdateTask(SchedulerTask data)
        {
            ValidateTask(data);
            WS_Topology2 ws = new WS_Topology2();
            bool result = ws.DeleteSchedulerTask(data.schid);

            if (result)
                return AddTask(data);
            else
                return JsonConvert.SerializeObject(new JObject { { "result", false }, { "error", "Unable to Update this Schedule" } });
        }

        /// <summary>
        /// Checks nothing directly; it reads each date through .Value and parses each slot the same
        /// way AddTask does, so the same bad input throws here. Reading the user id throws if no
        /// user is in session. An empty tlcids list skips everything, since AddTask would then
        /// insert no rows.
        /// </summary>
        private void ValidateTask(SchedulerTask data)
        {
            if (data.tlcids.Count == 0)
                return;
            User utente = (User)_context.Session["currentUser"];
            int userId = utente._iUserID;
            if (data.dates.Count > 0)
            {
                foreach (ItemD d in data.dates)
                {
                    System.DateTime oDateFrom = d.from.Value;
                    System.DateTime oDateTo = d.to.Value;
                }
            }
            foreach (ItemS t in data.times)
            {
                new System.DateTime(2000, 1, 1, System.Int32.Parse(t.from.Split(':')[0]), System.Int32.Parse(t.from.Split(':')[1]), 0);
                new System.DateTime(2000, 1, 1, System.Int32.Parse(t.to.Split(':')[0]), System.Int32.Parse(t.to.Split(':')[1]), 0);
            }
        }

        /// <summary>
        /// Returns {"log":..., "item":..., "tlcid":...}. A positive logId whose details come back
        /// with rows supplies the log text and its controller id. Otherwise log stays empty and
        /// tlcid stays -1, and -1 is still passed to the controller lookup.
        /// </summary>
        private string GetLogDescription(int logId)
        {
            JObject result = new JObject();
            string log = string.Empty;
            string item = string.Empty;

            WS_LogManager.WS_LogManager logmgr = new WS_LogManager.WS_LogManager();
            WS_Topology2 topology = new WS_Topology2();
            int tlcId = -1;
            if (logId > 0)
            {
                DataTable tLog = logmgr.GetDetails(logId);
                if (tLog != null && tLog.Rows.Count > 0)
                {
                    log = "log: " + tLog.Rows[0]["Description"]?.ToString();
                    // ControllerID is parsed from its text, so a null value throws and the
                    // caller's try turns the reply into "[]".
                    tlcId = int.Parse(tLog.Rows[0]["ControllerID"].ToString());
                }
            }

            string address, alternativeName, model;
            // item is filled only when the lookup succeeds. With an empty address, id 12, name A
            // and model M, it reads "tlc: 12 'A' (M)".
            if (topology.GetControllerDescription(tlcId, out address, out alternativeName, out model))
            {
                item = "tlc: ";
                if (address.Length > 0)
                    item += address + " ";
                else
                    item += tlcId.ToString() + " ";
                item += "'" + alternativeName + "' (" + model + ")";
            }

            result.Add("log", log);
            result.Add("item", item);
            result.Add("tlcid", tlcId);

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Non-positive ids are echoed as text, so -1 gives {"item":"-1"}. Positive ids take their
        /// description from the topology service.
        /// </summary>
        private string GetTlcDescription(int tlcId)
        {
            JObject result = new JObject();
            string item = tlcId.ToString();

            WS_Topology2 topology = new WS_Topology2();
            if (tlcId > 0)
            {
                item = topology.GetControllerDescriptionTopology1(tlcId);
            }

            result.Add("item", item);

            return JsonConvert.SerializeObject(result);
        }

        /// <summary>
        /// Mirrors the JSON posted in "data", with Newtonsoft mapping properties onto these
        /// lowercase names. schid names the schedule deleted on update. Lists left out of the JSON
        /// stay null, which makes AddTask and ValidateTask throw.
        /// </summary>
        public class SchedulerTask
        {
            private int _schid;
            private int _logid;
            private string _wd;
            private string _description;
            private List<int> _tlcid;
            private List<ItemS> _time;
            private List<ItemD> _date;

            public List<int> tlcids {
                get {
                    return _tlcid;
                }
                set {
                    _tlcid = value;
                }
            }
            public int logid {
                get {
                    return _logid;
                }
                set {
                    _logid = value;
                }
            }
            public int schid {
                get {
                    return _schid;
                }
                set {
                    _schid = value;
                }
            }
            public string wd {
                get {
                    return _wd;
                }
                set {
                    _wd = value;
                }
            }
            public string description {
                get {
                    return _description;
                }
                set {
                    _description = value;
                }
            }
            public List<ItemS> times {
                get {
                    return _time;
                }
                set {
                    _time = value;
                }
            }
            public List<ItemD> dates {
                get {
                    return _date;
                }
                set {
                    _date = value;
                }
            }
        }

        /// <summary>
        /// One date range. AddTask and ValidateTask both need from and to set, since they read them
        /// through .Value.
        /// </summary>
        public class ItemD
        {
            private Nullable<System.DateTime> _f;
            private Nullable<System.DateTime> _t;

            public Nullable<System.DateTime> from {
                get {
                    return _f;
                }
                set {
                    _f = value;
                }
            }
            public Nullable<System.DateTime> to {
                get {
                    return _t;
                }
                set {
                    _t = value;
                }
            }
        }

        /// <summary>
        /// One daily time slot held as text, expected in "H:mm" form.
        /// </summary>
        public class ItemS
        {
            private string _f;
            private string _t;

            public string from {
                get {
                    return _f;
                }
                set {
                    _f = value;
                }
            }
            public string to {
                get {
                    return _t;
                }
                set {
                    _t = value;
                }
            }
        }
    }
}
