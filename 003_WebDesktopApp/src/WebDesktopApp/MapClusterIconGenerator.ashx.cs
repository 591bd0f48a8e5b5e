/*
 * Builds PNG map marker images on the fly with System.Drawing and returns them to the browser.
 * Each image is put together from template images, query-string parameters and lookups from
 * configuration web services. ProcessRequest first checks clustertype, then types, and otherwise
 * falls through to the layered single-object marker; the clustertype values cover centroid flow
 * rings and bar markers, event markers and popup icons. Most paths share the same helpers:
 * ScaleImage fits templates into fixed boxes, ChangeColor repaints a placeholder colour,
 * Superimpose stacks badges, and MapPathInFolder turns request-supplied names into file paths.
 * Colour tables, the icon-view mask and the alarm resize factor are loaded lazily into instance
 * fields and kept as long as the handler instance lives, which reports itself reusable. The
 * finished bitmap is encoded as PNG, written to the response and disposed.
 */
namespace WebDesktopApp
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Braroro.Omnia.Common.ImageMaker;
    using WebDesktopApp.Classes;
    using WebDesktopApp.WS_Configuration;
    using WebDesktopApp.WS_Gartatro;
    using System.Drawing.Text;

    /// <summary>
    /// HTTP handler whose fields hold only lookup caches filled on first use; all per-request
    /// values live in locals of ProcessRequest.
    /// </summary>
    public class MapClusterIconGenerator : OmniaBaseHandler
    {
        /// <summary>
        /// Operation-mode rows per object type, filled by GetOperationModeMapIcons the first time a
        /// type is asked for. Because the handler is reusable, entries stay for later requests on
        /// the same instance, including a null result stored as-is.
        /// </summary>
        private Dictionary<string, DataTable> _operationModeMapIcons = new Dictionary<string, DataTable>();
        /// <summary>
        /// Status rows per object type, filled by GetStatusMapIcons in the same lazy way and read
        /// by GetColorStatusById.
        /// </summary>
        private Dictionary<string, DataTable> _statusMapIcons = new Dictionary<string, DataTable>();
        /// <summary>
        /// Error-severity rows, loaded once by GetErrorSeverityMapIcons; null means the service has
        /// not been asked yet or returned nothing.
        /// </summary>
        private DataTable _errorSeverityMapIcons;
        /// <summary>
        /// Backing field for MapIconsMask; while it holds 0 the getter asks the system parameter
        /// again.
        /// </summary>
        private EnumMapIconsMask _mapIconsMask;
        /// <summary>
        /// The -1 start value is the "not read yet" marker tested by the AlarmIconResize getter.
        /// </summary>
        private double _alarmIconResize = -1; // cache AlarmIconResize value

        #region private methods
        /// <summary>
        /// Returning true lets ASP.NET keep the instance, so the cache fields above outlive a
        /// single request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Scale factor for the overlay badges in the single-object path, read from the
        /// AlarmIconResize system parameter on first use, with "1" as the default passed to the
        /// service.
        /// </summary>
        private double AlarmIconResize
        {
            get
            {
                if (_alarmIconResize == -1)
                {
                    WS_Configuration.WS_Configuration WSC = new WS_Configuration.WS_Configuration();
                    // Commas become dots and the value is parsed with the invariant culture, so
                    // "1,5" and "1.5" both give 1.5; anything unparsable falls back to 1 below.
                    if (!double.TryParse(WSC.GetParameterValueFromSystemParameters("AlarmIconResize", "1").Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out _alarmIconResize))
                    {
                        _alarmIconResize = 1;
                    }
                }
                return _alarmIconResize;
            }
        }

        /// <summary>
        /// Writes exactly one PNG per request. On a cache miss the bitmap is built by the branch
        /// chosen from clustertype, types or neither, and then encoded at the end. A clustertype
        /// value that none of the branches recognises leaves bmp null before encoding.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            System.Drawing.Bitmap bmp = null;

            // The whole raw query string is the cache key, so requests that differ only in
            // parameter order or in an extra parameter use different entries.
            string key = context.Request.QueryString.ToString();

            // A hit skips all drawing and goes straight to encoding and writing the response.
            bmp = (System.Drawing.Bitmap)context.Cache.Get(key);

            if (bmp == null)
            {
                if (context.Request["clustertype"] != null)
                {
                    // "centroids" with a groups parameter draws a flow ring for a set of zones;
                    // without groups it draws the small two-bar marker further down.
                    if ("centroids".Equals(context.Request["clustertype"].ToString()))
                    {
                        if (context.Request["groups"] != null)
                        {
                            // Each -2 default stays when its parameter is missing or not an
                            // integer, because every parse below has its own empty catch.
                            int id = -2;
                            int scid = -2;
                            int daytypeid = -2;
                            int count = -2;
                            string name = "";
                            DateTime enddate = DateTime.Now;
                            try
                            {
                                id = int.Parse(context.Request["id"]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                scid = int.Parse(context.Request["scid"]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                daytypeid = int.Parse(context.Request["daytypeid"]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                count = int.Parse(context.Request["count"]);
                            }
                            catch
                            {

                            }
                            try
                            {
                                name = context.Request["name"].ToString();
                            }
                            catch
                            {

                            }

                            // A value with '-' after its first character is parsed as a full date;
                            // otherwise the whole value is read as a year and becomes 1 January of
                            // that year. Any failure keeps DateTime.Now.
                            try
                            {
                                if (!string.IsNullOrEmpty(context.Request["enddate"]))
                                {
                                    if (context.Request["enddate"].IndexOf("-") > 0)
                                    {
                                        enddate = DateTime.Parse(context.Request["enddate"]);
                                    }
                                    else
                                        enddate = new DateTime(int.Parse(context.Request["enddate"]), 1, 1);
                                }
                            }
                            catch
                            {

                            }

                            // Flow rows for this id/scid/daytypeid/enddate tuple; null when the
                            // service call failed and nothing is cached under the key.
                            DataTable dtCentroidRelationsFlows = CentroidCache(id, scid, daytypeid, enddate);
                            
                            // ulaza will hold flow from group zones to outside zones, izlaza flow
                            // from outside into the group, unutar flow with both ends in the
                            // group; all stay 0 when there is no data.
                            decimal izlaza = 0;
                            decimal ulaza = 0;
                            decimal unutar = 0;

                            if (dtCentroidRelationsFlows != null && context.Request["groups"] != null)
                            {
                                try
                                {

                                    // groups is an LZ-string list of zone ids, compressed for use
                                    // in a URI and separated by commas. A decode or int.Parse
                                    // failure jumps to the catch, so totals not yet assigned stay
                                    // 0 while earlier ones keep their sums.
                                    string[] lista = LZString.LZString.decompressFromEncodedURIComponent(context.Request["groups"]).Split(',');
                                    int[] centroidInts = Array.ConvertAll(lista, s => int.Parse(s));

                                    // Example: group {1,2} with rows 1→3 flow 10, 4→2 flow 5 and
                                    // 1→2 flow 7 gives ulaza 10, izlaza 5, unutar 7. Field<float>
                                    // requires the flow column to hold float values.
                                    ulaza = (decimal)dtCentroidRelationsFlows.AsEnumerable().Where(d => centroidInts.Contains(d.Field<int>("ID_ZONE_ORG")) && !centroidInts.Contains(d.Field<int>("ID_ZONE_DST"))).Select(d => d.Field<float>("flow")).Sum();
                                    izlaza = (decimal)dtCentroidRelationsFlows.AsEnumerable().Where(d => centroidInts.Contains(d.Field<int>("ID_ZONE_DST")) && !centroidInts.Contains(d.Field<int>("ID_ZONE_ORG"))).Select(d => d.Field<float>("flow")).Sum();
                                    unutar = (decimal)dtCentroidRelationsFlows.AsEnumerable().Where(d => centroidInts.Contains(d.Field<int>("ID_ZONE_DST")) && centroidInts.Contains(d.Field<int>("ID_ZONE_ORG"))).Select(d => d.Field<float>("flow")).Sum();
                                    
                                }
                                catch (Exception ex)
                                {
                                    var texx = ex.Message;
                                }
                            }
                            
                            // W is the diameter of the white centre disc and R the width of the
                            // ring around it; both are in pixels.
                            int W = 60;
                            int R = 10;

                            var flowovi = izlaza + ulaza + unutar;

                            int velicina = W;

                            // With no flow the icon stays 60 px. Otherwise its side grows with
                            // count: R2 = trunc(20·sqrt(ln count)), made even, plus W+2R.
                            // Examples: count 100 → 42 → 122 px; count 10 → 30 → 110 px; count 1 →
                            // 0 → 80 px. Both non-zero branches use the same formula.
                            if (flowovi == 0)
                            {
                                velicina = W;
                            }
                            else if (izlaza == 0 && ulaza == 0 && unutar > 0)
                            {
                                int R2 = (int)(((double)20) * Math.Sqrt(Math.Log(count)));

                                // An odd R2 is bumped up by one so velicina stays even, and
                                // velicina/2 then centres the 80 px and 60 px circles on whole
                                // pixels.
                                if (R2 % 2 != 0) R2 = R2 + 1;
                            
                                velicina = W + 2*R + R2;
                            }
                            else
                            {
                                int R2 = (int)(((double)20) * Math.Sqrt(Math.Log(count)));

                                if (R2 % 2 != 0) R2 = R2 + 1;

                                velicina = W + 2*R + R2;
                            }

                            bmp = new System.Drawing.Bitmap(velicina, velicina);
                            System.Drawing.Graphics gr = System.Drawing.Graphics.FromImage(bmp);
                           
                            // The rectangle is one pixel smaller than the bitmap so the right and
                            // bottom edges of ellipses and pies fall inside it.
                            System.Drawing.Rectangle rec = new Rectangle(0, 0, velicina - 1, velicina - 1);

                            // GDI+ measures angles clockwise from the positive x axis, so 90
                            // starts the first sector at the bottom of the circle.
                            float startAngle = 90.0F;
                            float[] sweepAngle = new float[3];

                            // No flow at all: a plain #C7C7C7 disc with black text, sized 60 px by
                            // the step above.
                            if (flowovi == 0)
                            {
                                System.Drawing.Brush br1 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#C7C7C7"));

                                gr.FillEllipse(br1, rec);
                                gr.Flush();

                                Brush brushTT2 = new SolidBrush(Color.Black);
                                var stringFormatAl = new StringFormat();
                                stringFormatAl.LineAlignment = StringAlignment.Center;
                                stringFormatAl.Alignment = StringAlignment.Center;

                                var centrTextPater = RectangleF.Empty;
                                var centrTextBroj = RectangleF.Empty;

                                var fontSizePater = 16;
                                var realDistanceTextFromC = 24;

                                // With a name, the name sits in a 60×50 box starting 16 px above
                                // centre, and the count shrinks to 12 pt and moves to a box
                                // starting 36 px above centre so the two do not overlap.
                                if (name != string.Empty)
                                {
                                    centrTextPater = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - 16, W, 50);

                                    // Names longer than 6 characters use 6 pt, others 8 pt; names
                                    // over 10 characters are cut to 10 plus "...". Example: a
                                    // 14-character name is drawn as its first 10 characters and
                                    // "..." at 6 pt.
                                    int nameFontSize = name.Length > 6 ? 6 : 8;
                                    name = name.Length > 10 ? name.Substring(0, 10) + "..." : name;

                                    gr.DrawString(string.Format("{0}", name), new System.Drawing.Font("Arial", nameFontSize, FontStyle.Bold), brushTT2, centrTextPater, stringFormatAl);
                                    fontSizePater = 12;
                                    realDistanceTextFromC = 36;
                                }
                                
                                // The box is 50 px tall, so a top of centre−24 centres the count 1
                                // px below the middle. A top of centre−36 centres it 11 px above
                                // the middle, above a name centred 9 px below.
                                centrTextBroj = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - realDistanceTextFromC, W, 50);

                                gr.DrawString(string.Format("{0}", count), new System.Drawing.Font("Arial", fontSizePater, FontStyle.Bold), brushTT2, centrTextBroj, stringFormatAl);
                                
                                // With no argument, MakeTransparent clears the bitmap's default
                                // transparent colour instead of a colour chosen here.
                                bmp.MakeTransparent();
                            }
                            else if (izlaza == 0 && ulaza == 0 && unutar > 0)
                            {
                                // Only internal flow: a white outer disc, a gray 80 px ring and a
                                // white 60 px disc. Turning gray transparent at the end leaves a
                                // white halo and a white centre with a transparent gap R wide
                                // between them.
                                System.Drawing.Brush br2 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#FFFFFF"));
                                gr.FillEllipse(br2, rec);


                                // Centred square of side W+2R = 80; with velicina 110 its top-left
                                // corner is 55−40 = 15.
                                System.Drawing.RectangleF grayRec = new System.Drawing.RectangleF(velicina / 2 - (W + 2 * R) / 2, velicina / 2 - (W + 2 * R) / 2, W + 2 * R, W + 2 * R);
                                gr.FillEllipse(Brushes.Gray, grayRec);
                                gr.Flush();

                                System.Drawing.RectangleF recc = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - W / 2, W, W);

                                gr.FillEllipse(Brushes.White, recc);
                                gr.Flush();

                                System.Drawing.Brush br1 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#00579A"));
                                System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                                drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                                drawFormat.Alignment = System.Drawing.StringAlignment.Center;

                                int realFontSize = 16;
                                int realDistanceTextFromCentre = 24;

                                if (name != string.Empty)
                                {
                                    System.Drawing.RectangleF centrTextPater = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - 16, W, 50);

                                    int nameFontSize = name.Length > 6 ? 6 : 8;
                                    name = name.Length > 10 ? name.Substring(0, 10) + "..." : name;

                                    gr.DrawString(string.Format("{0}", name), new System.Drawing.Font("Arial", nameFontSize, FontStyle.Bold), br1, centrTextPater, drawFormat);

                                    realFontSize = 12;
                                    realDistanceTextFromCentre = 36;
                                }

                                System.Drawing.RectangleF centrText = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - realDistanceTextFromCentre, W, 50);

                                gr.DrawString(string.Format("{0}", count), new System.Drawing.Font("Arial", realFontSize, FontStyle.Bold), br1, centrText, drawFormat);
                                
                                // Only pixels exactly equal to Color.Gray, the colour of
                                // Brushes.Gray, become transparent; anti-aliased edge pixels in
                                // other shades stay as drawn.
                                bmp.MakeTransparent(Color.Gray);
                            }
                            else
                            {
                                // Mixed flow: the gray background fills the corners outside the
                                // pie and is cleared by MakeTransparent(Color.Gray) at the end.
                                gr.FillRectangle(Brushes.Gray, rec);

                                // Sweeps are proportional to the totals. Example: izlaza 30, ulaza
                                // 50, unutar 20 give 108°, 180° and 72°, drawn in #F69222, #00579A
                                // and #FFFFFF in that order from the bottom, clockwise.
                                sweepAngle[0] = (float)((izlaza / flowovi) * 360);
                                sweepAngle[1] = (float)((ulaza / flowovi) * 360);
                                sweepAngle[2] = (float)((unutar / flowovi) * 360);

                                for (int i = 0; i < 3; i++)
                                {
                                    float sweep = sweepAngle[i];
                                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                                    string boja = "#F69222";

                                    if (i == 1)
                                        boja = "#00579A";
                                    else if (i == 2)
                                        boja = "#FFFFFF";

                                    System.Drawing.Brush brPie = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(boja));

                                    // Each sector is filled and then outlined with a 1 px gray
                                    // pen; the outlines are also cleared at the end, leaving thin
                                    // transparent gaps between sectors.
                                    gr.FillPie(brPie, rec, (float)startAngle, sweep);

                                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    System.Drawing.Pen graypen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);

                                    gr.DrawPie(graypen, rec, (float)startAngle, sweep);

                                    // The next sector starts where this one ended; the three
                                    // sweeps add up to 360 because they share the denominator
                                    // flowovi.
                                    startAngle = startAngle + sweep;
                                }

                                // The gray ring and white disc cover the middle of the pie, so the
                                // sector colours show only in an outer band R2/2 px wide (velicina
                                // = 80 + R2).
                                System.Drawing.RectangleF grayRec = new System.Drawing.RectangleF(velicina / 2 - (W + 2 * R) / 2, velicina / 2 - (W + 2 * R) / 2, W + 2 * R, W + 2 * R);
                                gr.FillEllipse(Brushes.Gray, grayRec);
                                gr.Flush();

                                System.Drawing.RectangleF recc = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - W / 2, W, W);

                                gr.FillEllipse(Brushes.White, recc);
                                gr.Flush();

                                System.Drawing.Brush br1 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#00579A"));
                                System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                                drawFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                                drawFormat.Alignment = System.Drawing.StringAlignment.Center;

                                int fontSize = 16;
                                int realDistanceTextFromCentroids = 24;

                                if (name != string.Empty)
                                {

                                    System.Drawing.RectangleF centrTextPater = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - 16, W, 50);

                                    // This path switches font size at 7 characters and uses 5 pt
                                    // or 7 pt, smaller than the two branches above.
                                    int nameFontSize = name.Length > 7 ? 5 : 7;
                                    name = name.Length > 10 ? name.Substring(0, 10) + "..." : name;

                                    gr.DrawString(string.Format("{0}", name), new System.Drawing.Font("Arial", nameFontSize, FontStyle.Bold), br1, centrTextPater, drawFormat);
                                    fontSize = 12;
                                    realDistanceTextFromCentroids = 36;
                                }

                                System.Drawing.RectangleF centrText = new System.Drawing.RectangleF(velicina / 2 - W / 2, velicina / 2 - realDistanceTextFromCentroids, W, 50);

                                gr.DrawString(string.Format("{0}", count), new System.Drawing.Font("Arial", fontSize, FontStyle.Bold), br1, centrText, drawFormat);
                                
                                bmp.MakeTransparent(Color.Gray);
                            }

                            
                            gr.Flush();
                        }
                        else
                        {
                            // Bar marker: flows carries two counts as "a,b" and selected turns the
                            // border green.
                            int cntAlarmNew = -1;
                            int cntAlarmUnNew = -1;
                            string flows = context.Request["flows"];
                            string selectedStr = context.Request["selected"];
                            string newColor2 = "#FFFFFF";
                            bool selected = false;
                            if (!string.IsNullOrEmpty(selectedStr))
                            {
                                try
                                {
                                    selected = Boolean.Parse(selectedStr);
                                }
                                catch
                                {

                                }
                            }
                            if (!string.IsNullOrEmpty(flows))
                            {
                                // Only exactly two comma-separated items are used; any other shape
                                // leaves both counts at -1 and the marker is drawn grey without
                                // bars.
                                string[] flowsItems = flows.Split(new char[] { ',' });

                                if (flowsItems.Length == 2)
                                {
                                    try
                                    {
                                        cntAlarmNew = int.Parse(flowsItems[0]);
                                        // A zero count becomes 1 so each bar stays visible and the
                                        // sum used below is never zero; "0,0" gives two bars of 11
                                        // px.
                                        if (cntAlarmNew == 0)
                                        {
                                            cntAlarmNew = 1;
                                        }
                                        // If the first item parses and the second does not,
                                        // cntAlarmNew keeps its value but cntAlarmUnNew stays -1,
                                        // so the check below still picks the grey branch.
                                        cntAlarmUnNew = int.Parse(flowsItems[1]);
                                        if (cntAlarmUnNew == 0)
                                        {
                                            cntAlarmUnNew = 1;
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            // The template is loaded from the application folder and fitted into a
                            // 32×37 box; ScaleImage keeps the aspect ratio, so a smaller side is
                            // possible.
                            System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/marker2.png"));
                            bmp2 = ScaleImage(32, 37, bmp2);

                            Graphics gr2 = Graphics.FromImage(bmp2);

                            gr2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                            // Both counts known: the placeholder colour becomes white (green when
                            // selected) and two bars are drawn.
                            if (cntAlarmNew != -1 && cntAlarmUnNew != -1)
                            {
                                if (selected)
                                    newColor2 = "#00FF00";
                                else
                                    newColor2 = "#FFFFFF";

                                Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);

                                // ChangeColor repaints every pixel whose RGB is exactly (0,38,255)
                                // and copies all others unchanged; the same placeholder is used
                                // for every marker template in this handler.
                                bmp2 = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, bmp2);

                                // Bar heights are each count's share of 22 px, rounded up.
                                // Example: counts 3 and 1 give ceil(16.5) = 17 and ceil(5.5) = 6;
                                // the two heights can add up to 23.
                                int newAlarmHeight = (int)(Math.Ceiling(((double)cntAlarmNew / ((double)cntAlarmNew + (double)cntAlarmUnNew)) * 22));
                                int unnewAlarmHeight = (int)(Math.Ceiling(((double)cntAlarmUnNew / ((double)cntAlarmNew + (double)cntAlarmUnNew)) * 22));

                                using (Graphics g = Graphics.FromImage(bmp2))
                                {
                                    using (System.Drawing.SolidBrush brHolder2 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#F69222")))
                                    {
                                        // Both bars are 9 px wide and end at y = 27 (5 + 22), so
                                        // each grows upward from a shared baseline; the left one
                                        // starts at x 6, the right one at x 17.
                                        g.FillRectangle(brHolder2, 6, 5 + 22 - newAlarmHeight, 9, newAlarmHeight);
                                    }
                                    using (System.Drawing.SolidBrush brHolder2 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#00579A")))
                                    {
                                        g.FillRectangle(brHolder2, 17, 5 + 22 - unnewAlarmHeight, 9, unnewAlarmHeight);
                                    }
                                }
                            }
                            else
                            {
                                // Counts missing or unusable: the placeholder turns #C7C7C7, or
                                // green when selected, and no bars are drawn.
                                if (selected)
                                    newColor2 = "#00FF00";
                                else
                                    newColor2 = "#C7C7C7";

                                Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);

                                bmp2 = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, bmp2);
                            }
                            bmp = bmp2;
                        }
                    }
                    else if("misticeventmodels".Equals(context.Request["clustertype"].ToString()))
                    {
                        // Event-model marker: a grey or green recoloured marker with an event-type
                        // icon on top.
                        string selectedStr = context.Request["selected"];
                        string newColor2 = "#FFFFFF";
                        bool selected = false;
                        if (!string.IsNullOrEmpty(selectedStr))
                        {
                            try
                            {
                                selected = Boolean.Parse(selectedStr);
                            }
                            catch
                            {

                            }
                        }

                        System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/marker2.png"));
                        bmp2 = ScaleImage(32, 37, bmp2);
                        Graphics gr2 = Graphics.FromImage(bmp2);
                        gr2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                        if (selected)
                            newColor2 = "#00FF00";
                        else
                            newColor2 = "#C7C7C7";

                        Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);

                        bmp2 = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, bmp2);

                        // warning.png is the default; an itype GIF replaces it only when the file
                        // exists in the events folder.
                        string pathimageico2 = context.Server.MapPath("./UI/images/types/warning.png");

                        if (!string.IsNullOrEmpty(context.Request["itype"]))
                        {
                            // MapPathInFolder throws ArgumentException when itype + ".gif"
                            // resolves outside the events folder; nothing in this branch catches
                            // it.
                            string eventIconPath = MapPathInFolder(context.Server, "./UI/images/types/gartatro/events/", context.Request["itype"] + ".gif");
                            if (System.IO.File.Exists(eventIconPath))
                            {
                                pathimageico2 = eventIconPath;
                            }
                        }
                        System.Drawing.Bitmap bmp02 = new System.Drawing.Bitmap(pathimageico2);
                        // The event icon is fitted into 23×23 and placed at (4,4) inside the 32 px
                        // marker.
                        System.Drawing.Bitmap bmpsmall2 = ScaleImage(23, 23, bmp02); 

                        // Superimpose also makes the small bitmap's default transparent colour
                        // transparent before drawing it.
                        Superimpose(bmp2, bmpsmall2, 4, 4);

                        bmpsmall2.Dispose();
                        bmp02.Dispose();

                        bmp = bmp2;
                    }
                    else if ("misticevents".Equals(context.Request["clustertype"].ToString()))
                    {
                        // Severities 1–10 map to the ramp in GetColorByEventSeverity;
                        // Convert.ToInt32 turns a missing severity (null) into 0, which gives
                        // #FFFFFF.
                        string newColor2 = GetColorByEventSeverity(Convert.ToInt32(context.Request["severity"]));

                        string where = "";

                        if (context.Request["where"] != null)
                        {
                            where = context.Request["where"];
                        }

                        System.Drawing.Bitmap bmp2 = null;

                        // where picks the template: "center" uses markerAll, "lane" uses
                        // markerLaneContainer, and anything else, including a missing value, uses
                        // marker2.
                        if (where == "center")
                        {
                            bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/markerAll.png"));
                        }
                        else if (where == "lane")
                        {
                            bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/markerLaneContainer.png"));
                        }
                        else
                        {
                            bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/marker2.png"));
                        }

                        bmp2 = ScaleImage(32, 37, bmp2);
                        Graphics gr2 = Graphics.FromImage(bmp2);
                        gr2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                        Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);
  
                        // The lane container keeps its own colours; only the other templates get
                        // the severity colour.
                        if (where != "lane")
                        {
                            bmp2 = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, bmp2);
                        }

                        string pathimageico2 = context.Server.MapPath("./UI/images/types/warning.png");

                        // Lanes use markerLane.png when it exists, otherwise warning.png; itype is
                        // ignored for lanes.
                        if (where == "lane")
                        {
                            if (System.IO.File.Exists(context.Server.MapPath("./UI/images/types/markerLane.png")))
                            {
                                pathimageico2 = context.Server.MapPath("./UI/images/types/markerLane.png");
                            }
                        }
                        else if (!string.IsNullOrEmpty(context.Request["itype"]))
                        {
                            string eventIconPath = MapPathInFolder(context.Server, "./UI/images/types/gartatro/events/", context.Request["itype"] + ".gif");
                            if (System.IO.File.Exists(eventIconPath))
                            {
                                pathimageico2 = eventIconPath;
                            }
                        }

                        System.Drawing.Bitmap bmp02 = new System.Drawing.Bitmap(pathimageico2);
                        System.Drawing.Bitmap bmpsmall2;
                        // Event icons here fit 24×24, one pixel more than in the event-model
                        // branch.
                        bmpsmall2 = ScaleImage(24, 24, bmp02);

                        Superimpose(bmp2, bmpsmall2, 4, 4);

                        // startDate is read without a guard, so the request must carry a value
                        // Convert.ToDateTime accepts. A start in the future adds an 18×18 planned
                        // badge at (16,0), the top-right of the marker.
                        if (Convert.ToDateTime(context.Request["startDate"].ToString()) > DateTime.Now)
                        {
                            System.Drawing.Bitmap bmp_planned = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/gartatro/events/evt-planned.png"));
                            System.Drawing.Bitmap bmp_planned_small = ScaleImage(18, 18, bmp_planned);

                            Color replacedColor = System.Drawing.ColorTranslator.FromHtml("#C7C7C7");

                            bmp02 = ChangeColor(System.Drawing.ColorTranslator.FromHtml("#0050FF"), replacedColor, bmp_planned_small);

                            Superimpose(bmp2, bmp_planned_small, 16, 0);

                            bmp_planned_small.Dispose();
                            bmp_planned.Dispose();
                        }

                        // endDate is optional: a missing or unparsable value leaves null and no
                        // red badge is drawn.
                        DateTime? endDateTime = null;
                        try
                        {
                            endDateTime = Convert.ToDateTime(context.Request["endDate"].ToString());
                        }
                        catch { }

                        // An end already in the past adds the red badge at the same (16,0) spot;
                        // when both badges apply, this one is drawn last and ends up on top.
                        if (endDateTime != null && endDateTime < DateTime.Now)
                        {
                            System.Drawing.Bitmap bmp_planned = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/gartatro/events/evt_planned_red.png"));
                            System.Drawing.Bitmap bmp_planned_small = ScaleImage(18, 18, bmp_planned);

                            Color replacedColor = System.Drawing.ColorTranslator.FromHtml("#C7C7C7");

                            Color newC = System.Drawing.ColorTranslator.FromHtml("#C7C7C7");

                            bmp02 = ChangeColor(replacedColor, newC, bmp_planned_small);

                            Superimpose(bmp2, bmp_planned_small, 16, 0);

                            bmp_planned_small.Dispose();
                            bmp_planned.Dispose();
                        }

                        // valid must be present; any value other than "1" redraws the marker at
                        // 60% opacity, so a fully opaque pixel with alpha 255 ends up at about
                        // 153.
                        if (context.Request["valid"].ToString() != "1")
                        {
                            bmp2 = (Bitmap)this.SetImageOpacity(bmp2, .6F);
                        }

                        bmpsmall2.Dispose();
                        bmp02.Dispose();

                        bmp = bmp2;
                    }
                    else if("popupicon".Equals(context.Request["clustertype"].ToString()))
                    {
                        // condition must be an integer, or int.Parse throws. type names a PNG in
                        // the clusterpopup folder, resolved through MapPathInFolder so it cannot
                        // point outside that folder.
                        int cond = int.Parse(context.Request["condition"]);
                        System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(MapPathInFolder(context.Server, "./UI/images/types/clusterpopup/", context.Request["type"] + ".png"));

                        string newColor2 = "";

                        // Tunnels take their colour from the configured status list; every other
                        // type uses the fixed condition palette.
                        if (context.Request["type"] == "tunnel")
                        {
                            newColor2 = GetColorStatusById(context.Request["type"], cond);
                        }
                        else
                        {
                            newColor2 = GetColorByCondition(cond);
                        }

                        Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);

                        // Popup templates use pure green (0,255,0) as their placeholder, unlike
                        // the (0,38,255) used by the marker templates.
                        bmp2 = ChangeColor(System.Drawing.Color.FromArgb(0, 255, 0), newColor, bmp2);

                        System.Drawing.Bitmap bmpsmall2;

                        // The recoloured image is fitted into 18×18; the full-size copy is
                        // disposed and only the scaled one is returned.
                        bmpsmall2 = ScaleImage(18, 18, bmp2);

                        bmp2.Dispose();

                        bmp2 = null;

                        bmp = bmpsmall2;

                    }
                }
                else if (context.Request["types"] != null)
                {
                    // Multi-type cluster: types is a JSON array of objects with type, condition
                    // and objects fields, one pie sector and one icon per entry, in array order.
                    JArray jArrayParameters = (JArray)JsonConvert.DeserializeObject(context.Request["types"]);
                    ArrayList typeImages = new ArrayList();
                    ArrayList htmlcolors = new ArrayList();
                    for (int objti = 0; objti < jArrayParameters.Count; objti++)
                    {
                        string type = jArrayParameters[objti].Value<string>("type");
                        if (type.Contains("tunnel"))
                        {
                            Console.WriteLine(type);
                        }
                        int condition = jArrayParameters[objti].Value<int>("condition");
                        string objects = jArrayParameters[objti].Value<string>("objects");

                        typeImages.Add(type);

                        // Any type name containing "tunnel" is looked up in the tunnel status
                        // list; the others use GetColorByCondition.
                        string htmlcolor = "";
                        if (type.Contains("tunnel"))
                        {
                            htmlcolor = GetColorStatusById("tunnel", condition);
                        }
                        else
                        {
                            htmlcolor = GetColorByCondition(condition);
                        }
                        htmlcolors.Add(htmlcolor);
                    }

                    // When strategies are given, their codes are folded into one, and the cluster
                    // is drawn as a strategy disc instead of a pie.
                    if (context.Request["strategies"] != null)
                    {
                        JArray jArrayStrategies = (JArray)JsonConvert.DeserializeObject(context.Request["strategies"]);
                        int maxStrategyCode = 0;
                        // Zeros are skipped until the first non-zero code, which becomes the
                        // result. After that, mixing 1 and 2 (or meeting 3) gives 3, and repeats
                        // change nothing. Examples: [1,2] → 3, [2,2] → 2, [0,1] → 1, [3,1] → 3. A
                        // first code outside 1–3 stays and maps to an empty colour.
                        for (int objti = 0; objti < jArrayStrategies.Count; objti++)
                        {
                            int strategycode = jArrayStrategies[objti].Value<int>("strategycondition");
                            if (maxStrategyCode == 0)
                            {
                                maxStrategyCode = strategycode;
                            }
                            else if (maxStrategyCode == 1)
                            {
                                if (strategycode == 2 || strategycode == 3)
                                {
                                    maxStrategyCode = 3;
                                }
                                else if (strategycode == 1)
                                {
                                    maxStrategyCode = strategycode;
                                }
                            }
                            else if (maxStrategyCode == 2)
                            {
                                if (strategycode == 1 || strategycode == 3)
                                {
                                    maxStrategyCode = 3;
                                }
                                else if (strategycode== 2)
                                {
                                    maxStrategyCode = strategycode;
                                }
                            }
                        }
                        // A non-null strategy colour makes BuildBitmap skip the pie and the type
                        // icons, so the image holds only the strategy disc and ring; an empty
                        // colour leaves it blank and transparent.
                        bmp = BuildClusterImage(context,
                            (string[])typeImages.ToArray(typeof(string)),
                            (string[])htmlcolors.ToArray(typeof(string)),
                            GetColorByStrategy(maxStrategyCode)
                            );
                    }
                    else
                    {
                        bmp = BuildClusterImage(context,
                            (string[])typeImages.ToArray(typeof(string)),
                            (string[])htmlcolors.ToArray(typeof(string))
                            );
                    }
                    // MapIconResizeAlpha scales the finished cluster, read with the current
                    // culture and limited to at most 2; zero or negative becomes 0.1. Example: a
                    // 50 px single-type cluster at 1.5 becomes 75 px.
                    double multiplyAlpha = ConfigurationManager.AppSettings["MapIconResizeAlpha"] != null ? Convert.ToDouble(ConfigurationManager.AppSettings["MapIconResizeAlpha"]) : 1;
                    if (multiplyAlpha > 2) //Ne smije da prijede dimenziju 2x od default ikone
                    {
                        multiplyAlpha = 2;
                    }
                    if (multiplyAlpha <= 0)
                    {
                        multiplyAlpha = 0.1;
                    }
                    // Clusters are square and ScaleImage keeps the aspect ratio, so the result
                    // stays square.
                    bmp = ScaleImage((int)(bmp.Width * multiplyAlpha), (int)(bmp.Height * multiplyAlpha), bmp);
                }
                else
                {
                    // Single-object marker. condition, statusid and alcondition go through
                    // int.Parse, so a present but non-numeric value throws; strategycondition is
                    // parsed leniently and -1 means no strategy.
                    int condition = 0;
                    if (context.Request["condition"] != null)
                    {
                        condition = int.Parse(context.Request["condition"]);
                    }

                    int statusId = 0;
                    if (context.Request["statusid"] != null)
                    {
                        statusId = int.Parse(context.Request["statusid"]);
                    }

                    int alCondition = 0;
                    if (context.Request["alcondition"] != null)
                    {
                        alCondition = int.Parse(context.Request["alcondition"]);
                    }

                    int strategyCode = -1;
                    if (context.Request["strategycondition"] != null)
                    {
                        try
                        {
                            strategyCode = int.Parse(context.Request["strategycondition"]);
                        }
                        catch { }
                    }
                    //Service Request

                    string srDescription = string.Empty;
                    if (context.Request["srdescription"] != null)
                    {
                        srDescription = context.Request["srdescription"].ToString();
                    }

                    string srNotes = string.Empty;
                    if (context.Request["srnotes"] != null)
                    {
                        srNotes = context.Request["srnotes"].ToString();
                    }

                    string srColor = string.Empty;
                    if (context.Request["srcolor"] != null)
                    {
                        srColor = context.Request["srcolor"].ToString();
                    }

                    // The request counts as a service request when any one of description, notes
                    // or colour is non-empty.
                    bool isServiceRequest = !string.IsNullOrEmpty(srDescription) || !string.IsNullOrEmpty(srNotes) || !string.IsNullOrEmpty(srColor);

                    //Asset Request
                    bool isAssetLinkedServiceRequest = false;
                    // TryParse leaves false for a missing or non-boolean value, selecting the
                    // normal marker template.
                    bool.TryParse(context.Request["isAssetLinkedServiceRequest"]?.ToString(), out isAssetLinkedServiceRequest);


                    // At AlarmIconResize 1 the overlay is 13×13 with offsets (3,-3). The negative
                    // y lifts the alarm badge above the marker top, which is why the canvas below
                    // gets extra height.
                    System.Tuple<int, int> overlayOffsets = new Tuple<int, int>((int)Math.Round(3 * AlarmIconResize), -(int)Math.Round(3 * AlarmIconResize));
                    System.Tuple<int, int> scOffsets = new Tuple<int, int>(18, 0);
                    System.Tuple<int, int> overlaySize = new Tuple<int, int>((int)Math.Round(13 * AlarmIconResize), (int)Math.Round(13 * AlarmIconResize)); // size in px for 100% resize
                    System.Tuple<int, int> imageDasizeh = new Tuple<int, int>(32, 47);
                    System.Tuple<int, int> minOffsets = new Tuple<int, int>(0, 0);
                    // A negative combined y offset is flipped into a downward shift for every
                    // layer: -3 becomes 3, so the marker is drawn at (0,3) and the badge at y 0.
                    System.Tuple<int, int> normalizedOffsetForTotalCanvas = new System.Tuple<int, int>(minOffsets.Item1, minOffsets.Item2 + overlayOffsets.Item2 < 0 ? (minOffsets.Item2 + overlayOffsets.Item2) * -1 : minOffsets.Item2);
                    // Width is the larger of the badge's right edge and the 32 px marker; height
                    // is 47 plus the shift. At resize 1 that is max(18+13+3, 32) = 34 by 50; at
                    // resize 2 it is 50 by 53.
                    System.Tuple<int, int> canvasSize = new Tuple<int, int>(
                        (scOffsets.Item1 + overlaySize.Item1 + overlayOffsets.Item1) > imageDasizeh.Item1 ? (scOffsets.Item1 + overlaySize.Item1 + overlayOffsets.Item1) : imageDasizeh.Item1,
                        imageDasizeh.Item2 + normalizedOffsetForTotalCanvas.Item2
                        );

                    // Icon view is possible only when the map is not clustered; && stops before
                    // IsIconView when MapIsClustered is true.
                    bool isIconView = !MapIsClustered && IsIconView(context.Request["type"]); 
                    System.Drawing.Bitmap bmpForAll = new System.Drawing.Bitmap(canvasSize.Item1, canvasSize.Item2);

                    bool showOpMode = true;
                    if (context.Request["showopmode"] != null)
                    {
                        // bool.Parse accepts only true/false in any case, and throws on anything
                        // else.
                        showOpMode = bool.Parse(context.Request["showopmode"].ToString());
                    }


                    if (context.Request["type"] == "tunnel")
                    {
                        // Tunnels always get the operation-mode badge: markerMode is recoloured
                        // when opmode is an integer, fitted to 20×20 and placed at (6, 25 +
                        // shift), which is (6,28) at resize 1.
                        System.Drawing.Bitmap opBmp = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/markerMode.png"));
                        var opmode = context.Request["opmode"];
                        if (int.TryParse(context.Request["opmode"], out int intOpMode))
                        {
                            // GetColorOperationModeByValue needs a row with this Id in the tunnel
                            // list, or the lookup throws.
                            Color newColor = System.Drawing.ColorTranslator.FromHtml(GetColorOperationModeByValue(context.Request["type"], intOpMode));
                            opBmp = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, opBmp);
                        }

                        
                        opBmp = ScaleImage(20, 20, opBmp);
                        Graphics g1 = Graphics.FromImage(opBmp);
                        g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        Superimpose(bmpForAll, opBmp, 6 + normalizedOffsetForTotalCanvas.Item1, 25 + normalizedOffsetForTotalCanvas.Item2);

                        opBmp.Dispose();
                    }

                    //If is not clustered 
                    if (isIconView && strategyCode == -1 && showOpMode)
                    {
                        // Same operation-mode badge for icon-view objects without a strategy, when
                        // showopmode allows it.
                        System.Drawing.Bitmap opBmp = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/markerMode.png"));
                        if (int.TryParse(context.Request["opmode"], out int intOpMode))
                        {
                            Color newColor = System.Drawing.ColorTranslator.FromHtml(GetColorOperationModeByValue(context.Request["type"], intOpMode));
                            opBmp = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, opBmp);
                        }
                        opBmp = ScaleImage(20, 20, opBmp);
                        Graphics g1 = Graphics.FromImage(opBmp);
                        g1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        Superimpose(bmpForAll, opBmp, 6 + normalizedOffsetForTotalCanvas.Item1, 25 + normalizedOffsetForTotalCanvas.Item2);

                        opBmp.Dispose();
                    }
                    //is asset linked service request
                    string iconPath2Load = isAssetLinkedServiceRequest ? "./UI/images/types/marker2-reversed.png" : (strategyCode != -1 ? "./UI/images/types/marker3.png" : "./UI/images/types/marker2.png");
                    // Template priority: the reversed marker for asset-linked service requests,
                    // marker3 when a strategy code is set, otherwise marker2; the result is fitted
                    // to 32×37.
                    System.Drawing.Bitmap statusBmp = new System.Drawing.Bitmap(context.Server.MapPath(iconPath2Load));
                    statusBmp = ScaleImage(32, 37, statusBmp);
                    Graphics gr = Graphics.FromImage(statusBmp);
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                    bool showOperativeStatus = true;
                    if (context.Request["showoperativestatus"] != null)
                    {
                        showOperativeStatus = bool.Parse(context.Request["showoperativestatus"].ToString());
                    }
                    //Icon border with operative status color
                    if (showOperativeStatus)
                    {
                        // Border colour priority: icon view uses the status list with statusId,
                        // and tunnels use it with condition. Any other type uses the condition
                        // palette, overridden by the strategy colour and then by the
                        // service-request colour.
                        string newColor2;
                        if (isIconView)
                        {
                            newColor2 = GetColorStatusById(context.Request["type"], statusId);
                        }
                        else
                        {
                            if (context.Request["type"] == "tunnel")
                            {
                                newColor2 = GetColorStatusById(context.Request["type"], condition);
                            }
                            else
                            {
                                newColor2 = GetColorByCondition(condition);
                                if (strategyCode != -1)
                                {
                                    newColor2 = GetColorByStrategy(strategyCode);
                                }
                                if (isServiceRequest)
                                {
                                    // A bare hex such as "1F77B4" gets a leading '#' so
                                    // ColorTranslator.FromHtml reads it as an HTML colour.
                                    newColor2 = srColor.StartsWith("#") ? srColor : "#" + srColor;
                                }
                            }
                        }
                        Color newColor = System.Drawing.ColorTranslator.FromHtml(newColor2);
                        statusBmp = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), newColor, statusBmp);

                        // The marker goes at the vertical shift (0,3 at resize 1), below the row
                        // kept free for the raised alarm badge. With showoperativestatus false the
                        // marker is not drawn at all.
                        Superimpose(bmpForAll, statusBmp, normalizedOffsetForTotalCanvas.Item1, normalizedOffsetForTotalCanvas.Item2);
                        statusBmp.Dispose();
                    }

                    //Show special icon
                    bool showOperativeStatusSpecialIcons = true;
                    if (context.Request["showoperativestatus"] != null)
                    {
                        bool.Parse(context.Request["showoperativestatus"].ToString());
                    }
                    // statusId 100 adds the shut-down icon at the top-left corner, scaled to the
                    // overlay size; ScaleImage returns null on failure, hence the check.
                    if (statusId == 100) // shutdown
                    {
                        System.Drawing.Bitmap shutdownBmp = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/functions/shut-down.png"));
                        shutdownBmp = ScaleImage(overlaySize.Item1, overlaySize.Item2, shutdownBmp);
                        if (shutdownBmp != null)
                        {
                            Superimpose(bmpForAll, shutdownBmp, 0, 0);
                            shutdownBmp.Dispose();
                        }
                    }

                    // Strategy markers get neither the type icon nor the alarm overlay.
                    if (strategyCode == -1)
                    {
                        //Show object type
                        if (showOperativeStatus)
                        {
                            string type = context.Request["type"];
                            // The type icon comes from the types folder through MapPathInFolder
                            // and is fitted to 18×18.
                            System.Drawing.Bitmap actualTypeBmp = new System.Drawing.Bitmap(MapPathInFolder(context.Server, "./UI/images/types/", context.Request["type"] + ".png"));
                            actualTypeBmp = ScaleImage(18, 18, actualTypeBmp);
                            // On the reversed asset-linked template the type icon sits 4 px lower
                            // than on the normal marker.
                            int offset_y = isAssetLinkedServiceRequest ? 11 : 7;
                            Superimpose(bmpForAll, actualTypeBmp, 7 + normalizedOffsetForTotalCanvas.Item1, offset_y + normalizedOffsetForTotalCanvas.Item2);
                            actualTypeBmp.Dispose();
                        }


                        //Show alarm condition overlay
                        if (alCondition > 0)
                        {
                            // errorseverity defaults to "0" when missing; errortype may be null
                            // and is passed on as-is.
                            var alarmIcon = GetAlarmBmp(context.Server, alCondition, isIconView, context.Request["errortype"]?.ToString(), int.Parse(context.Request["errorseverity"]?.ToString() ?? "0"));

                            // A null from GetAlarmBmp goes through ScaleImage, whose catch returns
                            // null, so the check below just leaves the overlay out.
                            alarmIcon = ScaleImage(overlaySize.Item1, overlaySize.Item2, alarmIcon);
                            if (alarmIcon != null)
                            {
                                if (showOperativeStatusSpecialIcons)
                                {
                                    // Placement follows the visible layers. With no op-mode badge
                                    // and no marker it takes the badge slot (6,28); with only the
                                    // op-mode badge, (13,18). Otherwise it goes to the top-right,
                                    // (21,0) at resize 1.
                                    if (!showOpMode && !showOperativeStatus)
                                    {
                                        Superimpose(bmpForAll, alarmIcon, 6 + normalizedOffsetForTotalCanvas.Item1, 25 + normalizedOffsetForTotalCanvas.Item2);
                                    }
                                    else if (showOpMode && !showOperativeStatus)
                                    {
                                        Superimpose(bmpForAll, alarmIcon, 13 + normalizedOffsetForTotalCanvas.Item1, 15 + normalizedOffsetForTotalCanvas.Item2);
                                    }
                                    else
                                    {
                                        Superimpose(bmpForAll, alarmIcon, scOffsets.Item1 + normalizedOffsetForTotalCanvas.Item1 + overlayOffsets.Item1, scOffsets.Item2 + normalizedOffsetForTotalCanvas.Item2 + overlayOffsets.Item2);
                                    }
                                }
                                alarmIcon.Dispose();
                            }
                        }
                    }
           
                    bmp = bmpForAll;
                    // A servicerequest type with no service-request fields returns a 1×1
                    // transparent image instead of an empty marker.
                    if (context.Request["type"] == "servicerequest" && !isServiceRequest)
                    {
                        bmp = new Bitmap(1, 1);
                    }
                }
            }

            // Whatever bitmap was cached or built is encoded as PNG into memory and sent in one
            // BinaryWrite.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            byte[] byteArray = stream.ToArray();

            context.Response.ContentType = "image/png";
            context.Response.BinaryWrite(byteArray);

            context.Response.Flush();
            // The bitmap is disposed after the response is flushed, whether it was built here or
            // came from the cache.
            bmp.Dispose();

        }

        /// <summary>
        /// Redraws img onto a new 32-bit ARGB bitmap with every alpha value multiplied by
        /// opacityvalue, through Matrix33 of an otherwise identity ColorMatrix. Example: 0.5 turns
        /// alpha 255 into about 128. img is left untouched and the caller owns the result.
        /// </summary>
        public static System.Drawing.Bitmap ChangeOpacity(System.Drawing.Image img, float opacityvalue)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb); // Determining Width and Height of Source Image
            Graphics graphics = Graphics.FromImage(bmp);
            System.Drawing.Imaging.ColorMatrix colormatrix = new System.Drawing.Imaging.ColorMatrix();
            colormatrix.Matrix33 = opacityvalue;
            System.Drawing.Imaging.ImageAttributes imgAttribute = new System.Drawing.Imaging.ImageAttributes();
            imgAttribute.SetColorMatrix(colormatrix, System.Drawing.Imaging.ColorMatrixFlag.Default,
            System.Drawing.Imaging.ColorAdjustType.Bitmap);
            graphics.DrawImage(img, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, System.Drawing.GraphicsUnit.Pixel, imgAttribute);
            graphics.Dispose();   // Releasing all resource used by graphics 
            return bmp;
        }

        /// <summary>
        /// Same alpha scaling as ChangeOpacity, but any exception returns null; ProcessRequest uses
        /// it for invalid events and MakeGIF for its frames.
        /// </summary>
        public System.Drawing.Image SetImageOpacity(System.Drawing.Image image, float opacity)
        {
            try
            {
                //create a Bitmap the size of the image provided  
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);

                //create a graphics object from the image  
                using (System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(bmp))
                {

                    gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    //create a color matrix object  
                    System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();

                    //set the opacity  
                    matrix.Matrix33 = opacity;

                    //create image attributes  
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                    //set the color(opacity) of the image  
                    attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                    //now draw the image  
                    gfx.DrawImage(image, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
                }
                return bmp;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes nine frames through GifWriter into memory, each frame made by SetImageOpacity
        /// from the frame before it. It returns the GIF bytes, or null when anything throws.
        /// </summary>
        public byte[] MakeGIF(System.Drawing.Bitmap bmp)
        {
            byte[] bytes = null;
            try
            {
                int delay = 300;
                using (System.IO.MemoryStream output = new System.IO.MemoryStream())
                {
                    // Create the GIF file. 
                    GifWriter Writer = new GifWriter(output, delay, -1);

                    System.Drawing.Image frame = (System.Drawing.Image)bmp;
                    frame = this.SetImageOpacity(frame, 1);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .75f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .5f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .25f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .1f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .25f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .5f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, .75f);
                    Writer.WriteFrame(frame, 150);
                    frame = this.SetImageOpacity(frame, 1);
                    Writer.WriteFrame(frame, 150);

                    bytes = output.ToArray();
                    Writer.Dispose();
                }
            }
            catch (Exception)
            {

            }
            return bytes;
        }
        /// <summary>
        /// Asks the configuration service once per object type and serves the cached table
        /// afterwards; a null result is stored and returned just the same.
        /// </summary>
        private DataTable GetOperationModeMapIcons(string objectType)
        {
            if (!_operationModeMapIcons.ContainsKey(objectType))
            {
                WS_Configuration.WS_Configuration WSC = new WS_Configuration.WS_Configuration();
                _operationModeMapIcons.Add(objectType, WSC.GetOperationModeListByObjectType(objectType));
            }

            return _operationModeMapIcons[objectType];
        }
        /// <summary>
        /// Per-type status table, cached in the same way as the operation-mode table.
        /// </summary>
        private DataTable GetStatusMapIcons(string objectType)
        {

            if (!_statusMapIcons.ContainsKey(objectType))
            {
                WS_Configuration.WS_Configuration WSC = new WS_Configuration.WS_Configuration();
                _statusMapIcons.Add(objectType, WSC.GetStatusListByObjectType(objectType));
            }

            return _statusMapIcons[objectType];
        }
        /// <summary>
        /// Severity table, fetched while the cached field is null; a null answer means the next
        /// call asks again.
        /// </summary>
        private DataTable GetErrorSeverityMapIcons()
        {
            if (_errorSeverityMapIcons == null)
            {
                WS_Configuration.WS_Configuration WSC = new WS_Configuration.WS_Configuration();
                _errorSeverityMapIcons = WSC.GetErrorSeverityList();
            }
            return _errorSeverityMapIcons;
        }
        private string GetColorOperationModeByValue(string objectType, int value)
        {
            string htmlcolor = null;

            DataTable dt = GetOperationModeMapIcons(objectType);

            if (dt != null)
            {
                // DataTable.Select with "Id = n" must match a row, or [0] throws
                // IndexOutOfRangeException; a null table gives a null colour instead.
                htmlcolor = dt.Select("Id = " + value.ToString())[0].Field<string>("MapIconColor");
            }

            return htmlcolor;
        }
        private string GetColorStatusById(string objectType, int statusId)
        {
            string htmlcolor = null;

            DataTable dt = GetStatusMapIcons(objectType);

            if (dt != null)
            {
                // Same lookup on the status list; a statusId with no row throws here.
                htmlcolor = dt.Select("Id = " + statusId.ToString())[0].Field<string>("MapIconColor");
            }

            return htmlcolor;
        }
        private string GetColorErrorSeverityById(int severityId)
        {
            string htmlcolor = null;

            DataTable dt = GetErrorSeverityMapIcons();

            if (dt != null)
            {
                // Same lookup on the severity list; an unknown severity throws, which
                // GetIconViewAlarmBmp catches.
                htmlcolor = dt.Select("Id = " + severityId.ToString())[0].Field<string>("MapIconColor");
            }

            return htmlcolor;
        }
        /// <summary>
        /// Fixed palette for conditions 0–7: 6 and 7 share a colour, and 1 matches the default used
        /// for any other value.
        /// </summary>
        private string GetColorByCondition(int condition)
        {
            string htmlcolor = "#C7C7C7";
            switch (condition)
            {
                case 6:
                case 7:
                    htmlcolor = "#B10318";
                    break;
                case 5:
                    htmlcolor = "#D42526";
                    break;
                case 4:
                    htmlcolor = "#FFC156";
                    break;
                case 3:
                    htmlcolor = "#1F77B4";
                    break;
                case 2:
                    htmlcolor = "#2D8B3F";
                    break;
                case 1:
                    htmlcolor = "#C7C7C7";
                    break;
                case 0:
                    htmlcolor = "#A9D08E";
                    break;
                default:
                    break;
            }
            return htmlcolor;
        }
        /// <summary>
        /// Strategy codes 1–3 have colours. 0 and unknown codes give an empty string, which
        /// BuildClusterImage treats as "draw nothing".
        /// </summary>
        private string GetColorByStrategy(int strategy)
        {
            string htmlcolor = "";

            switch (strategy)
            {
                case 3:
                    htmlcolor = "#FFC156";
                    break;
                case 2:
                    htmlcolor = "#D42526";
                    break;
                case 1:
                    htmlcolor = "#A9D08E";
                    break;
                case 0:
                    htmlcolor = "";
                    break;
                default:
                    break;
            }
            return htmlcolor;
        }

        /// <summary>
        /// Severity 1–10 ramp; anything outside that range, including 0, falls back to #FFFFFF.
        /// </summary>
        private string GetColorByEventSeverity(int severityNumber)
        {
            string htmlcolor = "#FFFFFF";
            switch (severityNumber)
            {
                case 1:
                    htmlcolor = "#0D8000";
                    break;
                case 2:
                    htmlcolor = "#389F00";
                    break;
                case 3:
                    htmlcolor = "#6FBF00";
                    break;
                case 4:
                    htmlcolor = "#B2DF00";
                    break;
                case 5:
                    htmlcolor = "#FFFF00";
                    break;
                case 6:
                    htmlcolor = "#FFD511";
                    break;
                case 7:
                    htmlcolor = "#FFAE21";
                    break;
                case 8:
                    htmlcolor = "#FF8B32";
                    break;
                case 9:
                    htmlcolor = "#FF6C42";
                    break;
                case 10:
                    htmlcolor = "#FF5353";
                    break;
                default:
                    break;
            }
            return htmlcolor;
        }
        /// <summary>
        /// Copies scrBitmap pixel by pixel into a new bitmap of the same size, repainting pixels
        /// whose RGB matches actualColor. Alpha is not compared, so a matching semi-transparent
        /// pixel takes newColor's own alpha. The source is not disposed.
        /// </summary>
        public static Bitmap ChangeColor(Color actualColor, Color newColor, Bitmap scrBitmap)
        {
            Bitmap newBitmap = new Bitmap(scrBitmap.Width, scrBitmap.Height);
            for (int x = 0; x < scrBitmap.Width; x++)
            {
                for (int j = 0; j < scrBitmap.Height; j++)
                {
                    Color tempColor = scrBitmap.GetPixel(x, j);
                    if (tempColor.R == actualColor.R && tempColor.G == actualColor.G && tempColor.B == actualColor.B)
                    {
                        newBitmap.SetPixel(x, j, newColor);
                    }
                    else
                    {
                        newBitmap.SetPixel(x, j, tempColor);
                    }
                }
            }
            return newBitmap;
        }

        private void DrawBitmapBorder(Bitmap bmp, Point pos, int borderSize, Graphics g, Color color)
        {
            // Strokes a rectangle of the bitmap's width and height, starting at the origin, onto g
            // with a pen of borderSize and color.
            g.DrawRectangle(new Pen(color, borderSize), new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
        }

        /// <summary>
        /// Fills the background and then draws one pie slice per value, using each value directly
        /// as a sweep in degrees and starting each slice where the previous one ended. The brushes
        /// are disposed here, so the caller must not reuse them, and there must be at least as many
        /// brushes as values.
        /// </summary>
        public Bitmap Draw(Color bgColor, int width, int height, decimal[] vals, SolidBrush[] brushes)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(bmp);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var sb = new SolidBrush(bgColor);
            graphics.FillRectangle(sb, 0, 0, width, height);
            sb.Dispose();
            decimal sum = .0m;
            foreach (var item in vals) sum += item;
            float ini = .0f, fin = .0f;
            for (int i = 0; i < vals.Length; i++)
            {
                fin = (float)vals[i];
                graphics.FillPie(brushes[i], 0, 0, width, height, ini, fin);
                System.Drawing.Pen m_outLinePen = new System.Drawing.Pen(System.Drawing.Color.White, 1);
                System.Drawing.Point startPoint = new System.Drawing.Point(100, 100);
                var ex_1 =
                    Convert.ToInt32(100 - (System.Math.Cos(90) * 100));
                var ey_1 =
                    Convert.ToInt32(100 - (System.Math.Sin(90) * 100));
                System.Drawing.Point endPoint = new System.Drawing.Point(ex_1, ey_1);
                graphics.DrawLine(m_outLinePen, startPoint, endPoint);
                ini += fin;
            }
            foreach (var br in brushes) br.Dispose();
            return bmp;
        }

        /// <summary>
        /// Square cluster image sized from the type count: 50 px for one type, 64 for two, and 24
        /// px per type beyond that, e.g. 72 for three and 216 for nine.
        /// </summary>
        private Bitmap BuildClusterImage(HttpContext context, string[] imagePaths, string[] htmlcolors, string strategycolor = null)
        {
            int WH = 24;
            if (imagePaths.Length == 1)
            {
                WH = 50;
            }
            if (imagePaths.Length == 2)
            {
                WH = 32;
            }
            int width = WH * imagePaths.Length;
            

            float[] values = new float[imagePaths.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Every type gets the same share; integer division makes three types 33 each, and
                // only the ratios matter because BuildBitmap divides by their sum.
                values[i] = 100 / values.Length;
            }

            int borderThickness = 8;

            if (strategycolor != null)
            {
                // The strategy ring needs 14 px more: two 8 px borders less 2.
                width = width + (borderThickness * 2) - 2;
            }

            Bitmap bmp = BuildBitmap(context, width, imagePaths, values, htmlcolors, strategycolor);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                if (strategycolor == null)
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    // Plain clusters get a 1 px dark outline inset by 2 px on the right and bottom
                    // so it stays inside the bitmap.
                    g.DrawEllipse(new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(66, 66, 66)), 1), new System.Drawing.Rectangle(0, 0, bmp.Width - 2, bmp.Height - 2));
                }
                else
                {
                    // An empty strategy colour draws nothing, leaving the transparent bitmap from
                    // BuildBitmap.
                    if (strategycolor != string.Empty)
                    {
                        System.Drawing.SolidBrush br1 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(strategycolor));
                        // Disc inset 4 px with diameter width−8; the 8 px pen centred on the same
                        // ellipse reaches the edge. Example: one type gives width 64, ellipse at
                        // (4,4) sized 56, ring covering 0–64.
                        g.FillEllipse(br1, borderThickness / 2, borderThickness / 2, width - borderThickness, width - borderThickness);

                        System.Drawing.Pen p1 = new System.Drawing.Pen(System.Drawing.ColorTranslator.FromHtml(strategycolor), borderThickness);
                        g.DrawEllipse(p1, borderThickness / 2, borderThickness / 2, width - borderThickness, width - borderThickness);
                    }
                }
            }
            return bmp;
        }

        /// <summary>
        /// Draws the equal-sector pie and places up to nine type icons, using hard-coded positions
        /// per count; with a strategy colour it returns the empty transparent bitmap.
        /// </summary>
        private Bitmap BuildBitmap(HttpContext context,int width, string[] imagePaths, float[] values, string[] htmlcolors, string strategycolor = null)
        {
            // The returned paths are discarded; the calls only make MapPathInFolder throw before
            // drawing when a type name resolves outside the types folder.
            foreach (string imagePath in imagePaths)
            {
                MapPathInFolder(context.Server, "./UI/images/types/", imagePath + ".png");
            }
            Bitmap bmp = new Bitmap(width, width);
            bmp.MakeTransparent();
            if (strategycolor == null)
            {
                float total = 0;
                for (int i = 0; i < values.Length; i++)
                {
                    total += values[i];
                }
                Graphics gr = System.Drawing.Graphics.FromImage(bmp);

                System.Drawing.Rectangle rec = new Rectangle(0, 0, width - 1, width - 1);

                float startAngle = 90.0F;

                for (int i = 0; i < values.Length; i++)
                {
                    // Example with three types: 120° each, covering 90–210, 210–330 and 330–450,
                    // i.e. lower-left, top and lower-right.
                    float sweepAngle = (float)((values[i] / total) * 360);

                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    System.Drawing.Brush br1 = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(htmlcolors[i]));
                    gr.FillPie(br1, rec, startAngle, sweepAngle);

                    // A single type is one full circle with no outline, so startAngle is never
                    // advanced for it.
                    if (values.Length > 1)
                    {
                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        System.Drawing.Pen graypen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(66, 66, 66), 1);
                        gr.DrawPie(graypen, rec, startAngle, sweepAngle);

                        startAngle = startAngle + sweepAngle;
                    }
                }

                

                // Icon positions are chosen so each icon sits in its own sector. Index 0 always
                // lies in the slice starting at the bottom and later ones follow clockwise, which
                // is why the array order differs from top-to-bottom order.
                if (imagePaths.Length == 1)
                {
                    // One type: a 24 px icon at (13,12), roughly centred in the 50 px disc.
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 13, 12);
                    bmp2.Dispose();
                }

                // Two types: slice 0 is the left half and slice 1 the right, so icon 0 goes to x 6
                // and icon 1 to x 34 of the 64 px image.
                if (imagePaths.Length == 2)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 6, 20);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 34, 20);

                    bmp2.Dispose();
                    bmp3.Dispose();
                }

                // Three types: icon 1 at the top, icon 0 lower-left, icon 2 lower-right, matching
                // the sectors traced above.
                if (imagePaths.Length == 3)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 24, 6);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 8, 34);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 40, 34);

                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                }

                // Four types in 96 px: slice 0 is the lower-left quadrant (90–180°), then
                // upper-left, upper-right and lower-right, so icons 0, 1, 2 and 3 go to (16,54),
                // (16,18), (56,18) and (56,54).
                if (imagePaths.Length == 4)
                {

                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 16, 18);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 56, 18);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 16, 54);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 56, 54);

                    bmp2.Dispose();
                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                }

                // Five types in a 120 px image, one icon per 72° sector.
                if (imagePaths.Length == 5)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 48, 12);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 14, 36);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 84, 36);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 26, 78);

                    System.Drawing.Bitmap bmp6 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[4] + ".png");
                    bmp6 = ScaleImage(24, 24, bmp6);
                    Superimpose(bmp, bmp6, 70, 78);

                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                    bmp6.Dispose();
                }

                // Six types in 144 px, one icon per 60° sector.
                if (imagePaths.Length == 6)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 38, 18);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 14, 60);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 84, 20);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 36, 100);

                    System.Drawing.Bitmap bmp6 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[4] + ".png");
                    bmp6 = ScaleImage(24, 24, bmp6);
                    Superimpose(bmp, bmp6, 106, 60);

                    System.Drawing.Bitmap bmp7 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[5] + ".png");
                    bmp7 = ScaleImage(24, 24, bmp7);
                    Superimpose(bmp, bmp7, 84, 102);

                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                    bmp6.Dispose();
                    bmp7.Dispose();
                }

                // Seven types in 168 px.
                if (imagePaths.Length == 7)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 72, 12);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 26, 36);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[4] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 114, 36);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 16, 84);

                    System.Drawing.Bitmap bmp6 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp6 = ScaleImage(24, 24, bmp6);
                    Superimpose(bmp, bmp6, 48, 122);

                    System.Drawing.Bitmap bmp7 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[5] + ".png");
                    bmp7 = ScaleImage(24, 24, bmp7);
                    Superimpose(bmp, bmp7, 128, 84);

                    System.Drawing.Bitmap bmp8 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[6] + ".png");
                    bmp8 = ScaleImage(24, 24, bmp8);
                    Superimpose(bmp, bmp8, 96, 122);

                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                    bmp6.Dispose();
                    bmp7.Dispose();
                    bmp8.Dispose();
                }

                // Eight types in 192 px.
                if (imagePaths.Length == 8)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 58, 28);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 26, 58);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[4] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 108, 28);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 26, 108);

                    System.Drawing.Bitmap bmp6 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp6 = ScaleImage(24, 24, bmp6);
                    Superimpose(bmp, bmp6, 60, 142);

                    System.Drawing.Bitmap bmp7 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[5] + ".png");
                    bmp7 = ScaleImage(24, 24, bmp7);
                    Superimpose(bmp, bmp7, 140, 58);

                    System.Drawing.Bitmap bmp8 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[6] + ".png");
                    bmp8 = ScaleImage(24, 24, bmp8);
                    Superimpose(bmp, bmp8, 140, 108);

                    System.Drawing.Bitmap bmp9 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[7] + ".png");
                    bmp9 = ScaleImage(24, 24, bmp9);
                    Superimpose(bmp, bmp9, 108, 142);
                    
                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                    bmp6.Dispose();
                    bmp7.Dispose();
                    bmp8.Dispose();
                    bmp9.Dispose();
                }

                // Nine types in 216 px; with ten or more types only the pie is drawn, without
                // icons.
                if (imagePaths.Length == 9)
                {
                    System.Drawing.Bitmap bmp2 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[3] + ".png");
                    bmp2 = ScaleImage(24, 24, bmp2);
                    Superimpose(bmp, bmp2, 47, 40);

                    System.Drawing.Bitmap bmp3 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[2] + ".png");
                    bmp3 = ScaleImage(24, 24, bmp3);
                    Superimpose(bmp, bmp3, 28, 84);

                    System.Drawing.Bitmap bmp4 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[4] + ".png");
                    bmp4 = ScaleImage(24, 24, bmp4);
                    Superimpose(bmp, bmp4, 95, 22);

                    System.Drawing.Bitmap bmp5 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[1] + ".png");
                    bmp5 = ScaleImage(24, 24, bmp5);
                    Superimpose(bmp, bmp5, 32, 130);

                    System.Drawing.Bitmap bmp6 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[0] + ".png");
                    bmp6 = ScaleImage(24, 24, bmp6);
                    Superimpose(bmp, bmp6, 70, 160);

                    System.Drawing.Bitmap bmp7 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[5] + ".png");
                    bmp7 = ScaleImage(24, 24, bmp7);
                    Superimpose(bmp, bmp7, 146, 40);

                    System.Drawing.Bitmap bmp8 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[6] + ".png");
                    bmp8 = ScaleImage(24, 24, bmp8);
                    Superimpose(bmp, bmp8, 168, 84);

                    System.Drawing.Bitmap bmp9 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[7] + ".png");
                    bmp9 = ScaleImage(24, 24, bmp9);
                    Superimpose(bmp, bmp9, 162, 130);

                    System.Drawing.Bitmap bmp0 = new System.Drawing.Bitmap(context.Server.MapPath("./UI/images/types/") + imagePaths[8] + ".png");
                    bmp0 = ScaleImage(24, 24, bmp0);
                    Superimpose(bmp, bmp0, 120, 160);

                    bmp2.Dispose();
                    bmp3.Dispose();
                    bmp4.Dispose();
                    bmp5.Dispose();
                    bmp6.Dispose();
                    bmp7.Dispose();
                    bmp8.Dispose();
                    bmp9.Dispose();
                    bmp0.Dispose();
                }
            }
            return bmp;
        }

        /// <summary>
        /// Fits image inside maxWidth×maxHeight while keeping its aspect ratio, using the smaller
        /// of the two scale factors. Example: 100×50 into 24×24 gives ratio 0.24 and 24×12. Any
        /// exception, including a null image or a zero-sized result, returns null. The source is
        /// not disposed.
        /// </summary>
        public static Bitmap ScaleImage(int maxWidth, int maxHeight, Bitmap image)
        {
            Bitmap scaled = null;
            try
            {
                var ratioX = (double)maxWidth / image.Width;
                var ratioY = (double)maxHeight / image.Height;
                var ratio = System.Math.Min(ratioX, ratioY);

                var newWidth = (int)(image.Width * ratio);
                var newHeight = (int)(image.Height * ratio);

                scaled = new Bitmap(newWidth, newHeight);
                using (var gr = Graphics.FromImage(scaled))
                {
                    gr.InterpolationMode = InterpolationMode.High;
                    gr.CompositingQuality = CompositingQuality.HighQuality;
                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    gr.DrawImage(image, 0, 0, newWidth, newHeight);
                }
            }
            catch (Exception) { Console.Write(""); }
            return scaled;
        }

        /// <summary>
        /// Draws smallBmp onto largeBmp at (x,y) with source-over blending and returns the same
        /// largeBmp. smallBmp is changed in place: its default transparent colour is made
        /// transparent first.
        /// </summary>
        public Bitmap Superimpose(Bitmap largeBmp, Bitmap smallBmp, int x, int y)
        {
            Graphics g = Graphics.FromImage(largeBmp);
            g.InterpolationMode = InterpolationMode.High;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingMode = CompositingMode.SourceOver;
            smallBmp.MakeTransparent();
            g.DrawImage(smallBmp, new Point(x, y));

            return largeBmp;
        }

        /// <summary>
        /// Resolves fileName under baseFolder and throws ArgumentException when the normalised full
        /// path leaves that folder. Example: "../x.png" resolves to the parent folder and is
        /// rejected.
        /// </summary>
        private static string MapPathInFolder(HttpServerUtility server, string baseFolder, string fileName)
        {
            string basePath = System.IO.Path.GetFullPath(server.MapPath(baseFolder));
            // The trailing separator makes the prefix test below reject sibling folders whose
            // names merely start with the same text.
            if (!basePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                basePath += System.IO.Path.DirectorySeparatorChar;
            }
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(basePath, fileName));
            // The comparison ignores case, matching paths on a case-insensitive file system.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Image name is not valid.", "fileName");
            }
            return fullPath;
        }
        /// <summary>
        /// Flow rows per scenario tuple, kept in the application-wide HttpRuntime cache under
        /// "id-scid-daytype-date". The date part is the full day when endDate is today and the year
        /// alone otherwise.
        /// </summary>
        private DataTable CentroidCache(int scenarioID, int stepcodeID, int dayTypeID, DateTime endDate)
        {
            string strEndDate;
            if (endDate.Date == DateTime.Today)
            {
                strEndDate = endDate.ToString("yyyy-MM-dd");
            }
            else
            {
                strEndDate = endDate.ToString("yyyy");
            }
            if (System.Web.HttpRuntime.Cache[scenarioID.ToString() + "-" + stepcodeID.ToString() + "-" + dayTypeID.ToString() + "-" + strEndDate] == null)
            {
                DataTable response = null;
                try
                {
                    WS_Gartatro.WS_Gartatro WSM = new WS_Gartatro.WS_Gartatro();
                    // The service receives the full endDate even though the cache key may hold
                    // only its year.
                    response = WSM.TSGetMapCentroidsClusteredData(scenarioID, stepcodeID, dayTypeID, endDate);
                }
                catch
                {
                    response = null;
                }
                // A failed or null answer is not cached, so the next request asks the service
                // again.
                if (response != null)
                {
                    System.Web.HttpRuntime.Cache[scenarioID.ToString() + "-" + stepcodeID.ToString() + "-" + dayTypeID.ToString() + "-" + strEndDate] = response;
                }
            }

            // The cache is read again by key rather than returning response directly.
            return (System.Data.DataTable)System.Web.HttpRuntime.Cache[scenarioID.ToString() + "-" + stepcodeID.ToString() + "-" + dayTypeID.ToString() + "-" + strEndDate];
        }

        /// <summary>
        /// Folder of the alarm overlay images, relative to the application root.
        /// </summary>
        private string basePathAlarm = "./Frontend/2/images/icon-alarm-state/";
        /// <summary>
        /// Icon view uses severity-coloured images per error type; otherwise a fixed image per
        /// alarm condition.
        /// </summary>
        private Bitmap GetAlarmBmp(HttpServerUtility contextServer, int alarmCondition, bool isIconView, string errorType, int errorSeverity)
        {
            Bitmap result;
            if (isIconView)
            {
                result = GetIconViewAlarmBmp(contextServer, alarmCondition, errorType, errorSeverity);
            }
            else
            {
                result = new Bitmap(contextServer.MapPath(GetIconForErrorMode(alarmCondition, isIconView)));
            }
            return result;
        }
        private Bitmap GetIconViewAlarmBmp(HttpServerUtility contextServer, int alarmCondition, string errorType, int errorSeverity)
        {
            Bitmap errorOverlayBmp = null;
            try
            {
                // Condition 4 uses its own image with no recolouring.
                if (alarmCondition == 4)//WorkOnSite
                {
                    errorOverlayBmp = new Bitmap(contextServer.MapPath(basePathAlarm + "work-on-site.png"));
                }
                else
                {
                    // File name is "acknowledged" for condition 2, otherwise the lower-cased error
                    // type, followed by "-s" and the severity: type "Comm" with severity 3 gives
                    // "comm-s3.png". A null errorType throws here and ends in the catch.
                    string alarmIconName = string.Format("{0}-s{1}.png", alarmCondition == 2 ? "acknowledged" : errorType.ToLower(), errorSeverity);
                    errorOverlayBmp = new Bitmap(MapPathInFolder(contextServer, basePathAlarm, alarmIconName));
                    // If the severity lookup throws, the catch returns the loaded image without
                    // recolouring; failures before it was loaded return null.
                    Color severityColor = System.Drawing.ColorTranslator.FromHtml(GetColorErrorSeverityById(errorSeverity));
                    errorOverlayBmp = ChangeColor(System.Drawing.Color.FromArgb(0, 38, 255), severityColor, errorOverlayBmp);
                }
            }
            catch (System.Exception) { }
            return errorOverlayBmp;
        }

        /// <summary>
        /// Maps alarm conditions 1–4 to fixed images; any other condition gives an empty path.
        /// </summary>
        private string GetIconForErrorMode(int condition, bool isIconView)
        {
            string path = "";
            switch (condition)
            {
                case 1:
                    path = basePathAlarm + "alarms.png";
                    break;
                case 2:
                    path = basePathAlarm + "all-acknowledged-alarms.png";
                    break;
                case 3:
                    path = basePathAlarm + "all-manual-alarms.png";
                    break;
                case 4://Work on Site
                    path = basePathAlarm + "work-on-site.png";
                    break;
            }
            return path;
        }
        /// <summary>
        /// Lazy read of the MapIconsMask system parameter, kept in _mapIconsMask while it is
        /// non-zero.
        /// </summary>
        private EnumMapIconsMask MapIconsMask
        {
            get
            {
                if (_mapIconsMask == 0)
                {
                    _mapIconsMask = GetIconsViewMaskFromDb();
                }
                return _mapIconsMask;
            }
        }
        private EnumMapIconsMask GetIconsViewMaskFromDb()
        {
            EnumMapIconsMask result = EnumMapIconsMask.None;
            try
            {
                WS_Configuration.WS_Configuration WSC = new WS_Configuration.WS_Configuration();
                DataTable dtResult = WSC.GetSystemParameter("MapIconsMask");
                long longResult;
                // Only a single row whose Value parses as a long is used; anything else, or an
                // exception, keeps EnumMapIconsMask.None.
                if (dtResult != null && dtResult.Rows.Count == 1 && long.TryParse(dtResult.Rows[0].Field<string>("Value"), out longResult))
                {
                    result = (EnumMapIconsMask)longResult;
                }
            }
            catch (Exception) { }
            return result;
        }
        private bool MapIsClustered
        {
            get
            {
               // True only when the MapIsClustered app setting is exactly "true", case included;
               // missing or any other text gives false.
               return ConfigurationManager.AppSettings["MapIsClustered"] != null ? ConfigurationManager.AppSettings["MapIsClustered"] == "true" ? true : false : false;
            }
        }

        /// <summary>
        /// Only "controller" and "tunnel" (any case) can be icon view, each when its flag is set in
        /// MapIconsMask; every other type gives false.
        /// </summary>
        private bool IsIconView(string objectType)
        {
            bool result = false;
            if (objectType.ToLower() == "controller")
            {
                result = (MapIconsMask & EnumMapIconsMask.Controllers) == EnumMapIconsMask.Controllers;
            }
            if (objectType.ToLower() == "tunnel")
            {
                result = (MapIconsMask & EnumMapIconsMask.Tunnels) == EnumMapIconsMask.Tunnels;
            }
            return result;
        }
        #endregion
    }
}
