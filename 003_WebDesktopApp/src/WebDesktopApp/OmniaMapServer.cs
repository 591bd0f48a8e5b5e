/*
 * Asks the configured map server for a fixed WMS map image and reports to the caller, as JSON,
 * whether that request worked. The base URL comes from the MapServerUrl app setting, with a fixed
 * query appended. An image reply and a success reply both produce {}, and a reply whose success
 * flag is false produces {"result":false}. Any exception is answered with its plain message text
 * instead of JSON.
 */
using System;
using System.Net;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebDesktopApp
{
    public class OmniaMapServer : IHttpHandler, IReadOnlySessionState
    {

        public void ProcessRequest(System.Web.HttpContext context)
        {
            try
            {
                // RequestType must be present, because a missing value throws and the catch block
                // writes the message; the value itself is not used afterwards.
                String requestType = context.Request.QueryString["RequestType"].ToString();

                string ms_processurl = System.Configuration.ConfigurationManager.AppSettings["MapServerUrl"] + "/ms/cgi-bin/mapserv.exe?map=C%3A%5CGartatro%5CGUI%5Cmistic%5Cinc%5C..%5Cconf%5C..%5Cshpcache%5C%5C%2FS_ARC.map&FORMAT=image%2Fpng&LAYERS=theLayer&SERVICE=WMS&VERSION=1.1.1&REQUEST=GetMap&STYLES=&SRS=EPSG%3A41001&BBOX=1238571.7011634,5392451.5602735,1259880.8096566,5412020.1897065&WIDTH=1268&HEIGHT=1164";

                string ms_url = ms_processurl;
                using (WebClient client = new WebClient())
                {
                    Logger.Debug("I am calling " + ms_url);
                    byte[] data = client.DownloadData(ms_url);
                    string contentType = client.ResponseHeaders[HttpResponseHeader.ContentType];
                    if (contentType != null && contentType.StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                    {
                        // the map server drew the map: the same answer as a success below
                        context.Response.Write(JsonConvert.SerializeObject(new JObject()));
                        return;
                    }
                    // A non-image reply is read as JSON with a boolean success and a message
                    // field. A body missing either one throws inside the try and ends up as the
                    // plain error message.
                    dynamic structuredContent = JsonConvert.DeserializeObject<object>(client.Encoding.GetString(data));
                    bool getMapresult = (bool)structuredContent.success;
                    String getMapmessage = structuredContent.message.ToString();

                    JObject json = new JObject();

                    if (!getMapresult)
                    {
                        json.Add("result", false);
                    }
                    context.Response.Write(JsonConvert.SerializeObject(json));
                }
            }
            catch (Exception ex)
            {
                context.Response.Write(ex.Message);
            }
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
