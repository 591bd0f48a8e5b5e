/*
 * Answers HTTP requests by switching on the "action" request value. Five actions pass query values
 * to helper methods and write the result serialized as JSON. The "useractivitiesexport" action
 * loads the session user's activities from the web service and writes them out as a spreadsheet.
 * Every request, matched or not, ends with Flush and End.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using System.Data;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Returning false makes ASP.NET create a new handler instance for each request instead of
        /// pooling one.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the response no-cache so browsers revalidate every JSON or export response instead
        /// of reusing a stored copy.
        /// </summary>
        private void AllowBrowserCaching(HttpContext context)
        {
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }

        public void ProcessRequest(HttpContext context)
        {
            AllowBrowserCaching(context);
            // The actions are tested with separate ifs; the values differ, so at most one branch
            // runs, and an unknown or missing action yields an empty response.
            if (context.Request["action"] == "useractivities")
            {
                context.Response.ContentType = "application/json";
                // int.Parse throws if start or limit is missing or not numeric; nothing here
                // catches it.
                int start = int.Parse(context.Request["start"]);
                int limit = int.Parse(context.Request["limit"]);
                DateTime? from = null;
                DateTime? to = null;
                // An empty or absent date leaves the bound null. A present value is parsed with
                // the server's culture settings.
                if (context.Request["from"] != "" && context.Request["from"] != null)
                    from = DateTime.Parse(context.Request["from"]);
                if (context.Request["to"] != "" && context.Request["to"] != null)
                    to = DateTime.Parse(context.Request["to"]);
                object ua = GetUserActivities(start, limit, from, to, context.Request["sort"], context.Request["filter"]);
                context.Response.Write(JsonConvert.SerializeObject(ua));
            }
            if (context.Request["action"] == "useractivitydetails")
            {
                context.Response.ContentType = "application/json";
                int logID = int.Parse(context.Request["logid"]);
                object uad = GetUserActivityDetails(logID);
                context.Response.Write(JsonConvert.SerializeObject(uad));
            }
            if (context.Request["action"] == "useractionstypes")
            {
                context.Response.ContentType = "application/json";
                object uat = GetUserActionTypes(context.Request["sort"]);
                context.Response.Write(JsonConvert.SerializeObject(uat));
            }
            if (context.Request["action"] == "userdescriptionstypes")
            {
                context.Response.ContentType = "application/json";
                DateTime? from = null;
                DateTime? to = null;
                if (context.Request["from"] != "" && context.Request["from"] != null)
                    from = DateTime.Parse(context.Request["from"]);
                if (context.Request["to"] != "" && context.Request["to"] != null)
                    to = DateTime.Parse(context.Request["to"]);
                object udt = GetUserDescriptionTypes(from, to, context.Request["sort"], context.Request["filter"]);
                context.Response.Write(JsonConvert.SerializeObject(udt));
            }
            if (context.Request["action"] == "useractions")
            {
                context.Response.ContentType = "application/json";
                object uda = GetUserActions(context.Request["sort"]);
                context.Response.Write(JsonConvert.SerializeObject(uda));
            }
            if (context.Request["action"] == "useractivitiesexport")
            {
                context.Response.ContentType = "text/plain";
                WS_Access.WS_Access2 wsa = new WS_Access.WS_Access2();
                // Reading Session works only because the handler implements IRequiresSessionState.
                // The cast throws if the stored object has another type.
                WS_Access.User user = (WS_Access.User) HttpContext.Current.Session["currentUser"];
                DateTime? from = null;
                DateTime? to = null;
                if (context.Request["from"] != "" && context.Request["from"] != null)
                    from = DateTime.Parse(context.Request["from"]);
                if (context.Request["to"] != "" && context.Request["to"] != null)
                    to = DateTime.Parse(context.Request["to"]);
                // The export converts sort and filter through GetSortConditions and
                // GetFilterConditions before calling the service, whereas the JSON branches pass
                // the raw strings to their helpers.
                string sort = GetSortConditions(context.Request["sort"]);
                string filter = GetFilterConditions(context.Request["filter"]);
                DataTable dt = wsa.GetUserActivities(user._iUserID, from, to, filter, sort, -1, -1);
                // The table is passed by ref, so TranslateUserActivities may replace it with a new
                // instance.
                TranslateUserActivities(ref dt);
                DataExport dex = new DataExport(dt, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "UserActivities");
                bool exportOK = dex.SaveToExcel(false);
                // "-1" means no mail outcome, either because the user has no e-mail or because
                // _intFileExport is not 2. Otherwise a successful SaveToExcel gives "1" and a
                // failed one gives "0".
                context.Session["SendMailOK"] = string.IsNullOrWhiteSpace(user._strEMail) ? "-1" : user._intFileExport == 2 ? exportOK ? "1" : "0" : "-1";
            }
            context.Response.Flush();
            // Response.End stops further processing of the request after the flushed output is
            // sent.
            context.Response.End();
        }
    }
}
