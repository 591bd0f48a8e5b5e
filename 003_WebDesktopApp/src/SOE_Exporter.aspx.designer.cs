public partial class SystemOverviewExporter
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.TextBox txtSendMailOK;
}
