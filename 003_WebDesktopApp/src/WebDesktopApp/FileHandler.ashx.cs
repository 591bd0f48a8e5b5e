/*
 * Sends a file from the web application to the client, named by the "filename" request value and
 * checked by Util.CheckViolation before anything else runs. Then the base handler runs, caching
 * headers are set from the "cache" value, and a deflate or gzip filter is chosen from
 * Accept-Encoding. The content type comes from the file extension, the file is sent if it exists,
 * and the response is ended. _context is set during the request so GetFileContent can resolve
 * paths.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.IO;
using System.IO.Compression;

using System.Xml.Serialization;

namespace WebDesktopApp
{
    public class FileHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set in ProcessRequest and read by GetFileContent to map relative names to disk paths.
        /// </summary>
        private HttpContext _context;

        public bool IsReusable
        {
            get { return true; }
        }

        public override void ProcessRequest(HttpContext context)
        {
            var filename = context.Request["filename"];
            if (!Util.CheckViolation(context, filename))
                return;

            base.ProcessRequest(context);
            _context = context;

            // With cache=1 the response expires in seven days. With any other cache value nothing
            // changes. With no cache value at all the response is marked no-cache.
            if (context.Request["cache"] != null)
            {
                if (context.Request["cache"].ToString() == "1")
                {
                    context.Response.Cache.SetExpires(DateTime.Now.AddDays(7));
                }
            }
            else
            {
                _context.Response.Cache.SetCacheability(HttpCacheability.Public);
                _context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            }

            String AcceptEncoding = context.Request.Headers.Get("Accept-Encoding");

            // Compression is skipped when there is no Accept-Encoding header or the user agent
            // contains "MSIE 6.". Deflate is preferred, so "gzip, deflate" gets deflate.
            if (AcceptEncoding != null && !(context.Request.UserAgent ?? "").Contains("MSIE 6."))
            {
                Stream prevUncompressedStream = context.Response.Filter;
                AcceptEncoding = AcceptEncoding.ToLower();

                if (AcceptEncoding.Contains("deflate"))
                {
                    context.Response.Filter = new DeflateStream(prevUncompressedStream, CompressionMode.Compress);
                    context.Response.AppendHeader("Content-Encoding", "deflate");
                    context.Trace.Warn("Deflate compression on");
                }
                else if (AcceptEncoding.Contains("gzip"))
                {
                    context.Response.Filter = new GZipStream(prevUncompressedStream, CompressionMode.Compress);
                    context.Response.AppendHeader("Content-Encoding", "gzip");
                    context.Trace.Warn("GZIP compression on");
                }
            }

            // Falls back to text/javascript. The suffix checks are case-sensitive, so "logo.PNG"
            // is still sent as text/javascript.
            var contentType = "text/javascript";
            if (filename.EndsWith(".xml")) contentType = "text/xml";
            if (filename.EndsWith(".svg")) contentType = "image/svg+xml";
            if (filename.EndsWith(".css")) contentType = "text/css";
            if (filename.EndsWith(".png")) contentType = "image/png";
            if (filename.EndsWith(".pdf")) contentType = "application/pdf";

            context.Response.ContentType = contentType;

            var path = context.Server.MapPath(filename);

            // A missing file gives an empty body with the headers set above. Response.End then
            // stops the request either way.
            if (File.Exists(path))
            {
                context.Response.TransmitFile(path);
            }

            context.Response.End();
        }

        /// <summary>
        /// Reads the whole file as text. It relies on _context, so it can only run after
        /// ProcessRequest has set it.
        /// </summary>
        private String GetFileContent(string filename)
        {
            StreamReader f = new StreamReader(_context.Server.MapPath(filename));
            string content = f.ReadToEnd();
            f.Close();
            return content;
        }
    }
}
