/*
 * Serves a status image for one object. The request's objectid and objecttype go to the
 * configuration web service, which returns a virtual image path. That file is loaded from disk and
 * written to the response. Nothing is written unless the request carries a request parameter.
 */
using System.Web;
using System.Web.SessionState;
using System.Drawing;


namespace WebDesktopApp
{
    public class DetailedEastPanelHandler : OmniaBaseHandler    {

        private HttpContext _context;
       
        private WebDesktopApp.WS_Configuration.WS_Configuration ws = new WebDesktopApp.WS_Configuration.WS_Configuration();

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            // Only the presence of the request parameter is checked, so any value, including an
            // empty one, lets the image be served.
            if (_context.Request["request"] != null) {
                string objectID = _context.Request["objectid"];
                string objectType = _context.Request["objecttype"];

                string path_img = ws.GetDetailedStatusUrl(objectID,objectType);
                
               context.Response.ContentType = "image/png";

               Bitmap img;

                // MapPath turns the path returned by the service into a physical file path, and
                // the using block disposes the bitmap once it has been written and flushed.
                using (img = new Bitmap(context.Server.MapPath(path_img)))
                {

                 

                    img.Save(context.Response.OutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);

                    _context.Response.Flush();
                }
                
            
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
