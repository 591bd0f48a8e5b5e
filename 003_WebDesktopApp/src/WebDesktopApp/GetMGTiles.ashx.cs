/*
 * Serves map tile images over HTTP, reading them from a MapGuide tile cache folder on disk when
 * one exists and otherwise asking the MapGuide tile service for them. ProcessRequest checks the
 * request parameters, stores them in instance fields and builds a cache file path from the static
 * folder settings. IsInsideTileDirectory must accept that path before any file is touched. A
 * cached tile can be restyled by MakeStyleImage, with the result saved beside the original and
 * reused later, and ServeMgTile, which reads the same instance fields, is the fallback when no
 * cached file can be read.
 */
using System;
using System.Configuration;
using System.Web;
using System.IO;
using System.Diagnostics;
using System.Security;
using OSGeo.MapGuide;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

namespace WebDesktopApp
{
    public class GetMGTiles : IHttpHandler
    {
        /// <summary>
        /// Walks three directory levels up from the MapGuideExtensionDir setting and appends the
        /// tile cache subfolder; with a setting of C:\MG\Web\www\ext\ the first call only strips
        /// the trailing separator, so the result is C:\MG\Web followed by
        /// /Server/Repositories/TileCache/.
        /// </summary>
        private static string BuildTileDirectory()
        {
            string tileDirectory = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(ConfigurationManager.AppSettings["MapGuideExtensionDir"])));
            tileDirectory += @"/Server/Repositories/TileCache/";

            return tileDirectory;
        }

        /// <summary>
        /// Computed once when the class is first used and shared by every request in the process;
        /// the setter changes it for all handler instances.
        /// </summary>
        private static string _tileDirectory = BuildTileDirectory();
        public static string TileDirectory { get => _tileDirectory; set => _tileDirectory = value; }
        private static string _imageFileFormat = ".png";
        public static string ImageFileFormat
        {
            get => _imageFileFormat;
            // Takes an extension without the dot and keeps the header in step: jpeg gives .jpeg
            // for file names and image/jpeg as the content type.
            set
            {
                _contentType = "image/" + value;
                _imageFileFormat = "." + value;
            }
        }
        /// <summary>
        /// Each folder size is held twice: the double makes the division in ProcessRequest
        /// fractional, the int drives the multiplication and modulo, and the setter updates both
        /// together.
        /// </summary>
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

        /// <summary>
        /// Per-request values filled in by ProcessRequest and read by ServeMgTile; IsReusable is
        /// false, so each request gets its own handler instance and these are not shared.
        /// </summary>
        private int _tileRow;
        private int _tileCol;
        private int _scaleIndex;
        private string _baseLayerGroupname;
        private string _mapDefinition;
        private static string _contentType = "image/png";

        /// <summary>
        /// Fetches the tile named by the instance fields from the MapGuide tile service and copies
        /// its bytes to the response in BUFF_SIZE chunks, so ProcessRequest must set those fields
        /// first. The web tier is initialised and an anonymous site connection opened on every
        /// call.
        /// </summary>
        protected void ServeMgTile(HttpResponse response)
        {
            MgUserInformation userInfo = null;
            MgSiteConnection siteConn = null;
            MgTileService tileSvc = null;
            MgResourceIdentifier resId = null;
            MgByteReader byteReader = null;

            try
            {
                MapGuideApi.MgInitializeWebTier(ConfigurationManager.AppSettings["MapGuideExtensionDir"] + @"webconfig.ini");

                userInfo = new MgUserInformation("Anonymous", "");
                siteConn = new MgSiteConnection();
                siteConn.Open(userInfo);
                tileSvc = siteConn.CreateService(MgServiceType.TileService) as MgTileService;
                resId = new MgResourceIdentifier(_mapDefinition);

                byteReader = tileSvc.GetTile(resId, _baseLayerGroupname, _tileCol, _tileRow, _scaleIndex);

                int read;
                byte[] buffer = new byte[BUFF_SIZE];
                while ((read = byteReader.Read(buffer, BUFF_SIZE)) > 0)
                {
                    response.OutputStream.Write(buffer, 0, read);
                }
            }
            finally
            {
                // Disposes in reverse order of creation; anything not created because an earlier
                // step threw is still null and skipped, and the exception then reaches
                // ProcessRequest's catch blocks.
                if (byteReader != null)
                    byteReader.Dispose();
                if (resId != null)
                    resId.Dispose();
                if (tileSvc != null)
                    tileSvc.Dispose();
                if (siteConn != null)
                    siteConn.Dispose();
                if (userInfo != null)
                    userInfo.Dispose();
            }
        }

        /// <summary>
        /// An IOException from opening or reading escapes to the caller, which ProcessRequest uses
        /// as its cue to fall back to the tile service; FileShare.Read lets other requests read the
        /// same tile at once.
        /// </summary>
        protected void StreamFile(string filePath, HttpResponse response)
        {
            using (Stream input = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                int read;
                byte[] buffer = new byte[BUFF_SIZE];
                while ((read = input.Read(buffer, 0, BUFF_SIZE)) > 0)
                {
                    response.OutputStream.Write(buffer, 0, read);
                }
                input.Close();
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.Cache.SetCacheability(HttpCacheability.Public);

            try
            {
                var requestTunnel = context.Request.HttpMethod == "POST" ? context.Request.Form : context.Request.QueryString;

                _mapDefinition = HttpUtility.UrlDecode(requestTunnel["mapdefinition"]);
                if (string.IsNullOrEmpty(_mapDefinition))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                // A missing operation parameter makes ToUpper throw a NullReferenceException,
                // which lands in the final catch and yields 500 rather than 400.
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

                string tileFolderName = _mapDefinition.Replace("Library://", "").Replace("/", "_").Replace(".MapDefinition", "/");

                // With 30 per folder, row 65 gives 65/30.0 = 2.17, floored to 2, times 30 = R60,
                // and file part 65 % 30 = 5. Because of Math.Abs and signed modulo, row -5 gives
                // folder R0 and file part -5. A folder size of zero makes the modulo throw
                // DivideByZeroException, answered with 500.
                int rowFolder = (int)Math.Floor(Math.Abs(_tileRow / _tileRowsPerFolder)) * TileRowsPerFolder;
                int colFolder = (int)Math.Floor(Math.Abs(_tileCol / _tileColumnsPerFolder)) * TileColumnsPerFolder;
                int rowFile = _tileRow % TileRowsPerFolder;
                int colFile = _tileCol % TileColumnsPerFolder;

                StringBuilder filePathBuilder = new StringBuilder(256);

                // For scale 3, group Base, row 65 and column 32 the result is TileDirectory +
                // A_B_Map/S3/Base/R60/C30/5_2.png.
                filePathBuilder.Append(TileDirectory);
                filePathBuilder.Append(tileFolderName);
                filePathBuilder.Append("S");
                filePathBuilder.Append(_scaleIndex);
                filePathBuilder.Append("/");
                filePathBuilder.Append(_baseLayerGroupname);
                filePathBuilder.Append("/R");
                filePathBuilder.Append(rowFolder);
                filePathBuilder.Append("/C");
                filePathBuilder.Append(colFolder);
                filePathBuilder.Append("/");
                filePathBuilder.Append(rowFile);
                filePathBuilder.Append("_");
                filePathBuilder.Append(colFile);
                filePathBuilder.Append(_imageFileFormat);

                context.Response.ContentType = _contentType;

                string filePath = filePathBuilder.ToString();

                // The group name and map definition come from the request, so a value containing
                // .. can resolve outside the cache; such paths get 400 before any file access.
                if (!IsInsideTileDirectory(filePath))
                {
                    context.Response.StatusCode = 400;
                    return;
                }

                if (File.Exists(filePath))
                {
                    // Read through Request's combined lookup rather than requestTunnel, so style
                    // may come from the query string, form or other request collections.
                    string style = context.Request["style"];

                    if (style != null)
                    {
                        // Tile 5_2.png with style gray is cached as 5_2-gray.png beside it.
                        string filePathStyle = filePath.Replace(".png", "-" + context.Request["style"] + ".png");

                        if (!IsInsideTileDirectory(filePathStyle))
                        {
                            context.Response.StatusCode = 400;
                            return;
                        }

                        // Create style image if not already existing
                        if (!File.Exists(filePathStyle))
                        {
                            // The styled image is built and saved only when missing, so later
                            // requests with the same style find the file and skip this block.
                            Bitmap bmpFile = new Bitmap(Image.FromFile(filePath));

                            Bitmap bmpStyle = MakeStyleImage(bmpFile, style);
                            bmpStyle.Save(filePathStyle);
                            bmpStyle.Dispose();
                            bmpFile.Dispose();
                        }

                        filePath = filePathStyle;
                    }

                    try
                    {
                        StreamFile(filePath, context.Response);
                    }
                    catch (IOException)
                    {
                        // the tile was deleted from the disk after verifying that it existed but
                        // right before we tried to access the file.
                        ServeMgTile(context.Response);
                    }
                    context.Response.Flush();
                }
                else
                {
                    // The specified tile wasn't found in the cached tiled folder
                    // so request it from the MapGuide server.
                    context.Response.ContentType = _contentType;
                    ServeMgTile(context.Response);
                    context.Response.Flush();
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

        /// <summary>
        /// Resolves both paths to absolute form and checks that the candidate starts with the tile
        /// folder, ignoring case. The trailing separator stops a sibling such as TileCache2 passing
        /// a prefix test for TileCache; an empty TileDirectory falls back to the current directory.
        /// </summary>
        private static bool IsInsideTileDirectory(string path)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(TileDirectory) ? "." : TileDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !basePath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        //--------------------------------------------------------------------------
        //
        // Renders an image in a style: dark, gray or transparent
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

            // Names match exactly, so gray is recognised but Gray or grey is not. Matrix rows are
            // input R, G, B, A and constant, columns the outputs: the dark matrix zeroes colour
            // and copies input blue into alpha, and this one sets R, G and B to 0.3R + 0.59G +
            // 0.11B, so pure red becomes a 0.3 grey.
            if (style == "gray")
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

            // Every column, alpha included, is zero, so each pixel comes out fully transparent.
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

            // Only the Graphics is released here; the caller owns both the returned bitmap and
            // original, and ProcessRequest disposes both.
            g.Dispose();
            return b;
        }
    }
}
