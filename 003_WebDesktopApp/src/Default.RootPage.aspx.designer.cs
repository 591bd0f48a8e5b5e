public partial class _Default
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl MasterBody;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox txtContentNotifier;
    protected global::System.Web.UI.ScriptManager DefaultScriptManager;
    protected global::System.Web.UI.HtmlControls.HtmlImage applicationLogo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSystem;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblVersion;
    protected global::System.Web.UI.WebControls.Image CustomLogo;
    protected global::System.Web.UI.WebControls.LinkButton lblWelcomeUser;
    protected global::System.Web.UI.WebControls.Repeater MenuIconRepeater;
    protected global::System.Web.UI.WebControls.ObjectDataSource MenuIconDataSource;
    protected global::System.Web.UI.UpdatePanel pnlMemo;
    protected global::Controls_UserMemo userMemo;
    protected global::System.Web.UI.WebControls.LinkButton btnUpdateMemo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl KeepAlive;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl userrightspanel;
}
