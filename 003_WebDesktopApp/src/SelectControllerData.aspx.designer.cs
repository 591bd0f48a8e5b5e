public partial class MgFunctions_SelectControllerData
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnShowLog;
}
