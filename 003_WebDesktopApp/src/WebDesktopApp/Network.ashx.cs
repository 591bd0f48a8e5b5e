/*
 * Proxies map image requests to an upstream server chosen by the NetworkType parameter and returns
 * the result as PNG. It appends the incoming query string to the chosen base address, then strips
 * the NetworkType and serv keys. For type 4 it also rewrites the query into a WMS GetMap request,
 * carrying event parameters in viewparams. The image is then downloaded, copied into a new Bitmap
 * and re-encoded as PNG into the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Configuration;
using System.Text.RegularExpressions;

namespace WebDesktopApp
{
    /// <summary>
    /// Implements IReadOnlySessionState, so the handler runs with read-only access to session
    /// state.
    /// </summary>
    public class Network : IHttpHandler, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            String url = "";
            // NetworkType is required; without it ToString on null throws before any proxying.
            String net = context.Request.QueryString["NetworkType"].ToString();
 

            switch (net)
            { 
                case "1":
                    // A missing setting leaves the base empty, so the URL is only the query string
                    // and the Uri constructor in RemoveQueryStringByKey rejects it.
                    String GartatroUrl = (ConfigurationManager.AppSettings["GartatroNetworkUrl"] != null ) ? ConfigurationManager.AppSettings["GartatroNetworkUrl"].ToString() : "";
                    url = GartatroUrl + ((GartatroUrl.Contains("?")) ? "&" : "?") + context.Request.QueryString.ToString();
                    // Rewrites the code 3857 after a literal or encoded colon to 900913, e.g.
                    // "EPSG:3857" to "EPSG:900913" and "EPSG%3A3857" to "EPSG%3A900913"; the
                    // lookahead leaves "EPSG:38570" unchanged.
                    url = Regex.Replace(url, @"(:|%3[aA])3857(?!\d)", "${1}900913");
                    break;
                case "2":
                    String HereUrl = "http://eu-rseg-tts.inrix.com/RsegTiles/Tile.ashx?";
                    System.Collections.Specialized.NameValueCollection q = context.Request.QueryString;
                    String parameters = (q != null) ? q.ToString() : null;
                    url = HereUrl + parameters;
                    break;
                case "3":
                    // serv holds the full upstream address; '&' is used when it already has a
                    // query, so the forwarded parameters extend it.
                    String serv = context.Request.QueryString["serv"].ToString();
                    String sep = (serv.Contains("?")) ? "&" : "?";
                    url = serv + sep + context.Request.QueryString.ToString();
                    break;
                case "4":
                    String url2 = context.Request.QueryString["serv"].ToString();
                    System.Collections.Specialized.NameValueCollection p = context.Request.QueryString;
                    String sep2 = (url2.Contains("?")) ? "&" : "?";
                    url = url2 + sep2 + context.Request.QueryString.ToString();
                    break;
                default:
                    // Any other NetworkType leaves url empty, so RemoveQueryStringByKey throws
                    // when building a Uri.
                    break;
             }

            // Removes the routing keys so only the map parameters reach the upstream server; both
            // calls parse and re-serialise the query.
            url = RemoveQueryStringByKey(url, "NetworkType");
            url = RemoveQueryStringByKey(url, "serv");

            System.Drawing.Image objImage;

            if (net == "4") {

                Uri uri = new Uri(url);
                var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
                query["service"] = "WMS";

                // version, layers, evtCode, eventRadius, stepIndex and format are all required for
                // type 4; a missing one throws on ToString.
                query["version"] = context.Request.QueryString["version"].ToString();

                query["request"] = "GetMap";

                query["layers"] = context.Request.QueryString["layers"].ToString();

                String evtCode = context.Request.QueryString["evtCode"].ToString();
                String radiusRadius = context.Request.QueryString["eventRadius"].ToString();
                String stepIndex = context.Request.QueryString["stepIndex"].ToString();

                // For evtCode=A1, eventRadius=500, stepIndex=2 this builds
                // "EVT_CODE:%27A1%27;RADIUS:500;STEP_INDEX:2;", with %27 as the encoded quote.
                query["viewparams"] = "EVT_CODE:%27" + evtCode + "%27;RADIUS:" + radiusRadius + ";STEP_INDEX:" + stepIndex + ";";
                query["format"] = context.Request.QueryString["format"].ToString();

                // Serialising the collection percent-encodes ':' as %3a, ';' as %3b and '%' as
                // %25, so %27 becomes %2527. The Replace calls undo exactly these, in the
                // lower-case form HttpUtility produces, so viewparams reaches the server as built
                // above.
                url = new UriBuilder(uri)
                {
                    Query = query.ToString()
                }.ToString().
                Replace("%3a", ":").
                Replace("%3b", ";").
                Replace("%2527", "%27");

                
               
                
            }

            // Logs the full upstream URL at debug level.
            Logger.Debug("NetworkRequest: I am asking for " + url);

            objImage = DownloadImageFromUrl(url);
            try
            {
                // A failed download returns null, leaving the response empty and without an image
                // content type.
                if (objImage != null)
                {
                    //fixed transparency issues
                    using (var newBitmap = new Bitmap(objImage))
                    {
                        using (var stream = new MemoryStream())
                        {
                            context.Response.ContentType = "image/png";
                            newBitmap.Save(stream, ImageFormat.Png);
                            stream.WriteTo(context.Response.OutputStream);
                            context.Response.Flush();
                        }
                    }
                }
            }

            catch (Exception err)
            {
                                    
            }

        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds url without one query key, e.g. a query NetworkType=3&amp;x=1 with key
        /// NetworkType leaves x=1, and it returns the bare path when no keys remain. url must be
        /// absolute, since new Uri throws otherwise, and any fragment is dropped by GetLeftPart.
        /// </summary>
        public static string RemoveQueryStringByKey(string url, string key)
        {
            var uri = new Uri(url);
            var newQueryString = System.Web.HttpUtility.ParseQueryString(uri.Query);

            newQueryString.Remove(key);

            var pagePathWithoutQueryString = uri.GetLeftPart(UriPartial.Path);
            return newQueryString.Count > 0
                ? String.Format("{0}?{1}", pagePathWithoutQueryString, newQueryString)
                : pagePathWithoutQueryString;
        }

        /// <summary>
        /// Fetches imageUrl with a 30-second timeout, buffers the whole body in memory and decodes
        /// it, returning null on any exception, including timeouts and data that is not an image.
        /// </summary>
        public Image DownloadImageFromUrl(string imageUrl)
        {
            System.Drawing.Image image = null;

            try
            {
                System.Net.HttpWebRequest webRequest = (HttpWebRequest)System.Net.WebRequest.Create(imageUrl);
                webRequest.AllowWriteStreamBuffering = true;
                webRequest.Timeout = 30000;

                System.Net.WebResponse webResponse = webRequest.GetResponse();

                // The MemoryStream is left open because an Image created by FromStream needs its
                // stream for as long as the image lives.
                var imageStream = new System.IO.MemoryStream();
                webResponse.GetResponseStream().CopyTo(imageStream);
                // Rewinds after the copy so decoding starts at the first byte.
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

    }
}
