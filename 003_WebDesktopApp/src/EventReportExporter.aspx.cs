/*
 * Builds an Excel export of events on the page's first request, using only query-string
 * parameters. For the "gridEventId" table it loads the extended-column definitions and the user's
 * events for a date range. It merges the rows that carry extended values into one dynamic record
 * per group. It then applies JSON filters, an optional sort and a row cap, in that order. The
 * records become a DataTable whose columns come from the first record's property names, and
 * DataExport writes that table through the current response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebDesktopApp.WS_Status;
using System.Data;
using System.Collections;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.WS_Access;
using Newtonsoft.Json;

/// <summary>
/// Derives from OMNIAPage and supplies its access code through GetPageAccessFunctionCode; all
/// export work happens in Page_Load.
/// </summary>
public class EventReportExporter : OMNIAPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Set only when an export actually runs: "1" when SaveToExcel returned true, "0" otherwise; it
    /// is left untouched when no table was built.
    /// </summary>
    protected TextBox txtSendMailOK;

    /// <summary>
    /// Upper bound on exported rows, applied after filtering and sorting, so with 60000 matching
    /// records only the first 50000 in sort order are written.
    /// </summary>
    private const int MAX_SIZE = 50000;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The export runs only on the initial request; a postback of the same page produces no
        // file.
        if (!IsPostBack)
        {
            // Stays null unless the gridEventId branch yields at least one record, and a null
            // table skips the export entirely.
            DataTable res = null;

            // Setup parameters
            string tab = Request.QueryString["tabella"];
            // Both date bounds go through getDate, so a missing or unparsable value reaches
            // GetEvents as null.
            string from = Request.QueryString["from"];
            string to = Request.QueryString["to"];
            string sort = Request.QueryString["sort"];
            // Holds URL-escaped JSON shaped like the filter and datafilter classes, e.g.
            // [{"field":"source","data":{"type":"string","value":["abc"]}}].
            string filters = Request.QueryString["filters"];
            // The field list and header list are not read here; they are passed unchanged to
            // DataExport.
            string cols = Request.QueryString["fields"];
            // Any dir other than exactly "ASC", including a missing one, makes the chosen sort
            // descending.
            string dir = Request.QueryString["dir"];
            string colsHeader = Request.QueryString["headersField"];

            // Only this table name is handled; any other value leaves res null, so nothing is
            // exported.
            if (tab == "gridEventId")
            {
                DataTable ext_cols = new WS_Configuration().GetExtendedStatusColumns();

                // Maps each extended column ID to its name and parameter type ID. Every event
                // record gets one "ex<ID>" property per entry, e.g. ID 7 becomes "ex7", whether or
                // not the event has a value for it.
                Dictionary<int, dynamic> ExtCols = new Dictionary<int, dynamic>();
                // With no definitions, records carry only the fixed event fields.
                if (ext_cols != null && ext_cols.Rows.Count > 0)
                {
                    foreach (DataRow c in ext_cols.Rows)
                    {
                        string name = c["ColumnName"].ToString();
                        // Dictionary.Add requires each EventStatusExtColumnID to be unique within
                        // the definitions result.
                        int id = (int)c["EventStatusExtColumnID"];
                        int type = (int)c["ParameterTypeID"];
                        dynamic col = new System.Dynamic.ExpandoObject();
                        col.colName = name;
                        col.tid = type;
                        ExtCols.Add(id, col);
                    }
                }

                // The session user's ID scopes the GetEvents query.
                User u = (User)HttpContext.Current.Session["currentUser"];

                // Setup broker
                WS_Status2 data = new WS_Status2();
                // Setup dates
                DateTime? dateFrom = getDate(from);
                DateTime? dateTo = getDate(to);

                DataTable events = data.GetEvents(u._iUserID, dateFrom, dateTo);

                // A null or empty event table leaves res null and skips the export.
                if (events != null && events.Rows.Count > 0)
                {
                    // One output row per EventStatusExtendedID. Each row in a group carries one
                    // extended column value. Rows whose ID is DBNull form one group.
                    var grp = (from d in events.AsEnumerable() group d by d.Field<int?>("EventStatusExtendedID") into g select new { key = g.Key, data = g.ToList() });

                    List<dynamic> value_rows = new List<dynamic>();
                    if (grp != null)
                    {
                        foreach (var r in grp)
                        {
                            // Properties are added in the same fixed order for every record, and
                            // ExpandoObject keeps insertion order, which ToDataTable relies on
                            // when it maps values to columns by position.
                            dynamic evt = new System.Dynamic.ExpandoObject();

                            // All event-level fields are read from the group's first row; the
                            // other rows of the group contribute only their extended column value.
                            evt.evtid = (int)r.data[0]["EventID"];

                            if (r.data[0]["Source"] != DBNull.Value)
                                evt.source = (string)r.data[0]["Source"];
                            else
                                evt.source = null;

                            if (r.data[0]["ExternalCode"] != DBNull.Value)
                                evt.code = (string)r.data[0]["ExternalCode"];
                            else
                                evt.code = null;

                            if (r.data[0]["TypeName"] != DBNull.Value)
                                evt.type = (string)r.data[0]["TypeName"];
                            else
                                evt.type = null;

                            if (r.data[0]["Description"] != DBNull.Value)
                                evt.desc = (string)r.data[0]["Description"];
                            else
                                evt.desc = null;

                            DateTime? start_time = null;
                            if (r.data[0]["EventTime"] != DBNull.Value)
                                start_time = (DateTime)r.data[0]["EventTime"];

                            evt.etime = start_time;

                            // Stored as the localized label, not the number; the "list" filter and
                            // the status sort both work on this text.
                            evt.status = GetStatusString((int)r.data[0]["EventStatusID"]);

                            DateTime? status_time = null;
                            if (r.data[0]["StatusTime"] != DBNull.Value)
                                status_time = (DateTime)r.data[0]["StatusTime"];

                            evt.stime = status_time;

                            if (r.data[0]["Username"] != DBNull.Value)
                                evt.user = (string)r.data[0]["Username"];
                            else
                                evt.user = null;

                            if (r.data[0]["Note"] != DBNull.Value)
                                evt.note = (string)r.data[0]["Note"];
                            else
                                evt.note = null;

                            if (r.data[0]["GartatroEventInstanceID"] != DBNull.Value)
                                evt.mid = (int)r.data[0]["GartatroEventInstanceID"];
                            else
                                evt.mid = null;

                            if (r.data[0]["GartatroEventCode"] != DBNull.Value)
                                evt.mcode = (string)r.data[0]["GartatroEventCode"];
                            else
                                evt.mcode = null;

                            if (r.data[0]["WGS84Latitude"] != DBNull.Value)
                                evt.lat = (double)r.data[0]["WGS84Latitude"];
                            else
                                evt.lat = null;

                            if (r.data[0]["WGS84Longitude"] != DBNull.Value)
                                evt.lon = (double)r.data[0]["WGS84Longitude"];
                            else
                                evt.lon = null;

                            if (r.data[0]["EventStatusExtendedID"] != DBNull.Value)
                                evt.stexid = (int)r.data[0]["EventStatusExtendedID"];
                            else
                                evt.stexid = null;

                            if (r.data[0]["EventStatusID"] != DBNull.Value)
                                evt.statusid = (int)r.data[0]["EventStatusID"];
                            else
                                evt.statusid = null;

                            if (r.data[0]["EventTypeID"] != DBNull.Value)
                                evt.typeid = (int)r.data[0]["EventTypeID"];
                            else
                                evt.typeid = null;

                            if (r.data[0]["AlarmInstanceID"] != DBNull.Value)
                                evt.alminstid = (int)r.data[0]["AlarmInstanceID"];
                            else
                                evt.alminstid = null;

                            // Viewing the expando as a dictionary allows properties whose names
                            // are built at run time, such as "ex7".
                            IDictionary<string, object> dict = evt as IDictionary<string, object>;

                            // Each row of the group fills at most one extended property. Any other
                            // defined column is created as null only if it is not already present,
                            // so a value set by an earlier row is never overwritten by a later
                            // one.
                            foreach (DataRow ext in r.data)
                            {
                                int? extid = null;
                                if (ext["EventStatusExtColumnID"] != DBNull.Value)
                                    extid = (int)ext["EventStatusExtColumnID"];

                                foreach (KeyValuePair<int, dynamic> k in ExtCols)
                                {
                                    string n = "ex" + k.Key;

                                    if (extid != null && k.Key == extid)
                                    {
                                        // tid picks how ColumnValue is read: 1 as int, 2 as bool
                                        // parsed from its text (e.g. "True"), 3 as DateTime,
                                        // anything else as string; a stored value of a different
                                        // type makes the cast throw.
                                        switch (k.Value.tid)
                                        {
                                            case 1:
                                                dict[n] = (int)ext["ColumnValue"];
                                                break;
                                            case 2:
                                                dict[n] = bool.Parse(ext["ColumnValue"].ToString());
                                                break;
                                            case 3:
                                                dict[n] = (DateTime)ext["ColumnValue"];
                                                break;
                                            default:
                                                dict[n] = (string)ext["ColumnValue"];
                                                break;
                                        }
                                    }
                                    else if (!dict.ContainsKey(n))
                                        dict[n] = null;
                                }
                            }
                            value_rows.Add(evt);
                        }
                    }

                    if (value_rows != null && value_rows.Count > 0)
                    {
                        // Filters
                        if (!string.IsNullOrEmpty(filters))
                        {
                            // The JSON is unescaped before parsing. Each filter in the array
                            // narrows the current value_rows, so several filters combine as AND.
                            var filts = (JsonConvert.DeserializeObject(Uri.UnescapeDataString(filters), typeof(filter[])) as filter[]);
                            for (int i = 0; i < filts.Length; i++)
                            {
                                filter f = filts[i];
                                switch (f.data.type)
                                {
                                    case "string":
                                        // Each value is applied in turn to rows that earlier
                                        // values already narrowed, so ["ab","cd"] keeps only
                                        // records for which Util.InsensitiveContains holds for
                                        // both.
                                        foreach (string value in f.data.value)
                                        {
                                            // A field name not listed here leaves the rows
                                            // unchanged.
                                            switch (f.field)
                                            {
                                                case "source":
                                                    var ls = from d in value_rows where Util.InsensitiveContains(d.source, value) == true select d;
                                                    if (ls != null)
                                                        value_rows = ls.ToList();
                                                    break;

                                                case "code":
                                                    var xs = from d in value_rows where Util.InsensitiveContains(d.code, value) == true select d;
                                                    if (xs != null)
                                                        value_rows = xs.ToList();
                                                    break;

                                                case "type":
                                                    var zz = from d in value_rows where Util.InsensitiveContains(d.type, value) == true select d;
                                                    if (zz != null)
                                                        value_rows = zz.ToList();
                                                    break;

                                                case "desc":
                                                    var nr = from d in value_rows where Util.InsensitiveContains(d.desc, value) == true select d;
                                                    if (nr != null)
                                                        value_rows = nr.ToList();
                                                    break;

                                                case "user":
                                                    var add = from d in value_rows where Util.InsensitiveContains(d.user, value) == true select d;
                                                    if (add != null)
                                                        value_rows = add.ToList();
                                                    break;

                                                case "note":
                                                    var on = from d in value_rows where Util.InsensitiveContains(d.note, value) == true select d;
                                                    if (on != null)
                                                        value_rows = on.ToList();
                                                    break;
                                            }
                                        }
                                        break;

                                    case "list":
                                        // Keeps records whose localized status label appears in
                                        // the value list, so the client must send the same
                                        // resource texts that GetStatusString produces.
                                        var l = from d in value_rows where f.data.value.Contains((string)d.status) select d;
                                        if (l != null)
                                            value_rows = l.ToList();
                                        break;
                                }
                            }
                        }


                        // SORT
                        if (!string.IsNullOrEmpty(sort))
                        {
                            // An unknown sort name keeps the current order. OrderBy and
                            // OrderByDescending are stable, so records with equal keys keep their
                            // grouped order.
                            switch (sort)
                            {
                                case "source":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.source).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.source).ToList();
                                    break;

                                case "code":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.code).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.code).ToList();
                                    break;

                                case "type":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.type).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.type).ToList();
                                    break;

                                case "desc":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.desc).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.desc).ToList();
                                    break;

                                case "status":
                                    // Compares the localized labels as strings, not the underlying
                                    // status IDs.
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.status).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.status).ToList();
                                    break;

                                case "user":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.user).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.user).ToList();
                                    break;

                                case "note":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.note).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.note).ToList();
                                    break;
                                case "etime":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.etime).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.etime).ToList();
                                    break;

                                case "stime":
                                    if (dir != "ASC")
                                        value_rows = System.Linq.Enumerable.OrderByDescending<dynamic, dynamic>(value_rows, row => row.stime).ToList();
                                    else
                                        value_rows = System.Linq.Enumerable.OrderBy<dynamic, dynamic>(value_rows, row => row.stime).ToList();
                                    break;
                            }

                        }


                        // If the filters removed every record, ToDataTable receives an empty
                        // sequence and returns null, so no export happens.
                        var top = value_rows.Take(MAX_SIZE);

                        res = ToDataTable(top);
                    }
                }
            }


            if (res != null)
            {
                // The table, response and context go to DataExport together with the field and
                // header lists taken from the query string.
                DataExport d = new DataExport(res, HttpContext.Current.Response, HttpContext.Current, false, cols, colsHeader, "Event Report");
                bool sendMail = d.SaveToExcel(false);
                txtSendMailOK.Text = sendMail ? "1" : "0";
            }
        }
    }

    /// <summary>
    /// Returns the fixed access function code this page reports through the OMNIAPage override.
    /// </summary>
    public override string GetPageAccessFunctionCode()
    {
        return "EVENT_REPORT_ACCESS";
    }

    /// <summary>
    /// Returns null for a null, empty or unparsable string instead of throwing; DateTime.Parse uses
    /// the current culture, and e.g. "abc" gives null.
    /// </summary>
    private DateTime? getDate(string sDate)
    {
        DateTime? res = null;
        try
        {
            res = DateTime.Parse(sDate);
        }
        catch
        {
            res = null;
        }
        return res;
    }
    /// <summary>
    /// Creates one column per key of the first item, in that item's key order, then adds each
    /// item's values by position. Every item therefore needs the same keys in the same order, which
    /// the fixed property order in Page_Load provides. An empty sequence returns null.
    /// </summary>
    private DataTable ToDataTable(IEnumerable<dynamic> items)
    {
        var data = items.ToArray();
        if (data.Count() == 0) return null;

        var dt = new DataTable();
        foreach (var key in ((IDictionary<string, object>)data[0]).Keys)
        {
            // Columns get no explicit DataType, so they are string columns, and added values are
            // converted to text.
            dt.Columns.Add(key);
        }
        foreach (var d in data)
        {
            var vals = ((IDictionary<string, object>)d).Values.ToArray();
            dt.Rows.Add(vals);
        }
        return dt;
    }

    /// <summary>
    /// One element of the filters JSON array: the target field name and its criteria.
    /// </summary>
    private class filter
    {
        public string field { get; set; }
        public datafilter data { get; set; }
    }

    /// <summary>
    /// type "string" applies a substring match for each value, and "list" matches the status label
    /// against the values; any other type is ignored by Page_Load.
    /// </summary>
    private class datafilter
    {
        public string type { get; set; }
        public List<string> value { get; set; }
    }


    /// <summary>
    /// Maps status IDs 1 to 7 to labels from the "EventReport" global resources; any other ID
    /// yields an empty string, which no "list" filter value is likely to match.
    /// </summary>
    private string GetStatusString(int status)
    {
        switch (status)
        {
            case 1:
                return HttpContext.GetGlobalResourceObject("EventReport", "New").ToString();
            case 2:
                return HttpContext.GetGlobalResourceObject("EventReport", "Closed").ToString();
            case 3:
                return HttpContext.GetGlobalResourceObject("EventReport", "Expired").ToString();
            case 4:
                return HttpContext.GetGlobalResourceObject("EventReport", "Rejected").ToString();
            case 5:
                return HttpContext.GetGlobalResourceObject("EventReport", "Active").ToString();
            case 6:
                return HttpContext.GetGlobalResourceObject("EventReport", "Solved").ToString();
            case 7:
                return HttpContext.GetGlobalResourceObject("EventReport", "Reopened").ToString();
            default:
                return "";
        }
    }
}
