/*
 * A user control that, when ShowToolbar is false, hides every nested control whose ID starts with
 * link, ignoring case, just before it renders.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;

/// <summary>
/// Viene usata dal Command List per disabilitare 
/// alcuni controlli
/// </summary>
public class ToolTipPanel:UserControl
{
    public bool ShowToolbar
    {
        get { return _ShowToolbar; }
        set { _ShowToolbar = value; }
    }
    protected bool _ShowToolbar = true;
    public ToolTipPanel()
    {
        // Because the work happens at PreRender, ShowToolbar can be changed at any point in the
        // page cycle up to rendering.
        this.PreRender += new EventHandler(ToolTipPanel_PreRender);
    }

    void ToolTipPanel_PreRender(object sender, EventArgs e)
    {
        if (ShowToolbar == false)
        {
            DisableControls(this.Controls, "link");
        }
    }

    private void DisableControls(ControlCollection co, string exclude)
    {
        foreach (Control c in co)
        {
            if (c.ID != null && c.ID.ToLower().StartsWith(exclude)) c.Visible = false;
            // The recursion also continues into the children of controls it has just hidden.
            DisableControls(c.Controls, exclude);
        }
    }
}
