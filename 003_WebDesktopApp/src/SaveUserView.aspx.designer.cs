public partial class MgFunctions_SaveUserView
{
	protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	protected global::System.Web.UI.WebControls.Localize Localize1;
	protected global::System.Web.UI.WebControls.Localize Localize2;
	protected global::System.Web.UI.WebControls.TextBox _tbDescription;
	protected global::System.Web.UI.WebControls.Button _btnSave;
	protected global::System.Web.UI.WebControls.Button _btnCancel;
	protected global::System.Web.UI.WebControls.HiddenField _bResult;
	protected global::System.Web.UI.WebControls.HiddenField _mapX;
	protected global::System.Web.UI.WebControls.HiddenField _mapY;
	protected global::System.Web.UI.WebControls.HiddenField _mapScale;
}
