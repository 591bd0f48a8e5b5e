using System;
using System.Web;
using Newtonsoft.Json;
using System.Net;

namespace WebDesktopApp
{
    public class HttpProxy : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            try
            {
                String url = context.Request.QueryString["url"].ToString();
                using (WebClient client = new WebClient())
                {
                    dynamic obj = JsonConvert.DeserializeObject<dynamic>(client.DownloadString(url));
                    context.Response.Write(obj);
                }
            }
            catch (Exception e)
            {
                context.Response.Write(e.Message);
            }
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
