/*
 * Serves JSON for a live-status view, choosing its work from the "action" request value. "tabs"
 * turns configuration rows into tab objects, adding extra columns for device tabs. "getdata"
 * builds order and where strings from request parameters and limits rows to the caller's areas. It
 * then returns one page of rows with a total count. "getfilter" returns filter values for a
 * column, and "createsr" returns the result of creating a service request from an alarm; each
 * branch writes its result and ends the response, and an unmatched action writes nothing from this
 * method.
 */
using System;
using System.Runtime.Remoting;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Configuration;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Dynamic;
using Newtonsoft.Json;

namespace WebDesktopApp
{
    public partial class LiveStatusHandler : OmniaBaseHandler
    {

        /// <summary>
        /// Assigned on each request before dispatch; every branch reads its request values and
        /// writes its output through this field.
        /// </summary>
        HttpContext _context;
        Boolean debugging = false;

        public override void ProcessRequest(HttpContext context)
        {
            // Base processing runs before any request value is read here.
            base.ProcessRequest(context);

            String Result = string.Empty;
            String json = string.Empty;
            //INPUT
            int start = -1;
            // The -1 values are overwritten in getdata, because int.TryParse sets its output to 0
            // when the value is missing or not a number; a request without "limit" or
            // "manualLimit" therefore passes 0, not -1.
            int limit = -1;
            int page = -1;

            // A missing culture falls back to "en"; the value is later passed to GetDataList and
            // GetFilterData.
            string culture = context.Request["culture"] == null ? "en" : context.Request["culture"].ToString();
            _context = context;
            // The content type is set before dispatch, so it applies even when no branch writes a
            // body.
            _context.Response.ContentType = "application/json";

            if (_context.Request["action"] != null)
            {
                if (context.Request["action"].Equals("tabs"))
                {
                    //INPUT
                    string ContextCode = "";
                    // Without a contextcode the empty string is passed to GetTabsStatus along with
                    // the fixed "LiveStatus" name.
                    if (_context.Request["contextcode"] != null)
                        ContextCode = _context.Request["contextcode"];

                    WS_Status.WS_Status2 DB_Status = new WS_Status.WS_Status2();
                    DataTable dtTabs = DB_Status.GetTabsStatus("LiveStatus", ContextCode);

                    // A null table writes nothing and the method simply returns after the branch.
                    if (dtTabs != null)
                    {
                        List<NDataTab> lTabs = new List<NDataTab>();
                        for(int i=0;i<dtTabs.Rows.Count;i++)
                        {
                            DataRow dr = dtTabs.Rows[i];
                            NDataTab tab = new NDataTab();
                            tab.ConfigID =Convert.ToInt32(dr["ConfigID"]);
                            // The "as" casts give null when a column holds DBNull, so those text
                            // properties can appear as null in the JSON.
                            tab.Code = dr["Code"] as String;
                            tab.System = dr["System"] as String;
                            tab.Description = dr["Description"] as String;
                            tab.IconClass = dr["IconClass"] as string;
                            tab.Endpoint = dr["Endpoint"] as String;
                            tab.Fields = dr["Fields"] as String;
                            tab.RecordNumber = Convert.ToInt32(dr["RecordNumber"]);
                            tab.ContextCode = dr["ContextCode"] as string;
                            tab.ProgressID = Convert.ToInt32(dr["ProgressID"]);
                            tab.Enabled = Convert.ToBoolean(dr["Enabled"]);
                            tab.RowClassFunction = dr["RowClassFunction"] as String;
                            tab.Icon = dr["Icon"] as byte[];
                            // Any positive value turns this flag on; 0 or a negative value leaves
                            // it off.
                            tab.SRColumnsVisible = Convert.ToInt32(dr["SRColumnsVisible"]) > 0;

                            // Only these seven device tab codes get extra columns appended to
                            // Fields, looked up by the tab's system and code; string concatenation
                            // treats a null Fields as empty, so the result is then just the
                            // appended text.
                            if ((tab.Code == "Controllers") || (tab.Code == "DetectionUnits") || (tab.Code == "Detectors") ||
                                (tab.Code == "Cameras") || (tab.Code == "Vbid") || (tab.Code == "Vms") || (tab.Code == "Quality"))
                            {
                                tab.Fields += Util.GetAditionalDeviceColumns(tab.System, tab.Code);
                            }                            
                            lTabs.Add(tab);
                        }
                        // Count is the number of tabs built, so three configuration rows give
                        // Count 3.
                        Result = JsonConvert.SerializeObject(new ListResponse<NDataTab> { list = lTabs, Count = lTabs.Count });
                        if (Result == string.Empty) Result = "[]";
                        _context.Response.Write(Result);
                        _context.Response.End();
                        return;
                    }
                }
                else if (context.Request["action"].Equals("getdata")) {

                    //INPUT
                    string code = "";
                    string system = "";
                    string sorters = "";
                    string filters = "";
                    string filterscustom = "";

                    
                    //OUTPUT
                    int totalCount = 0;

                    DataTable dt = new DataTable();

                    code = _context.Request["code"];
                    system = _context.Request["system"];
                    string wherestr = "";
                    string orderstr = "";
                    string addfilterstr = "";                    

                    // Each of sorters, filters, start, limit and page is read from its standard
                    // name, else from the "manual" alternative, so a caller may send either set.
                    if (_context.Request["sorters"] != null)
                        sorters = _context.Request["sorters"];
                   else
                        sorters = _context.Request["manualSorters"];

                    if (_context.Request["filters"] != null)
                        filters = _context.Request["filters"];
                    else
                        filters = _context.Request["manualFilters"];

                    filterscustom = _context.Request["filterscustom"];

                    if (_context.Request["start"] != null)
                        int.TryParse(_context.Request["start"],out start );
                    else
                        int.TryParse(_context.Request["manualStart"], out start);

                    if (_context.Request["limit"] != null)
                        int.TryParse(_context.Request["limit"], out limit);
                    else
                        int.TryParse(_context.Request["manualLimit"], out limit);

                    if (_context.Request["page"] != null)
                        int.TryParse(_context.Request["page"], out page);
                    else
                        int.TryParse(_context.Request["manualPage"], out page);

                    
                    //read sorters
                    List<Util.Sorter> lSorts = new List<Util.Sorter>();
                    List<Util.Filter> lFilters = new List<Util.Filter>();
                    List<Util.Filter> lFiltersCustom = new List<Util.Filter>();

                    string area = _context.Request["area"];
                    // A null sorter or filter string is not parsed, leaving an empty list; the
                    // Count checks below then leave the matching clause empty.
                    if (sorters != null)
                        lSorts = Util.GetSortConditions(sorters);

                    if (filters != null)
                        lFilters = Util.GetFilterConditions(filters);

                    if (filterscustom != null)
                        lFiltersCustom = Util.GetFilterConditions(filterscustom);

                    if (lSorts.Count > 0)
                        orderstr = Util.GetOrderString(lSorts);

                    if (lFilters.Count > 0)
                        wherestr = Util.GetWhereString(lFilters);

                    if (lFiltersCustom.Count > 0)
                        addfilterstr = Util.GetWhereString(lFiltersCustom);

           
                    // With filter clause "A" and custom clause "B" the result is "A AND B"; with
                    // only "B" the next step makes it the whole clause; with only "A" it stays
                    // unchanged.
                    if (wherestr != "" && addfilterstr != "")
                        wherestr = wherestr + " AND " + addfilterstr;

                    if (wherestr == "" && addfilterstr != "")
                        wherestr = addfilterstr;

                    //read user from session
                    WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];
                    WS_Configuration.WS_Configuration DB_Configuration = new WS_Configuration.WS_Configuration();
                    // Without a session this is an export, whose userID the base handler has checked.
                    if (currentUser == null)
                        dt = DB_Configuration.GetUserAreas(Int32.Parse(_context.Request["userID"]));
                    else 
                        dt = DB_Configuration.GetUserAreas(currentUser._iUserID);

                    List<string> l = new List<string>();
                    // Area IDs are joined with commas, e.g. areas 4 and 7 give "4,7". "AreaID IN
                    // (4,7)" then becomes the whole where clause, or is added after the filters
                    // with AND. Either way every query is limited to the user's areas.
                    foreach (DataRow dr in dt.Rows)
                    {
                        l.Add(dr["AreaID"].ToString());
                    }
                    string inStr = string.Join(",", l);
                    if (wherestr == "")
                        wherestr = "AreaID IN (" + inStr + ")";
                    else
                        wherestr = wherestr + " AND AreaID IN (" + inStr + ")";

                    // GetData receives the combined clauses and paging values and fills totalCount
                    // by reference; that total becomes the response Count regardless of how many
                    // rows this page holds.
                    DataTable dtData = GetData(code, system, wherestr, orderstr, start, limit, ref totalCount);
                    ListResponse<ExpandoObject> BPResult = new ListResponse<ExpandoObject>();

                    // When no table comes back the list is null, while Count still carries
                    // whatever totalCount holds.
                    if (dtData != null)
                    {
                        // Rows are turned into dynamic objects using the tab code, system and
                        // culture; the table is passed by reference to GetDataList.
                        BPResult.list = GetDataList(code, system, culture, ref dtData);
                    }
                    
                    else
                        BPResult.list = null;

                    BPResult.Count = totalCount;

                    Result = JsonConvert.SerializeObject(BPResult);
                    
                    if (Result == string.Empty) Result = "[]";
                    _context.Response.Write(Result);
                    _context.Response.End();
                }
                else if (context.Request["action"].Equals("getfilter"))
                {
                    //INPUT
                    ListResponse<ExpandoObject> BPResult = new ListResponse<ExpandoObject>();
                    String column = context.Request["column"];
                    String contextCode = context.Request["contextcode"];
                    // GetFilterData's result is cast to a list of dynamic objects, and Count is
                    // the number of values it returned.
                    BPResult.list = (List<ExpandoObject>)GetFilterData(column, contextCode, culture);
                    BPResult.Count = BPResult.list.Count;
                    Result = JsonConvert.SerializeObject(BPResult);

                    _context.Response.Write(Result);
                    _context.Response.End();
                }
                else if (context.Request["action"].Equals("createsr"))
                {
                    ListResponse<ExpandoObject> BPResult = new ListResponse<ExpandoObject>();
                    String alarmInstanceId = context.Request["alarmInstanceId"];
                    String guid = context.Request["guid"];
                    // The string from CreateServiceRequestFromaAlarm is written as it is, without
                    // the list wrapper the other actions use.
                    Result = CreateServiceRequestFromaAlarm(alarmInstanceId, guid);
                    _context.Response.Write(Result);
                    _context.Response.End();
                }
            }

        }        

    }
}
