/*
 * Serves map tiles from a TMS source through a disk cache kept in a tiles folder one level above
 * the handler's path. ProcessRequest takes the URL-decoded tms value as a base URL and the image
 * value as a relative tile path. On a cache miss it creates the first two directory levels,
 * downloads the base URL joined to that path, and stores the image as JPEG. It then loads the
 * cached file and returns it re-encoded as PNG. When tms is absent or empty, it only logs a
 * message.
 */
using System;
using System.Web;
using System.IO;
using System.Net;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler that downloads, caches and serves tiles of a TMS
    /// </summary>
    public class tms : IHttpHandler
    {
        /// <summary>
        /// Proccess the request
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string tmsurl = "";

            if (context.Request["tms"] != null)
            {
                tmsurl = context.Request["tms"].ToString();
            }

            if (!string.IsNullOrEmpty(tmsurl))
            {
                tmsurl = System.Web.HttpUtility.UrlDecode(tmsurl);
                string imageName = context.Request["image"];

                // MapTilePath resolves the tile path under the tiles root, for example image
                // "3/4/5.png" becomes tiles\3\4\5.png, and throws a 400 before anything is read or
                // written if the path escapes the root.
                string tilePath = MapTilePath(imageName);

                if (!System.IO.File.Exists(tilePath))
                {
                    // "3/4/5.png" gives fl "3" and sl "4", so both parent folders exist before the
                    // FileStream opens; an image value with no '/' makes nl[1] throw.
                    string[] nl = imageName.Split(new char[] { '/' });
                    string fl = nl[0];
                    string sl = nl[1];
                    string firstDir = MapTilePath(fl);
                    if (!System.IO.Directory.Exists(firstDir))
                    {
                        System.IO.Directory.CreateDirectory(firstDir);
                    }

                    string secondDir = MapTilePath(fl + "/" + sl);
                    if (!System.IO.Directory.Exists(secondDir))
                    {
                        System.IO.Directory.CreateDirectory(secondDir);
                    }

                    // The URL is plain concatenation with no separator added, so base "B/" and
                    // "3/4/5.png" give "B/3/4/5.png".
                    System.Drawing.Image img = DownloadImageFromUrl(tmsurl + imageName);

                    byte[] imagebytes;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        try
                        {
                            // encoded before the cache file is made: a tile not downloaded (null) leaves no empty file
                            img.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                            // FileMode.Create truncates any file already at this path.
                            using (var file = new FileStream(tilePath, FileMode.Create, FileAccess.ReadWrite))
                            {
                                imagebytes = ms.ToArray();
                                file.Write(imagebytes, 0, imagebytes.Length);
                                file.Close();
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }

                // The Bitmap is built outside the try, so a missing or unreadable cache file
                // raises here rather than being caught below.
                using (System.Drawing.Bitmap img = new System.Drawing.Bitmap(tilePath))
                {
                    try
                    {
                        using (var memstream = new MemoryStream())
                        {
                            // PNG is correct even though the cache holds JPEG, because the image
                            // is re-encoded on the next lines.
                            context.Response.ContentType = "image/png"; ;
                            context.Response.AddHeader("Content-Disposition", "inline; filename=\"tt.png\"");
                            img.Save(memstream, System.Drawing.Imaging.ImageFormat.Png);
                            memstream.WriteTo(context.Response.OutputStream);
                            context.Response.Flush();

                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }

                return;
            }
            Logger.Info("No TMS Configured into the provider's list");
        }

        /// <summary>
        /// True if someone else can use this object
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // False makes ASP.NET create a new handler instance for each request.
                return false;
            }
        }

        private static string MapTilePath(string relativePath)
        {
            string root = Path.GetFullPath(System.Web.HttpContext.Current.Server.MapPath("../tiles/"));
            // The trailing separator keeps the prefix check from accepting a sibling folder such
            // as "tiles2".
            string rootWithSep = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(System.Web.HttpContext.Current.Server.MapPath("../tiles/" + relativePath));
            // A value like "../../x" resolves outside the root and fails this case-insensitive
            // prefix test.
            if (!full.StartsWith(rootWithSep, StringComparison.OrdinalIgnoreCase))
            {
                throw new HttpException(400, "Invalid tile path");
            }
            return full;
        }

        public System.Drawing.Image DownloadImageFromUrl(string imageUrl)
        {
            System.Drawing.Image image = null;

            try
            {
                System.Net.HttpWebRequest webRequest = (System.Net.HttpWebRequest)System.Net.HttpWebRequest.Create(imageUrl);
                webRequest.AllowWriteStreamBuffering = true;
                // GetResponse waits at most 30000 ms, that is 30 seconds.
                webRequest.Timeout = 30000;

                System.Net.WebResponse webResponse = webRequest.GetResponse();
                var imageStream = new MemoryStream();
                // The body is copied to memory because Image.FromStream needs its stream open for
                // the image's lifetime, and the response is closed afterwards.
                webResponse.GetResponseStream().CopyTo(imageStream);
                imageStream.Position = 0;
                image = System.Drawing.Image.FromStream(imageStream);

                webResponse.Close();
            }
            catch(Exception exc)
            {
                // Any failure, whether network, HTTP status or undecodable data, gives null to the
                // caller.
                return null;
            }
            return image;
        }
    }
}
