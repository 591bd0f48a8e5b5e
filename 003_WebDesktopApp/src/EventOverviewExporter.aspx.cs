/*
 * Builds an Excel export of the active events returned for the session user, and only on the
 * first, non-postback request. Page_Load reads the grid name, filters, sort and column settings
 * from the query string. It loads the extended status column definitions and the user's active
 * event rows, then folds each group of rows into one ExpandoObject holding fixed fields plus one
 * "exN" entry per extended column. The resulting list is filtered, sorted, capped at MAX_SIZE,
 * turned into a DataTable by ToDataTable and handed to DataExport, whose success flag lands in
 * txtSendMailOK. GetStatusString supplies the localized status text that the "list" filter and the
 * status sort compare against.
 */
using System;
using System.Data;
using System.Web;

using WebDesktopApp.WS_Access;
using TrafficEventManagerClient;
using WebDesktopApp.WS_Status;
using System.Web.UI.WebControls;
using System.Linq;
using System.Collections.Generic;
using WebDesktopApp.WS_Configuration;
using Newtonsoft.Json;
using System.Dynamic;
using ProjNet.CoordinateSystems.Transformations;
using ProjNet.CoordinateSystems;

/// <summary>
/// Page whose request produces the event overview spreadsheet through DataExport instead of
/// rendering grid data itself.
/// </summary>
public class EventOverviewExporter : OMNIAPage
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    /// <summary>
    /// Set to "1" when SaveToExcel reports success and "0" otherwise; left untouched when no table
    /// was built.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txtSendMailOK;
    /// <summary>
    /// Upper bound on exported rows, applied with Take after filtering and sorting, so the cut
    /// keeps the first 50000 events in the sorted order.
    /// </summary>
    private const int MAX_SIZE = 50000;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A postback skips everything, so no file is produced for it.
        if (!IsPostBack)
        {
            // Stays null unless the event grid branch yields at least one event, and that alone
            // decides whether an export happens.
            System.Data.DataTable dt = null;

            // The value of tabella must be gridEventId for any export. sort and dir choose the
            // order, filters is an escaped JSON array of filter objects, and fields and
            // headersField pass unchanged to DataExport.
            string tabella = Request.QueryString["tabella"];
            string sortingColumnName = Request.QueryString["sort"];
            string filters = Request.QueryString["filters"];
            string columnsNamesList = Request.QueryString["fields"];
            string sortingDirection = Request.QueryString["dir"];
            string headersField = Request.QueryString["headersField"];

            // Any other grid name leaves dt null, so the request ends without an export.
            if (tabella== "gridEventId")
            {
                WS_Configuration ws = new WS_Configuration();
                DataTable dtExtendedStatusColumns = ws.GetExtendedStatusColumns();

                // Maps EventStatusExtColumnID to an expando with the column name and its
                // ParameterTypeID; tid later selects how ColumnValue is converted. A repeated
                // column id would make Add throw.
                Dictionary<int, object> dictExtendedStatus = new Dictionary<int, object>();

                if (dtExtendedStatusColumns != null && dtExtendedStatusColumns.Rows.Count > 0)
                {
                    for (int i = 0; i < dtExtendedStatusColumns.Rows.Count; i++)
                    {
                        DataRow dr = dtExtendedStatusColumns.Rows[i];
                        string colName = dr["ColumnName"].ToString();
                        int colId = (int)dr["EventStatusExtColumnID"];
                        int tid = (int)dr["ParameterTypeID"];

                        dynamic colData = new ExpandoObject();
                        colData.colName = colName;
                        colData.tid = tid;
                        dictExtendedStatus.Add(colId, colData);

                    }
                }

                // The session user's id selects which active events the status service returns.
                User currentUser = (User)HttpContext.Current.Session["currentUser"];

                WS_Status2 ws_Status = new WS_Status2();
                DataTable events = ws_Status.GetActiveEvents(currentUser._iUserID);

                if (events != null && events.Rows.Count > 0)
                {
                    //Group by id event
                    var grouped = (from d in events.AsEnumerable()
                                   group d by d.Field<int?>("EventStatusExtendedID") into g
                                   select new bl<int, List<DataRow>>(
                                   g.Key.GetValueOrDefault(),    //Group Key
                                   g.ToList()        //Data
                                   ));

                    //Crea un object list
                    List<dynamic> data = new List<dynamic>();

                    if (grouped != null)
                    {
                        foreach(var evt in grouped)
                        {
                            // Every base field below is assigned in both branches, so each event
                            // object gets the same 18 keys in the same order. ToDataTable depends
                            // on this, because it takes columns from the first object and values
                            // by position from each.
                            dynamic ev = new ExpandoObject();
                            // Base fields come only from the group's first row (data[0]); the
                            // remaining rows contribute extended column values alone.
                            ev.evtid = (int)evt.data[0]["EventID"];

                            if (evt.data[0]["Source"] != DBNull.Value)
                                ev.source = (string)evt.data[0]["Source"];
                            else
                                ev.source = null;

                            if (evt.data[0]["ExternalCode"] != DBNull.Value)
                                ev.code = (string)evt.data[0]["ExternalCode"];
                            else
                                ev.code = null;

                            if (evt.data[0]["TypeName"] != DBNull.Value)
                                ev.type = (string)evt.data[0]["TypeName"];
                            else
                                ev.type = null;

                            if (evt.data[0]["Description"] != DBNull.Value)
                                ev.desc = (string)evt.data[0]["Description"];
                            else
                                ev.desc = null;

                            // A DBNull time becomes a null DateTime?, which still creates the key
                            // so the column layout stays fixed.
                            DateTime? time = null;
                            if (evt.data[0]["EventTime"] != DBNull.Value)
                                time = (DateTime)evt.data[0]["EventTime"];
                            ev.etime = time;

                            // Status is stored as localized text rather than the id, and an id
                            // outside 1-7 becomes an empty string. The numeric id is kept
                            // separately in statusid.
                            ev.status = GetStatusString((int)evt.data[0]["EventStatusID"]);
                            
                            DateTime? statusTime = null;
                            if (evt.data[0]["StatusTime"] != DBNull.Value)
                                statusTime =(DateTime)evt.data[0]["StatusTime"];
                            ev.stime= statusTime;

                            if (evt.data[0]["Username"] != DBNull.Value)
                                ev.user = (string)evt.data[0]["Username"];
                            else
                                ev.user = null;


                            if (evt.data[0]["Note"] != DBNull.Value)
                                ev.note = (string)evt.data[0]["Note"];
                            else
                                ev.note = null;


                            if (evt.data[0]["GartatroEventInstanceID"] != DBNull.Value)
                                ev.mid = (int)evt.data[0]["GartatroEventInstanceID"];
                            else
                                ev.mid = null;

                            if (evt.data[0]["GartatroEventCode"] != DBNull.Value)
                                ev.mcode = (string)evt.data[0]["GartatroEventCode"];
                            else
                                ev.mcode = null;

                            // Coordinates are copied as stored WGS84 doubles, with no conversion.
                            if (evt.data[0]["WGS84Latitude"] != DBNull.Value)
                                ev.lat = (double)evt.data[0]["WGS84Latitude"];
                            else
                                ev.lat = null;

                            if (evt.data[0]["WGS84Longitude"] != DBNull.Value)
                                ev.lon = (double)evt.data[0]["WGS84Longitude"];
                            else
                                ev.lon = null;

                            if (evt.data[0]["EventStatusExtendedID"] != DBNull.Value)
                                ev.stexid = (int)evt.data[0]["EventStatusExtendedID"];
                            else
                                ev.stexid = null;

                            if (evt.data[0]["EventStatusID"] != DBNull.Value)
                                ev.statusid = (int)evt.data[0]["EventStatusID"];
                            else
                                ev.statusid = null;

                            if (evt.data[0]["EventTypeID"] != DBNull.Value)
                                ev.typeid = (int)evt.data[0]["EventTypeID"];
                            else
                                ev.typeid = null;


                            if (evt.data[0]["AlarmInstanceID"] != DBNull.Value)
                                ev.alminstid = (int)evt.data[0]["AlarmInstanceID"];
                            else
                                ev.alminstid = null;

                            // Each row visits every known extended column. The column matching the
                            // row's EventStatusExtColumnID receives the typed ColumnValue, and the
                            // others are created as null only when absent, so a later non-matching
                            // row never erases an earlier value. Example: columns 3 and 7 with
                            // rows carrying 7 then 3 leave ex3 and ex7 both filled.
                            foreach (DataRow prop in evt.data)
                            {
                                int? prop_stat_colId = null;
                                if (prop["EventStatusExtColumnID"] != DBNull.Value)
                                    prop_stat_colId = (int)prop["EventStatusExtColumnID"];

                                // Viewing the expando as a dictionary allows keys built at
                                // runtime, such as "ex12" for column id 12.
                                IDictionary<string, object> extdata = (IDictionary<string, object>)ev;
                                foreach (KeyValuePair<int, dynamic> vcol in dictExtendedStatus)
                                {
                                    string colName = "ex" + vcol.Key;
                                    if (prop_stat_colId.HasValue && vcol.Key == prop_stat_colId)
                                    {
                                        // The declared parameter type picks the conversion:
                                        // INTEGER and DATEADVANCED are direct casts, BOOLEAN
                                        // parses the value's text, and any other type is cast to
                                        // string. A stored value of another runtime type throws
                                        // InvalidCastException.
                                        switch ((WF_PropertyType_Enum)vcol.Value.tid)
                                        {
                                            case WF_PropertyType_Enum.INTEGER:
                                                extdata[colName] = (int)prop["ColumnValue"];
                                                break;
                                            case WF_PropertyType_Enum.BOOLEAN:
                                                extdata[colName] = bool.Parse(prop["ColumnValue"].ToString());
                                                break;
                                            case WF_PropertyType_Enum.DATEADVANCED:
                                                extdata[colName] = (DateTime)prop["ColumnValue"];
                                                break;
                                            default:
                                                extdata[colName] = (string)prop["ColumnValue"];
                                                break;
                                        }
                                    }
                                    else if (!extdata.ContainsKey(colName))
                                        extdata[colName] = null;
                                }
                            }

                            // The extended keys are added during the first row's pass, so their
                            // order follows the dictionary's enumeration and is the same for every
                            // event.
                            data.Add(ev);
                        }

                    }

                    
                    // Nothing below runs when no event objects were built, which leaves dt null.
                    if (data != null && data.Count>0)
                    {
                        //Apply Filters
                        if (!string.IsNullOrEmpty(filters))
                        {
                            // The query value is unescaped before Json.NET reads it. Example:
                            // [{"field":"desc","data":{"type":"string","value":["road"]}}] keeps
                            // only events whose desc contains "road" in any letter case.
                            filter[] filtersList = (filter[])JsonConvert.DeserializeObject(Uri.UnescapeDataString(filters), typeof(filter[]));
                            for (int i = 0; i < filtersList.Length; i++)
                            {
                                filter f = filtersList[i];
                                switch (f.data.type)
                                {
                                    case "string": //(Filtro con textbox sulla singola colonna)
                                        // Each value narrows the list further, so several values
                                        // on one field must all match. A field outside the six
                                        // listed leaves the list unchanged.
                                        foreach (var value in f.data.value)
                                        {
                                            switch (f.field)
                                            {
                                                case "source":
                                                    data = data.Where(d => Util.InsensitiveContains(d.source, value)).ToList();
                                                    break;
                                                case "code":
                                                    data = data.Where(d => Util.InsensitiveContains(d.code, value)).ToList();
                                                    break;
                                                case "type":
                                                    data = data.Where(d => Util.InsensitiveContains(d.type, value)).ToList();
                                                    break;
                                                case "desc":
                                                    data = data.Where(d => Util.InsensitiveContains(d.desc, value)).ToList();
                                                    break;
                                                case "user":
                                                    data = data.Where(d => Util.InsensitiveContains(d.user, value)).ToList();
                                                    break;
                                                case "note":
                                                    data = data.Where(d => Util.InsensitiveContains(d.note, value)).ToList();
                                                    break;

                                            }
                                        }

                                        break;
                                    case "list": //(tutti gli altri)
                                        // The list filter ignores f.field and always tests the
                                        // localized status text, keeping events whose status
                                        // equals one of the values. Filter types other than
                                        // "string" and "list" are skipped.
                                        data = data.Where(d => f.data.value.Contains((string)d.status)).ToList();
                                        break;
                                }

                            }
                        }

                        //Apply order
                        if (!string.IsNullOrEmpty(sortingColumnName))
                        {
                            switch (sortingColumnName)
                            {
                                case "source":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.source).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.source).ToList();
                                    }
                                    break;
                                case "code":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.code).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.code).ToList();
                                    }
                                    break;
                                case "type":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.type).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.type).ToList();
                                    }
                                    break;
                                case "desc":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.desc).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.desc).ToList();
                                    }
                                    break;
                                case "status":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.status).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.status).ToList();
                                    }
                                    break;
                                case "user":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.user).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.user).ToList();
                                    }
                                    break;
                                case "note":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.note).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.note).ToList();
                                    }
                                    break;
                                case "etime":
                                    if (sortingDirection == "ASC")
                                    {
                                        // Ascending order puts events with a null time first,
                                        // because the default comparer ranks null below any value.
                                        data = data.OrderBy(row => row.etime).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.etime).ToList();
                                    }
                                    break;
                                case "stime":
                                    if (sortingDirection == "ASC")
                                    {
                                        data = data.OrderBy(row => row.stime).ToList();
                                    }
                                    else
                                    {
                                        data = data.OrderByDescending(row => row.stime).ToList();
                                    }
                                    break;
                            }
                        }

                        

                        // Take is lazy; ToDataTable materializes at most MAX_SIZE events.
                        var lista_eventsOK = data.Take(MAX_SIZE);

                        dt= ToDataTable(lista_eventsOK);
                    }
                }
            }


            if (dt != null)
            {
                // The column list and header field from the query string go to DataExport with the
                // title "Event Overview", together with the current response and context.
                DataExport exp = new DataExport(dt, HttpContext.Current.Response, HttpContext.Current, false, columnsNamesList, headersField, "Event Overview");
                Boolean result = exp.SaveToExcel(false);
                txtSendMailOK.Text = (result) ? "1" : "0";
            }

        }
    }

    /// <summary>
    /// Returns the fixed function code this page declares by overriding the base page member.
    /// </summary>
    public override String GetPageAccessFunctionCode()
    {
        return "EVENT_OVERVIEW_ACCESS";
    }

    /// <summary>
    /// Returns null instead of throwing when sDate is null or cannot be parsed under the current
    /// culture.
    /// </summary>
    private DateTime? getDate(string sDate) {
        DateTime? det;
        det = null;

        try{
        det = DateTime.Parse(sDate);
        }
        catch
        {
           det = null;
        }

        return det;
    }

    /// <summary>
    /// Returns null for an empty sequence. Columns are named after the first object's keys and
    /// added without a data type, so DataTable's default string type applies. Each row is filled by
    /// position from the object's Values; for example, 18 base fields plus two extended columns
    /// give 20 columns.
    /// </summary>
    DataTable ToDataTable(IEnumerable<dynamic> items)
    {
        var data = items.ToArray();
        if (data.Count() == 0) return null;

        var dt = new DataTable();
        foreach (var key in ((IDictionary<string, object>)data[0]).Keys)
        {
            dt.Columns.Add(key);
        }
        foreach (var d in data)
        {
            dt.Rows.Add(((IDictionary<string, object>)d).Values.ToArray());
        }
        return dt;
    }

    /// <summary>
    /// Maps status ids 1 to 7 to text from the EventReport global resources, so the result depends
    /// on the request culture; any other id returns an empty string.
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


    /// <summary>
    /// Shape of one entry in the filters JSON array: field names the event property and data holds
    /// the filter type and its values.
    /// </summary>
    class filter
    {
        public string field { get; set; }
        public datafilter data { get; set; }
    }

    class datafilter
    {
        public string type { get; set; }
        /// <summary>
        /// Substrings that must all match for "string" filters, or accepted status texts for "list"
        /// filters.
        /// </summary>
        public List<string> value { get; set; }
    }
}
