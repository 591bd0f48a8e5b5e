public partial class SelectIntersections
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.HiddenField _selectedId;

    protected global::System.Web.UI.WebControls.Button _bntAutoUpdate;

    protected global::System.Web.UI.WebControls.DataGrid _dgIntersections;
}
