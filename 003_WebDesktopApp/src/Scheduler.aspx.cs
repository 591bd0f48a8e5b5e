/*
 * Drives the scheduler page and the JSON page methods its client grid calls. Page_Load and the
 * PreRender handler do their setup only on the first request: they configure the layout and write
 * _logid, _controllers and the schStatus labels into the header as script variables, then include
 * Scheduler.js. GetTasks lists schedules, folds all schedules that share a TaskID into one row
 * with a combined status, then filters, sorts and pages the result. GetTask gathers one schedule,
 * or every schedule of its task, into a TaskExtended. The nested classes are the shapes returned
 * to the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Scheduler : OMNIAPage
{
    #region events
    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(Scheduler_PreRender);

        OMNIA master = (OMNIA)Master;
        master.FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        Layout.RenderAnyWay = true;
        Layout.CenterRegion.Visible = true;
        Layout.CenterRegion.Layout = "border";
        Layout.CenterRegion.AutoScroll = false;

        if (!IsPostBack)
        {
            Layout.WestRegion.Visible = true;
            Layout.WestRegion.Title = GetGlobalResourceObject("WebResources", "SelectionTreeLabel").ToString();
            Layout.WestRegion.Collapsed = false;
            Layout.WestRegion.AutoScroll = false;
            Layout.WestRegion.Width = 280;

            //passo id log
            string initJs = "var _logid = -1;";
            // Only a value that parses as an int is written into the script; a missing or
            // non-numeric logId leaves _logid at -1.
            string strLogId = Request.QueryString["logId"];
            int logId;
            if (!string.IsNullOrEmpty(strLogId) && int.TryParse(strLogId, out logId))
            {
                initJs = string.Format("var _logid = {0};", logId);
            }
            master.RegisterClientScriptResourceInHeader(initJs, false);

            //passo eventuale lista controllers
            string initControllersList = "var _controllers = [];";
            string strControllers = Request.QueryString["controllers"];
            if (!string.IsNullOrEmpty(strControllers))
            {
                // GetControllersDescription returns a JavaScript array literal, so the line
                // becomes a valid initializer; for example, "3:7" can yield [[3,'...'],[7,'...']].
                initControllersList = "var _controllers = " + GetControllersDescription(strControllers) + ";";
            }
            master.RegisterClientScriptResourceInHeader(initControllersList, false);

            _westPanel.PanelContext = "Scheduler";

            //creo il panel da mettere al centro
            Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));
        }
    }

    private void Scheduler_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = (OMNIA)Master;

            //passo alcuni valori di stato
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("var schStatus = {};");
            sb.Append(string.Format("schStatus.NoActive = '{0}';", GetLocalResourceObject("status_0").ToString()));
            sb.Append(string.Format("schStatus.ActiveNotRunning = '{0}';", GetLocalResourceObject("status_1").ToString()));
            sb.Append(string.Format("schStatus.ActiveRunning = '{0}';", GetLocalResourceObject("status_2").ToString()));
            sb.Append(string.Format("schStatus.Expired = '{0}';", GetLocalResourceObject("status_3").ToString()));
            master.RegisterClientScriptResourceInHeader(sb.ToString(), false);

            //aggiungo file da includere
            master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=Scheduler.js");
        }
    }

    /// <summary>
    /// Returns the access function code this page reports through the base OMNIAPage override.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "COMMANDSCHEDULER_ACCESS";
    }
    #endregion

    #region JSON calls
    /// <summary>
    /// Returns one grid page of tasks; total is counted after grouping and filtering but before
    /// paging. An empty TaskList comes back when the service returns no rows.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static TaskList GetTasks(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters)
    {
        TaskList output = new TaskList();

        //recupero tutti i tasks con la loro lista di controllers ed eventuale log di appartenenza
        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = configWs.GetTasks();
        if (dt != null && dt.Rows.Count > 0)
        {
            //recupero begli schedule != da quelli che sono presenti sulla tabella taskscheduler che sono di fatto delle referenze a uno schedule specifico
            #region recupero usuali
            IEnumerable<Task> tasksStd = dt.AsEnumerable().Where(d => !(d.Field<int?>("TaskID")).HasValue).Select(d => new Task()
            {
                sid = d.Field<int>("ScheduleID"),
                desc = d.Field<string>("ScheduleDescription"),
                log = d.Field<Nullable<int>>("LogID").HasValue ? d.Field<string>("LogDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                status = Scheduler.GetStatusString(d.Field<int>("Status")),
                taskid = d.Field<Nullable<int>>("TaskID")
            });
            // Rows without a TaskID are standalone schedules and become one Task each, with the
            // numeric status mapped through GetStatusString.
            List<Task> lstTasks = tasksStd != null ?  tasksStd.ToList() : new List<Task>();
            if (lstTasks == null)
            {
                lstTasks = new List<Task>();
            }
            #endregion

            #region recupero task extended
            // Rows that carry a TaskID belong to a multi-schedule task and are grouped by it,
            // giving one condensed Task per TaskID.
            var groupedSchedules = dt.AsEnumerable().Where(d => (d.Field<int?>("TaskID")).HasValue).GroupBy(d => d.Field<int?>("TaskID")).Select(grp => new { taskid = grp.Key, values = grp.ToList() });
            if (groupedSchedules != null)
            {
                foreach (var task in groupedSchedules)
                {
                    // min_status starts at 3, and the first row always replaces it. After that the
                    // priority is 2 over 1 over 0 over 3: a 2 is never replaced, a 1 gives way
                    // only to 2, a 0 only to 1 or 2, and 3 survives only if every row is 3.
                    // Example: statuses 3, 0, 1 go 3 → 3 → 0 → 1, so the task shows status 1.
                    int min_status = 3;
                    foreach (DataRow drow1 in task.values)
                    {
                        int current_status = drow1.Field<int>("Status");// status schedule corrente
                        switch (min_status)
                        {
                            case 0:
                                #region min_status 0
                                switch (current_status)
                                {
                                    case 0:
                                    case 3://case in cui lo schedule non è attivo e non in esecuzione ma non è nemmeno scaduto a livello di validity (ovviamente lo sarà a livello di status task)
                                        min_status = 0;
                                        break;

                                    case 1://case in cui lo schedule è attivo e non in esecuzione
                                        min_status = 1;
                                        break;

                                    case 2://case in cui lo schedule è attivo e in esecuzione
                                        min_status = 2;
                                        break;
                                }
                                #endregion
                                break;

                            case 1:
                                #region min_status 1
                                switch (current_status)
                                {
                                    case 0:
                                    case 1:
                                    case 3://case in cui lo schedule non è in esecuzione o non è scaduto a livello di validity in quanto il suo stasto può ancora cambiare per via dell'attività da parte del pm
                                        min_status = 1;
                                        break;

                                    case 2://case in cui lo schedule è attivo e in esecuzione
                                        min_status = 2;
                                        break;
                                }
                                #endregion
                                break;

                            case 2:
                                #region min_status 2
                                switch (current_status)
                                {
                                    case 2://case in cui lo schedule è attivo e in esecuzione
                                        min_status = 2;
                                        break;
                                }
                                #endregion
                                break;

                            case 3:
                                #region min_status 3
                                // A status outside 0 to 3 taken here matches no later case, so it
                                // stays, and GetStatusString turns it into an empty string.
                                min_status = current_status;
                                #endregion
                                break;
                        }
                    }

                    // The condensed row takes ScheduleID, description and log from the group's
                    // first row; only the status is the combined one.
                    Task condensed_task = task.values.Select(d => new Task()
                    {
                        sid = d.Field<int>("ScheduleID"),
                        desc = d.Field<string>("ScheduleDescription"),
                        log = d.Field<Nullable<int>>("LogID").HasValue ? d.Field<string>("LogDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                        status = Scheduler.GetStatusString(min_status),
                        taskid = d.Field<Nullable<int>>("TaskID")
                    }).First();

                    lstTasks.Add(condensed_task);
                }
            }
            #endregion

            #region filtering
            //filtri la griglia
            if (filters != null)
            {
                // Each entry is [fieldName, {type, value}], and entries are applied in turn, so a
                // task must match all of them. Unknown types or fields change nothing, and string
                // matching is ordinal and case-sensitive.
                for (int counter = 0; counter < filters.Length; counter++)
                {
                    object[] fields_lbl_matrix = filters[counter];
                    string field = fields_lbl_matrix[0].ToString();
                    Dictionary<string, object> filterValues = (Dictionary<string, object>)fields_lbl_matrix[1];
                    string type = filterValues["type"].ToString();
                    switch (type)
                    {
                        case "string":
                            string compare = filterValues["value"].ToString();
                            switch (field)
                            {
                                case "desc":
                                    lstTasks = lstTasks.Where(d => d.desc.Contains(compare)).ToList();
                                    break;

                                case "log":
                                    lstTasks = lstTasks.Where(d => d.log.Contains(compare)).ToList();
                                    break;

                                default:
                                    break;
                            }
                            break;

                        case "list":
                            object[] vListaValori = ((object[])filterValues["value"]);
                            // The list filter compares against the localized status text, so the
                            // client must send the same strings GetStatusString produces.
                            lstTasks = lstTasks.Where(d => vListaValori.Contains(d.status))?.ToList();
                            break;
                    }
                }
            }
            #endregion

            #region sorting
            //ordino per i campi: descrizione, log, stato
            if (!string.IsNullOrEmpty(SortField))
            {
                switch (SortField)
                {
                    case "desc":
                        // Any Direction other than "ASC" sorts descending. Sorting by status uses
                        // the localized text, not the numeric code.
                        if (Direction == "ASC")
                        {
                            lstTasks = lstTasks.OrderBy(row => row.desc).ToList();
                        }
                        else
                        {
                            lstTasks = lstTasks.OrderByDescending(row => row.desc).ToList();
                        }
                        break;

                    case "log":
                        if (Direction == "ASC")
                        {
                            lstTasks = lstTasks.OrderBy(row => row.log).ToList();
                        }
                        else
                        {
                            lstTasks = lstTasks.OrderByDescending(row => row.log).ToList();
                        }
                        break;

                    case "status":
                        if (Direction == "ASC")
                        {
                            lstTasks = lstTasks.OrderBy(row => row.status).ToList();
                        }
                        else
                        {
                            lstTasks = lstTasks.OrderByDescending(row => row.status).ToList();
                        }
                        break;

                    default:
                        break;
                }
            }
            #endregion

            //pagino
            output.total = lstTasks.Count;
            // PageNumber is the number of rows skipped, not a page index: PageNumber 0 with
            // MaximumRows 25 returns the first 25 tasks.
            var result = lstTasks.Skip(PageNumber).Take(MaximumRows);
            output.data = result.ToList<Task>();
        }
        return output;
    }

    /// <summary>
    /// Deletes through the topology service's DeleteSchedulerTask and returns its result flag.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static bool DeleteTask(int ScheduleID)
    {
        WebDesktopApp.WS_Topology.WS_Topology2 topWs = new WebDesktopApp.WS_Topology.WS_Topology2();
        return topWs.DeleteSchedulerTask(ScheduleID);
	}

    /// <summary>
    /// Builds the detail for one ScheduleID. If the schedule belongs to a task, scalar fields come
    /// from the schedule's own row, while controllers, date ranges and time ranges are gathered
    /// from every row with that TaskID, without duplicates. Otherwise each list gets at most the
    /// one entry from that row. An unknown ScheduleID returns an empty TaskExtended.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static TaskExtended GetTask(int ScheduleID)
    {
        TaskExtended output = new TaskExtended();

        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = configWs.GetExtendedTasks();
        if (dt != null && dt.Rows.Count > 0)
        {
            // data is a deferred query, so the projection runs again for FirstOrDefault and again
            // for the task lookup below.
            var data = dt.AsEnumerable().Select(d => new
            {//fisso una lista di tipi anonimi che poi utilizzerò in output
                sid = d.Field<int>("ScheduleID"),
                ctrlid = d.Field<int>("ControllerID"),
                taskid = d.Field<int?>("TaskID"),
                desc = d.Field<string>("ScheduleDescription"),
                sdate = d.Field<DateTime?>("StartValidityDate"),
                edate = d.Field<DateTime?>("EndValidityDate"),
                stime = d.Field<DateTime?>("StartValidityTime"),
                etime = d.Field<DateTime?>("EndValidityTime"),
                wd = d.Field<string>("ValidityDayOfWeek"),
                log = d.Field<Nullable<int>>("LogID").HasValue ? d.Field<string>("LogDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                ext = d.Field<string>("ControllerExternalCode"),
                intd = d.Field<string>("IntersectionDescription"),
                ct = d.Field<string>("ControllerType"),
                ls = d.Field<bool?>("LogSignalGroups"),
                ld = d.Field<bool?>("LogDetectors"),
                li = d.Field<bool?>("LogInputs"),
                lo = d.Field<bool?>("LogOutputs"),
                sp = d.Field<int?>("SamplingPeriod"),
                il = d.Field<string>("I"),
                ol = d.Field<string>("O")
            });
            var current_loop = data.FirstOrDefault(a => a.sid == ScheduleID);
            if (current_loop != null)
            {
                if (current_loop.taskid != null)
                {//se il task relativo è presente sulla tabella e quindi il task è un insieme di multipli scheduler devo ricavare le info aggregando queste ultime
                    var current_task = data.Where(a => a.taskid == current_loop.taskid);

                    #region aggregazione info
                    output.wday = current_loop.wd;
                    output.desc = current_loop.desc;
                    output.log = current_loop.log;
                    output.sid = current_loop.sid;
                    output.ls = current_loop.ls;
                    output.ld = current_loop.ld;
                    output.li = current_loop.li;
                    output.lo = current_loop.lo;
                    output.sp = current_loop.sp;
                    output.il = current_loop.il;
                    output.ol = current_loop.ol;
                    foreach (var i in current_task)
                    {
                        CtrlExtended ctrl = new CtrlExtended()
                        {
                            id = i.ctrlid,
                            desc = GetCtrlDesc(i.ext, i.ct, i.intd)
                        };
                        // Controllers are deduplicated by id, so two rows for controller 7 add it
                        // only once.
                        if (output.ctrls.Find(x => x.id == ctrl.id) == null)
                        {
                            output.ctrls.Add(ctrl);
                        }

                        // A date range is kept only when both ends are present; duplicates are
                        // matched on both from and to.
                        if (i.sdate != null && i.edate != null)
                        {
                            DateTime to_date = i.edate.Value;
                            SchDate current_date = new SchDate()
                            {
                                from = i.sdate.Value,
                                to = to_date
                            };
                            if (output.dates.Find(x => x.from == current_date.from && x.to == current_date.to) == null)
                            {
                                output.dates.Add(current_date);
                            }
                        }

                        if (i.stime != null && i.etime != null)
                        {
                            // Times are reduced to 24-hour HH:mm text, so 08:30:45 and 08:30:10
                            // both become "08:30" and count as the same range.
                            SchTime current_time = new SchTime()
                            {
                                from = i.stime.Value.ToString("HH:mm"),
                                to = i.etime.Value.ToString("HH:mm")
                            };
                            if (output.times.Find(x => x.from == current_time.from && x.to == current_time.to) == null)
                            {
                                output.times.Add(current_time);
                            }
                        }
                    }
                    #endregion                    
                }
                else
                {//altrimenti restituisco semplicemente quello che ho recuperato
                    // A standalone schedule contributes exactly its own controller, plus at most
                    // one date range and one time range.
                    output.ctrls.Add(new CtrlExtended()
                    {
                        id = current_loop.ctrlid,
                        desc = GetCtrlDesc(current_loop.ext, current_loop.ct, current_loop.intd)
                    });

                    if (current_loop.sdate != null && current_loop.edate != null)
                    {
                        output.dates.Add(new SchDate()
                        {
                            from = current_loop.sdate.Value,
                            to = current_loop.edate.Value
                        });
                    }

                    output.wday = current_loop.wd;
                    output.desc = current_loop.desc;
                    output.log = current_loop.log;
                    output.sid = current_loop.sid;
                    output.ls = current_loop.ls;
                    output.ld = current_loop.ld;
                    output.li = current_loop.li;
                    output.lo = current_loop.lo;
                    output.sp = current_loop.sp;
                    output.il = current_loop.il;
                    output.ol = current_loop.ol;

                    if (current_loop.stime != null && current_loop.etime != null)
                    {
                        output.times.Add(new SchTime()
                        {
                            from = current_loop.stime.Value.ToString("HH:mm"),
                            to = current_loop.etime.Value.ToString("HH:mm")
                        });
                    }
                }
            }
        }

        return output;
    }

    /// <summary>
    /// Joins the non-empty parts as "ext (type) - intersection", adding separators only after
    /// earlier text. For example, ("C12", "T1", "North junction") gives "C12 (T1) - North
    /// junction", ("", "", "North junction") gives "North junction", and all empty gives "". Unlike
    /// GetControllerDescription, it does not trim.
    /// </summary>
    private static string GetCtrlDesc(string ext, string ct, string intd)
    {
        string output = string.Empty;
        if (!string.IsNullOrEmpty(ext))
        {
            output = ext;
        }
        if (!string.IsNullOrEmpty(ct))
        {
            if (output.Length > 0)
            {
                output += " ";
            }
            output += "(" + ct + ")";
        }
        if (!string.IsNullOrEmpty(intd))
        {
            if (output.Length > 0)
            {
                output += " - ";
            }
            output += intd;
        }
        return output;
    }

    /// <summary>
    /// Maps the codes 0 to 3 to the localized status_N texts; any other code yields an empty
    /// string.
    /// </summary>
    private static string GetStatusString(int status)
    {
        switch (status)
        {
            case 0:
                return LocalizeString("status_0");

            case 1:
                return LocalizeString("status_1");

            case 2:
                return LocalizeString("status_2");

            case 3:
                return LocalizeString("status_3");

            default:
                return "";
        }
    }

    /// <summary>
    /// Looks the key up in the local resources of ~/Scheduler.aspx and falls back to the key
    /// itself. If the lookup throws or yields empty text, the result is the key, such as
    /// "status_2". An empty key is returned unchanged.
    /// </summary>
    private static string LocalizeString(string originalString)
    {
        string newString = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                newString = HttpContext.GetLocalResourceObject("~/Scheduler.aspx", originalString).ToString();
            }
            catch
            {
                newString = "";
            }
            if (newString.Length <= 0)
            {
                return originalString;
            }
            else
            {
                return newString;
            }
        }
        return originalString;
    }

    [System.Web.Services.WebMethod]
    public static object GetLog(int logId)
    {
		WebDesktopApp.WS_LogManager.WS_LogManager ws = new WebDesktopApp.WS_LogManager.WS_LogManager();
		DataTable dt = ws.GetLog(logId);
		if (dt != null && dt.Rows.Count > 0)
		{
			return dt.AsEnumerable().Select(d => new
			{ control_desc = GetCtrlDesc(d.Field<string>("ControllerExternalCode"), d.Field<string>("ControllerType"), d.Field<string>("IntersectionDescription")), control_id = d.Field<int>("ControllerID"), log_desc = d.Field<string>("LogDescription"), sg = d.Field<Nullable<bool>>("LogSignalGroups"), det = d.Field<Nullable<bool>>("LogDetectors"), li = d.Field<Nullable<bool>>("LogInputs"), lo = d.Field<Nullable<bool>>("LogOutputs"), sp = d.Field<Nullable<int>>("SamplingPeriod"), impgen = d.Field<string>("I"), logmsg = d.Field<string>("O") }).First();
		}
		return "[]";
    }
    #endregion

    #region utility

    protected Controls_WestPanelExtended _westPanel;

    /// <summary>
    /// Turns a colon-separated id list such as "3:7" into a JavaScript array of [id,'text'] pairs
    /// for the controllers the service knows, in the service table's order. Ids with no match are
    /// dropped, and a missing or empty table yields "[]". Texts go through JavaScriptStringEncode
    /// before being quoted.
    /// </summary>
    private string GetControllersDescription(string sCtrl)
    {
        string[] controllers = sCtrl.Split(':');
        if (controllers.Length > 0)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
            System.Data.DataTable dt = ws.GetControllersList();

            sb.Append("[");

            if (dt != null && dt.Rows.Count > 0)
            {
                #region dichiarazioni
                System.Text.StringBuilder val = new System.Text.StringBuilder();
                // Ids are matched as strings against ControllerID.ToString(), so "07" or " 7" do
                // not match 7.
                var results = dt.AsEnumerable().Where(d => controllers.Contains(d.Field<int>("ControllerID").ToString())).
                    Select(d => new
                    {
                        id = d.Field<int>("ControllerID"),
                        text = GetControllerDescription(d.Field<string>("ExternalCode"), d.Field<string>("Name"), d.Field<string>("Description"))
                    });
                #endregion

                #region parsing del result
                foreach (var v in results)
                {
                    if (val.Length > 0)
                    {
                        val.Append(",");
                    }
                    val.Append("[" + v.id.ToString() + ",'" + HttpUtility.JavaScriptStringEncode(v.text) + "']");
                }
                #endregion

                sb.Append(val.ToString());
            }
            sb.Append("]");

            return sb.ToString();
        }

        #region return
        return string.Empty;
        #endregion
    }

    /// <summary>
    /// Builds a label from external code, type name and description. It trims the code and the
    /// description, and adds a separator only when earlier text exists.
    /// </summary>
    private string GetControllerDescription(string extcode, string typename, string desc)
    {
        string strDesc = string.Empty;

        if (!string.IsNullOrEmpty(extcode))
        {
            strDesc = extcode.Trim();
        }
        if (!string.IsNullOrEmpty(typename))
        {
            if (strDesc.Length > 0)
                strDesc += " ";

            strDesc += " (" + typename + ")";
        }
        if (!string.IsNullOrEmpty(desc))
        {
            if (strDesc.Length > 0)
                strDesc += " - ";

            strDesc += desc.Trim();
        }

        return strDesc;
    }
    #endregion

    #region classes
    /// <summary>
    /// Grid payload: total is the task count before paging, and data is the current page.
    /// </summary>
    public class TaskList
    {
        private int _rowCount;

        public int total
        {
            get { return _rowCount; }
            set { _rowCount = value; }
        }

        public List<Task> data = new List<Task>();
    }

    /// <summary>
    /// One grid row; taskid is null for a standalone schedule and set for a condensed task.
    /// </summary>
    public class Task
    {
        private int _sid;
        private string _log;
        private string _status;
        private string _description;
        private Nullable<int> _taskid;

        public int sid
        {
            get { return _sid; }
            set { _sid = value; }
        }

        public string log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string desc
        {
            get { return _description; }
            set { _description = value; }
        }

        public Nullable<int> taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
    }

    /// <summary>
    /// Detail payload of GetTask. The lists start empty so GetTask can call Find and Add without
    /// null checks.
    /// </summary>
    public class TaskExtended
    {
        public int sid;
        public string desc;
        public string log;
        public string wday;
        public Nullable<bool> ls;
        public Nullable<bool> ld;
        public Nullable<bool> li;
        public Nullable<bool> lo;
        public Nullable<int> sp;
        public string il;
        public string ol;
        public List<CtrlExtended> ctrls = new List<CtrlExtended>();
        public List<SchTime> times = new List<SchTime>();
        public List<SchDate> dates = new List<SchDate>();
    }

    public class CtrlExtended
    {
        public int id;
        public string desc;
    }

    /// <summary>
    /// A validity date range; GetTask creates one only when both dates are present.
    /// </summary>
    public class SchDate
    {
        public DateTime from;
        public DateTime to;
    }

    /// <summary>
    /// A validity time range held as HH:mm strings.
    /// </summary>
    public class SchTime
    {
        public string from;
        public string to;
    }
    #endregion
}
