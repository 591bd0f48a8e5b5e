public partial class MgFunctions_AddIntersectionObject
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.UpdatePanel upPanel;

    protected global::System.Web.UI.WebControls.Panel pnAddObject2;

    protected global::System.Web.UI.WebControls.Label Label2;

    protected global::System.Web.UI.WebControls.Label lbNoObjects;

    protected global::System.Web.UI.WebControls.DropDownList lbObjects;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.ImageButton btPrevious;

    protected global::System.Web.UI.WebControls.Image imObject;

    protected global::System.Web.UI.WebControls.ImageButton btNext;

    protected global::System.Web.UI.WebControls.Button btInsert;
}
