public partial class MgFunctions_ChangeIntersectionBackground
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.UpdatePanel upPanel;

    protected global::System.Web.UI.WebControls.ListBox lstBackgrounds;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl svgPreview;

    protected global::System.Web.UI.WebControls.Label lbOriginalVieport;

    protected global::System.Web.UI.WebControls.TextBox tbX;

    protected global::System.Web.UI.WebControls.Localize LabelWidth;

    protected global::System.Web.UI.WebControls.TextBox tbWidth;

    protected global::System.Web.UI.WebControls.TextBox tbY;

    protected global::System.Web.UI.WebControls.Localize LabelHeight;

    protected global::System.Web.UI.WebControls.TextBox tbHeight;

    protected global::System.Web.UI.WebControls.Localize Localize1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tbColorPreview;

    protected global::System.Web.UI.WebControls.TextBox tbColor;

    protected global::System.Web.UI.WebControls.Repeater rptColors;

    protected global::System.Web.UI.UpdatePanel upButtons;

    protected global::System.Web.UI.WebControls.Button btConfirm;
}
