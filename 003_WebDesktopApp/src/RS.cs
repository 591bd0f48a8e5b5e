/*
 * RS holds an ID, a start time kept both as a DateTime and as a separately set string, and an
 * adjacent occurrences string. RSList collects RS objects with a row count set by callers.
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

public class RS {

    private string _ID;
    private DateTime _startTime;
    /// <summary>
    /// Not derived from StartTime; both are assigned independently.
    /// </summary>
    private string _startTimeString;
    private string _adjacentOccurences;

    public string ID {
        get { return _ID; }
        set { _ID = value; }
    }
    public DateTime StartTime {
        get { return _startTime; }
        set { _startTime = value; }
    }
    public string StartTimeString {
        get { return _startTimeString; }
        set { _startTimeString = value; }
    }
    public string AdjacentOccurences {
        get { return _adjacentOccurences; }
        set { _adjacentOccurences = value; }
    }
    public RS() {

    }
}

public class RSList {
    /// <summary>
    /// Not computed from lstRS, so it can differ from the list's Count.
    /// </summary>
    private int _rowCount;
    public List<RS> lstRS = new List<RS>();

    public RSList() {
    }
    public int RowCount {
        get { return _rowCount; }
        set { _rowCount = value; }
    }
}
