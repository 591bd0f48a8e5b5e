public partial class TorranixWiper
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.Button startWipe;

    protected global::System.Web.UI.WebControls.Button stopWipe;

    protected global::System.Web.UI.WebControls.Button runCleanUpCycle;
}
