using System;
using System.Web.UI;

/// <summary>
/// The topology tree of an intersection in the junction view (Controls/IntersectionTopology.ascx),
/// filled on the client for the intersection's GUID.
/// </summary>
public partial class Controls_IntersectionTopology : System.Web.UI.UserControl
{
    public Guid IntersectionGuid
    {
        get { return ViewState["IntersectionGuid"] != null ? (Guid)ViewState["IntersectionGuid"] : Guid.Empty; }
        set { ViewState["IntersectionGuid"] = value; }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ScriptManager.RegisterStartupScript(this, GetType(), "IntersectionTopologyGuid", "var intersectionTopologyGuid = '" + IntersectionGuid + "';", true);
    }
}
