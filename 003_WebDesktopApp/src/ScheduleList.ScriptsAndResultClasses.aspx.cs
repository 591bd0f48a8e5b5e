using System;
using System.Collections.Generic;

/// <summary>
/// The part of ScheduleList the other file leaves out: its toolbar, access right, the scripts
/// registered on each request and the classes its page methods return.
/// </summary>
public partial class ScheduleList
{
    protected ExtToolbarControl pMenu;

    public override string GetPageAccessFunctionCode()
    {
        return "COMMANDSCHEDULER_ACCESS";
    }

    /// <summary>
    /// Registers the localized schedule status labels (the same status_0..status_3 resources as
    /// Scheduler) and the page's script, on every request.
    /// </summary>
    private void SchedulerCommoDescriptionsListExtended()
    {
        OMNIA master = (OMNIA)Master;

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("var schStatus = {};");
        sb.Append(string.Format("schStatus.NoActive = '{0}';", Util.ToJSString("" + GetLocalResourceObject("status_0"))));
        sb.Append(string.Format("schStatus.ActiveNotRunning = '{0}';", Util.ToJSString("" + GetLocalResourceObject("status_1"))));
        sb.Append(string.Format("schStatus.ActiveRunning = '{0}';", Util.ToJSString("" + GetLocalResourceObject("status_2"))));
        sb.Append(string.Format("schStatus.Expired = '{0}';", Util.ToJSString("" + GetLocalResourceObject("status_3"))));
        master.RegisterClientScriptResourceInHeader(sb.ToString(), false);

        master.RegisterClientScriptResourceInHeader("JavascriptHandler.ashx?fileId=ScheduleList.js");
    }

    #region classes
    public class SchedulerData
    {
        public int total;
        public List<Ctrl> data = new List<Ctrl>();
    }

    public class Ctrl
    {
        public int id;
        public string desc;
        public int intd;
        public string type;
    }

    public class FnCtrl
    {
        public int id;
        public string desc;
        public DateTime starttv;
        public DateTime endtv;
        public DateTime startdv;
        public DateTime enddv;
        public string wdv;
        public bool ls;
        public bool ld;
        public bool li;
        public bool lo;
        public int sp;
        public string desc1;
        public string impgen;
        public string logmsg;
    }

    public class TaskSchedulerCtrl
    {
        public int schid;
        public Nullable<int> taskid;
    }
    #endregion
}
