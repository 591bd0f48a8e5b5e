using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

/// <summary>
/// IntersectionControl Control.
/// </summary>
public partial class Controls_IntersectionControl : ExtendedUserControl
{
    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Script registration waits until PreRender.
        PreRender += new EventHandler(Controls_IntersectionControl_PreRender);

        OMNIAPage currentPage = (OMNIAPage)Page;

        // Adds the map panel to the page's centre region on every load, postbacks included.
        currentPage.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("myControlMapPanelId", "myControlMapPanel"));
    }

    /// <summary>
    /// Handles the PreRender event of the Controls_IntersectionControl control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    void Controls_IntersectionControl_PreRender(object sender, EventArgs e)
    {
        MapScripts mapScriptGenerator = new MapScripts();
        // The map action script is inline text, so it is registered with isfile false.
        this.RegisterClientScriptResourceInHeader(mapScriptGenerator.GetActionScript(false), false); //Interrogation needed also on the map
        this.RegisterClientScriptResourceInHeader("Scripts/IntersectionFunctions.js");
        this.RegisterClientScriptResourceInHeader("Scripts/IntersectionControls.js");
    }

    /// <summary>
    /// Registers the client script resource in header.
    /// </summary>
    /// <param name="script">The script.</param>
    public void RegisterClientScriptResourceInHeader(string script)
    {
        RegisterClientScriptResourceInHeader(script, true);
    }

    /// <summary>
    /// Registers the client script resource in header.
    /// </summary>
    /// <param name="script">The script.</param>
    /// <param name="isfile">if set to <c>true</c> [isfile].</param>
    public void RegisterClientScriptResourceInHeader(string script, bool isfile)
    {
        // The insert position is shared through HttpContext.Items for the rest of the request.
        // Successive calls therefore place their scripts at the top of the header in call order.
        // Example: the first call inserts at 0 and the second at 1, both ahead of the header's
        // existing content.
        int __ScriptResourceIndex = 0;

        object storedIndex = HttpContext.Current.Items["__ScriptResourceIndex"];

        if (storedIndex != null)
        {
            __ScriptResourceIndex = (int)storedIndex;
        }

        if (isfile)
        {
            Page.Header.Controls.AddAt(__ScriptResourceIndex, new LiteralControl("<script src=\"" + script + "\" type=\"text/javascript\"></script>"));
        }
        else
        {
            Page.Header.Controls.AddAt(__ScriptResourceIndex, new LiteralControl("<script type=\"text/javascript\">" + script + "</script>"));
        }

        __ScriptResourceIndex++;
        HttpContext.Current.Items["__ScriptResourceIndex"] = __ScriptResourceIndex;
    }

    /// <summary>
    /// Registers the client style resource in header.
    /// </summary>
    /// <param name="css">The CSS.</param>
    public void RegisterClientStyleResourceInHeader(string css)
    {
        // Stylesheets are appended after existing header content, unlike scripts.
        Page.Header.Controls.Add(new LiteralControl("<link rel='stylesheet' type='text/css' href='" + css + "' />"));
    }
}
