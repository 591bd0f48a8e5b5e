/*
 * Answers an image request by reading optional integer "seconds" and "width" values, each
 * defaulting to -1. It then sets an SVG content type, writes the response and ends it. int.Parse
 * throws on non-numeric input.
 */
using System.Web;
using System.Web.SessionState;
using System.Drawing.Text;

namespace WebDesktopApp
{
    public class RulerHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable {
            get {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            int seconds = -1;
            if (context.Request["seconds"] != null)
                seconds = int.Parse(context.Request["seconds"]);
            int width = -1;
            if (context.Request["width"] != null)
                width = int.Parse(context.Request["width"]);

            context.Response.ContentType = "image/svg+xml";
            context.Response.Write("");
            context.Response.End();
        }
    }
}
