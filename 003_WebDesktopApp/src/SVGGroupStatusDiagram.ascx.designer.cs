public partial class Controls_SVGGroupStatusDiagram
{
    protected global::System.Web.UI.UpdatePanel _upDiagram;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl diagramHeader;

    protected global::System.Web.UI.WebControls.Label lbStartTime;

    protected global::System.Web.UI.WebControls.Label lbMiddleTime;

    protected global::System.Web.UI.WebControls.Label lbEndTime;

    protected global::System.Web.UI.WebControls.HiddenField hdStartTimeJS;

    protected global::System.Web.UI.WebControls.HiddenField hdEndTimeJS;

    protected global::System.Web.UI.WebControls.Button _btnRefreshDiagram;

    protected global::System.Web.UI.WebControls.Button _btnSwitchMode;
}
