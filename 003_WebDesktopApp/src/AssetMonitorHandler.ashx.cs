/*
 * Proxies asset-monitor grid requests to per-asset-type remote services and returns their answers
 * as JSON, as an HTML detail page or as an Excel export. ProcessRequest switches on the request
 * parameter. Every branch except endpointList looks up the asset type's ProxyPathUrl through
 * WS_Configuration, then calls that service's list, columns or detail path synchronously with
 * HttpClient. Grid filters and sorters arrive as JSON, and GetFilter and GetSorter turn them into
 * where and orderby query text appended to the list URL. The context is kept in a field so that
 * ExportData, called later in the same request, can read the fields and headers parameters and
 * write the file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using WebDesktopApp.WS_Configuration;

public class AssetMonitorHandler : OmniaBaseHandler
{
    /// <summary>
    /// Per-request state set by ProcessRequest and read by ExportData, so ProcessRequest must store
    /// it before any export; IsReusable returning false keeps one instance from serving two
    /// requests.
    /// </summary>
    private HttpContext _context;
    /// <summary>
    /// Dati di ritorno per la request indicata
    /// </summary>
    public override void ProcessRequest(HttpContext context)
    {
        base.ProcessRequest(context);
        _context = context;
        _context.Response.ContentType = "text/plain";
        string data = string.Empty;
        // Without a request parameter no branch runs, and the empty-data fallback below sends an
        // empty list.
        if (_context.Request["request"] != null)
        {
            string req = _context.Request["request"].ToString();
            string gisAssetType = Convert.ToString(context.Request["gisAssetType"]);
            WS_Configuration ws = new WS_Configuration();
            switch (req)
            {
                case "endpointList":
                    // Each configuration row gives one grid entry, built from its GISAssetType,
                    // ProxyPathUrl and IconName columns.
                    DataRowCollection endpointList = this.GetAllAssetMonitorConfigurations(ws);
                    List<object> gridEndpointList = new List<object>();
                    foreach (DataRow dr in endpointList)
                    {
                        string gisAssetTypeName = Convert.ToString(dr["GISAssetType"]);
                        // The raw GISAssetType is used as the key into the AssetMonitorEndpoints
                        // resources; a type with no entry there makes ToString throw and fails the
                        // whole request.
                        string gisAssetTypeId = HttpContext.GetGlobalResourceObject("AssetMonitorEndpoints", gisAssetTypeName).ToString();
                        // The raw type name goes out as gisAssetTypeId and the resource text as
                        // gisAssetTypeName, so the client keys on the name stored in
                        // configuration.
                        var item = new
                        {
                            gisAssetTypeId = gisAssetTypeName,
                            proxyPath = dr["ProxyPathUrl"],
                            iconName = dr["IconName"],
                            gisAssetTypeName = gisAssetTypeId
                        };
                        gridEndpointList.Add(item);
                    }
                    data = JsonConvert.SerializeObject(gridEndpointList);
                    break;
                case "httpData":
                case "exportData":
                    // A missing page converts to 0 and becomes -1; the increment further down
                    // restores it, so a client page of 3 reaches the remote service as
                    // pageNumber=3.
                    int page = Convert.ToInt32(_context.Request["page"]) - 1;
                    int pageSize = Convert.ToInt32(_context.Request["limit"]);
                    string filters = Convert.ToString(_context.Request["filters"]);
                    string sorters = Convert.ToString(_context.Request["sorters"]);

                    var gridData = new EventModelSelectorResponse<object>() { list = new List<object>() };
                    // Filter text comes first, then sort text, so the URL ends with &where=...
                    // followed by &orderby=...; either part is empty when its parameter is absent.
                    var filterSorter = GetFilter(filters);
                    filterSorter += GetSorter(sorters);

                    string gisAsset = gisAssetType;
                    string assetUrl = GetAssetTypeUrlFromConfiguration(ws, gisAsset);
                    page++;

                    // Example: asset type Camera, limit 25, page 2 and no filters give
                    // {assetUrl}/list?assetType=Camera&pagesize=25&pageNumber=2.
                    string httpString = $"{assetUrl}/list?assetType={gisAsset}&pagesize={pageSize.ToString()}&pageNumber={page.ToString()}{filterSorter}";

                    using (var http = new HttpClient())
                    {
                        // Sets the process-wide ServicePointManager callback before each call, so
                        // it also affects every other HttpClient request in the application
                        // domain.
                        DisableTlsServerCertificateValidation();
                        var response = http.GetAsync(httpString);
                        response.Wait();

                        var bodyContent = response.Result.Content.ReadAsStringAsync();
                        bodyContent.Wait();

                        // The body is parsed before the status is checked, so even an error
                        // response must contain a JSON object.
                        var result = JsonConvert.DeserializeObject<JObject>(bodyContent.Result);

                        if (response.Result.StatusCode != HttpStatusCode.OK)
                        {
                            // A Count of -1 with an empty list signals to the client that the
                            // remote call failed.
                            gridData.Count = -1;
                        }
                        else
                        {
                            // Only the data array and recordCount are read; other top-level keys
                            // in the reply are ignored.
                            foreach (KeyValuePair<string, JToken> properties in result)
                            {
                                if (properties.Key == "data")
                                {
                                    foreach (var r in properties.Value)
                                    {
                                        gridData.list.Add(r);
                                    }
                                }

                                if (properties.Key == "recordCount")
                                {
                                    gridData.Count = Convert.ToInt32(properties.Value);
                                }
                            }
                        }

                        data = JsonConvert.SerializeObject(gridData);
                        // An export reuses the page just fetched, so it holds only the rows of the
                        // requested page and page size.
                        if (req == "exportData")
                        {
                            this.ExportData(gridData.list);
                            // Returns before the final write because ExportData has already
                            // written the file and ended the response.
                            return;
                        }
                    }
                    break;
                case "httpColumns":
                    gisAsset = gisAssetType;
                    assetUrl = GetAssetTypeUrlFromConfiguration(ws, gisAsset);
                    List<Field> gridColumns = new List<Field>();
                    using (var http = new HttpClient())
                    {
                        DisableTlsServerCertificateValidation();
                        // The columns call asks for one row of one page; the reply's columns
                        // object maps each field name to its type.
                        var response = http.GetAsync($"{assetUrl}/columns?assetType={gisAsset}&pagesize=1&pageNumber=1");
                        response.Wait();

                        var bodyContent = response.Result.Content.ReadAsStringAsync();
                        bodyContent.Wait();

                        var result = JsonConvert.DeserializeObject<JObject>(bodyContent.Result);

                        foreach (KeyValuePair<string, JToken> properties in result)
                        {
                            if (properties.Key == "columns")
                            {
                                foreach (KeyValuePair<string, JToken> p in properties.Value as JObject)
                                {
                                    var fieldName = Convert.ToString(p.Key);
                                    var fieldType = Convert.ToString(p.Value);

                                    // A field with no AssetMonitorColumns resource gets an empty
                                    // Text, because Convert.ToString turns null into an empty
                                    // string.
                                    var resName = Convert.ToString(HttpContext.GetGlobalResourceObject("AssetMonitorColumns", fieldName));
                                    gridColumns.Add(new Field() { Name = fieldName, Text = resName, Type = fieldType });
                                }
                            }
                        }

                        data = JsonConvert.SerializeObject(gridColumns);
                    }
                    break;
                case "httpDetail":
                    gisAsset = gisAssetType;
                    assetUrl = GetAssetTypeUrlFromConfiguration(ws, gisAsset);
                    // Double quotes are stripped from globalId so a JSON-quoted id can be sent as
                    // is; a missing globalId throws on Replace.
                    string request = $"{assetUrl}/detail?assetType={gisAsset}&Id={context.Request["globalId"].Replace("\"", string.Empty)}";
                    using (var http = new HttpClient())
                    {
                        DisableTlsServerCertificateValidation();
                        var response = http.GetAsync(request);
                        response.Wait();

                        var bodyContent = response.Result.Content.ReadAsStringAsync();
                        bodyContent.Wait();

                        var result = JsonConvert.DeserializeObject<JObject>(bodyContent.Result);

                        data = HTMLRenderForDetail(result);
                    }
                    break;
                default:
                    break;
            }
        }

        // Branches that set nothing fall back to a serialized empty response, e.g.
        // {"list":[],"Count":0}.
        if (data == string.Empty)
        {
            var emptyData = new EventModelSelectorResponse<NData>() { list = new List<NData>() };
            data = JsonConvert.SerializeObject(emptyData);
        }

        _context.Response.Write(data);
    }

    /// <summary>
    /// Builds the Excel file from the page rows and the fields and headers parameters, then flushes
    /// and ends the response so nothing else is written after the file.
    /// </summary>
    private void ExportData(List<object> listData)
    {

        DataExport SaveToExcel = new DataExport(ConvertToDatatable(listData), HttpContext.Current.Response, HttpContext.Current, false,
        _context.Request["fields"], _context.Request["headers"], "AssetMonitor");
        SaveToExcel.SaveToExcel(false);
        _context.Response.Flush();
        _context.Response.End();
    }

    /// <summary>
    /// Columns come from the first item's properties only, so every later item must use those keys
    /// or setting row[key] throws; an empty list gives a table with no columns or rows.
    /// </summary>
    private DataTable ConvertToDatatable<T>(List<T> list)
    {
        DataTable dataTable = new DataTable();

        if (list.Count > 0)
        {
            // Add columns to the DataTable
            foreach (KeyValuePair<string, JToken> properties in JObject.FromObject(list.FirstOrDefault()))
            {
                dataTable.Columns.Add(properties.Key);
            }
        }

        // Add rows to the DataTable
        foreach (var item in list)
        {
            DataRow row = dataTable.NewRow();
            foreach (KeyValuePair<string, JToken> properties in JObject.FromObject(item))
            {
                // Known gisMatch codes are replaced by their AssetMonitor resource text, e.g. rmc
                // becomes the RMC-Only text; any other code is copied unchanged.
                if (properties.Key == "gisMatch")
                {
                    var gisMatchValue = string.Empty;
                    switch (properties.Value.ToString())
                    {
                        case "gis":
                            gisMatchValue = GetResource("AssetMonitor", "GIS-Only");
                            break;
                        case "rmc":
                            gisMatchValue = GetResource("AssetMonitor", "RMC-Only");
                            break;
                        case "MultiMatch":
                            gisMatchValue = GetResource("AssetMonitor", "Multi-Match");
                            break;
                        case "Mismatch":
                            gisMatchValue = GetResource("AssetMonitor", "Mismatch");
                            break;
                        case "Lost":
                            gisMatchValue = GetResource("AssetMonitor", "Lost");
                            break;
                        case "Linked":
                            gisMatchValue = GetResource("AssetMonitor", "Linked");
                            break;
                        default:
                            gisMatchValue = properties.Value.ToString();
                            break;
                    }

                    row[properties.Key] = gisMatchValue;
                }
                else if (properties.Key.ToLowerInvariant() == "alarm" && properties.Value.ToString() == "false")
                {
                    row[properties.Key] = string.Empty;
                }
                else
                {
                    row[properties.Key] = properties.Value.ToString();
                }
            }

            dataTable.Rows.Add(row);
        }

        return dataTable;
    }

    private string GetResource(string resourcePrefix, string resourceKey)
    {
        return (string)HttpContext.GetGlobalResourceObject(resourcePrefix, resourceKey);
    }

    /// <summary>
    /// Serves here only as the element type of the empty fallback response, so that response still
    /// has the list and Count shape.
    /// </summary>
    public class NData
    {
        public string Assettag { get; set; }
        public string MxAssetNum { get; set; }
        public string MxStatus { get; set; }
        public string ObjectId { get; set; }
        public string CameraType { get; set; }
        public string District { get; set; }
        public string Municipality { get; set; }
        public string MxSiteId { get; set; }
        public string RmcGuid { get; set; }
        public string ZoneNo { get; set; }
        public double WGS84Latitude { get; set; }
        public double WGS84Longitude { get; set; }
    }

    /// <summary>
    /// Grid response shape: one page of rows plus the total record count, or -1 when the remote
    /// list call failed.
    /// </summary>
    public class EventModelSelectorResponse<T>
    {
        public List<T> list { get; set; }
        public int Count { get; set; }
    }


    /// <summary>
    /// One grid column: the remote field name, its localized header text and the remote type
    /// string.
    /// </summary>
    public class Field
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Type { get; set; }
    }

    /// <summary>
    /// Renders each top-level property of the detail reply as one label and value table row, in the
    /// reply's key order.
    /// </summary>
    private string HTMLRenderForDetail(JObject dtGis)
    {
        StringBuilder html = new StringBuilder();
        html.Append(@"
        <html xmlns='http://www.w3.org/1999/xhtml'>
            <head>
            <style type='text/css'>
            html, body {
	                    margin: 0;
	                    padding: 0;
	                    font-family: Tahoma;
	                    font-size: 11px;
	                }
            html, body {
	                    scrollbar-base-color: #808080;
	                    scrollbar-arrow-color: #808080;
	                    scrollbar-3dlight-color: #FFF;
	                    scrollbar-darkshadow-color: #FFF;
	                    scrollbar-face-color: #EBE8E4;
	                    scrollbar-highlight-color: #808080;
	                    scrollbar-shadow-color: #808080;
	                    scrollbar-track-color: #EBE8E4;
	                }
             .labelcell {
	                background-color: #dfe8f6;
	                background-color: #f9f9f9;
	                height: 100%;
	                vertical-align: middle;
	                border-bottom: 1px solid #dddddd;
	                border-left: 1px solid #dddddd;
	                border-right: 1px solid #dddddd;
	                padding-left: 4px;
	                overflow: hidden;
	                font-family: Tahoma;
	                font-size: 11px;
	            }

            .contentcell {
	                    height: 100%;
	                    vertical-align: middle;
	                    border-bottom: 1px solid #dddddd;
	                    border-right: 1px solid #dddddd;
	                    padding-left: 4px;
	                    overflow: hidden;
	                    font-family: Tahoma;
	                    font-size: 11px;
	                }
            .oneline {
	                    height: 20px;
	                    line-height: 20px;
	                }
            </style>
            </head>
            <body>
            <table class='propertytable' cellpadding='0' cellspacing='0' border='0' width='100%'>
		");

        foreach (KeyValuePair<string, JToken> properties in dtGis)
        {
            // The label is looked up by key in the ServiceRequests resources; a missing entry
            // formats as an empty label.
            var propName = HttpContext.GetGlobalResourceObject("ServiceRequests", Convert.ToString(properties.Key));
            // Values are HTML-encoded, and a JSON null is shown as a single space so the cell
            // keeps its height.
            string htmlDetail = string.Format(@"
				<tr>
					<td style='width:106px'>
						<div class='labelcell oneline' style=''>
							{0}
						</div>
					</td>
					<td class='oneline' style='width:290px;'>
						<div class='contentcell'>
							{1}
						</div>
					</td>
				</tr>
			", propName, properties.Value.Type == JTokenType.Null ? " " : HttpUtility.HtmlEncode(Convert.ToString(properties.Value)));
            html.Append(htmlDetail);
        }

        html.Append(@"
			</table>
            </body>
            </html>
		");
        return html.ToString();
    }

    /// <summary>
    /// Produces nothing for a null filters value; otherwise it joins each filter with and after a
    /// leading &amp;where=. Example: a string like filter on Name with ab and a number = filter on
    /// Id with 5 give &amp;where=Name.Contains("ab",StringComparison.CurrentCultureIgnoreCase) and
    /// Id=5.
    /// </summary>
    private static string GetFilter(string filters)
    {
        string filter = string.Empty;
        if (filters != null)
        {
            IList<filter> filterList = JsonConvert.DeserializeObject<IList<AssetMonitorHandler.filter>>(filters);
            filter += "&where=";

            foreach (AssetMonitorHandler.filter item in filterList)
            {
                // Compares by reference with the first deserialized object, so only the first
                // filter gets no and prefix.
                if (filterList.First() != item)
                { filter += " and "; }

                // A string or number filter with an operator other than those handled adds the
                // bare property name with no comparison.
                if (item.type == "string")
                {
                    filter += item.property;
                    filter += item.@operator == "like" ? $".Contains(\"{EscapeLiteral(item.value)}\",StringComparison.CurrentCultureIgnoreCase)" : string.Empty;
                    filter += item.@operator == "=" ? "=\"" + EscapeLiteral(item.value) + "\"" : string.Empty;
                }

                if (item.type == "number")
                {
                    filter += item.property;
                    filter += item.@operator == "=" ? "=" + item.value?.ToString() : string.Empty;
                }

                if (item.type == "list")
                {
                    filter += item.property;
                    // The list value is read as a JSON array of strings, e.g. ["a","b"] gives
                    // Status in ("a","b").
                    IList<string> values = JsonConvert.DeserializeObject<IList<string>>(item.value.ToString());
                    filter += $" in ({string.Join(",", values.Select(x => "\"" + EscapeLiteral(x) + "\""))})";
                }

                if (item.type == "date" || item.type == "datetime")
                {
                    // Date filters compare only the date part on both sides and accept =, eq, lt
                    // and gt.
                    filter += "Convert.ToDatetime(" + item.property + ").Date";
                    filter += item.@operator == "=" || item.@operator == "eq" ? " = Convert.ToDatetime(\"" + EscapeLiteral(item.value) + "\").Date" : string.Empty;
                    filter += item.@operator == "lt" ? "< Convert.ToDatetime(\"" + EscapeLiteral(item.value) + "\").Date" : string.Empty;
                    filter += item.@operator == "gt" ? "> Convert.ToDatetime(\"" + EscapeLiteral(item.value) + "\").Date" : string.Empty;
                }
            }
        }

        return filter;
    }

    /// <summary>
    /// Escapes backslashes first and then quotes, so a value of a"b becomes a\"b inside the quoted
    /// literal without its new backslash being doubled.
    /// </summary>
    private static string EscapeLiteral(object value)
    {
        return Convert.ToString(value).Replace("\\", "\\\\").Replace("\"", "\\\"");
    }

    /// <summary>
    /// Joins sorters in order, e.g. Name ASC and Id DESC give &amp;orderby=Name ASC,Id DESC; a null
    /// sorters value gives an empty string.
    /// </summary>
    private static string GetSorter(string sorters)
    {
        string sort = string.Empty;
        if (sorters != null)
        {
            sort = "&orderby=";
            IList<sorter> sorterList = JsonConvert.DeserializeObject<IList<AssetMonitorHandler.sorter>>(sorters);

            foreach (AssetMonitorHandler.sorter item in sorterList)
            {
                if (item != sorterList.First())
                { sort += ","; }

                sort += item.property + " " + item.direction;
            }
        }

        return sort;
    }

    public class filter
    {
        public string @operator { get; set; }
        public object value { get; set; }
        public string property { get; set; }
        public string type { get; set; }

    }

    public class sorter
    {
        public string property { get; set; }
        public string direction { get; set; }
    }

    /// <summary>
    /// Takes the ProxyPathUrl of the first row whose GISAssetType equals the requested type; First
    /// throws when no row matches, which fails the request.
    /// </summary>
    private string GetAssetTypeUrlFromConfiguration(WS_Configuration ws, string assetType)
    {
        return ws.GetAssetMonitorConfig(assetType).AsEnumerable().Where(a => a.Field<string>("GISAssetType") == assetType).First().Field<string>("ProxyPathUrl");
    }

    private DataRowCollection GetAllAssetMonitorConfigurations(WS_Configuration ws)
    {
        return ws.GetAllAssetMonitorConfig().Rows;
    }

    /// <summary>
    /// Installs a callback that accepts a server certificate only when no SSL policy errors were
    /// reported.
    /// </summary>
    private void DisableTlsServerCertificateValidation()
    {
        ServicePointManager.ServerCertificateValidationCallback =
            new System.Net.Security.RemoteCertificateValidationCallback(
                (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None);
    }
    public bool IsReusable => false;
}
