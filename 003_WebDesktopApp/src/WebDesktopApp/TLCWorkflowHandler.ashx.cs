/*
 * Serves one page of controllers as JSON, taken from a diagnostic gateway whose address is read
 * from system parameters. The gateway returns the whole list in one call, and the list is then
 * filtered, sorted and paged in memory. Filters become a DataTable.Select expression, sorters
 * become a DefaultView sort, and start and limit are applied with Skip and Take. An optional
 * ctrlList narrows the gateway query to the given controller IDs, and TotRows is the count after
 * filtering but before paging.
 */
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using WebDesktopApp.Classes;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Status;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for TLCWorkflowHandler
    /// </summary>
    public class TlcWorkflowHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the context of the request being served. ProcessRequest sets it first and uses it
        /// throughout.
        /// </summary>
        private HttpContext _context;

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            _context.Response.ContentType = "application/json";
            var user = (WS_Access.User)HttpContext.Current.Session["currentUser"];

            //Return the string and allow exceptions to bubble up (don't try - catch here)

            var language = string.Empty;
                
            language = language != null ? language.Replace("undefined", "0") : "";

            if (_context.Request["request"] != null)
            {
                var req = _context.Request["request"];
                var response = "";

                switch (req)
                {
                    case "GetControllers":
                        {
                            if (!string.IsNullOrEmpty(_context.Request["ctrlList"]))
                            {
                                // ctrlList is a comma-separated ID list that is turned into a
                                // quoted IN list. Each ID is trimmed of spaces and surrounding
                                // single quotes, and any quotes left inside are doubled, so "12,
                                // 'A7'" becomes ControllerID IN ('12','A7'). The result is passed
                                // to GetDevices in place of the empty string.
                                var ctrlIds = _context.Request["ctrlList"].Split(',')
                                    .Select(id => "'" + id.Trim().Trim('\'').Replace("'", "''") + "'");
                                language = "ControllerID IN (" + string.Join(",", ctrlIds) + ")";
                            }
                            WS_Configuration.WS_Configuration oWsConfiguration = new WS_Configuration.WS_Configuration();
                            // The gateway address comes from the DiagnosticGatewayApiAddress
                            // system parameter.
                            var gw = new DiagnosticGatewayCalls(oWsConfiguration.GetParameterValueFromSystemParameters("DiagnosticGatewayApiAddress", "").ToString());
                            var rows = 0;
                            var start = int.Parse(_context.Request["start"] ?? "0");
                            // The default page size here is 25. start is a row offset that is used
                            // directly with Skip, so no page number is computed.
                            var limit = int.Parse(_context.Request["limit"] ?? "25");
                            var sortersJson = _context.Request["sorters"] ?? string.Empty;
                            var filtersJson = _context.Request["filters"] ?? string.Empty;
                            ControllersList controllers = new ControllersList();
                            var tbl_controllers = gw.GetDevices("DG_GetControllers", "SO", language, "-1", null, null);
                            if (!string.IsNullOrEmpty(filtersJson))
                            {
                                var where = Util.GetWhereString(Util.GetFilterConditions(filtersJson)); // prevent sql injection
                                // Select evaluates the WHERE string as a DataColumn expression
                                // over rows already loaded. CopyToDataTable throws on an empty
                                // sequence, so an empty result uses Clone instead, which keeps the
                                // same columns with no rows.
                                var result = tbl_controllers.Select(where); // supports filters logic
                                if (result.Any())
                                    tbl_controllers = result.CopyToDataTable();
                                else
                                    tbl_controllers = tbl_controllers.Clone(); // if you need to preserve the table schema
                            }
                            // Counted after filtering and before paging, so the client receives
                            // the number of matching controllers rather than the page size.
                            rows = tbl_controllers.Rows.Count;
                            if (!string.IsNullOrEmpty(sortersJson))
                            {
                                var sort = Util.GetOrderString(Util.GetSortConditions(sortersJson)); // prevent sql injection
                                // Copying the sorted view with ToTable fixes the new row order,
                                // which the Skip and Take below rely on.
                                tbl_controllers.DefaultView.Sort = sort; // supports multi sorting logic        <---
                                tbl_controllers = tbl_controllers.DefaultView.ToTable(); // dt with sort             <---
                            }
                            // Now the DataTable is got filtered and sorted, you can do pagination on top of it!
                            foreach (var r in tbl_controllers.AsEnumerable().Skip(start).Take(limit).ToList())
                            {
                                // Skip and Take slice the sorted rows: start 50 with limit 25
                                // yields rows 51 to 75, and a start past the end yields an empty
                                // page while TotRows is unchanged.
                                controllers.Controllers.Add(new Controller()
                                {
                                    ControllerId = r["ControllerID"].ToString(),
                                    ControllerExternalCode = r["ControllerExternalCode"].ToString(),
                                    ControllerType = r["ControllerType"].ToString(),
                                    IntersectionDescription = r["IntersectionDescription"].ToString()
                                });
                            }

                            // The dictionary fixes Controllers and TotRows as the JSON key names.
                            Dictionary<string, object> ret = new Dictionary<string, object>
                            {
                                ["Controllers"] = controllers.Controllers,
                                ["TotRows"] = rows
                            };

                            JavaScriptSerializer sr = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                            response = sr.Serialize(ret);
                            break;
                        }
                }
                // Response.End stops the request once the JSON is written, so no code placed after
                // it in this method runs.
                _context.Response.Write(response);
                _context.Response.End();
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
        /// One controller in the JSON. All four values are stored as text, so numeric IDs reach the
        /// client as strings.
        /// </summary>
        public class Controller
        {
            public string ControllerId { get; set; }
            public string ControllerExternalCode { get; set; }
            public string ControllerType { get; set; }
            public string IntersectionDescription { get; set; }

        }

        public class ControllersList
        {
            public List<Controller> Controllers { get; set; } = new List<Controller>();
        }
    }
}
