/*
 * Serves one page of sign layout templates as JSON. Paging, sort and filter parameters become a
 * page number plus WHERE and ORDER strings, WS_Status2.GetVmsReportTemplates returns that page,
 * and each row is converted into a VmsTemplate. The response holds the template list and a totRows
 * count taken from the first row. Only GetDmsTemplateData produces a body; any other request name
 * writes an empty one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Web;
using System.Web.Script.Serialization;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for DmsTemplateHandler
    /// </summary>s
    public class DmsTemplateHandler : OmniaBaseHandler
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
            var user = (User)HttpContext.Current.Session["currentUser"];
            if (_context.Request["request"] != null)
            {
                var req = _context.Request["request"];
                var response = "";
                switch (req)
                {
                    case "GetDmsTemplateData":
                        {
                            // Converts the row offset into a 1-based page number: start 50 with
                            // limit 25 gives page 3. The default limit returns everything as page
                            // 1.
                            var start = int.Parse(_context.Request["start"] ?? "0");
                            var limit = int.Parse(_context.Request["limit"] ?? "1000000");
                            int pageIndex = (start / limit) + 1;
                            var sortersJson = _context.Request["sorters"] ?? string.Empty;
                            var filtersJson = _context.Request["filters"] ?? string.Empty;
                            string where = "";
                            if (!string.IsNullOrEmpty(filtersJson))
                            {
                                where = Util.GetWhereString(Util.GetFilterConditions(filtersJson)); // prevent sql injection
                            }
                            string order = "";
                            if (!string.IsNullOrEmpty(sortersJson))
                            {
                                order = Util.GetOrderString(Util.GetSortConditions(sortersJson)); // prevent sql injection
                            }
                            VmsTemplates vms_templates = new VmsTemplates();
                            WS_Status.WS_Status2 WStatus = new WS_Status.WS_Status2();
                            DataTable dt = WStatus.GetVmsReportTemplates(pageIndex, limit, where, order);
                            // ret is built before the rows are read, but it holds the same list
                            // object as vms_templates, so rows added below still appear in the
                            // output. The key here is totRows in lower camel case, not TotRows.
                            var ret = new
                            {
                                Templates = vms_templates.Templates,
                                totRows = 0
                            };
                            if (dt != null)
                            {
                                if (dt.Rows.Count > 0)
                                {
                                    int tot_rows;
                                    // TryParse works on the cell's text, so any numeric type
                                    // returned by the service is accepted, and unparsable text
                                    // leaves tot_rows at 0. A missing TotRows column still throws
                                    // from the indexer.
                                    int.TryParse(dt.Rows[0]["TotRows"].ToString(), out tot_rows);
                                    // Anonymous types are immutable, so a new instance with the
                                    // same shape replaces ret in order to carry the count.
                                    ret = new
                                    {
                                        Templates = vms_templates.Templates,
                                        totRows = tot_rows
                                    };
                                }
                                foreach (DataRow row in dt.Rows)
                                {
                                    // Convert.ToInt32 and Convert.ToBoolean throw on DBNull or
                                    // unconvertible values, which fails the whole request. Text
                                    // columns that hold DBNull become empty strings.
                                    vms_templates.Templates.Add(
                                        new VmsTemplate()
                                        {
                                            VMSName = row["VMSName"].ToString(),
                                            panelId = Convert.ToInt32(row["panelId"]),
                                            VMSStyleDescription = row["VMSStyleDescription"].ToString(),
                                            StyleWidth = Convert.ToInt32(row["StyleWidth"]),
                                            StyleHeight = Convert.ToInt32(row["StyleHeight"]),
                                            VMSLayoutDescription = row["VMSLayoutDescription"].ToString(),
                                            useLayoutAsStyle = Convert.ToBoolean(row["useLayoutAsStyle"]),
                                            IsLaneManagement = Convert.ToBoolean(row["IsLaneManagement"]),
                                            LayoutId = Convert.ToInt32(row["layoutId"])
                                        });
                                }
                            }

                            // The length limit is raised because a large page would otherwise make
                            // Serialize throw.
                            JavaScriptSerializer sr = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                            response =  sr.Serialize(ret);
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
        /// One template row. These property names, including the lower-case panelId and
        /// useLayoutAsStyle, are the JSON keys.
        /// </summary>
        public class VmsTemplate
        {
            public string VMSName { get; set; }
            public int panelId { get; set; }
            public string VMSStyleDescription { get; set; }
            public int StyleWidth { get; set; }
            public int StyleHeight { get; set; }
            public string VMSLayoutDescription { get; set; }
            public bool useLayoutAsStyle { get; set; }
            public bool IsLaneManagement { get; set; }
            public int LayoutId { get; set; }
        }
        public class VmsTemplates
        {
            public List<VmsTemplate> Templates { get; set; } = new List<VmsTemplate>();
        }
    }
}
