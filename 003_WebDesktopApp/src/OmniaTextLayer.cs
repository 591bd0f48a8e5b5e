/*
 * Loads a map layer from tab-separated text whose first line names the columns; each later line
 * becomes a layer item keyed by its line number. Only columns named point, icon and description,
 * in any case, are read. A line that throws while parsing is logged and skipped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;

public class OmniaTextLayer : OmniaLayer
{
    private string _textURL = "";

    public OmniaTextLayer(string layerID, string textURL)
		: base(layerID, OmniaLayer.LayerType.TEXT)
    {
        _textURL = textURL;
    }

    protected override void LoadLayer()
    {
        string delimString = "\n";
        char[] delimiter = delimString.ToCharArray();
        string[] lines = OmniaLayer.GetTextResource(_textURL).Split(delimiter);

        // Needs a header plus at least one line; a file with only a header, or text without a
        // newline, adds nothing.
        if (lines != null && lines.Length > 1)
        {
            string delimString2 = "\t";
            char[] delimiter2 = delimString2.ToCharArray();
            // Only the header has its trailing \r removed; data lines keep theirs, which the
            // description case strips.
            string[] fileds = lines[0].TrimEnd('\r').Split(delimiter2);

            for (int i = 1; i < lines.Length; i++)
            {
                try
                {
                    ConcurrentDictionary<string, Object> dict = new ConcurrentDictionary<string, Object>();
                    // Stay 0.0 when no point column exists, placing the item at 0, 0.
                    double lon = 0.0;
                    double lat = 0.0;
                    string[] values = lines[i].Split(delimiter2);
                    for (int j = 0; j < fileds.Length; j++)
                    {
                        switch (fileds[j].ToLower())
                        {
                            case "point":
                                string[] strCoordinates = values[j].Split(',');
                                // The value is latitude first: "45.1,9.2" gives lat 45.1 and lon
                                // 9.2, which ConvertPoint then transforms.
                                lon = double.Parse(strCoordinates[1], System.Globalization.CultureInfo.InvariantCulture);
                                lat = double.Parse(strCoordinates[0], System.Globalization.CultureInfo.InvariantCulture);
                                double[] src1 = {lon, lat};
                                double[] res1 = OmniaLayer.ConvertPoint(OmniaLayer.epsg41001, OmniaLayer.epsg4326, src1); 
                                lon = res1[0];
                                lat = res1[1];
                                break;
                            case "icon":
                                dict.TryAdd("iconurl", values[j]);
                                break;
                            case "description":
                                string sdesc = values[j].Replace("\r", "").Replace("\n", "").Replace("\"", "").Replace("\\", "");
                                // Title is the text after the colon between "contents" and the
                                // first comma: "contents: Roadworks, ..." gives "Roadworks"; a
                                // value without "contents" throws and the line is skipped.
                                string title = sdesc.Substring(sdesc.IndexOf("contents"), sdesc.IndexOf(",") - sdesc.IndexOf("contents")).Split(':')[1].Trim(); 
                                
                                string description = "";

                                string contentUrl = sdesc.Substring(sdesc.IndexOf("src="), sdesc.IndexOf("</iframe") - sdesc.IndexOf("src=")).Trim();
                                // Drops the four characters of "src=" and stops at the first >, so
                                // "src=/view.aspx?id=7>" gives "/view.aspx?id=7", which is then
                                // prefixed with a fixed server root.
                                contentUrl = contentUrl.Substring(4, contentUrl.IndexOf(">") - 4);

                                dict.TryAdd("title", title);
                                dict.TryAdd("description", description);
                                dict.TryAdd("contenturl", "http://192.168.1.66" + contentUrl);
                                break;
                        }
                    }

                    AddItem(i.ToString(), lon, lat, dict);

                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
        }
    }
}
