using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The Ext JS border layout of an OMNIAPage: five regions, all hidden until the page shows them.
/// OMNIAPage registers GetLayoutScript when at least one region is to be rendered.
/// </summary>
public class Layout
{
    private Region _NorthRegion = new Region(Region.WHERE.North, false);
    private Region _SouthRegion = new Region(Region.WHERE.South, false);
    private Region _CenterRegion = new Region(Region.WHERE.Center, false);
    private Region _WestRegion = new Region(Region.WHERE.West, false);
    private Region _EastRegion = new Region(Region.WHERE.East, false);

    /// <summary>
    /// True for pages on Ext JS 4 or later, whose viewport is created with Ext.create.
    /// </summary>
    public bool is4Layout;

    /// <summary>
    /// A visible region is rendered even when no component was added to it.
    /// </summary>
    public bool RenderAnyWay;

    /// <summary>
    /// In right-to-left sessions on Ext JS 3 pages, west and east swap places.
    /// </summary>
    public bool rtlChangeEastWest = true;

    public Region NorthRegion
    {
        get { return _NorthRegion; }
    }

    public Region SouthRegion
    {
        get { return _SouthRegion; }
    }

    public Region CenterRegion
    {
        get { return _CenterRegion; }
    }

    public Region WestRegion
    {
        get { return _WestRegion; }
    }

    public Region EastRegion
    {
        get { return _EastRegion; }
    }

    private IEnumerable<Region> RegionsToRender()
    {
        return new Region[] { _NorthRegion, _SouthRegion, _WestRegion, _EastRegion, _CenterRegion }
            .Where(r => r.Visible && (RenderAnyWay || r._Components.Count > 0));
    }

    public bool AtLeastOneRegionToRender()
    {
        return RegionsToRender().Any();
    }

    /// <summary>
    /// Builds the page's viewport once the document is ready, after the page's own onReady
    /// handlers (its scripts are in the head) have created the components the regions hold.
    /// </summary>
    public string GetLayoutScript()
    {
        string config = "{layout:'border',items:[" + string.Join(",", RegionsToRender().Select(r => r.Render())) + "]}";
        return "Ext.onReady(function(){"
            + (is4Layout ? "Ext.create('Ext.container.Viewport'," + config + ");" : "new Ext.Viewport(" + config + ");")
            + "});";
    }
}
