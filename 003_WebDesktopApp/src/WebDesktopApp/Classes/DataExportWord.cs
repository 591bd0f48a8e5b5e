/*
 * Builds an incident report as a Word .docx file and streams it to the browser as a download.
 * SaveToWord reads an HTML template from disk and fills in its placeholders: resource strings,
 * sanitized values from the first row of the incident report, a WMS map image with the event icon
 * drawn on it, and snapshot thumbnails. It then passes the finished HTML to SaveDOCX. SaveDOCX
 * wraps that HTML as an altChunk part inside a minimal WordprocessingML package in the Downloads
 * folder, writes the file to the response, deletes it and ends the response. The small image
 * helpers convert between byte arrays, base64 data URIs and bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Dynamic;
using Ganss.XSS;

namespace WebDesktopApp.Classes
{
    public class DataExportWord
    {
        #region Private properties

        /// <summary>
        /// Source table whose first row must hold an ActivationID column; every web service lookup
        /// in SaveToWord is keyed on that value.
        /// </summary>
        private DataTable _dtMyDataTable;
        private string _sWordName;// Word Sheet Name to Display In Word
        private string _sWordFileName;// Word FileName
        private HttpResponse _response;
        private HttpContext _context;
        private int _progress = 0;
        private bool _bIsMultiThread = false;
        private bool _isobject;

        public void SetCalendarType(string calendarType)
        {
            _calendarType = calendarType;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the seven-argument constructor, passing null for fields, headers and page.
        /// </summary>
        public DataExportWord(DataTable dtDataTable, HttpResponse response, HttpContext context, bool isMultiThreading)
            : this(dtDataTable, response, context, isMultiThreading, null, null, null)
        {
        }

        private string _fields = "";
        private string _headersField = "";
        private string _page = "";
        private string _calendarType = "";

        public DataExportWord(DataTable dtDataTable, HttpResponse response, HttpContext context,
            bool isMultiThreading, string fields, string headersField, string page)
        {

            
            _dtMyDataTable = dtDataTable;
            _response = response;
            _context = context;
            _bIsMultiThread = isMultiThreading;
            _fields = fields;
            _headersField = headersField;
            _page = page;

            // Requires a non-null context with session state; a missing "Calendar" entry gives
            // null, which is stored as the calendar type.
            var calendarType = (string)context.Session["Calendar"];
            SetCalendarType(calendarType);
        }

        /// <summary>
        /// Sets the same state as the seven-argument constructor and also stores the isObject flag.
        /// </summary>
        public DataExportWord(DataTable dtDataTable, HttpResponse response, HttpContext context,
           bool isMultiThreading, string fields, string headersField, string page, bool isObject)
        {
            
            _dtMyDataTable = dtDataTable;
            _response = response;
            _context = context;
            _bIsMultiThread = isMultiThreading;
            _fields = fields;
            _headersField = headersField;
            _page = page;
            _isobject = isObject;
            var calendarType = (string)context.Session["Calendar"];
            SetCalendarType(calendarType);
        }

        public int Progress
        {
            get
            {
                return this._progress;
            }
            set
            {
                this._progress = value;
            }
        }

        public DataTable DataSource
        {
            get
            {
                return this._dtMyDataTable;
            }
            set
            {
                // Only this setter rejects null; the constructors store whatever table they
                // receive.
                if (value == null)
                {
                    throw (new Exception("Null DataTable"));
                }
                else
                {
                    this._dtMyDataTable = value;
                }
            }
        }
        public bool MultiThread
        {
            get
            {
                return this._bIsMultiThread;
            }
            set
            {
                this._bIsMultiThread = value;
            }
        }
        #endregion
        #region "HTML SAVING FUNCTIONS"

        public string WordSheetName
        {
            get
            {
                return this._sWordName;
            }
            set
            {
                if (value == null)
                {
                    throw (new Exception("Null string value"));
                }
                else
                {
                    this._sWordName = value;
                }
            }
        }

        public string WordFileName
        {
            get
            {
                return this._sWordFileName;
            }
            set
            {
                if (value == null)
                {
                    throw (new Exception("Null string value"));
                }
                else
                {
                    this._sWordFileName = value;
                }
            }
        }

        



        /// <summary>
        /// Writes a document.xml whose body holds an altChunk that points, by relationship id, to
        /// an HTML part; Word imports that HTML as content when it opens the file.
        /// </summary>
        private void SaveDOCX(string fileName, string BodyText, bool IncludeHTML)
        {
            string strWordNMSP = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            XmlDocument MyXML = new XmlDocument();
            XmlElement ParentElement = MyXML.CreateElement("w:document", strWordNMSP);
            MyXML.AppendChild(ParentElement);

            XmlElement MyChildElement = MyXML.CreateElement("w:body", strWordNMSP);
            ParentElement.AppendChild(MyChildElement);

            WS_Status.WS_Status2 t = new WS_Status.WS_Status2();

            string strWordRelNMSP = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            XmlElement oChunk = MyXML.CreateElement("w:altChunk", strWordNMSP);
            // The id rId2 must match the aFChunk relationship created on the main part further
            // down; if the two differ, the chunk cannot be resolved.
            oChunk.Attributes.Append(MyXML.CreateAttribute("r:id", strWordRelNMSP)).Value = "rId2";
            MyChildElement.AppendChild(oChunk);

            //Create a Blank Paragraph
            XmlElement oPara = MyXML.CreateElement("w:p", strWordNMSP);
            // An empty paragraph is added after the altChunk, so the body ends with a normal
            // paragraph.
            MyChildElement.AppendChild(oPara);
            XmlElement oRun = MyXML.CreateElement("w:r", strWordNMSP);
            oPara.AppendChild(oRun);
            XmlElement oText = MyXML.CreateElement("w:t", strWordNMSP);
            oRun.AppendChild(oText);
            XmlNode nodeText = MyXML.CreateNode(XmlNodeType.Text, "w:t", strWordNMSP);
            oText.AppendChild(nodeText);

            string sFilePath;

            string downloadDir = HttpContext.Current.Server.MapPath("~/Downloads/");
            // The GUID suffix gives each export its own temporary file, so concurrent requests do
            // not overwrite each other; for example "testfile" becomes testfile_ followed by 32
            // hex digits and .docx.
            sFilePath = System.IO.Path.Combine(downloadDir, fileName + "_" + Guid.NewGuid().ToString("N") + ".docx");

            using (Package oPackage = Package.Open(sFilePath, FileMode.Create))
            {
                //Create the Main Document Part
                Uri MainDocPartUri = new Uri("/word/document.xml", UriKind.Relative);
                // The part's content type marks it as the main WordprocessingML document; the
                // writer is closed before the relationship is added.
                StreamWriter oStreamWrite = new StreamWriter(oPackage.CreatePart(MainDocPartUri, "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml").GetStream(FileMode.Create, FileAccess.Write));
                MyXML.Save(oStreamWrite);
                oStreamWrite.Close();
                oPackage.Flush();
                //Create Main Document Part Relationship to Office Document and Save the   "word/document.xml" 
                oPackage.CreateRelationship(MainDocPartUri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "rId1");
                oPackage.Flush();
                //Now Create the AF Chunk
                Uri mainPartUri = new Uri("/word/document.xml", UriKind.Relative);
                PackagePart mainPart = oPackage.GetPart(mainPartUri);
                Uri chunkUri = new Uri("/word/websiteinput.html", UriKind.Relative);

                //Create Alternative Format Import Part with relationship ID "rId2"
                string html = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\"><html><head><title></title></head><body>" + BodyText + "</body></html>";
                byte[] htmlBytes = Encoding.UTF8.GetBytes(html);

                using (Stream chunkStream = oPackage.CreatePart(chunkUri, "text/html").GetStream())
                {
                    chunkStream.Write(htmlBytes, 0, htmlBytes.Length);
                }

                // The relative URI from /word/document.xml to /word/websiteinput.html is the bare
                // file name, and it is stored under the aFChunk relationship type with id rId2.
                Uri relativeUri = PackUriHelper.GetRelativeUri(mainPartUri, chunkUri);
                mainPart.CreateRelationship(relativeUri, TargetMode.Internal, "http://schemas.openxmlformats.org/officeDocument/2006/relationships/aFChunk", "rId2");
                // The package is closed here, before the file is sent, so that everything is
                // flushed to disk before WriteFile reads it.
                oPackage.Close();

                // The hh format uses the 12-hour clock and ffffff gives six fractional digits, so
                // 14:05:09.123456 yields doc020509123456.docx as the suggested download name.
                string timeStamp = DateTime.Now.ToString("hhmmssffffff");
                _context.Response.ContentType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                _context.Response.AppendHeader("Content-Disposition", "attachment; filename=doc" + timeStamp + ".docx");
                // The true argument reads the file into memory, which lets the next line delete it
                // from disk before the response is sent.
                _context.Response.WriteFile(sFilePath, true);
                File.Delete(sFilePath);
                // Ends the HTTP response, so nothing else can be written to it after the document.
                _context.Response.End();
            }
        }

        /// <summary>
        /// Decodes a base64 string to bytes and loads them with Image.FromStream.
        /// </summary>
        private static Image LoadImage(string baseString)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(baseString)))
                return Image.FromStream(stream);
        }


        /// <summary>
        /// GetThumbnailImage scales to exactly the given size without keeping the aspect ratio, so
        /// a 1600x1200 image asked for at 200x100 comes out 200x100; the result is re-encoded as
        /// PNG bytes.
        /// </summary>
        public static byte[] MakeThumbnail(byte[] myImage, int thumbWidth, int thumbHeight)
        {

            using (var ms = new MemoryStream())
            using (var image = Image.FromStream(new MemoryStream(myImage)).GetThumbnailImage(thumbWidth, thumbHeight, null, IntPtr.Zero))
            {
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Returns an empty string for null, for anything that is not a byte array, for an empty
        /// array, or if encoding fails; otherwise it returns a data URI whose prefix is always
        /// image/jpeg, whatever the bytes contain.
        /// </summary>
        public string GetBase64(object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            if (!(obj is byte[]))
            {
                return string.Empty;
            }
            

            byte[] imgData = (byte[])obj;

            if (imgData.Length == 0)
            {
                return string.Empty;
            }

            string b64 = string.Empty;

            try
            {
                b64 = Convert.ToBase64String(imgData);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }

            return ("data:image/jpeg;base64," + b64);
        }

        /// <summary>
        /// Downloads with a 30-second timeout and buffers the whole body in memory before decoding;
        /// any exception, whether from the network or from decoding, returns null.
        /// </summary>
        public Image DownloadImageFromUrl(string imageUrl)
        {
            Image image = null;

            try
            {
                System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(imageUrl);
                webRequest.AllowWriteStreamBuffering = true;
                webRequest.Timeout = 30000;

                System.Net.WebResponse webResponse = webRequest.GetResponse();

                var imageStream = new MemoryStream();
                webResponse.GetResponseStream().CopyTo(imageStream);
                // The position is rewound because CopyTo leaves the stream at its end, and
                // Image.FromStream reads from the current position.
                imageStream.Position = 0;
                image = System.Drawing.Image.FromStream(imageStream, true, false);

                webResponse.Close();
            }
            catch (Exception ex)
            {
                return null;
            }

            return image;
        }

        /// <summary>
        /// Draws in place on largeBmp and returns that same instance; (x, y) is where the top-left
        /// corner of smallBmp lands.
        /// </summary>
        public Bitmap Superimpose(Bitmap largeBmp, Bitmap smallBmp, int x, int y)
        {
            Graphics g = Graphics.FromImage(largeBmp);
            g.InterpolationMode = InterpolationMode.High;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingMode = CompositingMode.SourceOver;
            // Makes smallBmp's default transparent colour see-through, so the icon's background
            // does not hide the map beneath it.
            smallBmp.MakeTransparent();
            g.DrawImage(smallBmp, new Point(x, y));

            return largeBmp;
        }

        /// <summary>
        /// Lets ImageConverter serialize the bitmap to a byte array for use with GetBase64.
        /// </summary>
        public static byte[] ImageToByte(Bitmap img)
        {
            
            ImageConverter converter = new ImageConverter();
            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }
        #endregion

        public bool SaveToWord()
        {

            
            #region "CHECKS"

            string[] columnNames = _dtMyDataTable.Columns.Cast<DataColumn>()
                                      .Select(x => x.ColumnName)
                                      .ToArray();

            #endregion

            #region "MAIN CYCLE FOR HTML STRING CREATION"
            System.IO.MemoryStream ms = new MemoryStream();


            WS_Gartatro.WS_Gartatro wsIcon = new WS_Gartatro.WS_Gartatro();
            // The template lives in WebData, outside the application root, and is read in full;
            // placeholders in it are replaced by plain string substitution below.
            string xmlPath = System.IO.File.ReadAllText(System.IO.Path.Combine(_context.Server.MapPath("~") + @"\..\WebData\UI\event\incident-template\", "incident-template.html"));

            WS_Access.WS_Access2 _ws = new WS_Access.WS_Access2();

            List<string> snapshotList = new List<string>();

                WS_Gartatro.WS_Gartatro wsM = new WS_Gartatro.WS_Gartatro();

                DataTable dt4 = _ws.GetIncidentReportMapProperty();
                // Reading Rows[0] assumes the source table has at least one row.
                DataTable dt2_5 = wsM.GetEventInfo(_dtMyDataTable.Rows[0]["ActivationID"].ToString());
                IncidentReportHandler.MapPoint mapCenter = new IncidentReportHandler.MapPoint();

                DataTable dt5 = _ws.GetIncidentReportMapUrl();


                dynamic model = new ExpandoObject();

                // The map parameters are read by row position (0 height, 1 layers, 2 url, 3
                // width), so they depend on the row order the service returns.
                model.height = dt5.Rows[0]["ParamValue"];
                model.layers = dt5.Rows[1]["ParamValue"];
                model.url = dt5.Rows[2]["ParamValue"];
                model.width = dt5.Rows[3]["ParamValue"];
                IncidentReportHandler.BoundingBox bbox = new IncidentReportHandler.BoundingBox();
                bbox.MaxPoint = new IncidentReportHandler.MapPoint();
                bbox.MinPoint = new IncidentReportHandler.MapPoint();
                if (dt2_5 != null)
                {
                    if (dt2_5.Rows.Count > 0)
                    {
                        // y is stored as latitude and x as longitude; with no event row, the
                        // centre keeps MapPoint's initial values.
                        mapCenter.Latitude = Convert.ToDouble(dt2_5.Rows[0]["y"]);
                        mapCenter.Longitude = Convert.ToDouble(dt2_5.Rows[0]["x"]);
                    }
                }

                if (dt4 != null && dt4.Rows.Count > 0)
                {
                    // Row 1 is the latitude half-span and row 0 the longitude half-span: a centre
                    // of lat 40, lon 20 with offsets 0.005 and 0.01 gives min (39.995, 19.99) and
                    // max (40.005, 20.01).
                    bbox.MinPoint.Latitude = mapCenter.Latitude - Convert.ToDouble(dt4.Rows[1]["ParamValue"]);
                    bbox.MinPoint.Longitude = mapCenter.Longitude - Convert.ToDouble(dt4.Rows[0]["ParamValue"]);
                    bbox.MaxPoint.Latitude = mapCenter.Latitude + Convert.ToDouble(dt4.Rows[1]["ParamValue"]);
                    bbox.MaxPoint.Longitude = mapCenter.Longitude + Convert.ToDouble(dt4.Rows[0]["ParamValue"]);
                }
                model.bbox = bbox;



                model.latitude = mapCenter.Latitude;
                model.longitude = mapCenter.Longitude;
                model.type = (dt2_5 != null && dt2_5.Rows.Count > 0) ? dt2_5.Rows[0]["eventTypeId"] : null;
                model.subtype = (dt2_5 != null && dt2_5.Rows.Count > 0) ? dt2_5.Rows[0]["eventSubtypeId"] : null;

                DataTable report = wsM.GetIncidentReport(_dtMyDataTable.Rows[0]["ActivationID"].ToString());

                // A WMS GetMap request whose bbox is written as minLon,minLat,maxLon,maxLat, with
                // the size, layers and base URL taken from dt5.
                string url = model.url + "?service=WMS&request=GetMap&version=1.1.1&transparent=false&format=image/png&tiled=true&%20SRS=EPSG:900913&layers=" + model.layers + "&styles=&width=" + model.width + "&height=" + model.height + "&bbox=" + model.bbox.MinPoint.Longitude + "," + model.bbox.MinPoint.Latitude + "," + model.bbox.MaxPoint.Longitude + "," + model.bbox.MaxPoint.Latitude;

                System.Net.WebClient wcf = new System.Net.WebClient();

                var second2Data = wcf.DownloadData(url);
                var base64String = GetBase64(second2Data);

                var image = new Bitmap(DownloadImageFromUrl(url));
                Bitmap newimage = image;
                if (model.type != null)
                {
                // The icon file name comes from the event type and subtype; it is drawn at half
                // the map width and height, so on an 800x600 map its top-left corner sits at (400,
                // 300).
                var mainimg = _context.Server.MapPath("./UI/images/types/gartatro/events/") + (string)wsIcon.GetEventIcon(model.type, model.subtype) + ".gif";
                Bitmap bigImg = new Bitmap(mainimg);
                newimage = Superimpose(image, bigImg, Convert.ToInt32(model.width) / 2, Convert.ToInt32(model.height) / 2);
                }
                byte[] b = ImageToByte(newimage);

                var base64StringMap = GetBase64(b);
                // The map data URI is wrapped in an img tag so it can replace the {mapImage}
                // placeholder directly.
                base64StringMap = "<img src='" + base64StringMap + "'>";

                DataTable dt;
                byte[] bytes;
                if (report != null && report.Rows.Count > 0)
                {

                    // With an empty allowed-tag list every tag is stripped, and KeepChildNodes
                    // keeps the text inside removed tags, so report values are inserted as text
                    // only.
                    HtmlSanitizer sanitizer = new HtmlSanitizer(new List<string>(), null, null, null, null);
                    sanitizer.KeepChildNodes = true;

                    // Matches placeholders such as {RES_Title}; "Title" is looked up in the
                    // IncidentReport global resources, and the key itself is used when no entry
                    // exists.
                    string pattern = @"\{RES_([a-zA-Z]+)\}";

                    foreach (string key in Regex.Matches(xmlPath, pattern).Cast<Match>().Select(match => match.Groups[1].Value))
                    {
                        string value = (string)HttpContext.GetGlobalResourceObject("IncidentReport", key);
                        xmlPath = xmlPath.Replace("{RES_" + key + "}", value ?? key);
                    }
                    foreach (DataColumn d in report.Columns)
                    {

                        // Each {ColumnName} placeholder gets that column's sanitized value from
                        // row 0; Field<String> requires string-typed columns, and a DBNull becomes
                        // an empty string.
                        xmlPath = xmlPath.Replace("{" + d.ColumnName + "}", sanitizer.Sanitize(report.Rows[0].Field<String>(d.ColumnName) ?? ""));

                    }

                    xmlPath = xmlPath.Replace("{mapImage}", base64StringMap);
                    // The event icon has already been drawn onto the map image, so its own
                    // placeholder is simply cleared.
                    xmlPath = xmlPath.Replace("{eventIcon}", "");
                }
                else
                {
                    // With no report row, the whole template is replaced by the word "error", and
                    // the snapshot replacement below then finds nothing to change.
                    xmlPath = "error";
                }

                bytes = new byte[0];

                    //---------SNAPSHOT IMAGES----------
                    dt = _ws.GetSnapshotIncidentReport(_dtMyDataTable.Rows[0]["ActivationID"].ToString());
                    // Row 1 supplies the thumbnail width and row 0 the height, again read by
                    // position.
                    DataTable dt7 = _ws.GetSnapshotProperty();

                    
                   
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow dtRow2 in dt.Rows)
                        {
                            // Each snapshot's ParameterValue must hold image bytes; every one is
                            // scaled to the configured thumbnail size and turned into a data URI.
                            bytes = MakeThumbnail(dtRow2["ParameterValue"] as byte[], Convert.ToInt32(dt7.Rows[1]["ParamValue"]), Convert.ToInt32(dt7.Rows[0]["ParamValue"]));
                            string base64StringMap2 = GetBase64(bytes);
                            snapshotList.Add(base64StringMap2);
                        }

                        string snapshotResult = "";
                        foreach (string s in snapshotList)
                        {

                            // A <br> after each image stacks the snapshots vertically in the order
                            // the rows were returned.
                            snapshotResult = snapshotResult + "<img src='" + s + "'><br>";
                        }
                        xmlPath = xmlPath.Replace("{snapshot}", snapshotResult);
                    }
                    else
                    {
                        // Clears the placeholder so that the literal {snapshot} text does not
                        // appear in the document.
                        xmlPath = xmlPath.Replace("{snapshot}", "");
                    }

                   
                    //--------------End Snapshot----------------

                SaveDOCX("testfile", xmlPath, true);

                   
                    // ms is created near the top of the method and never reassigned; SaveDOCX ends
                    // the response before this check is reached.
                    if (ms != null) {
                        return true;
                    } else 
                    {
                        return false;
                    }
            
               

#endregion
        }

       
    }
}
