/*
 * Serves incident-report data over HTTP for an event code or a pair of instance ids, returning
 * JSON or filled HTML text. ProcessRequest first loads the incident table for `eventCode` and, if
 * asked, exports it to Excel or Word, recording the outcome in the session key `SendMailOK`. It
 * then branches on the `request` parameter into one of four producers: a localized HTML report, a
 * side-by-side comparison, a list of snapshot thumbnails, or map-snapshot settings. Whichever
 * producer runs leaves its text in `incReportResult`, which is written as `application/json`
 * before the response is ended. GetUserName, AddAttributesRows and MakeThumbnail are helpers for
 * those branches, and the nested classes shape the serialized JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Gartatro;

namespace WebDesktopApp
{
    /// <summary>
    /// Implements IRequiresSessionState so that `context.Session` is available for the `SendMailOK`
    /// writes after an export.
    /// </summary>
    public class IncidentReportHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Created once per handler instance; because IsReusable is false, ASP.NET builds a new
        /// handler, and so new service objects, for each request.
        /// </summary>
        private readonly WS_Gartatro.WS_Gartatro ws = new WS_Gartatro.WS_Gartatro();
        private readonly WS_Access2 wsa = new WS_Access2();

        /// <summary>
        /// Set at the start of ProcessRequest and used alongside the `context` parameter; both
        /// refer to the same request.
        /// </summary>
        private HttpContext _context;

        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// Decodes the bytes with Image.FromStream and scales them to exactly `thumbWidth` by
        /// `thumbHeight` with GetThumbnailImage, so the aspect ratio is not kept. A null array
        /// makes the MemoryStream constructor throw ArgumentNullException.
        /// </summary>
        public static byte[] MakeThumbnail(byte[] myImage, int thumbWidth, int thumbHeight)
        {
            using (MemoryStream returnThumb = new MemoryStream())
            {
                using (System.Drawing.Image thumb = System.Drawing.Image.FromStream(new MemoryStream(myImage)).GetThumbnailImage(thumbWidth, thumbHeight, null, IntPtr.Zero))
                {
                    // The output is always PNG, whatever the source format was.
                    thumb.Save(returnThumb, ImageFormat.Png);
                    return returnThumb.ToArray();
                }
            }
        }


        public void ProcessRequest(HttpContext context)
        {
            _context = context;

            // Replaced with `application/json` just before the body is written.
            _context.Response.ContentType = "text/plain";

            // Stays empty when `request` is missing or names no known case, so the body is then
            // empty.
            string incReportResult = string.Empty;
            var eventCode = context.Request["eventCode"];
            // A missing parameter means false; Convert.ToBoolean accepts "true" or "false" in any
            // case and throws FormatException on other text.
            bool exportInRequest = context.Request["isexport"] != null ? Convert.ToBoolean(context.Request["isexport"]) : false;
            bool exportWord= context.Request["isExportWord"] != null ? Convert.ToBoolean(context.Request["isExportWord"]) : false;

            System.Data.DataTable incidentInfos = null;
            System.Data.DataTable incidentInfoswithDescription = null;
            // A blank event code skips the lookup, which leaves both tables null and so skips both
            // exports.
            if (!string.IsNullOrWhiteSpace(eventCode))
            {
                incidentInfoswithDescription = this.ws.GetIncidentReport(eventCode);
            }

            // With more than one row, Clone copies only the schema and just the first row's values
            // are added. For example, a 3-row result becomes a 1-row table for export. A table
            // with zero or one row is used as it is.
            if (incidentInfoswithDescription != null && incidentInfoswithDescription.Rows != null && incidentInfoswithDescription.Rows.Count > 1)
            {
                incidentInfos = incidentInfoswithDescription.Clone();
                incidentInfos.Rows.Add(incidentInfoswithDescription.Rows[0].ItemArray);
            }
            else
            {
                incidentInfos = incidentInfoswithDescription;
            }

            if (incidentInfos != null)
            {
                // Both flags may be set; the Excel export then runs first and the Word export
                // second, so the Word result is what `SendMailOK` ends up holding.
                if (exportInRequest)
                {
                    var td = new DataExport(incidentInfos, System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "IncidentReport");
                    var exportRes = td.SaveToExcelIncidentReport();
                    context.Session["SendMailOK"] = exportRes ? "1" : "0";
                }
                if (exportWord)
                {
                    var td = new DataExportWord(incidentInfos, System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "IncidentReport");
                    var exportres = td.SaveToWord();
                    _context.Session["SendMailOK"] = exportres ? "1" : "0";
                }
            }

            // Any value outside the four cases below leaves the result empty.
            if (_context.Request["request"] != null)
            {
                switch (_context.Request["request"].ToString())
                {
                    case ("getIncidentReport"):
                     {
                            eventCode = context.Request["eventCode"];
                            string htmlResponse = context.Request["htmlResponse"];
                            System.Data.DataTable incidentReport = ws.GetIncidentReport(eventCode);
                            // Captures the letters after `RES_`; for example, `{RES_Title}` yields
                            // `Title`.
                            var pattern = @"\{RES_([a-zA-Z]+)\}";

                            // The source expression Regex.Matches runs here on the unmodified
                            // template, so the replacements inside the loop do not change which
                            // ids are visited. A null `htmlResponse` throws ArgumentNullException.
                            var localizeIds = from Match match in Regex.Matches(htmlResponse, pattern)
                                              select match.Groups[1].Value;

                            foreach (var localizedId in localizeIds)
                            {
                                // Looks up the id in the global `IncidentReport` resources. If no
                                // entry exists, the id itself is used, so `{RES_Title}` becomes
                                // `Title`. Replace swaps every occurrence at once, so a repeated
                                // id finds nothing left to replace on later passes.
                                var localized = (string)HttpContext.GetGlobalResourceObject("IncidentReport", localizedId);
                                htmlResponse = htmlResponse.Replace("{RES_" + localizedId + "}", localized ?? localizedId);
                            }

                            if (incidentReport != null && incidentReport.Rows.Count > 0)
                            {
                                foreach (DataColumn column in incidentReport.Columns)
                                {
                                    // Each `{ColumnName}` placeholder receives the HTML-encoded
                                    // first-row value. Field<string> requires string columns; a
                                    // DBNull yields null, and replacing with null removes the
                                    // placeholder.
                                    htmlResponse = htmlResponse.Replace("{" + column.ColumnName + "}", HttpUtility.HtmlEncode(incidentReport.Rows[0].Field<string>(column.ColumnName)));
                                }
                               
                                // Attributes are fetched only when the report itself has rows.
                                System.Data.DataTable dt = ws.GetIncidentReportAttribute(eventCode);

                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    htmlResponse = AddAttributesRows(htmlResponse, dt);
                                }
                                else
                                {
                                    // With no attributes the display placeholder becomes `none`;
                                    // AddAttributesRows uses `table-row` instead.
                                    htmlResponse = htmlResponse.Replace("{displayAttributeRow}", "none");
                                }

                                incReportResult = htmlResponse;
                            }
                            else
                                incReportResult = "error";
                        }
                        break;
                    case ("getIncidentCompare"):
                        {
                            // A missing id converts to 0 at Convert.ToInt32, and non-numeric text
                            // throws FormatException.
                            string firstInstance = context.Request["firstInstance"];
                            string secondInstance = context.Request["secondInstance"];
                           
                            var response = new CompareItems();
                            System.Data.DataTable icCompareTable = ws.GetIncidentCompare(Convert.ToInt32(firstInstance), Convert.ToInt32(secondInstance));

                            // Exactly two rows are required, one for each instance. Any other
                            // count falls through to an empty CompareItems, which serializes as
                            // `{"data":[],"Count":0}`.
                            if (icCompareTable != null && icCompareTable.Rows.Count == 2)
                            {
                                // Produces one CompareRow for each column of the comparison table.
                                foreach (DataColumn col in icCompareTable.Columns)
                                {
                                    var row = new CompareRow();

                                    if (col.ColumnName != "BothAttributes")
                                    {
                                        // The row label is the localized column name; a missing
                                        // resource leaves Key null.
                                        row.Key = (string)HttpContext.GetGlobalResourceObject("IncidentReport", col.ColumnName);
                                        // This column holds user ids, which are shown as names.
                                        // The (Int32) cast needs a boxed int, and any exception is
                                        // swallowed. A failure on the second row can therefore
                                        // still leave the first name filled.
                                        if (col.ColumnName == "Assegnee")
                                        {
                                            string av = string.Empty;
                                            string bv = string.Empty;
                                            try
                                            {
                                              
                                                if (icCompareTable.Rows[0][col] != DBNull.Value)
                                                {
                                                    av = GetUserName((Int32)icCompareTable.Rows[0][col]);
                                                }

                                                if (icCompareTable.Rows[1][col] != DBNull.Value)
                                                {
                                                    bv = GetUserName((Int32)icCompareTable.Rows[1][col]);
                                                }
                                            }
                                            catch
                                            { }

                                            row.Value1 = av;
                                            row.Value2 = bv;
                                        }
                                        else
                                        {
                                            row.Value1 = icCompareTable.Rows[0][col].ToString();
                                            row.Value2 = icCompareTable.Rows[1][col].ToString();
                                        }
                                        // Equality is judged on the raw stored values, such as
                                        // user ids, not on the displayed names.
                                        row.isEqual = (icCompareTable.Rows[0][col].ToString() == icCompareTable.Rows[1][col].ToString());
                                    }
                                    else
                                    {
                                        // The row-0 value of this column carries both instances'
                                        // attributes joined by `|||`; for example, `a|||b` gives
                                        // `a` and `b`. Text without the separator makes index [1]
                                        // throw IndexOutOfRangeException.
                                        var a1 = icCompareTable.Rows[0][col].ToString().Split(new string[] { "|||" }, StringSplitOptions.None)[0];
                                        var b1 = icCompareTable.Rows[0][col].ToString().Split(new string[] { "|||" }, StringSplitOptions.None)[1];

                                        row.Key = (string)HttpContext.GetGlobalResourceObject("IncidentReport", "Attributes");
                                        row.Value1 = a1;
                                        row.Value2 = b1;
                                        row.isEqual = a1 == b1;
                                    }

                                    response.data.Add(row);
                                }
                                response.Count = response.data.Count;
                                incReportResult = JsonConvert.SerializeObject(response);
                                // Leaves the switch after a successful comparison, skipping the
                                // empty fallback below.
                                break;
                            }

                            incReportResult = JsonConvert.SerializeObject(new CompareItems());

                            break;
                        }
                        case("getsnapshot"):
                        {
                            var res = new List<string>();
                            // Uses `eventCode` as read at the top of the request.
                            System.Data.DataTable dt = wsa.GetSnapshotIncidentReport(eventCode);
                            System.Data.DataTable dtParam = wsa.GetSnapshotProperty();


                            if (dt != null && dt.Rows.Count > 0)
                            {
                                foreach (var row in dt.Rows)
                                {
                                    // Width comes from row 1 and height from row 0 of the property
                                    // table, so the meaning depends on that row order.
                                    // `incReportResult` serves only as a temporary here.
                                    incReportResult = Convert.ToBase64String(MakeThumbnail(((DataRow)row)["ParameterValue"] as byte[], Convert.ToInt32(dtParam.Rows[1]["ParamValue"]), Convert.ToInt32(dtParam.Rows[0]["ParamValue"])));
                                    res.Add(incReportResult);
                                }
                               
                                // Serializes as a JSON array of base64 PNG strings; with no rows
                                // the result is an empty string rather than `[]`.
                                incReportResult = JsonConvert.SerializeObject(res);
                            }
                            else
                                incReportResult = "";

                            break;
                        }

                    case ("getmapsnap"):
                        {
                            System.Data.DataTable dtSnap = wsa.GetIncidentReportMapProperty();
                            System.Data.DataTable dtEvent = ws.GetEventInfo(eventCode);
                            System.Data.DataTable dtUrl = wsa.GetIncidentReportMapUrl();

                            dynamic jsonObject = new System.Dynamic.ExpandoObject();
                            // Rows are read by position: 0 is height, 1 layers, 2 url and 3 width.
                            // Fewer than four rows throws.
                            jsonObject.height = dtUrl.Rows[0]["ParamValue"];
                            jsonObject.layers = dtUrl.Rows[1]["ParamValue"];
                            jsonObject.url = dtUrl.Rows[2]["ParamValue"];
                            jsonObject.width = dtUrl.Rows[3]["ParamValue"];

                            var mapPoint = new MapPoint();
                            var mapBbox = new BoundingBox();
                            mapBbox.MaxPoint = new MapPoint();
                            mapBbox.MinPoint = new MapPoint();

                            // Without event data the point stays at 0,0.
                            if (dtEvent != null && dtEvent.Rows.Count > 0)
                            {
                                mapPoint.Latitude = Convert.ToDouble(dtEvent.Rows[0]["y"]);
                                mapPoint.Longitude = Convert.ToDouble(dtEvent.Rows[0]["x"]);
                            }
                            // Row 1 gives the latitude half-extent and row 0 the longitude
                            // half-extent. For example, latitude 45.0 with 0.01 gives 44.99 to
                            // 45.01. Without settings, both corners stay at 0,0.
                            if (dtSnap != null && dtSnap.Rows.Count > 0)
                            {
                                mapBbox.MinPoint.Latitude = mapPoint.Latitude - Convert.ToDouble(dtSnap.Rows[1]["ParamValue"]);
                                mapBbox.MinPoint.Longitude = mapPoint.Longitude - Convert.ToDouble(dtSnap.Rows[0]["ParamValue"]);

                                mapBbox.MaxPoint.Latitude = mapPoint.Latitude + Convert.ToDouble(dtSnap.Rows[1]["ParamValue"]);
                                mapBbox.MaxPoint.Longitude = mapPoint.Longitude + Convert.ToDouble(dtSnap.Rows[0]["ParamValue"]);
                            }

                            jsonObject.bbox = mapBbox;
                            jsonObject.latitude = mapPoint.Latitude;
                            jsonObject.longitude = mapPoint.Longitude;
                            // Type and subtype are null when the event was not found.
                            jsonObject.type = (dtEvent != null && dtEvent.Rows.Count > 0) ? dtEvent.Rows[0]["eventTypeId"] : null;
                            jsonObject.subtype = (dtEvent != null && dtEvent.Rows.Count > 0) ? dtEvent.Rows[0]["eventSubtypeId"] : null;

                            // Json.NET writes the ExpandoObject as a plain object whose members
                            // follow the order of assignment.
                            incReportResult = (string)JsonConvert.SerializeObject(jsonObject);
                            break;
                        }
                }

            }

            // Every outcome is sent with this type, including HTML text and `error`.
            context.Response.ContentType = "application/json";
            context.Response.Write(incReportResult);
            context.Response.Flush();
            // In ASP.NET, Response.End stops further processing of the request by raising
            // ThreadAbortException.
            context.Response.End();
        }

        /// <summary>
        /// Returns an empty string for ids of zero or below and for ids with no user row. Otherwise
        /// it joins first and last name with a space; a blank last name gives the first name alone.
        /// For example, FirstName `A` with a DBNull LastName gives `A`.
        /// </summary>
        private string GetUserName(int userID)
        {
            string username = string.Empty;
            if (userID <= 0) return username;
            var users = ws.GetOmniaUsers(userID);
            if (users == null || users.Rows.Count == 0) return username;
            var row = users.Rows[0];
            string nome = row["FirstName"] != DBNull.Value ? row["FirstName"].ToString() : string.Empty;
            string cognome = row["LastName"] != DBNull.Value ? row["LastName"].ToString() : string.Empty;
            username = string.IsNullOrWhiteSpace(cognome) ? nome : nome + " " + cognome;
            return username;
        }

        /// <summary>
        /// One labelled line of a comparison; properties serialize under their declared names,
        /// including lowercase `isEqual`.
        /// </summary>
        public class CompareRow
        {
            public string Key { get; set; }
            public string Value1 { get; set; }
            public string Value2 { get; set; }
            public bool isEqual { get; set; }
        }
        /// <summary>
        /// The list is built in the constructor, so rows can be added at once and an empty instance
        /// serializes `data` as an empty array.
        /// </summary>
        public class CompareItems
        {
            public CompareItems()
            {
                data = new List<CompareRow>();
            }
            public List<CompareRow> data { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// A flat shape for incident fields; every property is a string except Severity, which is
        /// an int.
        /// </summary>
        public class IRData
        {

            public string ActivationID { get; set; }
            public string Type { get; set; }
            public string ActivationMode { get; set; }
            public string ActivationLevel { get; set; }
            public string Latitude { get; set; }
            public string Longitude { get; set; }
            public string Way { get; set; }
            public string Direction { get; set; }
            public string Location { get; set; }
            public int Severity { get; set; }
            public string LightVehicles { get; set; }
            public string Weather { get; set; }
            public string SpillageOnMotorway { get; set; }
            public string PersonsInjured { get; set; }
            public string TrafficFlow { get; set; }
            public string InitiationDate { get; set; }
            public string SiteCleared { get; set; }
            public string Shoulder { get; set; }
            public string LargeDescription { get; set; }
        }

        /// <summary>
        /// Coordinates default to 0 until they are set from event data.
        /// </summary>
        public class MapPoint
        {
            public double Longitude { get; set; }
            public double Latitude { get; set; }
        }

        /// <summary>
        /// ProcessRequest creates both corners before filling them, so the serialized box never
        /// holds null corners.
        /// </summary>
        public class BoundingBox
        {
            public MapPoint MinPoint { get; set; }
            public MapPoint MaxPoint { get; set; }
        }

        /// <summary>
        /// Renders each attribute as a pair of table cells. The first pair is inserted bare and so
        /// lands in whatever row surrounds `{attributes}` in the template; each later pair is
        /// wrapped in its own `&lt;tr&gt;`. For example, three attributes give cells, then
        /// `&lt;tr&gt;`cells`&lt;/tr&gt;` twice.
        /// </summary>
        private string AddAttributesRows(string htmlResponse, System.Data.DataTable dt)
        {
            // Cell markup with two placeholders, for the description and the value, carrying
            // `mso-` style properties.
            var attributeRow = "<td style=\"width:99.0pt;border:solid black 1.0pt;border-top:none;mso-border-left-alt:solid black .5pt;mso-border-bottom-alt:solid black .5pt;mso-border-right-alt:solid black .5pt;background:white;padding:0cm 5.4pt 0cm 5.4pt;height:15.0pt\" width=\"132\" valign=\"bottom\"><p class=\"MsoNormal\"><span style=\"font-size:11.0pt;font-family:&quot;Calibri&quot;,sans-serif;mso-bidi-font-family:&quot;Times New Roman&quot;;color:black\">{AttributeDescription} <o:p></o:p></span></p></td><td style=\"width:322.05pt;border-top:none;border-left:none;border-bottom:solid black 1.0pt;border-right:solid black 1.0pt;mso-border-bottom-alt:solid black .5pt;mso-border-right-alt:solid black .5pt;background:white;padding:0cm 5.4pt 0cm 5.4pt;height:15.0pt\" width=\"429\" valign=\"bottom\"><p class=\"MsoNormal\"><span style=\"font-size:11.0pt;font-family:&quot;Calibri&quot;,sans-serif;mso-bidi-font-family:&quot;Times New Roman&quot;;color:black\"> {AttributeValue} <o:p></o:p></span></p></td>";

            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Both values are HTML-encoded; a DBNull prints as an empty string through
                // ToString.
                var answer = attributeRow.Replace("{AttributeDescription}", HttpUtility.HtmlEncode(dt.Rows[i]["Description"].ToString())).Replace("{AttributeValue}", HttpUtility.HtmlEncode(dt.Rows[i]["Value"].ToString()));

                builder.Append(i == 0 ? "" : "<tr style=\"mso-yfti-irow:2;height:15.0pt\">")
                    .Append(answer)
                    .Append(i == 0 ? "" : "</tr>");
            }

            // Makes the attribute row visible and inserts the built cells in one pass over the
            // template.
            return htmlResponse.Replace("{displayAttributeRow}", "table-row").Replace("{attributes}", builder.ToString());
        }
    }
}
