public partial class MgFunctions_LampCommandsPanel
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.Label lblMessage;

    protected global::System.Web.UI.WebControls.Panel pnlContent;

    protected global::System.Web.UI.WebControls.Label lblTlcCodeValue;

    protected global::System.Web.UI.WebControls.Label lblLampCodeValue;

    protected global::System.Web.UI.WebControls.ListBox lbGroups;

    protected global::System.Web.UI.WebControls.Button btnGroupCmd;
}
