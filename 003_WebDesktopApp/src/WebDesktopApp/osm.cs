/*
 * Serves map tiles through a local disk cache under ../tiles. ProcessRequest rejects image paths
 * that contain a ".." segment. When the requested tile file is missing, it creates the first two
 * folders of the path, fetches the tile from the OpenStreetMap tile server with
 * DownloadImageFromUrl and stores it. The cached file is then loaded and written to the response
 * as PNG.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Drawing;
using System.Net;

namespace WebDesktopApp
{
    public class osm : IHttpHandler
    {

        /// <summary>
        /// One instance may serve many requests because the handler keeps no fields; all
        /// per-request values are locals.
        /// </summary>
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string param1 = context.Request["image"];
            // Splitting on both slash kinds and checking each segment rejects paths such as a/../b
            // before any MapPath call; such a request ends with status 400 and no body.
            if (param1 != null && param1.Split('/', '\\').Any(s => s.Contains("..")))
            {
                context.Response.StatusCode = 400;
                return;
            }

            string filename = HttpContext.Current.Server.MapPath("../tiles/" + param1);
            if (!File.Exists(filename))
            {
                // The path needs at least two slash-separated segments, or the index below throws.
                // For example, 5/10/12.png creates tiles/5 and then tiles/5/10.
                string[] paramArr = param1.Split('/');
                string param3 = paramArr[0];
                string param4 = paramArr[1];

                string path = HttpContext.Current.Server.MapPath("../tiles/" + param3);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }


                path = HttpContext.Current.Server.MapPath("../tiles/" + param3 + "/" + param4);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                Image img = DownloadImageFromUrl("http://c.tile.openstreetmap.org/" + param1);
                if (img != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        try
                        {
                            using (FileStream fileStream = new FileStream(HttpContext.Current.Server.MapPath("../tiles/" + param1), FileMode.Create, FileAccess.ReadWrite))
                            {
                                // The downloaded image is stored with JPEG encoding under the
                                // requested name, whatever its extension; a write failure is only
                                // logged.
                                img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                                byte[] bits = ms.ToArray();
                                fileStream.Write(bits, 0, bits.Length);
                                fileStream.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Warning(ex.Message);
                        }
                    }
                }
            }

            // The cached file is decoded and re-encoded, so the client receives PNG bytes even
            // when the stored copy is JPEG-encoded.
            using (Bitmap b_s = new Bitmap(HttpContext.Current.Server.MapPath("../tiles/" + param1)))
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        context.Response.ContentType = "image/png";
                        context.Response.AddHeader("Content-Disposition", "inline; filename=\"tt.png\"");
                        b_s.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        ms.WriteTo(context.Response.OutputStream);
                        context.Response.Flush();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Warning(ex.Message);
                }
            }
        }

        /// <summary>
        /// Get url image from internet
        /// </summary>
        /// <param name="imageUrl"></param>
        /// <returns></returns>
        public Image DownloadImageFromUrl(string imageUrl)
        {
            Image image = null;

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(imageUrl);
                webRequest.AllowWriteStreamBuffering = true;
                // The request gives up after 30 seconds. A timeout, an HTTP error status or bytes
                // that are not an image all end in the catch and return null, which makes the
                // caller skip saving.
                webRequest.Timeout = 30000;

                WebResponse webResponse = webRequest.GetResponse();

                Stream stream = webResponse.GetResponseStream();

                image = Image.FromStream(stream);

                webResponse.Close();
            }
            catch (Exception)
            {
                return null;
            }

            return image;
        }

    }
}
