/*
 * Loads a map layer from an RSS document: each item element becomes a layer item placed at its
 * geo:long and geo:lat, with its icon, title, description and content link kept in a data
 * dictionary. A bad item is logged and skipped, while a document that fails to parse leaves the
 * layer not marked loaded.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

public class OmniaGeoRSSLayer : OmniaLayer
{
    private string _rssURL = "";

    public OmniaGeoRSSLayer(string layerID, string rssURL)
        : base(layerID, OmniaLayer.LayerType.GEORSS)
    {
        _rssURL = rssURL;
    }

    protected override void LoadLayer()
    {
        string strRSS = OmniaLayer.GetTextResource(_rssURL);

        XmlDocument doc = new XmlDocument();
        // Stops the parser from fetching external resources the document refers to.
        doc.XmlResolver = null;

        try
        {
            doc.LoadXml(strRSS);
            XmlNodeList nodeList = doc.GetElementsByTagName("item");

            foreach (XmlNode nodeItem in nodeList)
            {
                try
                {
                    // Invariant culture makes "45.5" parse the same under any server culture; a
                    // missing child element yields null here and throws, skipping the item.
                    double dY = double.Parse(nodeItem["geo:lat"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    double dX = double.Parse(nodeItem["geo:long"].InnerText, System.Globalization.CultureInfo.InvariantCulture);

                    string id = nodeItem["id"].InnerText;

                    ConcurrentDictionary<string, Object> dict = new ConcurrentDictionary<string, Object>();
                    dict.TryAdd("iconclass", nodeItem["iconclass"].InnerText); // "sprite_eventwithpath" 
                    dict.TryAdd("iconurl", nodeItem["iconurl"].InnerText);    //"/WebResources/img/maps/mapGuide/incidents/Incidents.png"
                    dict.TryAdd("iconwidth", nodeItem["iconwidth"].InnerText);   //"16"
                    dict.TryAdd("iconheight", nodeItem["iconheight"].InnerText);  //"16"
                    dict.TryAdd("title", nodeItem["title"].InnerText.Replace("\"", ""));
                    dict.TryAdd("description", nodeItem["description"].InnerText.Replace("\"", ""));
                    dict.TryAdd("contenturl", nodeItem["contenturl"].InnerText);

                    AddItem(id, dX, dY, dict);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }

            // Set even when some items failed, since per-item errors are caught inside the loop.
            _loaded = true;

        }
        catch (Exception ex)
        {
            Logger.Error(ex);
        }
    }
}
