public partial class MgFunctions_MoveIntersectionObject
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.UpdatePanel upPanel;

    protected global::System.Web.UI.WebControls.Label lbInfo;

    protected global::System.Web.UI.WebControls.Panel pnMoveObject;

    protected global::System.Web.UI.WebControls.TextBox slMove;

    protected global::AjaxControlToolkit.SliderExtender slMoveExtender;

    protected global::System.Web.UI.HtmlControls.HtmlTable tbRotator;

    protected global::System.Web.UI.WebControls.TextBox slRotate;

    protected global::AjaxControlToolkit.SliderExtender slRotateExtender;

    protected global::System.Web.UI.WebControls.TextBox _tbWidth;

    protected global::System.Web.UI.WebControls.TextBox _tbHeight;

    protected global::System.Web.UI.WebControls.Label _lbWidth;

    protected global::System.Web.UI.WebControls.TextBox _tbWidthPercent;

    protected global::System.Web.UI.WebControls.Label _lbHeight;

    protected global::System.Web.UI.WebControls.TextBox _tbHeightPercent;

    protected global::System.Web.UI.WebControls.CheckBox _chApplyToAll;
}
