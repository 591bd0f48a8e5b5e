/*
 * Loads a map layer of point items from an XML document fetched from the static URL. LoadLayer
 * walks each child of the item_data root and reads its location, fields, marker icon and tooltip
 * into a key/value map. It then hands that map to AddItem together with the item's id and
 * coordinates. The meta and dynamic URLs are only stored here.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Xml;

/// <summary>
/// Summary description for OmniaXITEMLayer
/// </summary>
public class OmniaXITEMLayer : OmniaLayer
{

    private string _metaURL = "";
    private string _staticURL = "";
    private string _dynamicURL = "";
    public OmniaXITEMLayer(string layerID, string metaURL, string staticURL, string dynamicURL) : base(layerID, OmniaLayer.LayerType.XITEM)
    {
        _metaURL = metaURL;
        _staticURL = staticURL;
        _dynamicURL = dynamicURL;
    }

    protected override void LoadLayer()
    {
        string res = OmniaLayer.GetTextResource(_staticURL);
        XmlDocument xmlDoc = new XmlDocument();
        // A failure at document level, such as unparsable text or a missing item_data root, is
        // logged and leaves _loaded unset.
        try
        {
            xmlDoc.LoadXml(res);
            foreach (XmlNode node in xmlDoc["item_data"].ChildNodes)
            {
                // Each item has its own try, so a malformed item is logged and skipped while the
                // rest still load. For example, a marker with no icon child fails on iconNode and
                // only that item is dropped.
                try
                {
                    XmlNode locatNode = node["location"];
                    // Items with an empty x are skipped without error. y is not checked here, so
                    // an empty y fails in double.Parse and is caught below.
                    if (locatNode.Attributes["x"].Value != "")
                    {
                        // The invariant culture makes the dot the decimal separator on any server
                        // locale, so "12.5" reads as twelve and a half.
                        double x = double.Parse(locatNode.Attributes["x"].Value, CultureInfo.InvariantCulture);
                        double y = double.Parse(locatNode.Attributes["y"].Value, CultureInfo.InvariantCulture);
                        string idStr = node.Attributes["id"].Value;

                        ConcurrentDictionary<string, object> mapItem = new ConcurrentDictionary<string, object>();
                        XmlNode fieldsNode = node["fields"];
                        if (fieldsNode != null)
                        {

                            foreach (XmlNode fieldNode in fieldsNode.ChildNodes)
                            {
                                string fieldName = fieldNode.Attributes["id"].Value;
                                // Field entries with the id icon are left out of the map, because
                                // the icon comes from the marker element instead.
                                if (fieldName != "icon")
                                {
                                    mapItem.TryAdd(fieldName, fieldNode.Attributes["value"].Value);
                                }
                            }
                        }

                        // Fields are added before the marker data and TryAdd keeps the first
                        // value. A field whose id is iconurl, title or description therefore wins
                        // over the marker's value.
                        XmlNode markerNode = node["marker"];
                        if (markerNode != null)
                        {
                            XmlNode iconNode = markerNode["icon"];
                            mapItem.TryAdd("iconurl", iconNode.Attributes["name"].Value);
                            if (iconNode.Attributes["width"] != null)
                            {
                                mapItem.TryAdd("iconwidth", iconNode.Attributes["width"].Value);
                            }
                            if (iconNode.Attributes["height"] != null)
                            {
                                mapItem.TryAdd("iconheight", iconNode.Attributes["height"].Value);
                            }
                            XmlNode tooltipNode = markerNode["tooltip"];
                            if (tooltipNode != null)
                            {
                                XmlNode titleNode = tooltipNode["title"];
                                if (titleNode != null)
                                {
                                    mapItem.TryAdd("title", titleNode.Attributes["default"].Value);
                                }
                                XmlNode descrNode = tooltipNode["description"];
                                if (descrNode != null)
                                {
                                    mapItem.TryAdd("description", descrNode.Attributes["default"].Value);
                                }
                            }
                        }

                        AddItem(idStr, x, y, mapItem);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            _loaded = true;
        }
        catch (Exception e)
        {
            Logger.Error(e);
        }
    }
}
