public partial class WorkflowHandover
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
