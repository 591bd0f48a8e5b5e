/*
 * Note holds an ID, a time kept both as a DateTime and as a separately stored string, a
 * description and an x canvas value. NoteList collects notes with a row count.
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

public class Note {
    private string _NoteID;
    private DateTime _noteTime;
    /// <summary>
    /// Not derived from NoteTime; the two are set independently.
    /// </summary>
    private string _noteTimeString;
    private string _noteDesc;

    public string NoteID {
        get { return _NoteID; }
        set { _NoteID = value; }
    }
    public DateTime NoteTime {
        get { return _noteTime; }
        set { _noteTime = value; }
    }
    public string NoteTimeString {
        get { return _noteTimeString; }
        set { _noteTimeString = value; }
    }
    public string NoteDesc {
        get { return _noteDesc; }
        set { _noteDesc = value; }
    }

    /// <summary>
    /// Starts at -1 rather than 0 when no value is assigned.
    /// </summary>
    private int _xCanvas = -1;

    public int xCanvas {
        get { return _xCanvas; }
        set { _xCanvas = value; }
    }
	public Note(){
	}
}

public class NoteList {
    private int _rowCount;
    public List<Note> lstNote = new List<Note>();

    public NoteList() {
    }
    public int RowCount {
        get { return _rowCount; }
        set { _rowCount = value; }
    }
}
