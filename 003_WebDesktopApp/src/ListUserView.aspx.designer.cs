public partial class MgFunctions_ListUserView
{
	protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	protected global::System.Web.UI.WebControls.Label _viewLabel;
	protected global::System.Web.UI.WebControls.DataGrid _dgViews;
}
