using System;
using System.Collections;
using System.Web.Script.Serialization;
using System.Web.UI;

/// <summary>
/// The map of the map view and the junction view (Controls/Map.ascx). The page sets the map server,
/// extent and layers; at PreRender they go to the client as the object mapConfig, which the map
/// script reads to build the map in the div "map".
/// </summary>
public partial class Controls_Map : System.Web.UI.UserControl
{
    /// <summary>
    /// Map server types beside those of Global.MapServer: OFFLINE is a map of background tiles
    /// served from MapDefinitionPath (the junction view's backgrounds).
    /// </summary>
    public static class ServerType
    {
        public const int OFFLINE = 0;
    }

    private ArrayList _Layers = new ArrayList();
    private double[] _InitialView;

    public int MapServerType;
    public double[] MapExtents;
    public object MapZoomLevels;
    public string MapDefinitionPath;
    public string MapBaseLayerGroupName;
    public double MapMinResolution;
    public double MapMaxResolution;
    public int IntersectionID = -1;
    public bool ShowViewsMenu = true;
    public bool ShowAutoLocateMenu = true;
    public bool ShowChangeBackgroundMenu;

    /// <summary>
    /// Adds a layer by its script literal, e.g. "'controllers'".
    /// </summary>
    public void AddLayer(string layer)
    {
        _Layers.Add(layer);
    }

    /// <summary>
    /// The map opens centred on x, y at the given scale.
    /// </summary>
    public void SetInitialView(double x, double y, double scale)
    {
        _InitialView = new double[] { x, y, scale };
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        JavaScriptSerializer serializer = new JavaScriptSerializer();
        string script = "var mapConfig = {"
            + "serverType:" + MapServerType
            + ",extents:" + serializer.Serialize(MapExtents)
            + ",zoomLevels:" + serializer.Serialize(MapZoomLevels)
            + ",definitionPath:" + serializer.Serialize(MapDefinitionPath)
            + ",baseLayerGroupName:" + serializer.Serialize(MapBaseLayerGroupName)
            + ",minResolution:" + serializer.Serialize(MapMinResolution)
            + ",maxResolution:" + serializer.Serialize(MapMaxResolution)
            + ",intersectionId:" + IntersectionID
            + ",showViewsMenu:" + serializer.Serialize(ShowViewsMenu)
            + ",showAutoLocateMenu:" + serializer.Serialize(ShowAutoLocateMenu)
            + ",showChangeBackgroundMenu:" + serializer.Serialize(ShowChangeBackgroundMenu)
            + ",initialView:" + serializer.Serialize(_InitialView)
            + ",layers:[" + string.Join(",", _Layers.ToArray()) + "]};";
        ScriptManager.RegisterClientScriptBlock(this, GetType(), "MapConfig", script, true);
    }
}
