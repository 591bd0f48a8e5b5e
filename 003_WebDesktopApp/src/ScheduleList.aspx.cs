/*
 * Serves the schedule list page and the page methods its client grid calls. On first render it
 * puts five numbered plan buttons at the front of the pMenu toolbar and marks the first one
 * pressed. GetSchedulerData turns the configuration service's controller table into Ctrl rows,
 * then narrows them with the client filters, sorts them and pages them. GetCtrl and
 * GetTaskSchedulerCtrl load the schedules, log data and task link of one controller. Each web
 * method creates its own service proxy and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ScheduleList : OMNIAPage
{
    protected Controls_WestPanelExtended _westPanel;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request; each request builds a new page instance, so the handler runs
        // once per request.
        this.PreRender += ScheduleList_PreRender;

        _westPanel.PanelContext = "ScheduleList";

    }
    private void ScheduleList_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Each button is inserted at position 0 while counting down, so the last one inserted
            // ends up first. Going from index 4 down to 0 leaves the labels as "<name> 1" through
            // "<name> 5", ahead of any items already in the menu.
            for (int index = 4; index >= 0; index--)
            {
                pMenu.Items.Insert(0, new ExtToolbarButton() { Text = GetLocalResourceObject("Const_Plan_Name") + " " + (index + 1), Icon = Icon.Calendar });
            }

            if (pMenu.Items.Count > 0)
            {
                // Only the first button, "<name> 1", starts pressed and gets the SchedulerPaned
                // CSS class.
                pMenu.Items[0].Pressed = true;
                pMenu.Items[0].Cls = "SchedulerPaned";
            }
        }

        // This call runs on postbacks too, unlike the button setup above.
        SchedulerCommoDescriptionsListExtended();
    }

    /// <summary>
    /// Passes the id straight to the configuration service and returns its success flag to the
    /// client.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static bool DeleteSchedule(int id)
    {
        WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();
        return ws.DeleteSchedule(id);
    }

    #region JSON calls 
    /// <summary>
    /// Returns one grid page: total is the count after filtering, and data holds at most
    /// MaximumRows items. When the service returns no rows, an empty SchedulerData comes back.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static SchedulerData GetSchedulerData(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters)
    {
        SchedulerData output = new SchedulerData();

        //recupero tutti i tasks con la loro lista di controllers ed eventuale log di appartenenza
        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = configWs.GetControllers();
        if (dt != null && dt.Rows.Count > 0)
        {
            #region recupero
            // Only controllers with ControllerTypeID 3 are kept. A missing intersection
            // description or type name is replaced by the global Default menu text.
            List<Ctrl> lstTasks = dt.AsEnumerable().Where(d => new List<int?>{3}.Contains(d.Field<int?>("ControllerTypeID"))).Select(d => new Ctrl()
            {
                id = d.Field<int>("ControllerID"),
                desc = !d.IsNull("IntersectionDescription") ? d.Field<string>("IntersectionDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                intd = d.Field<int>("IntersectionID"),
                type = d.Field<int?>("ControllerTypeID") == null ? HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString() : !d.IsNull("ControllerTypeName") ? d.Field<string>("ControllerTypeName") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString()
            }).ToList();
            #endregion

            #region filtering

            //filtri solo se digitata una parola
            if (filters != null)
            {
                // Each entry is [fieldName, {type, value}]. Entries are applied one after another,
                // so a row must pass every one of them; unknown types and fields change nothing.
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
                                    // String.Contains is ordinal and case-sensitive, so "ab" does
                                    // not match "AB".
                                    lstTasks = lstTasks.Where(d => d.desc.Contains(compare)).ToList();
                                    break;

                                case "type":
                                    lstTasks = lstTasks.Where(d => d.type.Contains(compare)).ToList();
                                    break;

                                default:
                                    break;
                            }
                            break;

                        case "list":
                            object[] vListaValori = ((object[])filterValues["value"]);
                            // A list filter keeps rows whose type equals one of the given values,
                            // compared with object equality.
                            lstTasks = lstTasks.Where(d => vListaValori.Contains(d.type))?.ToList();
                            break;
                    }
                }
            }
            #endregion

            #region sorting

            //ordino per i campi: descrizione, tipo
            if (!string.IsNullOrEmpty(SortField))
            {
                switch (SortField)
                {
                    case "desc":
                        // Any Direction other than exactly "ASC" sorts descending.
                        if (Direction == "ASC")
                        {
                            lstTasks = lstTasks.OrderBy(row => row.desc).ToList();
                        }
                        else
                        {
                            lstTasks = lstTasks.OrderByDescending(row => row.desc).ToList();
                        }
                        break;

                    case "type":
                        if (Direction == "ASC")
                        {
                            lstTasks = lstTasks.OrderBy(row => row.type).ToList();
                        }
                        else
                        {
                            lstTasks = lstTasks.OrderByDescending(row => row.type).ToList();
                        }
                        break;

                    default:
                        break;
                }
            }
            #endregion

            #region paging load
            output.total = lstTasks.Count;
            // PageNumber is used as a count of rows to skip, not a page index: PageNumber 20 with
            // MaximumRows 10 returns items 21 to 30.
            var result = lstTasks.Skip(PageNumber).Take(MaximumRows);
            output.data = result.ToList<Ctrl>();
            #endregion
        }
        return output;
    }

    /// <summary>
    /// Builds one FnCtrl per schedule of the controller, replacing null columns with
    /// DateTime.MinValue, an empty string, false or 0. It then attaches the description and I/O
    /// texts of the first matching log row. Returns an empty list when the service finds nothing.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static List<FnCtrl> GetCtrl(int ctrlId)
    {
        List<FnCtrl> lstOutput = new List<FnCtrl>();
        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = configWs.GetExtendedControllersForScheduler(ctrlId);
        if (dt != null && dt.Rows.Count > 0)
        {
            lstOutput = dt.AsEnumerable().Where(d => d.Field<int>("ControllerID") == ctrlId).Select(d => new FnCtrl()
            {
                id = d.Field<int>("ScheduleID"),
                desc = !d.IsNull("ScheduleDescription") ? d.Field<string>("ScheduleDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                starttv = !d.IsNull("StartValidityTime") ? d.Field<DateTime>("StartValidityTime") : DateTime.MinValue,
                endtv = !d.IsNull("EndValidityTime") ? d.Field<DateTime>("EndValidityTime") : DateTime.MinValue,
                startdv = !d.IsNull("StartValidityDate") ? d.Field<DateTime>("StartValidityDate") : DateTime.MinValue,
                enddv = !d.IsNull("EndValidityDate") ? d.Field<DateTime>("EndValidityDate") : DateTime.MinValue,
                wdv = !d.IsNull("ValidityDayOfWeek") ? d.Field<string>("ValidityDayOfWeek") : "",
                ls = !d.IsNull("LogSignalGroups") ? d.Field<bool>("LogSignalGroups") : false,
                ld = !d.IsNull("LogDetectors") ? d.Field<bool>("LogDetectors") : false,
                li = !d.IsNull("LogInputs") ? d.Field<bool>("LogInputs") : false,
                lo = !d.IsNull("LogOutputs") ? d.Field<bool>("LogOutputs") : false,
                sp = !d.IsNull("SamplingPeriod") ? d.Field<int>("SamplingPeriod") : 0,
            }).ToList();
            // The log lookup is called once per schedule with the schedule's id; a schedule
            // without log rows keeps desc1, impgen and logmsg unset.
            WebDesktopApp.WS_LogManager.WS_LogManager logManagerWs = new WebDesktopApp.WS_LogManager.WS_LogManager();
            foreach (FnCtrl ctrl in lstOutput)
            {
                DataTable log = logManagerWs.GetLog(ctrl.id);
                if (log != null && log.Rows.Count > 0)
                {
                    // First needs at least one row for ctrlId and throws if the log table has rows
                    // but none for this controller.
                    var current = log.AsEnumerable().Where(d => d.Field<int>("ControllerID") == ctrlId).Select(d => new
                    {
                        desc1 = !d.IsNull("LogDescription") ? d.Field<string>("LogDescription") : HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString(),
                        impgen = d.Field<string>("I"),
                        logmsg = d.Field<string>("O")
                    }).First();
                    ctrl.desc1 = current.desc1;
                    ctrl.impgen = current.impgen;
                    ctrl.logmsg = current.logmsg;
                }
            }
        }
        return lstOutput;
    }

    /// <summary>
    /// Returns the schedule and task ids of the first extended task row for the controller, or a
    /// new empty TaskSchedulerCtrl when there is none.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static TaskSchedulerCtrl GetTaskSchedulerCtrl(int ctrlId)
    {
        TaskSchedulerCtrl output = new TaskSchedulerCtrl();

        WebDesktopApp.WS_Configuration.WS_Configuration configWs = new WebDesktopApp.WS_Configuration.WS_Configuration();
        DataTable dt = configWs.GetExtendedTasks();
        if (dt != null && dt.Rows.Count > 0)
        {//converto in fase di output per allinearmi alla struttura delle altre chiamate di azioni che riguardano schelier
            var data = dt.AsEnumerable().Select(d => new
            {//fisso una lista di tipi anonimi che poi utilizzerò in output
                schid = d.Field<int>("ScheduleID"),
                ctrlid = d.Field<int>("ControllerID"),
                taskid = d.Field<int?>("TaskID")
            });

            TaskSchedulerCtrl scheduled = data.Where(a => a.ctrlid == ctrlId).Select(g => new TaskSchedulerCtrl()
            {
                schid = g.schid,
                taskid = g.taskid
            }).FirstOrDefault();

            if (scheduled != null)
                output = scheduled;
        }

        return output;            
    }
    #endregion
}
