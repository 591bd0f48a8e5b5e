/*
 * Data holders for log entries. Log carries controller, schedule and log identifiers and
 * descriptions, all as strings, plus a start time and an optional end time. LogList gathers Log
 * objects with a separately set row count.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;

public class Log {
    private string _ID;
    private string _ControllerID;
    private string _ExternalCode;
    private string _ControllerDescription;
    /// <summary>
    /// Kept as a string, unlike the integer log number in LogResult.
    /// </summary>
    private string _LogNumber;
    private string _LogDescription;
    private string _ScheduleID;
    private string _ScheduleDescription;
    private DateTime _startTime;
    /// <summary>
    /// Nullable so that a log can have no end time, while StartTime is DateTime.MinValue when
    /// unset.
    /// </summary>
    private DateTime? _endTime;

    public string ID {
        get { return _ID; }
        set { _ID = value; }
    }
    public string ControllerID {
        get { return _ControllerID; }
        set { _ControllerID = value; }
    }
    public string ExternalCode {
        get { return _ExternalCode; }
        set { _ExternalCode = value; }
    }
    public string ControllerDescription {
        get { return _ControllerDescription; }
        set { _ControllerDescription = value; }
    }
    public string LogNumber {
        get { return _LogNumber; }
        set { _LogNumber = value; }
    }
    public string LogDescription {
        get { return _LogDescription; }
        set { _LogDescription = value; }
    }
    public string ScheduleID {
        get { return _ScheduleID; }
        set { _ScheduleID = value; }
    }
    public string ScheduleDescription {
        get { return _ScheduleDescription; }
        set { _ScheduleDescription = value; }
    }

    public DateTime StartTime {
        get { return _startTime; }
        set { _startTime = value; }
    }
    public DateTime? EndTime {
        get { return _endTime; }
        set { _endTime = value; }
    }
    public Log() {

    }
}
public class LogList {
    /// <summary>
    /// Not derived from lstLogs; callers set it, so it can differ from the list's Count.
    /// </summary>
    private int _rowCount;
    public List<Log> lstLogs = new List<Log>();

    public LogList() {
    }
    public int RowCount {
        get { return _rowCount; }
        set { _rowCount = value; }
    }
}
