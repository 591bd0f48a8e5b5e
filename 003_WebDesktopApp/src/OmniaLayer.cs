using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

/// <summary>
/// A map layer: items with a position and a property bag, written out as a GeoJSON feature
/// collection for the client map. Layers read from an outside resource (text, GeoRSS, XITEM)
/// fill their items in LoadLayer, which runs the first time the items are asked for.
/// </summary>
public class OmniaLayer
{
    public enum LayerType
    {
        TEXT,
        GEOJSON,
        XITEM,
        GEORSS
    }

    /// <summary>
    /// WGS84 longitude/latitude.
    /// </summary>
    public static string epsg4326 = "GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563,AUTHORITY[\"EPSG\",\"7030\"]],AUTHORITY[\"EPSG\",\"6326\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4326\"]]";

    /// <summary>
    /// WGS84 / Simple Mercator, the web-mercator projection of the tile maps.
    /// </summary>
    public static string epsg41001 = "PROJCS[\"WGS84 / Simple Mercator\",GEOGCS[\"WGS 84\",DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563,AUTHORITY[\"EPSG\",\"7030\"]],AUTHORITY[\"EPSG\",\"6326\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4326\"]],PROJECTION[\"Mercator_1SP\"],PARAMETER[\"central_meridian\",0],PARAMETER[\"scale_factor\",1],PARAMETER[\"false_easting\",0],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1,AUTHORITY[\"EPSG\",\"9001\"]],AUTHORITY[\"EPSG\",\"41001\"]]";

    private string _id;
    private LayerType _type;
    private ConcurrentDictionary<string, OmniaLayerItem> _items = new ConcurrentDictionary<string, OmniaLayerItem>();
    protected bool _loaded = false;

    /// <summary>
    /// Icon size written into every feature (iconwidth/iconheight) when not 0.
    /// </summary>
    public int OverrideIconWidth;
    public int OverrideIconHeight;

    /// <summary>
    /// The hash of the layer data the client already has: when the data has not changed, the
    /// GeoJSON carries no features.
    /// </summary>
    public string hashAllData;

    public OmniaLayer(string id, LayerType type)
    {
        _id = id;
        _type = type;
    }

    protected virtual void LoadLayer()
    {
    }

    public ConcurrentDictionary<string, OmniaLayerItem> Items
    {
        get { return getItems(); }
    }

    public ConcurrentDictionary<string, OmniaLayerItem> getItems()
    {
        if (!_loaded && _type != LayerType.GEOJSON)
            LoadLayer();
        return _items;
    }

    public void AddItem(string id, double x, double y, ConcurrentDictionary<string, Object> data)
    {
        AddItem(id, x, y, data, OmniaLayerItem.ITEM_TYPE.UNKNOWN, 0, 0, "");
    }

    /// <summary>
    /// x, y: the position written into the GeoJSON; xCoord, yCoord: the item's WGS84 position.
    /// An item with the id of an earlier one replaces it.
    /// </summary>
    public void AddItem(string id, double x, double y, ConcurrentDictionary<string, Object> data, OmniaLayerItem.ITEM_TYPE type, double xCoord, double yCoord, string roadName)
    {
        OmniaLayerItem item = new OmniaLayerItem(id, type);
        item.X = x;
        item.Y = y;
        item.XCoord = xCoord;
        item.YCoord = yCoord;
        item.RoadName = roadName;
        item.SetData(data);
        _items[id] = item;
    }

    public string ToGeoJSON(string coordinateSystem)
    {
        return ToGeoJSON(getItems(), coordinateSystem);
    }

    /// <summary>
    /// The items as a GeoJSON FeatureCollection. With a coordinate system (WKT) the item
    /// positions are taken as WGS84 and converted to it; with "" they are written as they are.
    /// </summary>
    public string ToGeoJSON(ConcurrentDictionary<string, OmniaLayerItem> items, string coordinateSystem)
    {
        var transformation = string.IsNullOrEmpty(coordinateSystem) ? null : Global.CreateTransformation(epsg4326, coordinateSystem);
        JArray features = new JArray();
        foreach (OmniaLayerItem item in items.Values.OrderBy(i => i.ID))
        {
            double[] point = { item.X, item.Y };
            if (transformation != null)
                point = transformation.MathTransform.Transform(point);
            JObject properties = JObject.FromObject(item.Data);
            properties["itemtype"] = item.Type.ToString();
            properties["roadname"] = item.RoadName;
            if (OverrideIconWidth != 0)
                properties["iconwidth"] = OverrideIconWidth;
            if (OverrideIconHeight != 0)
                properties["iconheight"] = OverrideIconHeight;
            features.Add(new JObject
            {
                { "type", "Feature" },
                { "id", item.ID },
                { "geometry", new JObject { { "type", "Point" }, { "coordinates", new JArray(point[0], point[1]) } } },
                { "properties", properties }
            });
        }
        string hash;
        using (MD5 md5 = MD5.Create())
            hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(features.ToString(Formatting.None)))).Replace("-", "");
        JObject collection = new JObject { { "type", "FeatureCollection" }, { "layerid", _id }, { "hashAllData", hash } };
        collection["features"] = hash == hashAllData ? new JArray() : features;
        return collection.ToString(Formatting.None);
    }

    public static string GetTextResource(string url)
    {
        using (WebClient client = new WebClient())
        {
            client.Encoding = Encoding.UTF8;
            return client.DownloadString(url);
        }
    }

    public static double[] ConvertPoint(string fromCoordinateSystem, string toCoordinateSystem, double[] point)
    {
        return Global.CreateTransformation(fromCoordinateSystem, toCoordinateSystem).MathTransform.Transform(point);
    }
}
