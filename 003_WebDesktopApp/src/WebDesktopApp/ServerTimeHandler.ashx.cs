/*
 * Returns the server's local time as plain text in the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss,
 * no offset), after recording the session user as active under the client_ip request value.
 */
using System;
using System.Web;

namespace WebDesktopApp
{
    public class ServerTimeHandler : OmniaBaseHandler
    {
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            UpdateActiveUser(context);
            context.Response.ContentType = "text/plain";
            context.Response.Write(DateTime.Now.ToString("s"));
            context.Response.End();
        }

        private void UpdateActiveUser(HttpContext context)
        {
            WS_LogManager.WS_LogManager logManager = new WS_LogManager.WS_LogManager();
            WS_Access.User currentUser = (WS_Access.User)context.Session["currentUser"];
            logManager.UpdateActiveUser(currentUser._iUserID, context.Request["client_ip"].ToString());
        }
    }
}
