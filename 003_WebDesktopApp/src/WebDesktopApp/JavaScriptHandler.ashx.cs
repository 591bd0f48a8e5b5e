using System;
using System.IO;
using System.Web;

namespace WebDesktopApp
{
    /// <summary>
    /// Serves the desktop's script files by id: JavaScriptHandler.ashx?fileId=EventOverview.js
    /// sends Scripts/EventOverview.js ("../" reaches the application root, e.g. the Ext JS
    /// desktop scripts). The file must pass Util.CheckViolation (a script or resource extension,
    /// inside the application); a file that does not exist is a 404. Pages load these scripts
    /// before the user logs in too, so no session is needed. Cached only with cache=1.
    /// </summary>
    public class JavaScriptHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string filename = "Scripts/" + context.Request["fileId"];
            if (!Util.CheckViolation(context, filename))
                return;

            string path = context.Server.MapPath(filename);
            if (!File.Exists(path))
            {
                context.Response.StatusCode = 404;
                context.Response.StatusDescription = "Not Found";
                return;
            }

            if (context.Request["cache"] == "1")
                context.Response.Cache.SetExpires(DateTime.Now.AddDays(7));
            else
                context.Response.Cache.SetCacheability(HttpCacheability.NoCache);

            context.Response.ContentType = "text/javascript";
            context.Response.TransmitFile(path);
        }
    }
}
