using System;
using System.Web.UI;

/// <summary>
/// The tooltip panel of the intersection map (Controls/ToolTip.ascx): the script shows it
/// DisplayAfter milliseconds after the pointer rests on an object.
/// </summary>
public partial class Controls_ToolTip : ToolTipPanel
{
    private int _DisplayAfter;

    public int DisplayAfter
    {
        get { return _DisplayAfter; }
        set { _DisplayAfter = value; }
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        ScriptManager.RegisterStartupScript(this, GetType(), "ToolTipDisplayAfter", "var toolTipDisplayAfter = " + _DisplayAfter + ";", true);
    }
}
