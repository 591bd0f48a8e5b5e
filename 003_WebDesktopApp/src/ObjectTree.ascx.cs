using System;
using System.Web.UI;

/// <summary>
/// The tree of the objects of an intersection (Controls/ObjectTree.ascx), filled on the client
/// for the intersection given.
/// </summary>
public partial class Controls_ObjectTree : System.Web.UI.UserControl
{
    public int IntersectionId
    {
        get { return ViewState["IntersectionId"] != null ? (int)ViewState["IntersectionId"] : -1; }
        set { ViewState["IntersectionId"] = value; }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ScriptManager.RegisterStartupScript(this, GetType(), "ObjectTreeIntersection", "var objectTreeIntersectionId = " + IntersectionId + ";", true);
    }
}
