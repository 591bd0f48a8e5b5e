/*
 * Exports the hot-list report to Excel using the same rules as Report3M.GetHotLists. On the first
 * request it reads the table name, date range, filters, sort, direction, field list and headers
 * from the query string. For tabella=hotlist it applies inclusive date bounds, the text filters
 * and the sort, then caps the rows at MAX_SIZE. It converts the rows to a DataTable by reflection
 * and hands that to DataExport with the current response. The export result is written to
 * txtSendMailOK as "1" or "0". Filters arrive here as URL-escaped JSON rather than as an object
 * array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using WebDesktopApp.WS_Configuration;
using System.Reflection;

public class Report3MExporter : OMNIAPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Receives "1" or "0" from SaveToExcel; it stays untouched when no table is built.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtSendMailOK;

    /// <summary>
    /// Caps the exported rows at 50,000; rows beyond that, after sorting, are dropped.
    /// </summary>
    private const int MAX_SIZE = 50000;
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {

            WebDesktopApp.WS_Configuration.WS_Configuration s = new WebDesktopApp.WS_Configuration.WS_Configuration();
            DataTable dt = null;
            String tabella = Request.QueryString["tabella"];
            String dtFrom = Request.QueryString["from"];
            String dtTo = Request.QueryString["to"];
            string sort = Request.QueryString["sort"];
            string filters = Request.QueryString["filters"];
            string fields = Request.QueryString["fields"];
            string dir = Request.QueryString["dir"];
            string headersField = Request.QueryString["headersField"];

            // Any other tabella value leaves dt null, so nothing is exported.
            if (tabella == "hotlist")
            {
                DataTable uniqueHotLists = s.GetHotLists();

                if (uniqueHotLists != null && uniqueHotLists.Rows.Count > 0)
                {
                    DateTime? myDateFrom = null;
                    DateTime? myDateTo = null;

                    if (!string.IsNullOrEmpty(dtFrom))
                    {
                        myDateFrom = getDate(dtFrom);
                    }
                    if (!string.IsNullOrEmpty(dtTo))
                    {
                        myDateTo = getDate(dtTo);
                    }

                    // No listid is read here, because the private HotList below has only code,
                    // desc and utime; these become the export columns.
                    List<HotList> myHotLists =
                      (from d in uniqueHotLists.AsEnumerable()
                       select new HotList
                       {
                           code = d.Field<string>("Name"),
                           desc = d.Field<string>("Description") + " v" + d.Field<int>("Version").ToString(),
                           utime = d.Field<DateTime>("LastUpdate")
                       }).ToList();

                    // Both bounds are inclusive, and a bound that failed to parse is skipped,
                    // matching the page's where clause.
                    if (myDateFrom.HasValue) myHotLists = myHotLists.Where(d => d.utime >= myDateFrom.Value).ToList();
                    if (myDateTo.HasValue) myHotLists = myHotLists.Where(d => d.utime <= myDateTo.Value).ToList();

                    // If the date bounds leave no rows, dt stays null and no export runs.
                    if (myHotLists != null && myHotLists.Count() > 0)
                    {
                        if (!string.IsNullOrEmpty(filters))
                        {
                            // The value is unescaped and then deserialized as an array of {field,
                            // data:{type, value}}. For example,
                            // [{"field":"code","data":{"type":"string","value":"ab"}}] keeps only
                            // the rows whose code passes Util.InsensitiveContains against "ab".
                            // Unknown fields and non-string types are ignored.
                            filter[] MyFilters = (filter[])Newtonsoft.Json.JsonConvert.DeserializeObject(Uri.UnescapeDataString(filters), typeof(filter[]));
                            for (int i = 0; i < MyFilters.Length; i++)
                            {
                                filter myFilter = MyFilters[i];
                                if (myFilter.data.type == "string")
                                {
                                    switch (myFilter.field)
                                    {
                                        case "code":
                                            myHotLists = myHotLists.Where(d => Util.InsensitiveContains(d.code, myFilter.data.value)).ToList();
                                            break;

                                        case "desc":
                                            myHotLists = myHotLists.Where(d => Util.InsensitiveContains(d.desc, myFilter.data.value)).ToList();
                                            break;
                                    }
                                }
                            }
                        }
                        // The sort rules match the page: unknown keys keep the current order, and
                        // any dir other than "ASC" sorts descending.
                        if (!string.IsNullOrEmpty(sort))
                        {
                            switch (sort)
                            {
                                case "code":
                                    if (dir == "ASC") myHotLists = myHotLists.OrderBy(row => row.code).ToList();
                                    else myHotLists = myHotLists.OrderByDescending(row => row.code).ToList();
                                    break;

                                case "desc":
                                    if (dir == "ASC") myHotLists = myHotLists.OrderBy(row => row.desc).ToList();
                                    else myHotLists = myHotLists.OrderByDescending(row => row.desc).ToList();
                                    break;

                                case "utime":
                                    if (dir == "ASC") myHotLists = myHotLists.OrderBy(row => row.utime).ToList();
                                    else myHotLists = myHotLists.OrderByDescending(row => row.utime).ToList();
                                    break;
                            }
                        }
                        // The cap is applied after sorting, so it keeps the first MAX_SIZE rows in
                        // the chosen order.
                        IEnumerable<HotList> rows = myHotLists.Take(MAX_SIZE);
                        dt = ToDataTable(rows);
                    }
                }
            }

            if (dt != null)
            {
                // The raw fields and headersField query values, the label "3M Report" and the
                // current Response and HttpContext are passed to DataExport as given.
                DataExport _StatusDataExport = new DataExport(dt, System.Web.HttpContext.Current.Response, System.Web.HttpContext.Current, false,fields, headersField, "3M Report");
                bool exportJob = _StatusDataExport.SaveToExcel(false);
                if (exportJob)
                    txtSendMailOK.Text = "1";
                else
                    txtSendMailOK.Text = "0";
            }
        }

    }


    public override string GetPageAccessFunctionCode()
    {
        return "REPORT3M_ACCESS";
    }

    /// <summary>
    /// Returns null whenever DateTime.Parse throws, so a malformed date is treated as absent.
    /// </summary>
    private DateTime? getDate(string sDate)
    {
        DateTime? rc = null;

        try
        {
            rc = DateTime.Parse(sDate);
        }
        catch
        {
            rc = null;
        }

        return rc;
    }

    /// <summary>
    /// Builds one column for each public property of T, using the property's name and type, and one
    /// row for each item. With HotList this yields code, desc and utime columns. The column order
    /// follows GetProperties, which does not guarantee declaration order.
    /// </summary>
    private DataTable ToDataTable<T>(IEnumerable<T> source)
    {
        PropertyInfo[] Properties = typeof(T).GetProperties();
        var result = new DataTable();
        foreach (PropertyInfo prop in Properties)
        {
            result.Columns.Add(prop.Name, prop.PropertyType);
        }

        foreach (var item in source)
        {
            var row = result.NewRow();
            foreach (PropertyInfo prop in Properties)
            {
                row[prop.Name] = prop.GetValue(item, null);
            }
            result.Rows.Add(row);
        }

        return result;
    }

    /// <summary>
    /// Matches the JSON objects in the filters query value.
    /// </summary>
    private class filter
    {
        public string field { get; set; }
        public datafilter data { get; set; }
    }

    private class datafilter
    {
        public string type { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// This is a separate type from Report3M.HotList and carries no listid, so the export has no ID
    /// column.
    /// </summary>
    private class HotList
    {
        public string code { get; set; }
        public string desc { get; set; }
        public DateTime utime { get; set; }
    }

}
