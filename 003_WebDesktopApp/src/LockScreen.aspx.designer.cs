public partial class Omnia2_frameworks_omnia_desktop_LockScreen
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl MasterBody;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.ScriptManager DefaultScriptManager;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkSystem;
    protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkVersion;
    protected global::System.Web.UI.WebControls.Image CustomLogo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl header;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlWelcomeMessage;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlDashboard;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlLogin;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlErrorContainer;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlError;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlLoginWelcomeMessage;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl loggedUser;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblLanguage;
    protected global::System.Web.UI.WebControls.DropDownList _languageList;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlUsername;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblUsername;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtUsername;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlPassword;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblPassword;
    protected global::System.Web.UI.HtmlControls.HtmlInputPassword txtPassword;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl passErrorContainer;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Span1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblDomain;
    protected global::System.Web.UI.WebControls.DropDownList _domainList;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnLogin;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnLogout;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnlDashboardItems;
}
