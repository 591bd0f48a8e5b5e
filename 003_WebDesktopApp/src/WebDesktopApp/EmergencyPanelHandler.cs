/*
 * Returns emergency route status for one controller or all, as JSON for action "get" or an Excel
 * export for action "export". It parses the query parameters after the base handler and the cache
 * setting have run, and then always flushes and ends the response.
 */
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Data;
using System.Web;

namespace WebDesktopApp
{
    public partial class EmergencyPanelHandler : OmniaBaseHandler
    {
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private void AllowBrowserCaching(HttpContext context)
        {
            // the default should be no caching at all (could be overwritten by some actions where caching is wanted)
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            AllowBrowserCaching(context);
            int controllerId = -1;
            // singlecontroller and onlyactive must be present integers for every request, because
            // int.Parse runs on them before the action is checked; controllerid is read only when
            // singlecontroller is 1.
            if (int.Parse(context.Request["singlecontroller"]) == 1)
                controllerId = int.Parse(context.Request["controllerid"]);

            bool bOnlyActive = int.Parse(context.Request["onlyactive"]) == 1;
            if (context.Request["action"] == "get")
            {
                context.Response.ContentType = "application/json";
                var result = GetEmergency(controllerId, bOnlyActive);
                context.Response.Write(JsonConvert.SerializeObject(result));
            }
            else if (context.Request["action"] == "export")
            {
                context.Response.ContentType = "application/vnd.ms-excel";
                // The export is scoped by the user ID taken from the session's currentUser.
                var user = (WS_Access.User)HttpContext.Current.Session["currentUser"];
                var wsDiagnostic = new WS_Diagnostic.WS_Diagnostic2();
                DataTable dt = wsDiagnostic.NGetEmergencyRoutesStatusOverview(user._iUserID, controllerId, bOnlyActive, true);
                this.ExportData(context, dt);
            }

            // Any other action value reaches this point having written nothing, so the response
            // goes out empty.
            context.Response.Flush();
            context.Response.End();
        }
    }
}
