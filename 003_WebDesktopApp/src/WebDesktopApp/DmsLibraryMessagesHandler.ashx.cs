/*
 * Serves one page of library messages to a grid as JSON. The request's start, limit, sorters and
 * filters parameters are turned into a page number and WHERE and ORDER strings through Util, and
 * WS_Status2.GetVmsReportLibraryMessages returns that page. Each returned row becomes a
 * VmsLibraryCategoryImage, and the list is serialized along with a TotRows count read from the
 * first row. Only the request name GetDmsLibraryCategories produces a body: any other name writes
 * an empty one, and a missing name writes nothing.
 */
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Configuration;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for DmsLibraryMessagesHandler
    /// </summary>s
    public class DmsLibraryMessagesHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the context of the request being served. ProcessRequest sets it first and reads it
        /// for the rest of the call.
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
                    case "GetDmsLibraryCategories":
                        {
                            // start is a row offset and limit is a page size, but the service
                            // wants a 1-based page number, so start 50 with limit 25 gives page 3.
                            // A missing limit means one page of up to a million rows, and a limit
                            // of 0 throws DivideByZeroException.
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
                            VmsLibraryCategoryImages library_category_images = new VmsLibraryCategoryImages();
                            WS_Status.WS_Status2 WStatus = new WS_Status.WS_Status2();
                            DataTable dt = WStatus.GetVmsReportLibraryMessages(pageIndex, limit, where, order);
                            int totRows = 0;
                            if (dt != null)
                            {
                                // The total is read from the first row only. If that column is
                                // missing or is not a boxed Int32, the cast throws, the exception
                                // is swallowed and TotRows stays 0.
                                if (dt.Rows.Count > 0)
                                {
                                    try
                                    {
                                        totRows = (int)dt.Rows[0]["TotRows"];
                                    }
                                    catch { }
                                }
                                foreach (DataRow row in dt.Rows)
                                {
                                    // DataRow returns DBNull rather than null for empty cells, so
                                    // the ?. does not trigger and such cells become empty strings.
                                    // panelId goes through int.Parse, which throws on empty or
                                    // non-numeric text and fails the whole request.
                                    library_category_images.LibraryCategoryImages.Add(
                                        new VmsLibraryCategoryImage()
                                        {
                                            VMSName = row["VMSName"]?.ToString(),
                                            panelId = int.Parse(row["panelId"].ToString()),
                                            VMSStyleDescription = row["VMSStyleDescription"]?.ToString(),
                                            LibraryCategoryName = row["LibraryCategoryName"]?.ToString(),
                                            MessageName = row["MessageName"]?.ToString(),
                                            ApprovalStatus = row["approvalStatus"]?.ToString(),
                                            Snapshot = row["Snapshot"]?.ToString()
                                        });
                                }
                            }
                            // The property names here and in the classes below are the JSON keys
                            // the client reads, so renaming any of them changes the response
                            // format.
                            var ret = new
                            {
                                LibraryCategoryImages = library_category_images.LibraryCategoryImages,
                                TotRows = totRows
                            };
                            // The length limit is raised because a large page would otherwise make
                            // Serialize throw.
                            JavaScriptSerializer sr = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                            response = sr.Serialize(ret);
                            break;
                        }
                }
                // Response.End stops the request once the JSON is written. In ASP.NET it does this
                // by raising ThreadAbortException, so no code placed after it in this method runs.
                _context.Response.Write(response);
                _context.Response.End();
            }
        }

        /// <summary>
        /// Reports false. The instance keeps the current request in _context.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// One row of the response. panelId keeps its lower-case name as a JSON key.
        /// </summary>
        public class VmsLibraryCategoryImage
        {
            public string VMSName { get; set; }
            public int panelId { get; set; }
            public string VMSStyleDescription { get; set; }
            public string LibraryCategoryName { get; set; }
            public string MessageName { get; set; }
            public string ApprovalStatus { get; set; }
            public string Snapshot { get; set; }
        }
        public class VmsLibraryCategoryImages
        {
            public List<VmsLibraryCategoryImage> LibraryCategoryImages { get; set; } = new List<VmsLibraryCategoryImage>();
        }
    }
}
