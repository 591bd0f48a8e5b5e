/*
 * Serves map tile images by fetching them from the MapGuide web agent over HTTP instead of reading
 * a local cache. ProcessRequest reads the agent base URL from configuration, checks the tile
 * parameters, builds a GETTILEIMAGE request URL and decodes the reply into a Bitmap. An optional
 * style is applied by MakeStyleImage, and the result is re-encoded as PNG before it is written to
 * the response.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security;
using System.Web;
using System.Web.Hosting;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;

namespace WebDesktopApp
{
    public class GetMapGuideBackgroundTiles: IHttpHandler
    {
        private static string BuildTileDirectory()
        {
            string tileDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(ConfigurationManager.AppSettings["MapGuideExtensionDir"])));
            tileDirectory += @"/Server/Repositories/TileCache/";

            return tileDirectory;
        }

        private static string _tileDirectory = BuildTileDirectory();
        public static string TileDirectory { get => _tileDirectory; set => _tileDirectory = value; }
        private static string _imageFileFormat = ".png";
        public static string ImageFileFormat
        {
            get => _imageFileFormat;
            set
            {
                _contentType = "image/" + value;
                _imageFileFormat = "." + value;
            }
        }
        private static double _tileRowsPerFolder = 30.0;
        private static int _tileRowsPerFolderInt = 30;
        public static int TileRowsPerFolder
        {
            get => _tileRowsPerFolderInt;
            set { _tileRowsPerFolder = _tileRowsPerFolderInt = value; }
        }
        private static double _tileColumnsPerFolder = 30.0;
        private static int _tileColumnsPerFolderInt = 30;
        public static int TileColumnsPerFolder
        {
            get => _tileColumnsPerFolderInt;
            set { _tileColumnsPerFolder = _tileColumnsPerFolderInt = value; }
        }
        private readonly int BUFF_SIZE = 20480;

        private int _tileRow;
        private int _tileCol;
        private int _scaleIndex;
        private string _baseLayerGroupname;
        private string _mapDefinition;
        private string _mapURI;
        private static string _contentType = "image/png";

        public void ProcessRequest(HttpContext context)
        {
            context.Response.Cache.SetCacheability(HttpCacheability.Public);

            try
            {
                var requestTunnel = context.Request.HttpMethod == "POST" ? context.Request.Form : context.Request.QueryString;

                // A missing setting leaves _mapURI null, so the next check answers 400.
                if (ConfigurationManager.AppSettings["MapguideWebURL"] != null)
                    _mapURI = ConfigurationManager.AppSettings["MapguideWebURL"].ToString();

                if (string.IsNullOrEmpty(_mapURI))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                // Each request runs on a new handler instance (IsReusable is false), so the suffix
                // is appended once to the freshly read setting: a setting of B becomes
                // B/mapagent/mapagent.fcgi?USERNAME=Anonymous.
                _mapURI += "/mapagent/mapagent.fcgi?USERNAME=Anonymous";

                _mapDefinition = HttpUtility.UrlDecode(requestTunnel["mapdefinition"]);
                if (string.IsNullOrEmpty(_mapDefinition))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                // A missing operation parameter throws from ToUpper and ends in the 500 handler
                // rather than getting 400.
                if (requestTunnel["operation"].ToUpper() != "GETTILEIMAGE")
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                _baseLayerGroupname = HttpUtility.UrlDecode(requestTunnel["basemaplayergroupname"]);
                if (string.IsNullOrEmpty(_baseLayerGroupname))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                if (!Int32.TryParse(requestTunnel["tilecol"], out _tileCol))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                if (!Int32.TryParse(requestTunnel["tilerow"], out _tileRow))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                if (!Int32.TryParse(requestTunnel["scaleindex"], out _scaleIndex))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                StringBuilder fullRequestBuilder = new StringBuilder(256);

                fullRequestBuilder.Append(_mapURI + "&OPERATION=" + requestTunnel["operation"].ToUpper() + "&VERSION=1.2.0&MAPDEFINITION=" + Uri.EscapeDataString(_mapDefinition) + "&BASEMAPLAYERGROUPNAME=" + Uri.EscapeDataString(_baseLayerGroupname) + "&tilecol=" + _tileCol.ToString() + "&tilerow=" + _tileRow.ToString()  + "&scaleindex=" + _scaleIndex.ToString());

                context.Response.ContentType = _contentType;

                string fullUrl = fullRequestBuilder.ToString();

                if (!string.IsNullOrEmpty(fullUrl))
                {
                    // GetResponse throws a WebException when the agent cannot be reached or
                    // returns an error status; that is not one of the specific types below, so it
                    // yields 500. Both usings release the response and its stream after the tile
                    // is written.
                    using (WebResponse tileResponse = WebRequest.Create(fullUrl).GetResponse())
                    using (Stream tileStream = tileResponse.GetResponseStream())
                    {
                    // The whole tile is decoded before anything is written, so a reply that is not
                    // a valid image throws here and gives 500 with no partial body.
                    Bitmap bmpFile = new Bitmap(tileStream);
                    
                    // Read through Request's combined lookup, so style may come from the query
                    // string, form or other collections; this class matches grey, while GetMGTiles
                    // matches gray.
                    string style = context.Request["style"];

                    if (style != null)
                    {
                        bmpFile = MakeStyleImage(bmpFile, style);
                    }

                    // Whatever ImageFileFormat has set, the tile is re-encoded as PNG and the
                    // content type overwritten to match.
                    MemoryStream ms = new MemoryStream();
                    bmpFile.Save(ms, ImageFormat.Png);
                    var imageBytes = ms.ToArray();
                    context.Response.ContentType = "image/png";
                    context.Response.BinaryWrite(imageBytes);
                    context.Response.Flush();
                    bmpFile.Dispose();
                    }
                }
                else
                {
                    context.Response.StatusCode = 400;
                }
            }

            catch (ArgumentNullException aex)
            {
                // The specified tile was not found, return a 404
                context.Response.StatusCode = 404;
                Trace.WriteLine(aex.ToString());
            }
            catch (SecurityException sex)
            {
                // The specified tile was inaccessible, return a 403
                context.Response.StatusCode = 403;
                Trace.WriteLine(sex.ToString());
            }
            catch (UriFormatException uex)
            {
                // The specified tile was inaccessible, return a 400
                context.Response.StatusCode = 400;
                Trace.WriteLine(uex.ToString());
            }
            catch (System.TimeoutException tex)
            {
                context.Response.StatusCode = 408;
                Trace.WriteLine(tex.ToString());
            }
            catch (Exception ex)
            {
                // Some other error occured, return a 500
                context.Response.StatusCode = 500;
                Trace.WriteLine(ex.ToString());
            }
        }

        public bool IsReusable { get { return false; } }

        //--------------------------------------------------------------------------
        //
        // Renders an image in a style: dark, grey or transparent
        //---------------------------------------------------------------------------

        public static Bitmap MakeStyleImage(Bitmap original, string style)
        {
            //create a blank bitmap the same size as original
            Bitmap b = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);

            // create the style-specific color matrix object
            float[][] matrix = null;

            // assign transformation for appropriate style
            if (style == "dark")
            {
                // map all color values to zero
                matrix = new float[][]
                {
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0}
                };
            }

            // Same matrices as GetMGTiles.MakeStyleImage: rows are input R, G, B, A and constant,
            // columns the outputs, so dark zeroes colour and copies input blue into alpha, and
            // grey sets R, G and B to 0.3R + 0.59G + 0.11B with alpha kept.
            if (style == "grey")
            {
                // transform to greyscale (note: does not use desaturation algorithm)
                matrix = new float[][]
                {
                    new float[] {.3f, .3f, .3f, 0, 0},
                    new float[] {.59f, .59f, .59f, 0, 0},
                    new float[] {.11f, .11f, .11f, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
                };
            }

            // Every column, alpha included, is zero, leaving a fully transparent image of the same
            // size.
            if (style == "transparent")
            {
                // make invisible
                matrix = new float[][]
{
    new float[] {0, 0, 0, 0, 0},
    new float[] {0, 0, 0, 0, 0},
    new float[] {0, 0, 0, 0, 0},
    new float[] {0, 0, 0, 0, 0},
    new float[] {0, 0, 0, 0, 0}
};
            }

   // create a ColorMatrix object to transform colors
   ColorMatrix colorMatrix = new ColorMatrix(matrix);

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image using the colorMatrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
            0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            // The caller owns the returned bitmap; ProcessRequest reassigns bmpFile to it and
            // disposes it after writing.
            g.Dispose();
            return b;
        }
    }
}
