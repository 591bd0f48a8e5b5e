/*
 * Serves a grid page of scheduled tasks. Page_Load sets up the layout on the first request and
 * hooks PreRender, which writes a client-side object of localized status labels and then loads the
 * page's script. The client calls the static web method GeTasks, which fetches every task from the
 * configuration web service and maps each row to a Task. It then filters, sorts and pages the list
 * in memory and returns a TaskList holding the filtered count and one page of rows. Status labels
 * come from GetStatusString through LocalizeString, and GetExtLog builds the compact logging
 * summary shown per task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using WebDesktopApp.WS_Configuration;
using System.Web.Services;


public partial class SchedulerOverview : OMNIAPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The handler is attached on every request, postbacks included, so
        // SchedulerOverview_PreRender does its own IsPostBack check.
        PreRender += SchedulerOverview_PreRender;

        //specify Ext version for this page
        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v341;

        if (!IsPostBack)
        {
            // The layout is configured only on the first request: the center region gets a border
            // layout without auto scroll and receives one script-driven component built from the
            // "myPanelId" and "myPanel" arguments.
            this.Layout.RenderAnyWay = true;
            this.Layout.CenterRegion.Visible = true;
            this.Layout.CenterRegion.Layout = "border";
            this.Layout.CenterRegion.AutoScroll = false;
            this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myPanelId", "myPanel"));            
        }
    }

    private void SchedulerOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA mymaster = (OMNIA)this.Master;

            //Grid columns resources
            StringBuilder paginationResourceString = new StringBuilder();
            // This builds a script that declares a global schStatus object with the four localized
            // status labels. These are the same strings GeTasks puts into Task.status, so client
            // code can compare grid values against them.
            paginationResourceString.Append("var schStatus = {};");
            paginationResourceString.Append(string.Format("schStatus.NoActive = '{0}';", GetStatusString((int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.NotActive)));
            paginationResourceString.Append(string.Format("schStatus.ActiveNotRunning = '{0}';", GetStatusString((int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.ActiveNotRunning)));
            paginationResourceString.Append(string.Format("schStatus.ActiveRunning = '{0}';", GetStatusString((int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.ActiveRunning)));
            paginationResourceString.Append(string.Format("schStatus.Expired = '{0}';", GetStatusString((int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.Expired)));
            // The labels script is registered just before the page script on the next line.
            mymaster.RegisterClientScriptResourceInHeader(paginationResourceString.ToString(), false);
            mymaster.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=SchedulerOverview.js");
        }        
    }

    /// <summary>
    /// This is the access function code this page reports through its OMNIA page base class.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "FEEDBACK_SCHEDULER_OVERVIEW_ACCESS";
    }

    /// <summary>
    /// This is a page method called from client script. PageNumber is used as a row offset, not a
    /// page index: PageNumber 20 with MaximumRows 10 skips 20 rows and returns rows 21 to 30. A
    /// null or empty table gives total 0 and an empty data list.
    /// </summary>
    [WebMethod]
    public static TaskList GeTasks(int PageNumber, int MaximumRows, string SortField, string Direction, object[][] filters)
    {
        TaskList result = new TaskList();
        var ws_configuration = new WS_Configuration();
        // The whole task set is fetched on every call. All filtering, sorting and paging below
        // happen in memory on that full set.
        var scheduledTasks = ws_configuration.GetExtendedTasks();
        if (scheduledTasks != null && scheduledTasks.Rows.Count > 0)
        {
            var data = from DataRow row in scheduledTasks.AsEnumerable()
                       select new Task()
                                  {
                                      // A row without a LogID gets the global "Default" label from
                                      // MenuResources. Times become "HH:mm" strings, and the
                                      // extended log text comes from GetExtLog.
                                      sid = row.Field<int>("ScheduleID"),
                                      desc = row.Field<string>("ScheduleDescription"),
                                      log = !row.Field<int?>("LogID").HasValue ? HttpContext.GetGlobalResourceObject("MenuResources", "Default").ToString() : row.Field<string>("LogDescription"),
                                      status = GetStatusString(row.Field<int>("Status")),
                                      taskid = row.Field<int?>("TaskID"),
                                      ctrlid = row.Field<int>("ControllerID"),
                                      code = row.Field<string>("ControllerExternalCode"),
                                      cdesc = row.Field<string>("IntersectionDescription"),
                                      sdate = row.Field<DateTime?>("StartValidityDate"),
                                      edate = row.Field<DateTime?>("EndValidityDate"),
                                      stime = !row.Field<DateTime?>("StartValidityTime").HasValue ? null : row.Field<DateTime?>("StartValidityTime").Value.ToString("HH:mm"),
                                      etime = !row.Field<DateTime?>("EndValidityTime").HasValue ? null : row.Field<DateTime?>("EndValidityTime").Value.ToString("HH:mm"),
                                      wd = row.Field<string>("ValidityDayOfWeek"),
                                      extlog = GetExtLog(row.Field<bool?>("LogSignalGroups"), row.Field<bool?>("LogDetectors"),
                                          row.Field<int?>("SamplingPeriod"), row.Field<string>("I"), row.Field<string>("O"))
                                  };
            // The query is never null here. ToList materializes it once, so the filters below run
            // against a concrete list.
            List<Task> listData = data != null ? data.ToList<Task>() : new List<Task>();
            if (filters != null)
            {
                for (int i = 0; i < filters.Length; i++)
                {
                    object[] filter = filters[i];
                    // Each filter is a pair: a field name, then a dictionary with "type" and
                    // "value" entries. A filter of any other shape fails at these casts.
                    string filterName = filter[0].ToString();
                    Dictionary<string, object> filterProperties = (Dictionary<string, object>)filter[1];
                    string filterType = filterProperties["type"].ToString();

                    switch (filterType)
                    {
                        // String filters are case-sensitive substring matches, and tasks whose
                        // field is null are dropped. The filters are applied one after another to
                        // the shrinking list, so several filters combine as AND.
                        case "string":
                            string filterValue = filterProperties["value"].ToString();
                            switch (filterName)
                            {
                                case "code":
                                    var dataCode = listData.Where(d => d.code != null && d.code.Contains(filterValue));
                                    listData = dataCode != null ? dataCode.ToList<Task>() : null;
                                    break;
                                case "cdesc":
                                    var dataCdesc = listData.Where(d => d.cdesc != null && d.cdesc.Contains(filterValue));
                                    listData = dataCdesc != null ? dataCdesc.ToList<Task>() : null;
                                    break;
                                case "desc":
                                    var dataDesc = listData.Where(d => d.desc != null && d.desc.Contains(filterValue));
                                    listData = dataDesc != null ? dataDesc.ToList<Task>() : null;
                                    break;
                                case "log":
                                    var dataLog = listData.Where(d => d.log != null && d.log.Contains(filterValue));
                                    listData = dataLog != null ? dataLog.ToList<Task>() : null;
                                    break;
                                case "extlog":
                                    // No null check is needed here because GetExtLog always
                                    // returns a string, at worst an empty one.
                                    var dataExtlog = listData.Where(d => d.extlog.Contains(filterValue));
                                    listData = dataExtlog != null ? dataExtlog.ToList<Task>() : null;
                                    break;
                                case "wd":
                                    var dataWd = listData.Where(d => d.wd != null && d.wd.Contains(filterValue));
                                    listData = dataWd != null ? dataWd.ToList<Task>() : null;
                                    break;
                                // Unknown field names are ignored, and the list is left unchanged.
                                default:
                                    break;
                            }
                            break;
                        case "list":
                            // A list filter always tests the status field, whatever its name. Its
                            // value is an array of label strings that must equal the localized
                            // status exactly, for example the label produced by
                            // LocalizeString("status_3").
                            object[] vListaValori = (object[])filterProperties["value"];

                            var dataListFilter = listData.Where(d => vListaValori.Contains(d.status));
                            listData = dataListFilter != null ? dataListFilter.ToList<Task>() : null;
                            break;
                        default:
                            break;
                    }
                }
            }
            // Any Direction other than "ASC" sorts descending, and an unknown SortField keeps the
            // current order. With the default comparers, null values come first in ascending
            // order.
            if (!string.IsNullOrEmpty(SortField))
            {
                switch (SortField)
                {
                    case "code":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.code).ToList() : listData.OrderByDescending(row => row.code).ToList();
                        break;
                    case "cdesc":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.cdesc).ToList() : listData.OrderByDescending(row => row.cdesc).ToList();
                        break;
                    case "desc":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.desc).ToList() : listData.OrderByDescending(row => row.desc).ToList();
                        break;
                    case "log":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.log).ToList() : listData.OrderByDescending(row => row.log).ToList();
                        break;
                    case "wd":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.wd).ToList() : listData.OrderByDescending(row => row.wd).ToList();
                        break;
                    case "status":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.status).ToList() : listData.OrderByDescending(row => row.status).ToList();
                        break;
                    case "sdate":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.sdate).ToList() : listData.OrderByDescending(row => row.sdate).ToList();
                        break;
                    case "edate":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.edate).ToList() : listData.OrderByDescending(row => row.edate).ToList();
                        break;
                    case "stime":
                        // The times sort as zero-padded "HH:mm" strings, so string order matches
                        // clock order: "07:30" comes before "18:05".
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.stime).ToList() : listData.OrderByDescending(row => row.stime).ToList();
                        break;
                    case "etime":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.etime).ToList() : listData.OrderByDescending(row => row.etime).ToList();
                        break;
                    case "extlog":
                        listData = Direction == "ASC" ? listData.OrderBy(row => row.extlog).ToList() : listData.OrderByDescending(row => row.extlog).ToList();
                        break;

                    default:
                        break;
                }
            }

            // The total is counted after filtering but before paging, so the client gets the full
            // match count while receiving a single page.
            result.total = listData.Count;
            var filteredData = listData.Skip(PageNumber).Take(MaximumRows);
            result.data = filteredData.ToList<Task>();
        }
        return result;        
    }

    /// <summary>
    /// This is the response shape of GeTasks. Its lowercase member names become the keys of the
    /// serialized result.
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
    /// Each Task holds one grid row built from one row of the scheduled-task table. Dates stay
    /// nullable, and the validity times are already formatted strings.
    /// </summary>
    public class Task
    {
        public int sid;
        public string desc;
        public string log;
        public string status;
        public int? taskid;
        public int ctrlid;
        public string cdesc;
        public string code;
        public DateTime? sdate;
        public DateTime? edate;
        public string stime;
        public string etime;
        public string wd;
        public string extlog;
    }
    #region Additional helper methods

    /// <summary>
    /// This joins up to three parts and skips the separator when an earlier part is missing.
    /// ("C12", "X", "Main") gives "C12 (X) - Main", and (null, null, "Main") gives "Main".
    /// </summary>
    private static String GetCtrlDesc(string ext, string ct, string intd)
    {
        string result = String.Empty;
        if (!String.IsNullOrEmpty(ext)) result = ext;
        if (!String.IsNullOrEmpty(ct))
        {
            if (result.Length > 0) result += " ";
            result += "(" + ct + ")";
        }
        if (!String.IsNullOrEmpty(intd))
        {
            if (result.Length > 0) result += " - ";
            result += intd;
        }
        return result;
    }

    /// <summary>
    /// This maps a status number to the localized label under the keys "status_0" to "status_3".
    /// Any other value returns an empty string.
    /// </summary>
    private static string GetStatusString(int status)
    {
        string result = "";
        switch (status)
        {
            case (int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.NotActive:
                result = LocalizeString("status_0");
                break;
            case (int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.ActiveNotRunning:
                result = LocalizeString("status_1");
                break;
            case (int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.ActiveRunning:
                result = LocalizeString("status_2");
                break;
            case (int)PTV.Database.Model.TaskScheduleStatus.eTaskScheduleStatus.Expired:
                result = LocalizeString("status_3");
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// This looks the key up in the local resources of ~/Scheduler.aspx. If the lookup throws or
    /// returns an empty value, the key itself is returned, and an empty key comes back unchanged.
    /// </summary>
    private static string LocalizeString(string originalString)
    {
        string result = originalString;
        if (originalString.Length > 0)
        {
            try
            {
                result = HttpContext.GetLocalResourceObject("~/Scheduler.aspx", originalString).ToString();
            }
            catch
            {
                result = "";
            }
            if (result.Length <= 0) result = originalString;
        }
        return result;
    }

    /// <summary>
    /// This appends the parts in a fixed order (SG, D, I, O, T) with "|" between them. The input
    /// and output lists have '|' replaced by ',' and are cut at the last separator. For example, ls
    /// true, ld true, il "1|2|3|", ol null and sp 60 give "SG|D|I:1,2,3|T:60": "1,2,3," has its
    /// last comma at index 5, so Substring(0, 5) yields "1,2,3".
    /// </summary>
    private static string GetExtLog(bool? ls, bool? ld, int? sp, string il, string ol)
    {
        string result = String.Empty;
        if (ls.HasValue && ls.Value)
            result += "SG";
        if (ld.HasValue && ld.Value)
            result += (result.Length > 0 ? "|D" : "D");
        if ((il != null) && (il.Length > 0))
            result += (result.Length > 0 ? "|" : "") + "I:" + il.Replace('|', ',').Substring(0, il.Replace('|', ',').LastIndexOf(','));
        if ((ol != null) && (ol.Length > 0))
            result += (result.Length > 0 ? "|" : "") + "O:" + ol.Replace('|', ',').Substring(0, ol.Replace('|', ',').LastIndexOf(','));
        if (sp.HasValue)
            result += (result.Length > 0 ? "|" : "") + "T:" + sp.Value;
        return result;
    }

    #endregion
}
