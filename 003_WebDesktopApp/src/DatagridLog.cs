/*
 * Holds a list of LogResult entries together with a row count for a data grid.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;

public class DatagridLog {
    /// <summary>
    /// Set on its own; nothing here ties it to lstLogs.Count, so the two can differ.
    /// </summary>
    private int _rowCount;
    public List<LogResult> lstLogs = new List<LogResult>();

    public DatagridLog() {
    }
    public int RowCount {
        get { return _rowCount; }
        set { _rowCount = value; }
    }
}
/// <summary>
/// Plain record of an integer ID, an integer log number and a description.
/// </summary>
public class LogResult {
    private int _ID;
    private int _logNumber;
    private string _description;

    public int ID {
        get { return _ID; }
        set { _ID = value; }
    }
    public int LogNumber {
        get { return _logNumber; }
        set { _logNumber = value; }
    }
    public string Description {
        get { return _description; }
        set { _description = value; }
    }
	public LogResult(){
	}
}
