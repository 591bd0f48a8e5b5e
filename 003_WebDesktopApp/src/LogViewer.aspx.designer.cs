public partial class LogViewer {
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager OmniaScriptManager;
    protected global::System.Web.UI.UpdatePanel upTail;
    protected global::System.Web.UI.WebControls.TextBox txtTail;
    protected global::System.Web.UI.Timer tmrTail;
}//LogViewer
