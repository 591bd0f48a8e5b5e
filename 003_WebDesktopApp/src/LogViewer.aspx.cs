/*
 * Shows the newly appended part of a log file in a text box inside an update panel. The read
 * offset and file path live in view state, so each timer postback resumes where the previous one
 * stopped. ShowTail does the reading, and both the timer tick and the file watcher call it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

public partial class LogViewer : OMNIAPage {
    /// <summary>
    /// Created in Page_Load on the first request only and disposed when that request unloads; on
    /// postbacks it stays null.
    /// </summary>
    private System.IO.FileSystemWatcher watcher;

    /// <summary>
    /// Byte offset into the log that has already been shown; it is 0 before the first read.
    /// </summary>
    public long filePos {
        get {
            if (ViewState["filePos"] == null)
                return 0L;
            return (long)ViewState["filePos"];
        }
        set {
            ViewState["filePos"] = value;
        }
    }//filePos

    public string fname {
        get {
            if (ViewState["fname"] == null)
                return "";
            return (string)ViewState["fname"];
        }
        set {
            ViewState["fname"] = value;
        }
    }//fname

    protected void Page_Load(object sender, EventArgs e) {
        // Attached on every request, postbacks included; each handler checks for itself whether it
        // has work to do.
        PreRender += new EventHandler(LogViewer_PreRender);
        Unload += new EventHandler(LogViewer_Unload);

        if (!IsPostBack) {
            fname = Server.MapPath(".") + "/Log/web.log";
            watcher = new System.IO.FileSystemWatcher(System.IO.Path.GetDirectoryName(fname), System.IO.Path.GetFileName(fname));
            watcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            watcher.Changed += new System.IO.FileSystemEventHandler(FileUpdated);
            watcher.EnableRaisingEvents = true;
            Refresh();
        }//if
    }//Page_Load

    private void LogViewer_PreRender(object sender, EventArgs e) {
        if (!IsPostBack) {
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "ext/adapter/ext/ext-base.js");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=" + GetJSFrameworkRoot() + "ext/ext-all.js");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=UI/window.js");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/functions.js");
            RegisterClientScriptResourceInHeader("FileHandler.ashx?filename=Scripts/date.js");
            RegisterClientScriptResourceInHeader("Scripts/Logger.js");
        }//if
    }//LogViewer_PreRender

    private void LogViewer_Unload(object sender, EventArgs e) {
        if (watcher != null) {
            watcher.EnableRaisingEvents = false;
            // A new delegate for the same instance and method compares equal, so this removes the
            // handler added in Page_Load.
            watcher.Changed -= new System.IO.FileSystemEventHandler(FileUpdated);
            watcher.Dispose();
            watcher = null;
        }//if
    }//LogViewer_Unload

    public override string GetPageAccessFunctionCode() {
        return null;
    }//GetPageAccessFunctionCode

    protected void tmrTail_OnTick(object sender, EventArgs e) {
        Refresh();
    }//tmrTail_OnTick

    public void ShowTail() {
        // Any error is swallowed and leaves the box unchanged.
        try {
            using (FileStream fs = new FileStream(fname, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)) {
                using (StreamReader sr = new StreamReader(fs)) {
                    sr.BaseStream.Seek(filePos, SeekOrigin.Begin);
                    // The length is taken before reading. Example: a 1200-byte file read from 0
                    // shows all 1200 bytes and stores 1200; once the file reaches 1500 bytes, the
                    // next call shows only the last 300.
                    filePos = sr.BaseStream.Length;
                    string tail = sr.ReadToEnd();                    
                    sr.Close();
                    // The box holds only the latest chunk. With nothing new, the box and the panel
                    // are left as they were.
                    if (tail.Length > 0) {
                        txtTail.Text = tail;
                        upTail.Update();
                    }//if
                }//using
            }//using
        } catch {
        }//catch	
    }//ShowTail

    private void FileUpdated(object sender, FileSystemEventArgs args) {
        ShowTail();
    }//FileUpdated

    protected void Refresh() {
        ShowTail();
    }//Refresh

}//LogViewer
