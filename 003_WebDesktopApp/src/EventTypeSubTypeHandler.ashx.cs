/*
 * Handles an HTTP request by branching on its "request" parameter to list macro types, return one
 * page of event type/subtype rows, or add, update, delete and disable such rows through web
 * services, then writes a JSON string and ends the response. ProcessRequest first reads the ids,
 * paging values and language, turns the client's JSON filter and sorter arrays into Filter and
 * Sorter lists, and renders those as a DataTable filter expression and sort string.
 * GetDataFromWsEvent applies both strings to the full subtype table, counts the matches and
 * returns one page as dynamic objects. After an update, the handler also configures the shared
 * traffic event manager client from system parameters if it is not yet initialized, then notifies
 * it of the matching active events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using WebDesktopApp.WS_Gartatro;
using WebDesktopApp.WS_Events;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using Braroro.Elvovia.TrafficEventManagerClient;
using WebDesktopApp.WS_Configuration;
using WebDesktopApp.Utility.Security;
using System.Dynamic;


/// <summary>
/// One handler serves every grid action on the event type/subtype screen; the action is picked by
/// the "request" value rather than by separate endpoints.
/// </summary>
public class EventTypeSubTypeHandler : OmniaBaseHandler
{

    /// <summary>
    /// Set at the start of each ProcessRequest call and read for every request parameter after
    /// that.
    /// </summary>
    private HttpContext _context;


    /// <summary>
    /// Does nothing and writes nothing when the "request" parameter is absent. An unrecognised
    /// "request" value writes an empty body.
    /// </summary>
    public override void ProcessRequest(HttpContext context)
    {

        // The base handler's processing runs before any parameter is read or any output is
        // written.
        base.ProcessRequest(context);

        _context = context;
        _context.Response.ContentType = "text/plain";

        // Throws InvalidCastException if the session holds a value of another type under this key.
        User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
        WS_Events _wsEvents = new WS_Events();

        if (_context.Request["request"] != null)
        {
            int macroTypeId;
            int eventtypeId;
            int subTypeId;
            var request = _context.Request["request"];
            // Convert.ToInt32 returns 0 for a missing value. With no "limit", Take(0) yields an
            // empty page while the total still counts every match.
            int page = Convert.ToInt32(_context.Request["page"]);
            int pageSize = Convert.ToInt32(_context.Request["limit"]);
            // Stays -1 when "start" is missing. Skip with a negative count skips nothing, so the
            // page then begins at the first row.
            int start = -1;
            string jsonData = string.Empty;

            // The three ids are null when missing or not an integer. The service calls below
            // receive that null rather than 0.
            int? idMt = int.TryParse(_context.Request["macroTypeId"], out macroTypeId) ? (int?)macroTypeId : null;
            int? idEt = int.TryParse(_context.Request["eventtypeId"], out eventtypeId) ? (int?)eventtypeId : null;
            int? idSt = int.TryParse(_context.Request["subTypeId"], out subTypeId) ? (int?)subTypeId : null;
            
            string lang = Util.GetCurrentLangForGartatro(_context, true);

            // Filters and sorters are parsed for every request type, so a malformed filter also
            // fails add, update or delete requests.
            List<Filter> filters = context.Request["filters"] == null ? new List<Filter>() : GetFilterConditions(context.Request["filters"].ToString());
            List<Sorter> sorters = context.Request["sorters"] == null ? new List<Sorter>() : GetSortConditions(context.Request["sorters"].ToString());

            // If parsing fails, TryParse sets start to 0; only a missing value leaves it at -1.
            if (_context.Request["start"] != null)
                int.TryParse(_context.Request["start"].ToString(), out start);

            // A numeric filter value that is not a number throws FormatException here, before the
            // switch runs.
            string sWhere = BuildWhereClause(filters);
            string sOrder = BuildOrderClause(sorters);

            switch (request)
            {
                // Builds {"MacroTypes":[{"Id":..,"Description":..}]} from the id and description
                // columns. A null or empty table yields an empty MacroTypes array.
                case "GetMacroTypes":

                    var macroTypesDto = new MacroTypesDto();
                    DataTable macroTypesDataTable = _wsEvents.GetMacroTypes();
                    if (macroTypesDataTable != null && macroTypesDataTable.Rows.Count > 0)
                    {
                        foreach (DataRow row in macroTypesDataTable.Rows)
                        {
                            var macroTypeDto = new MacroTypeDto();
                            macroTypeDto.Id = row["id"].ToString();
                            macroTypeDto.Description = row["description"].ToString();
                            macroTypesDto.MacroTypes.Add(macroTypeDto);
                        }
                    }

                    jsonData = new JavaScriptSerializer().Serialize(macroTypesDto);

                    break;
                // result is filled by reference with the count of all matching rows before paging.
                // The JSON is {data:[...], total:n}.
                case "getDataEventTypeSubTypes":

                    int result = 0;
                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(new { data = GetDataFromWsEvent(request, start, pageSize, lang, sWhere, sOrder, ref result), total = result });
                    if (jsonData == string.Empty)
                        jsonData = "[]";
                    break;

                case "RequestAdd":

                    string macroTypeName = _context.Request["MacroType"];
                    string eventSubType = _context.Request["eventSubType"];
                    int enabledAddValue;
                    // enabled is 0 when the value is missing or not an integer, so the row is
                    // stored as disabled.
                    int? enabledAdd = int.TryParse(_context.Request["enabled"], out enabledAddValue) ? (int?)enabledAddValue : (int?)0;

                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(_wsEvents.AddEventTypeSubType(idMt, macroTypeName, eventSubType, enabledAdd, lang));
                    break;
                case "RequestUpdate":

                    string macroTypeNameUpdate = _context.Request["MacroType"];
                    string eventSubTypeUpdate = _context.Request["eventSubType"];
                    int enabledUpdateValue;
                    int? enabledUpdate = int.TryParse(_context.Request["enabled"], out enabledUpdateValue) ? (int?)enabledUpdateValue : (int?)0;

                    // The JSON written back is the service's update result. The notification that
                    // follows does not change it.
                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(_wsEvents.UpdateEventTypeSubType(idMt, macroTypeNameUpdate, eventSubTypeUpdate, idSt, enabledUpdate));
                    
                    // A shared instance is used. The configuration block below runs only while
                    // that instance reports it is not initialized.
                    TrafficEventManagerWebClient _TrafficEventManagerWebClient = TrafficEventManagerWebClient.Instance;

                    if (!_TrafficEventManagerWebClient.IsInitialized)
                    {
                        WS_Configuration _wsConfiguration = new WS_Configuration();

                        // Each value below is looked up by ParamName in this section. First()
                        // throws InvalidOperationException if a name is absent, which ends the
                        // request after the update has already run.
                        IEnumerable<DataRow> sysParameters = _wsConfiguration.GetSystemParametersBySection("TrafficEventManager").AsEnumerable();
                        var crypter = new Crypter();

                        string userName = sysParameters.Where(x => x.Field<string>("ParamName").Equals("Username")).First().Field<string>("ParamValue");
                        // Password and ClientSecretId are stored encrypted and are decrypted
                        // before use; the other values are used as stored.
                        string password = crypter.Decrypt(sysParameters.Where(x => x.Field<string>("ParamName").Equals("Password")).First().Field<string>("ParamValue"));


                        string accessTokenUrl = sysParameters.Where(x => x.Field<string>("ParamName").Equals("AccessTokenUrl")).First().Field<string>("ParamValue");
                        string clientId = sysParameters.Where(x => x.Field<string>("ParamName").Equals("ClientId")).First().Field<string>("ParamValue");
                        string clientSecretId = crypter.Decrypt(sysParameters.Where(x => x.Field<string>("ParamName").Equals("ClientSecretId")).First().Field<string>("ParamValue"));
                        // Only the exact string "1" turns the flag on; any other value turns it
                        // off.
                        bool isAuthEnabled = sysParameters.Where(x => x.Field<string>("ParamName").Equals("IsAuthEnabled")).First().Field<string>("ParamValue").Equals("1") ? true : false;

                        bool bypassCertificateValidation = sysParameters.Where(x => x.Field<string>("ParamName").Equals("BypassCertificateValidation")).First().Field<string>("ParamValue").Equals("1") ? true : false;

                        var auth2Config = new OAuthConfig
                        (
                            userName,
                            password,
                            accessTokenUrl,
                            clientId,
                            clientSecretId,
                            isAuthEnabled,
                            bypassCertificateValidation
                        );

                        // Only BaseUri comes from configuration; the endpoint map starts empty.
                        TrafficEventManagerClientConfig trafficEventManagerConfig = new TrafficEventManagerClientConfig()
                        {
                            BaseUri = sysParameters.Where(x => x.Field<string>("ParamName").Equals("BaseUri")).First().Field<string>("ParamValue"),
                            Endpoints = new System.Collections.Generic.Dictionary<string, string>()
                        };

                        // Replaces the local reference with the instance built from this
                        // configuration.
                        _TrafficEventManagerWebClient = TrafficEventManagerWebClient.GetInstance(new OAuthTrafficEventManager(auth2Config), trafficEventManagerConfig);

                    }

                    // Requests active events, merged ones included, then keeps those whose
                    // SubTypeId equals the subtype id and whose TypeId equals the macro type id
                    // sent by the client.
                    var evList = _TrafficEventManagerWebClient.GetEventInstances(new TrafficEventManagerClient.Dto.EvtQuery() { OnlyActive = true, OnlyNotMerged = false, Language = "ENG" }).Value.Events.Where(x => x.SubTypeId.Equals(idSt) && x.TypeId.Equals(idMt)).ToList();
                    // Sends the codes of those events so the manager picks up the changed subtype.
                    // If this call throws, the JSON built above is never written.
                    _TrafficEventManagerWebClient.NotifyUpdates(new TrafficEventManagerClient.Dto.NotifyUpdatesRequestDto() { EventCodes = evList.Select(e => e.EventCode) });
                    break;
                case "RequestDelete":

                    // Passes all three ids. Any of them may be null if the client omitted it.
                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(_wsEvents.DeleteEventTypeSubType(idMt, idEt, idSt));
                    break;
                case "PerformLastDisabled":

                    string macroTypeNameDisabled = _context.Request["MacroType"];
                    int enabledValue;
                    int? enabled = int.TryParse(_context.Request["enabled"], out enabledValue) ? (int?)enabledValue : (int?)0;

                    // Uses the same enabled default of 0 as add and update when the value is
                    // missing.
                    jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(_wsEvents.PerformLastDisabled(idMt, macroTypeNameDisabled, idSt, enabled, idEt));
                    break;
            }

            
            // Response.End stops further processing of the request once the JSON is written.
            _context.Response.Write(jsonData);
            _context.Response.End();
        }
    }

    #region LinQ 2 JSON Request

    /// <summary>
    /// Serialized by JavaScriptSerializer, so the property names Id and Description appear
    /// unchanged in the JSON.
    /// </summary>
    public class MacroTypeDto
    {
        public string Id { get; set; }
        public string Description { get; set; }
    }
    public class MacroTypesDto
    {
        /// <summary>
        /// Initialized so that rows can be added without a null check and so that an empty result
        /// serializes as [].
        /// </summary>
        public List<MacroTypeDto> MacroTypes { get; set; } = new List<MacroTypeDto>();
    }

    #endregion

    #region Filters and sorters

    /// <summary>
    /// Joins the sorters into a DataTable sort string. The first entry has no comma, later ones
    /// start with ", ". For example, name ASC then id DESC gives "[name] ASC, [id] DESC". An empty
    /// list gives "", which Select treats as no sort.
    /// </summary>
    private string BuildOrderClause(List<Sorter> sSorters)
    {
        string orderWhere = string.Empty;
        foreach (var pSorter in sSorters)
        {
            if (string.IsNullOrEmpty(orderWhere))
                switch (pSorter.Op)
                {
                    case Sorter.OperationEnum.ASC:
                        orderWhere = string.Format("{0} {1}", QuoteColumnName(pSorter.Field), "ASC");
                        break;
                    case Sorter.OperationEnum.DESC:
                        orderWhere = string.Format("{0} {1}", QuoteColumnName(pSorter.Field), "DESC");
                        break;
                }
            else
            {
                switch (pSorter.Op)
                {
                    case Sorter.OperationEnum.ASC:
                        orderWhere += string.Format(", {0} {1}", QuoteColumnName(pSorter.Field), "ASC");
                        break;
                    case Sorter.OperationEnum.DESC:
                        orderWhere += string.Format(", {0} {1}", QuoteColumnName(pSorter.Field), "DESC");
                        break;
                }
            }
        }
        return orderWhere;
    }

    private static string EscapeFilterValue(object value)
    {
        // Doubling quotes keeps the value inside its quoted literal in the filter expression;
        // O'Neil becomes O''Neil.
        return Convert.ToString(value).Replace("'", "''");
    }

    private static string QuoteColumnName(string name)
    {
        // Bracket-quotes a column name and backslash-escapes backslashes and closing brackets. For
        // example, "a]b" becomes "[a\]b]" and null becomes "[]".
        return "[" + (name ?? string.Empty).Replace("\\", "\\\\").Replace("]", "\\]") + "]";
    }

    private static string FormatNumericFilterValue(object value)
    {
        // The value may be a comma-separated list, as built for list filters. Each part is parsed
        // and re-rendered with invariant culture, so " 3, 1e2" becomes "3,100".
        string[] parts = Convert.ToString(value, CultureInfo.InvariantCulture).Split(',');
        for (int i = 0; i < parts.Length; i++)
        {
            decimal number;
            // Any part that is not a number, including an empty part from a trailing comma, aborts
            // with FormatException.
            if (!decimal.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                throw new FormatException("Invalid numeric filter value.");
            parts[i] = number.ToString(CultureInfo.InvariantCulture);
        }
        return string.Join(",", parts);
    }

    /// <summary>
    /// Joins filters with AND into one DataTable.Select expression. The first rendered filter gets
    /// no connector, and each later one starts with AND. Each fragment ends with a space, so the
    /// "AND " form without a leading space still separates correctly.
    /// </summary>
    private string BuildWhereClause(List<Filter> sFilters)
    {

        string filter = string.Empty;


        for (int index = 0; index < sFilters.Count; index++)
        {
            if (string.IsNullOrEmpty(filter))
            {
                switch (sFilters[index].FieldContentType)
                {
                    case Filter.FieldType.Text:

                        // CONTAINS becomes a like pattern with wildcards on both sides. Every
                        // other operator on text compares for exact equality.
                        if (sFilters[index].Op == Filter.OperationEnum.CONTAINS)
                            filter = string.Format("{0} like '*{1}*' ", QuoteColumnName(sFilters[index].Field), EscapeFilterValue(sFilters[index].Value));
                        else
                            filter = string.Format("{0} = '{1}' ", QuoteColumnName(sFilters[index].Field), EscapeFilterValue(sFilters[index].Value));
                        break;
                    case Filter.FieldType.Numeric:
                        // IN uses the comma list from a "list" filter. Any other operator on a
                        // number, including CONTAINS, becomes equality.
                        if (sFilters[index].Op == Filter.OperationEnum.IN)
                            filter = string.Format("{0} IN ({1}) ", QuoteColumnName(sFilters[index].Field), FormatNumericFilterValue(sFilters[index].Value));
                        else
                            filter = string.Format("{0} = {1} ", QuoteColumnName(sFilters[index].Field), FormatNumericFilterValue(sFilters[index].Value));
                        break;
                    case Filter.FieldType.DateTime:
                        DateTime date = new DateTime();
                        // Convert.ToDateTime parses using the current culture and throws
                        // FormatException on text it cannot read.
                        date = Convert.ToDateTime(sFilters[index].Value);
                        if (sFilters[index].Op == Filter.OperationEnum.EQUALS)
                        {
                            // Equality on a date means the whole day: from 00:00:00 to 23:59:59
                            // inclusive, written as yyyy-MM-dd literals.
                            filter = string.Format("({0} >= {1}", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'") + string.Format(" AND {0} <= {1}", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59')"); ;
                        }
                        else if (sFilters[index].Op == Filter.OperationEnum.BEFORE)
                        {
                            // Before means strictly earlier than midnight at the start of the
                            // given day.
                            filter = string.Format("{0} < {1} ", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                        }
                        else if (sFilters[index].Op == Filter.OperationEnum.AFTER)
                        {
                            // After means strictly later than 23:59:59 on the given day, so the
                            // given day itself is excluded.
                            filter = string.Format("{0} > {1} ", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                        }
                        // A date filter with any other operator adds nothing. The next filter is
                        // then still treated as the first and gets no AND.
                        break;
                }
            }
            else
            {
                switch (sFilters[index].FieldContentType)
                {
                    case Filter.FieldType.Text:
                        if (sFilters[index].Op == Filter.OperationEnum.CONTAINS)
                            filter += string.Format(" AND {0} like '*{1}*' ", QuoteColumnName(sFilters[index].Field), EscapeFilterValue(sFilters[index].Value));
                        else
                            filter += string.Format(" AND {0} = '{1}' ", QuoteColumnName(sFilters[index].Field), EscapeFilterValue(sFilters[index].Value));
                        break;
                    case Filter.FieldType.Numeric:
                        if (sFilters[index].Op == Filter.OperationEnum.IN)
                            filter += string.Format("AND {0} IN ({1}) ", QuoteColumnName(sFilters[index].Field), FormatNumericFilterValue(sFilters[index].Value));
                        else
                            filter += string.Format("AND {0} = {1} ", QuoteColumnName(sFilters[index].Field), FormatNumericFilterValue(sFilters[index].Value));
                        break;
                    case Filter.FieldType.DateTime:
                        DateTime date = new DateTime();
                        date = Convert.ToDateTime(sFilters[index].Value);
                        if (sFilters[index].Op == Filter.OperationEnum.EQUALS)
                        {
                            filter += " AND (" + string.Format("{0} >= {1}", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'") + string.Format(" AND {0} <= {1}", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59')"); ;
                        }
                        else if (sFilters[index].Op == Filter.OperationEnum.BEFORE)
                        {
                            filter += " AND " + string.Format("{0} < {1} ", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 00:00:00'");
                        }
                        else if (sFilters[index].Op == Filter.OperationEnum.AFTER)
                        {
                            filter += " AND " + string.Format("{0} > {1} ", QuoteColumnName(sFilters[index].Field), "'" + date.Year.ToString() + "-" + date.Month.ToString().PadLeft(2, '0') + "-" + date.Day.ToString().PadLeft(2, '0') + " 23:59:59'");
                        }
                        break;
                }
            }
        }

        return filter;
    }

    /// <summary>
    /// Loads the whole subtype table for the language and filters and sorts it in memory. For
    /// example, with start 20, pageSize 10 and 45 matches, rows 21–30 are returned and recordCount
    /// is 45.
    /// </summary>
    private List<ExpandoObject> GetDataFromWsEvent(string request, int start, int pageSize, string lang, string sWhere, string sOrder, ref int recordCount)
    {
        WebDesktopApp.WS_Gartatro.WS_Gartatro _wsGartatro = new WebDesktopApp.WS_Gartatro.WS_Gartatro();
        DataTable _dataTable = _wsGartatro.GetEventTypeSubTypes(lang);

        IEnumerable<DataRow> eTableSkiped;

        List<ExpandoObject> result = new List<ExpandoObject>();

        if (_dataTable != null)
        {
            // recordCount is the total number of matches before paging. The grid uses it to size
            // its pager.
            DataRow[] _rows = _dataTable.Select(sWhere, sOrder);
            recordCount = _rows.Count();
            // Skip and Take are applied to a second Select with the same filter and order, so the
            // page follows the same row order.
            eTableSkiped = _dataTable.Select(sWhere, sOrder).AsEnumerable().Skip(start).Take(pageSize);

            // CopyToDataTable throws on an empty sequence, so an empty page skips the copy and
            // returns an empty list.
            if (eTableSkiped.Any())
            {
                var eTableSkipedCopy = eTableSkiped.CopyToDataTable();

                foreach (DataRow row in eTableSkipedCopy.Rows)
                {
                    dynamic obj = new ExpandoObject();

                    // A DBNull cell turns into an empty string, so every property is a string. The
                    // names match the grid's field names.
                    obj.eventMacroTypeId = row["eventMacroTypeId"]?.ToString();
                    obj.eventSubtypeId = row["eventSubtypeId"]?.ToString();
                    obj.eventTypeId = row["eventTypeId"]?.ToString();
                    obj.eventMacroType = row["eventMacroType"]?.ToString();
                    obj.eventSubType = row["eventSubType"]?.ToString();
                    obj.enabled = row["enabled"]?.ToString();

                    result.Add(obj);
                }
            }
        }

        // When the service returns no table, the result is empty and recordCount keeps the
        // caller's value.
        return result;
    }

    /// <summary>
    /// Turns the grid's JSON filter array into Filter objects. Entries whose type is not string,
    /// int, date or list are dropped.
    /// </summary>
    private List<Filter> GetFilterConditions(string stringFilter)
    {
        List<Filter> filters = new List<Filter>();
        if (stringFilter != null)
        {
            // Replacing "],[" merges arrays sent back to back into one, so "[{..}],[{..}]" becomes
            // "[{..},{..}]".
            var filterObject = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter.Replace("],[", ","));
            for (int i = 0; i < filterObject.Count; i++)
            {
                bool valido = false;
                string fieldstring = filterObject[i]["property"].Value;
                Filter filter = new Filter();
                switch ((string)filterObject[i]["type"].Value)
                {
                    case "string":
                        filter.FieldContentType = Filter.FieldType.Text;
                        valido = true;
                        break;
                    case "int":
                        filter.FieldContentType = Filter.FieldType.Numeric;
                        valido = true;
                        break;
                    case "date":
                        filter.FieldContentType = Filter.FieldType.DateTime;
                        valido = true;
                        break;
                    // A list filter holds numeric ids, so it is rendered later as a numeric IN
                    // clause.
                    case "list":
                        filter.FieldContentType = Filter.FieldType.Numeric;
                        valido = true;
                        break;
                }
                if (valido)
                {
                    // The operator eq maps to EQUALS, lt to BEFORE, gt to AFTER and in to IN. Any
                    // other operator, such as like, falls back to CONTAINS.
                    switch ((string)filterObject[i]["operator"].Value)
                    {
                        case "eq":
                            filter.Op = Filter.OperationEnum.EQUALS;
                            valido = true;
                            break;
                        case "lt":
                            filter.Op = Filter.OperationEnum.BEFORE;
                            break;
                        case "gt":
                            filter.Op = Filter.OperationEnum.AFTER;
                            break;
                        case "in":
                            filter.Op = Filter.OperationEnum.IN;
                            break;
                        default:
                            filter.Op = Filter.OperationEnum.CONTAINS;
                            break;
                    }

                    filter.Field = fieldstring;

                    if ((string)filterObject[i]["type"].Value != "list")
                    {
                        // Stores the raw JSON scalar, such as a string or a long, which the
                        // where-clause builder converts later.
                        filter.Value = filterObject[i]["value"].Value;
                    }
                    else
                    {
                        // The array elements are joined into one comma-separated string; for
                        // example [3,7] becomes "3,7", which renders as IN (3,7).
                        for (int j = 0; j < filterObject[i]["value"].Count; j++)
                        {
                            if (filter.Value == null)
                                filter.Value = filterObject[i]["value"][j];
                            else
                                filter.Value += "," + filterObject[i]["value"][j];
                        }
                    }
                    filters.Add(filter);
                }
            }
        }
        return filters;
    }

    /// <summary>
    /// Turns the grid's JSON sort array into Sorter objects. Only the first entry for each property
    /// is kept, and entries with an empty property name are dropped.
    /// </summary>
    private List<Sorter> GetSortConditions(string stringSort)
    {
        List<Sorter> sorters = new List<Sorter>();
        if (stringSort != null)
        {
            var sortObject = JsonConvert.DeserializeObject<List<dynamic>>(stringSort.Replace("],[", ","));
            for (int i = 0; i < sortObject.Count; i++)
            {
                if (sorters.Where(p => p.Field == sortObject[i]["property"].Value).ToList().Count == 0)
                {
                    Sorter sorter = new Sorter();
                    string fieldstring = sortObject[i]["property"].Value;
                    string dir = sortObject[i]["direction"].Value;
                    // A direction other than ASC or DESC leaves Op at its default, ASC.
                    if (dir.Equals("ASC"))
                        sorter.Op = Sorter.OperationEnum.ASC;
                    if (dir.Equals("DESC"))
                        sorter.Op = Sorter.OperationEnum.DESC;
                    sorter.Field = fieldstring;
                    if (!fieldstring.Equals(""))
                        sorters.Add(sorter);
                }
            }
        }
        return sorters;
    }

    /// <summary>
    /// Holds one sort column and direction from the grid.
    /// </summary>
    public class Sorter
    {
        public string Field { get; set; }
        public OperationEnum Op { get; set; }
        public enum OperationEnum
        {
            ASC = 0,
            DESC = 1,
        }
    }
    /// <summary>
    /// Holds one parsed grid filter. Value is a comma-joined string for list filters and a raw JSON
    /// scalar otherwise.
    /// </summary>
    public class Filter
    {
        public string Field { get; set; }
        public FieldType FieldContentType { get; set; }
        public OperationEnum Op { get; set; }
        public object Value { get; set; }
        public enum FieldType
        {
            Text = 1,
            Numeric = 2,
            DateTime = 3
        }
        /// <summary>
        /// BEFORE and AFTER have an effect only on date fields, and IN only on numeric fields;
        /// elsewhere they fall back to equality.
        /// </summary>
        public enum OperationEnum
        {
            CONTAINS = 0,
            EQUALS = 1,
            BEFORE = 2,
            AFTER = 3,
            IN = 4
        }
    }

    #endregion
}
