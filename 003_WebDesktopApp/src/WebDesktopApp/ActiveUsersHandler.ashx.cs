/*
 * Serves the list of active users as JSON: a request with request=data gets rows from the log
 * manager web service, each turned into a JSON object, then cut to the page given by start and
 * limit and wrapped with the total count. Any other request, or an empty result, gets an empty
 * JSON array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebDesktopApp.WS_LogManager;

namespace WebDesktopApp
{
    public class ActiveUsersHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the current request so GetActiveUsers can read the paging parameters; set at the
        /// start of each ProcessRequest.
        /// </summary>
        private HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            _context.Response.ContentType = "text/plain";
            string result = string.Empty;
            // The parameter is compared lower-cased, so "Data" or "DATA" also match.
            if (_context.Request["request"] != null && _context.Request["request"].ToString().ToLower() == "data")
            {
                result = GetActiveUsers();
            }
            if (result == string.Empty)
                result = "[]";
            _context.Response.ContentType = "application/json";
            _context.Response.Write(result);
            _context.Response.Flush();
            _context.Response.End();
        }

        private string GetActiveUsers()
        {
            string result = string.Empty;
            List<JObject> activeUsers = GetData();

            int start = -1;
            int limit = -1;
            // TryParse writes 0 when the parameter is missing or not a number, replacing the -1
            // start values: with no start or limit given, both become 0 and the page is
            // Skip(0).Take(100000).
            Int32.TryParse(_context.Request["start"], out start);
            Int32.TryParse(_context.Request["limit"], out limit);
            // Only an explicit -1 for either value leaves the result empty, which the caller turns
            // into "[]".
            if (start != -1 && limit != -1)
            {
                List<JObject> resultList = activeUsers.Skip(start).Take(limit == 0 ? 100000 : limit).ToList();
                JArray jsonArray = new JArray();
                foreach (JObject item in resultList)
                {
                    jsonArray.Add(item);
                }
                // Count is the size of the whole list before paging: with 250 users, start=100 and
                // limit=50, the list holds 50 items and Count is 250.
                result = JsonConvert.SerializeObject(new JObject { { "list", jsonArray }, { "Count", activeUsers.Count } });
            }
            return result;
        }
        private List<JObject> GetData()
        {
            List<JObject> result = new List<JObject>();
            WS_LogManager.WS_LogManager wsLogs = new WS_LogManager.WS_LogManager();
            DataTable dt = wsLogs.GetActiveUsers();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    JObject actUserJs = new JObject();
                    actUserJs.Add("UserID", Convert.ToInt32(row["UserID"]));
                    actUserJs.Add("UserName", row["UserName"].ToString());
                    actUserJs.Add("FirstName", row["FirstName"].ToString());
                    actUserJs.Add("LastName", row["LastName"].ToString());
                    actUserJs.Add("ClientIP", row["ClientIP"].ToString());
                    // The service column TimeSinceLastBreakEnd is exposed under the JSON name
                    // TimeFromLastBreak.
                    actUserJs.Add("TimeFromLastBreak", row["TimeSinceLastBreakEnd"].ToString());
                    actUserJs.Add("Status", row["Status"].ToString());
                    actUserJs.Add("UserRole", row["UserRole"].ToString());
                    actUserJs.Add("Skills", row["UserSkills"].ToString());

                    // Id joins UserID and ClientIP as text, for example 7 and "hostA" give
                    // "7hostA", so one user logged in from two addresses yields two distinct ids.
                    actUserJs.Add("Id", row["UserID"].ToString() + row["ClientIP"].ToString());
                    result.Add(actUserJs);
                }
            }
            return result;
        }
    }
}
