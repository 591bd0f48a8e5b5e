/*
 * Builds an object list page for a map area. On the first request, the PreRender handler reads
 * object type, map, time, measurement and area parameters and writes them as global JavaScript
 * variables, then loads grid, popup and localization scripts. For arc measures, a topology web
 * service supplies the enabled sample columns as a JSON array string. The measurement type is also
 * mapped to a turn layer parameter name, whose value is looked up in the graph configuration.
 * mapContext is rewritten to a short acronym before it is sent.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using WebDesktopApp.WS_Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_Topology;


public class ObjByBoundsOverview : OMNIAPage
{


    /// <summary>
    /// Measurement kinds, translated from request text by GetMesurementType and to turn layer
    /// parameter names by GetTurnType.
    /// </summary>
    enum MeasuramentType
    {
        Predicted = 0,
        Assigned = 1,
        Measured = 2,
        Observed = 3,
        Desire = 4,
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.PreRender += new EventHandler(ObjByBoundsOverview_PreRender);

        ((OMNIA)Master).FrameWorkVersion = OMNIA.ExtJSVersion.v652;
        this.Layout.is4Layout = true;

        this.Layout.RenderAnyWay = true;
        this.Layout.CenterRegion.Visible = true;
        this.Layout.CenterRegion.Layout = "border";
        this.Layout.CenterRegion.AutoScroll = false;
        this.Layout.CenterRegion.AddComponent(new ExtJavascriptControl("listPanelId", "listPanel"));
    }

    private void ObjByBoundsOverview_PreRender(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            OMNIA master = ((OMNIA)Master);

            // objtype defaults to "arcs" when it is missing or empty.
            string objtype = string.IsNullOrEmpty(Request["objtype"])
                ? "arcs" : Request["objtype"].ToString();

            string mapId = string.IsNullOrEmpty(Request["mapId"])
                ? "" : Request["mapId"].ToString();

            string mapDate = Request["mapDate"] == null ? "" : Request["mapDate"].ToString();
            string mapContext = Request["mapContext"] == null ? "" : Request["mapContext"].ToString();
            string mapDayType = Request["mapDayType"] == null ? "" : Request["mapDayType"].ToString();
            // Null and empty both become an empty string.
            string arcType = ((Request["arcType"] == null || Request["arcType"] == "") ? "" : Request["arcType"].ToString());
            string measuramentType = ((Request["measuramentType"] == null || Request["measuramentType"] == "") ? "" : Request["measuramentType"].ToString());
            string predictedPeriod = ((Request["predictedPeriod"] == null || Request["predictedPeriod"] == string.Empty) ? string.Empty : Request["predictedPeriod"]);
            string caller = ((Request["caller"] == null || Request["caller"] == string.Empty) ? string.Empty : Request["caller"]);
            string source = ((Request["source"] == null || Request["source"] == string.Empty) ? string.Empty : Request["source"]);
            string areaCoords = ((Request["areaCoords"] == null || Request["areaCoords"] == string.Empty) ? string.Empty : Request["areaCoords"]);
            string localization = ((Request["localization"] == null || Request["localization"] == string.Empty) ? string.Empty : Request["localization"]);

            string columnsEnabled = "";

            // The column list is fetched only for arcmeasures; other types send an empty
            // columnsEnabled.
            if(!string.IsNullOrWhiteSpace(objtype) && objtype == "arcmeasures")
            {
                columnsEnabled = GetColumnEnabled(measuramentType);
            }

            // Each text value is JavaScript-string-encoded since it sits in single quotes. Bounds
            // are bare numbers filtered by NumericOrEmpty, in the order x1, x2, y1, y2.
            master.RegisterClientScriptResourceInHeader(@"
                var objtype = '" + HttpUtility.JavaScriptStringEncode(objtype) + @"';
                var mapid = '" + HttpUtility.JavaScriptStringEncode(mapId) + @"';
                var bounds = [" + NumericOrEmpty(Request["x1"]) + ", " + NumericOrEmpty(Request["x2"]) + ", " + NumericOrEmpty(Request["y1"]) + ", " + NumericOrEmpty(Request["y2"]) + @"];
                var mapDate = '" + HttpUtility.JavaScriptStringEncode(mapDate) + @"';
                var mapContext = '" + HttpUtility.JavaScriptStringEncode(getActualContextAcronym(mapContext)) + @"';
                var mapDayType = '" + HttpUtility.JavaScriptStringEncode(mapDayType) + @"';
                var arcType = '" + HttpUtility.JavaScriptStringEncode(arcType) + @"';
                var predictedPeriod = '" + HttpUtility.JavaScriptStringEncode(predictedPeriod) + @"';
                var source = '" + HttpUtility.JavaScriptStringEncode(source) + @"';
                var caller = '" + HttpUtility.JavaScriptStringEncode(caller) + @"';
                var areaCoords = '" + HttpUtility.JavaScriptStringEncode(areaCoords) + @"';
                var localization = '" + HttpUtility.JavaScriptStringEncode(localization) + @"';
                var columnsEnabled = '" + HttpUtility.JavaScriptStringEncode(columnsEnabled) + @"';
                var turnServiceUrl = '" + HttpUtility.JavaScriptStringEncode(GetTurnValue(measuramentType)) + @"';", false);

            // A missing UIVersion converts to 0; a non-integer value throws.
            int UIVersion = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["UIVersion"]);
            master.RegisterClientScriptResourceInHeader(" var OmniaVersion = " + UIVersion + ";", false);
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nObjByBoundsOverview.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nMapCluster.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=i18nOmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=MapPopup.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=OmniaGrid.js");
            master.RegisterClientScriptResourceInHeader("JavaScriptHandler.ashx?fileId=ObjByBoundsOverview.js");
        }
    }

    /// <summary>
    /// Keeps the text only if it parses as an invariant-culture float, e.g. "45.2" stays and "45,2"
    /// becomes empty.
    /// </summary>
    private static string NumericOrEmpty(string value)
    {
        double parsed;
        return !string.IsNullOrEmpty(value) && Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed) ? value : string.Empty;
    }

    /// <summary>
    /// Case-insensitive match; unknown text, including an empty string, falls back to Predicted.
    /// The only caller passes a string already turned from null into empty, so ToLowerInvariant
    /// always has a value.
    /// </summary>
    MeasuramentType GetMesurementType(string type)
    {
        MeasuramentType measuramentType = MeasuramentType.Predicted;
        switch (type.ToLowerInvariant())
        {
            case "predicted":
                measuramentType = MeasuramentType.Predicted;
                break;
            case "assigned":
                measuramentType = MeasuramentType.Assigned;
                break;
            case "measured":
                measuramentType = MeasuramentType.Measured;
                break;
            case "observed":
                measuramentType = MeasuramentType.Observed;
                break;
            case "desire":
                measuramentType = MeasuramentType.Desire;
                break;
        }

        return measuramentType;
    }

    /// <summary>
    /// Maps each measurement kind to the ParamName searched in the graph configuration. All five
    /// members are covered, so the empty default is not returned for them.
    /// </summary>
    string GetTurnType(MeasuramentType type)
    {
        string layerType = string.Empty;

        switch (type)
        {
            case MeasuramentType.Predicted:
                layerType = "TurnPreLayer";
                break;
            case MeasuramentType.Assigned:
                layerType = "TurnAsnLayer";
                break;
            case MeasuramentType.Measured:
                layerType = "TurnMeasLayer";
                break;
            case MeasuramentType.Observed:
                layerType = "TurnObsLayer";
                break;
            case MeasuramentType.Desire:
                layerType = "TurnDesLayer";
                break;
        }

        return layerType;

    }

    private string GetTurnValue(string measuramentType)
    {
        // Text to enum to layer name, e.g. "Observed" becomes MeasuramentType.Observed and then
        // "TurnObsLayer", while an empty parameter becomes "TurnPreLayer".
        var turnLayerType = GetTurnType(GetMesurementType(measuramentType));

        WS_Configuration ws = new WS_Configuration();
        // Calls the configuration web service; the returned table is scanned for that name.
        var layerConfigTable = ws.GetOmniaGraphConfig();

        // Returns the first matching row's ParamValue; no match, or a null value, gives an empty
        // string.
        return layerConfigTable.AsEnumerable()
                .Where(row => row.Field<string>("ParamName") == turnLayerType)
                .Select(x => x.Field<string>("ParamValue")).FirstOrDefault() ?? string.Empty;
    }

    private string GetColumnEnabled(string measuramentType)
    {
        string columnEnabled = string.Empty;

        // Asks the topology service for the sample configurations enabled for the raw measurement
        // text.
        WS_Topology2 ws_Topology = new WS_Topology2();
        var sample = ws_Topology.GetSampleConfigurationsEnabled(measuramentType);

        // A null or empty result yields an empty string, not "[]".
        if (sample != null && sample.Rows.Count > 0)
        {
            JArray columnsEnabledArray = new JArray();

            foreach (DataRow row in sample.Rows)
            {
                // Null SampleType cells become empty strings, so each row adds one entry, e.g. two
                // rows with one null give ["A",""].
                var sampleType = row["SampleType"] != DBNull.Value ? row["SampleType"].ToString() : string.Empty;
                columnsEnabledArray.Add(sampleType);
            }

            // Serialized as JSON text, which is later JavaScript-string-encoded into the
            // columnsEnabled variable.
            columnEnabled = JsonConvert.SerializeObject(columnsEnabledArray);
        }

        return columnEnabled;
    }

    /// <summary>
    /// Map context Service Api has a wrong context value.
    /// </summary>
    /// <param name="originalString"></param>
    /// <returns></returns>
    private string getActualContextAcronym(string originalString)
    {
        // Comparison is case-sensitive, and any unlisted value, including an empty one, becomes
        // "OBS". For example, "Predicted" with a capital P yields "OBS". Both measured and
        // measuredFCD map to "MEAS".
        var actualString = "OBS";

        switch (originalString)
        {
            case "observed":
                actualString = "OBS";
                break;
            case "predicted":
                actualString = "PRE";
                break;
            case "profile":
                actualString = "Profile";
                break;
            case "assigned":
                actualString = "ASN";
                break;
            case "measured":
                actualString = "MEAS";
                break;
            case "measuredFCD":
                actualString = "MEAS";
                break;
            case "desired":
                actualString = "DES";
                break;
        }

        return actualString;
    }

    public override string GetPageAccessFunctionCode()
    {
        return "MAPVIEW_ACCESS";
    }
}
