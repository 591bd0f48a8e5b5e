public partial class Controls_UserMemo
{
    protected global::System.Web.UI.WebControls.Label lblType;

    protected global::System.Web.UI.WebControls.Repeater recentItems;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.WebControls.Repeater favoriteItems;

    protected global::System.Web.UI.WebControls.TextBox fldURL;

    protected global::System.Web.UI.WebControls.TextBox fldType;

    protected global::System.Web.UI.WebControls.TextBox fldTitle;

    protected global::System.Web.UI.WebControls.TextBox fldAction;
}
