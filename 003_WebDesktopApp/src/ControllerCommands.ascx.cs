using System;
using System.Web.UI.WebControls;

/// <summary>
/// The command panel of the controllers the page was opened for (Controls/ControllerCommands.ascx);
/// the controllers are kept in ViewState like the roadside units of Controls_RoadsideUnitCommands.
/// </summary>
public partial class Controls_ControllerCommands : ObjectCommands
{
    protected Label _lblControllerID;

    protected int[] vControllerID
    {
        get { return ViewState["_vControllerID"] != null ? (int[])ViewState["_vControllerID"] : new int[0]; }
        set { ViewState["_vControllerID"] = value; }
    }

    public int IntersectionId
    {
        get { return ViewState["_iIntersectionId"] != null ? (int)ViewState["_iIntersectionId"] : -1; }
        set { ViewState["_iIntersectionId"] = value; }
    }

    public void AddController(int controllerId)
    {
        int[] curArray = vControllerID;
        int[] newArray = new int[curArray.Length + 1];
        curArray.CopyTo(newArray, 0);
        newArray[curArray.Length] = controllerId;
        vControllerID = newArray;
    }

    public int ControllerCount()
    {
        return vControllerID.Length;
    }

    protected override void OnPreRender(EventArgs e)
    {
        _lblControllerID.Text = BuildStringCommaSeparated(vControllerID);
        base.OnPreRender(e);
    }
}
