/*
 * Serves the list of event situations to a client grid as JSON. Rows come from an events web
 * service as a DataTable, are filtered and sorted in memory with DataTable.Select, paged, mapped
 * to NData objects and written out with the total match count. The client's filters and sorters
 * arrive as JSON arrays in request parameters. GetFilterConditions and GetSortConditions turn them
 * into Filter and Sorter objects, and ProcessRequest turns those into a DataTable filter
 * expression and a sort string. Work is done only when objType is "data" and a user is in the
 * session, yet every request ends with the response flushed and ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Data;
using Newtonsoft.Json;


namespace WebDesktopApp
{
    /// <summary>
    /// HTTP handler built on OmniaBaseHandler; ProcessRequest is its entry point, and the other
    /// members are helpers or data shapes it uses.
    /// </summary>
    public class EventSituationsSelectorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set at the start of ProcessRequest and read when the response is written and ended, so
        /// it only ever holds the current request's context.
        /// </summary>
        HttpContext _context;

        //convert DateTime to sqlite datetime 'YYYY-MM-DD hh:nn:ss' format
        private String ConvertDateToSQLFormat(DateTime D)
        {
            // Each part is zero-padded, so month 3 becomes "03" and hour 7 becomes "07". The
            // result starts with a space and is wrapped in single quotes so it can follow an
            // operator such as "TimeStart >=" directly.
            return " '" + D.Year.ToString("0000") + "-" + D.Month.ToString("00") + "-" + D.Day.ToString("00") + " " + D.Hour.ToString("00") + ":" + D.Minute.ToString("00") + ":" + D.Second.ToString("00") + "'";
        }

        //escape a value used as a literal in a DataTable filter expression
        private String EscapeFilterValue(object value)
        {
            // A null value yields an empty literal, so an equality filter built from it matches
            // only empty Name or Description values.
            if (value == null)
                return String.Empty;
            // Doubling a single quote keeps the value inside its quoted literal: it's becomes
            // it''s.
            return value.ToString().Replace("'", "''");
        }

        //escape a value used inside a LIKE pattern of a DataTable filter expression
        private String EscapeLikeValue(object value)
        {
            if (value == null)
                return String.Empty;
            // Builds the escaped text one char at a time, because a DataTable LIKE pattern treats
            // * and % as wildcards and [ ] as escape brackets.
            StringBuilder sb = new StringBuilder();
            foreach (char c in value.ToString())
            {
                // Each special char is wrapped in brackets so it is read literally: 50% becomes
                // 50[%] and [a] becomes [[]a[]]. A quote is doubled as in EscapeFilterValue.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append("[").Append(c).Append("]");
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            // The caller wraps this text in '*...*', so the pattern matches the value anywhere in
            // the column.
            return sb.ToString();
        }

        /// <summary>
        /// Reads the paging, filter and sort parameters, loads all situations, then filters, sorts,
        /// pages and writes them as JSON. If objType is not "data" or there is no session user, it
        /// writes no body.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            // Runs the base handler's request processing before any work here.
            base.ProcessRequest(context);
            // Stored before any branch, because the flush and end at the bottom use the field on
            // every path.
            _context = context;                        
            // These defaults are overwritten by TryParse once objType is "data"; on other paths
            // they are never read.
            int start = -1; int limit = -1;
            if (context.Request["objType"] != null && context.Request["objType"].Equals("data"))
            {
                int idModel = 0;
                int.TryParse(context.Request["idSituation"], out idModel);
                int.TryParse(context.Request["start"], out start);
                if (!int.TryParse(context.Request["limit"], out limit))
                    limit = int.MaxValue;

                // Empty lists mean no filter and no sort, so a request without these parameters
                // returns all rows in the order the service gave them.
                List<Filter> filters = new List<Filter>();
                if (context.Request["filters"] != null)
                {
                    // The parameter is a JSON array of grid filter entries, e.g.
                    // [{"property":"Name","type":"string","value":"ab"}]; text that is not valid
                    // JSON makes the parse throw.
                    filters = GetFilterConditions(context.Request["filters"].ToString());
                }

                List<Sorter> sorters = new List<Sorter>();
                if (context.Request["sorters"] != null)
                {                    
                    // The parameter is a JSON array of property and direction pairs, parsed in the
                    // order sent.
                    sorters = GetSortConditions(context.Request["sorters"].ToString());
                }

                // A new service proxy is created for each data request.
                WebDesktopApp.WS_Events.WS_Events EE_WS = new WebDesktopApp.WS_Events.WS_Events();

                // The session entry is cast directly, so an object of another type under
                // "currentUser" throws; a missing entry gives null and skips all data work.
                WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                // Runs on every data request, before the user check, whether or not a user is
                // present.
                OmniaUserRights.GetRightsFromSession(context.Session);
                if (user != null)
                {
                    //gestione filtraggio e ordinamento con richiesta data complessiva

                    DataTable Dtmp = EE_WS.EventSituationsList();
                    // Select is run on Dtmp while D, a copy with the same columns, is cleared and
                    // refilled with the selected rows. D thus ends up holding the result in sort
                    // order; with no filter and no sort, D keeps every copied row.
                    DataTable D = Dtmp.Copy();

                    // Fil first collects the Name/Description clauses and later becomes the whole
                    // filter expression; Sor collects the sort string.
                    String Fil = String.Empty;String Sor = String.Empty;
                    // FilEna and FilForAct collect the Enabled and ForceActive alternatives, each
                    // joined with OR.
                    String FilEna = String.Empty; String FilForAct = String.Empty;
                    // FilSta and FilEnd collect the TimeStart and TimeEnd bounds, each joined with
                    // AND.
                    String FilSta = String.Empty; String FilEnd = String.Empty;

                    if (filters.Count > 0)
                    {
                        // Each filter is checked against every group below in turn; it adds only
                        // to the group matching its Field, and the other groups ignore it.
                        for (int i = 0; i < filters.Count; i++)
                        {
                            // The first text clause is written bare and later ones get a leading
                            // AND, so two text filters "ab" and "cd" must both match.
                            if (Fil.Equals(String.Empty))
                            {
                                switch (filters[i].Field)
                                {
                                    // A NAME filter tests both Name and Description. With
                                    // CONTAINS, value ab gives (Name like '*ab*' OR Description
                                    // like '*ab*'); any other Op compares both columns for
                                    // equality.
                                    case Filter.FieldEnum.NAME:
                                        if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                            Fil = String.Format("(Name like '*{0}*' OR Description like '*{0}*') ", EscapeLikeValue(filters[i].Value));
                                        else
                                            Fil = String.Format("(Name = '{0}' OR Description = '{0}') ", EscapeFilterValue(filters[i].Value));
                                        break;
                                    // DESCRIPTION builds exactly the same clause as NAME, so a
                                    // filter on either column matches text in either.
                                    case Filter.FieldEnum.DESCRIPTION:
                                        if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                            Fil = String.Format("(Name like '*{0}*' OR Description like '*{0}*') ", EscapeLikeValue(filters[i].Value));
                                        else
                                            Fil = String.Format("(Name = '{0}' OR Description = '{0}') ", EscapeFilterValue(filters[i].Value));
                                        break;
                                }
                            }
                            else
                            {
                                switch (filters[i].Field)
                                {
                                    case Filter.FieldEnum.NAME:
                                        if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                            Fil = Fil + String.Format(" AND (Name like '*{0}*' OR Description like '*{0}*') ", EscapeLikeValue(filters[i].Value));
                                        else
                                            Fil = Fil + String.Format(" AND (Name = '{0}' OR Description = '{0}') ", EscapeFilterValue(filters[i].Value));
                                        break;
                                    case Filter.FieldEnum.DESCRIPTION:
                                        if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                            Fil = Fil + String.Format(" AND (Name like '*{0}*' OR Description like '*{0}*') ", EscapeLikeValue(filters[i].Value));
                                        else
                                            Fil = Fil + String.Format(" AND (Name = '{0}' OR Description = '{0}') ", EscapeFilterValue(filters[i].Value));
                                        break;
                                }
                            }                           

                            // Several Enabled values are ORed: list values true and false give
                            // "Enabled = 1  OR Enabled = 0 ". Whatever the Op, the clause is an
                            // equality test. The value is unboxed as Boolean, so any non-boolean
                            // value throws InvalidCastException.
                            if (FilEna.Equals(String.Empty))
                            {
                                if (filters[i].Field == Filter.FieldEnum.ENABLED)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                        FilEna = String.Format("Enabled = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                    else
                                        FilEna = String.Format("Enabled = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                }

                            } else
                            {
                                if (filters[i].Field == Filter.FieldEnum.ENABLED)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                        FilEna = FilEna + String.Format(" OR Enabled = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                    else
                                        FilEna = FilEna + String.Format(" OR Enabled = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                }
                            }

                            // ForceActive values follow the same OR joining and Boolean unboxing
                            // as Enabled.
                            if (FilForAct.Equals(String.Empty))
                            {
                                if (filters[i].Field == Filter.FieldEnum.FORCEACTIVE)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                        FilForAct = String.Format("ForceActive = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                    else
                                        FilForAct = String.Format("ForceActive = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                }
                            }
                            else
                            {
                                if (filters[i].Field == Filter.FieldEnum.FORCEACTIVE)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                        FilForAct = FilForAct + String.Format(" OR ForceActive = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                    else
                                        FilForAct = FilForAct + String.Format(" OR ForceActive = {0} ", (Boolean)filters[i].Value ? 1 : 0);
                                }
                            }

                            // TimeStart bounds are ANDed, so an AFTER bound plus a BEFORE bound
                            // gives a closed range, and BEFORE and AFTER map to inclusive <= and
                            // >=. A filter whose Op is none of EQUALS, BEFORE or AFTER adds
                            // nothing. The value must already be a DateTime: Newtonsoft turns
                            // ISO-style date strings into DateTime by default, and any other value
                            // makes the cast throw.
                            if (FilSta.Equals(String.Empty))
                            {
                                if (filters[i].Field == Filter.FieldEnum.TIMESTART)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.EQUALS)
                                        FilSta = String.Format("TimeStart = {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.BEFORE)
                                        FilSta = String.Format("TimeStart <= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.AFTER)
                                        FilSta = String.Format("TimeStart >= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                }
                            }
                            else
                            {
                                if (filters[i].Field == Filter.FieldEnum.TIMESTART)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.EQUALS)
                                        FilSta = FilSta + String.Format(" AND TimeStart = {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.BEFORE)
                                        FilSta = FilSta + String.Format(" AND TimeStart <= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.AFTER)
                                        FilSta = FilSta + String.Format(" AND TimeStart >= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                }
                            }
                            
                            // TimeEnd bounds follow the same rules as TimeStart.
                            if (FilEnd.Equals(String.Empty))
                            {
                                if (filters[i].Field == Filter.FieldEnum.TIMEEND)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.EQUALS)
                                        FilEnd = String.Format("TimeEnd = {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.BEFORE)
                                        FilEnd = String.Format("TimeEnd <= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.AFTER)
                                        FilEnd = String.Format("TimeEnd >= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                }
                            }
                            else
                            {
                                if (filters[i].Field == Filter.FieldEnum.TIMEEND)
                                {
                                    if (filters[i].Op == Filter.OperationEnum.EQUALS)
                                        FilEnd = FilEnd + String.Format(" AND TimeEnd = {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.BEFORE)
                                        FilEnd = FilEnd + String.Format(" AND TimeEnd <= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                    else if (filters[i].Op == Filter.OperationEnum.AFTER)
                                        FilEnd = FilEnd + String.Format(" AND TimeEnd >= {0} ", ConvertDateToSQLFormat((DateTime)filters[i].Value));
                                }
                            }

                        }


                        // Each non-empty flag group is wrapped in parentheses and joined to Fil
                        // with AND, which keeps its inner ORs grouped. For example, text "ab" plus
                        // Enabled true gives "(Name like '*ab*' OR Description like '*ab*')  AND
                        // (Enabled = 1 )".
                        if (!String.IsNullOrEmpty(FilEna) || !String.IsNullOrEmpty(FilForAct))
                        {
                            if (Fil.Equals(String.Empty))
                            {
                                if (FilEna.Equals(String.Empty) && !FilForAct.Equals(String.Empty))
                                    Fil = "(" + FilForAct + ")";
                                else if (!FilEna.Equals(String.Empty) && FilForAct.Equals(String.Empty))
                                    Fil = "(" + FilEna + ")";
                                else if (!FilEna.Equals(String.Empty) && !FilForAct.Equals(String.Empty))
                                    Fil = "(" + FilEna + ") AND (" + FilForAct + ")";
                            }
                            else
                            {
                                if (FilEna.Equals(String.Empty) && !FilForAct.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilForAct + ")";
                                else if (!FilEna.Equals(String.Empty) && FilForAct.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilEna + ")";
                                else if (!FilEna.Equals(String.Empty) && !FilForAct.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilEna + ") AND (" + FilForAct + ")";
                            }
                        }

                        // Date groups are appended last in the same way, after any text and flag
                        // groups.
                        if (!String.IsNullOrEmpty(FilSta) || !String.IsNullOrEmpty(FilEnd))
                        {
                            if (Fil.Equals(String.Empty))
                            {
                                if (FilSta.Equals(String.Empty) && !FilEnd.Equals(String.Empty))
                                    Fil = "(" + FilEnd + ")";
                                else if (!FilSta.Equals(String.Empty) && FilEnd.Equals(String.Empty))
                                    Fil = "(" + FilSta + ")";
                                else if (!FilSta.Equals(String.Empty) && !FilEnd.Equals(String.Empty))
                                    Fil = "(" + FilSta + ") AND (" + FilEnd + ")";
                            }
                            else
                            {
                                if (FilSta.Equals(String.Empty) && !FilEnd.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilEnd + ")";
                                else if (!FilSta.Equals(String.Empty) && FilEnd.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilSta + ")";
                                else if (!FilSta.Equals(String.Empty) && !FilEnd.Equals(String.Empty))
                                    Fil = Fil + " AND (" + FilSta + ") AND (" + FilEnd + ")";
                            }
                        }
                    }

                    // Sort keys keep the order the client sent them, so the first one is the
                    // primary key.
                    if (sorters.Count > 0)
                    {
                        for (int i = 0; i < sorters.Count; i++)
                        {

                            // The first key is written bare and later ones get a leading comma, so
                            // Name DESC then Description ASC gives "Name DESC, Description".
                            if (Sor.Equals(String.Empty))
                            {
                                // A Sorter whose Field matches none of the cases adds nothing, and
                                // any Op other than ASC sorts descending.
                                switch (sorters[i].Field)
                                {
                                    case Sorter.FieldEnum.NAME:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "Name";
                                        else
                                            Sor = "Name DESC";
                                        break;
                                    case Sorter.FieldEnum.DESCRIPTION:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "Description";
                                        else
                                            Sor = "Description DESC";
                                        break;
                                    case Sorter.FieldEnum.ENABLED:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "Enabled";
                                        else
                                            Sor = "Enabled DESC";
                                        break;
                                    case Sorter.FieldEnum.FORCEACTIVE:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "ForceActive";
                                        else
                                            Sor = "ForceActive DESC";
                                        break;
                                    case Sorter.FieldEnum.TIMESTART:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "TimeStart";
                                        else
                                            Sor = "TimeStart DESC";
                                        break;
                                    case Sorter.FieldEnum.TIMEEND:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = "TimeEnd";
                                        else
                                            Sor = "TimeEnd DESC";
                                        break;
                                }
                            }
                            else {
                                switch (sorters[i].Field)
                                {
                                    case Sorter.FieldEnum.NAME:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", Name";
                                        else
                                            Sor = Sor + ", Name DESC";
                                        break;
                                    case Sorter.FieldEnum.DESCRIPTION:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", Description";
                                        else
                                            Sor = Sor + ", Description DESC";
                                        break;
                                    case Sorter.FieldEnum.ENABLED:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", Enabled";
                                        else
                                            Sor = Sor + ", Enabled DESC";
                                        break;
                                    case Sorter.FieldEnum.FORCEACTIVE:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", ForceActive";
                                        else
                                            Sor = Sor + ", ForceActive DESC";
                                        break;
                                    case Sorter.FieldEnum.TIMESTART:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", TimeStart";
                                        else
                                            Sor = Sor + ", TimeStart DESC";
                                        break;
                                    case Sorter.FieldEnum.TIMEEND:
                                        if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                            Sor = Sor + ", TimeEnd";
                                        else
                                            Sor = Sor + ", TimeEnd DESC";
                                        break;

                                }
                            }                            

                        }
                    }

                    if (D != null)
                    {
                        // Both filtering and sorting go through Select, so D is rebuilt only when
                        // at least one of them is set.
                        if (!String.IsNullOrEmpty(Fil) || !String.IsNullOrEmpty(Sor))
                        {
                            D.Clear();
                            // With both a filter and a sort, Select returns only the matching
                            // rows, in sort order.
                            if ((!String.IsNullOrEmpty(Fil) && !String.IsNullOrEmpty(Sor)))
                            {
                                DataRow[] Drs = Dtmp.Select(Fil, Sor);
                                foreach (DataRow dr in Drs)
                                    D.ImportRow(dr);
                            }
                            else if ((!String.IsNullOrEmpty(Fil) && String.IsNullOrEmpty(Sor)))
                            {
                                // Without a sort string, Select returns the matching rows in the
                                // table's default order.
                                DataRow[] Drs = Dtmp.Select(Fil);
                                foreach (DataRow dr in Drs)
                                    D.ImportRow(dr);
                            }
                            else if ((String.IsNullOrEmpty(Fil) && !String.IsNullOrEmpty(Sor)))
                            {
                                // An empty filter expression selects every row, so this branch
                                // only reorders.
                                DataRow[] Drs = Dtmp.Select("", Sor);
                                foreach (DataRow dr in Drs)
                                    D.ImportRow(dr);
                            }

                        }
                    }

                    if (D != null)
                    {
                        // Every row of D is mapped, so lst holds the whole filtered and sorted
                        // result before paging.
                        List<NData> lst = new List<NData>();
                        for (int i = 0; i < D.Rows.Count; i++)
                        {
                            DataRow dr = D.Rows[i];
                            NData n = new NData();
                            // The int and bool casts unbox directly, so a DBNull or another type
                            // in idSituation, Enabled, ForceActive or ModelsCount throws. The
                            // string columns use as, which gives null for DBNull or non-string
                            // values.
                            n.idSituation = (int)dr["idSituation"];
                            n.Name = dr["Name"] as String;
                            n.Description = dr["Description"] as String;
                            n.Enabled = (bool)dr["Enabled"];
                            n.ForceActive = (bool)dr["ForceActive"];
                            n.ActivationDate = dr["ActivationDate"] as String;
                            n.ActivationTime = dr["ActivationTime"] as String;
                            n.DaysInterval = dr["DaysInterval"] as String;
                            n.ModelsCount = (int)dr["ModelsCount"];

                            lst.Add(n);
                        }


                        // Paging runs after filtering and sorting, over the whole result. Example:
                        // start 20 and limit 10 return items 21 to 30. TryParse sets start to 0
                        // when the parameter is missing or not a number; a missing or non-numeric
                        // limit returns every item from start onwards. Skip with a negative count
                        // skips nothing.
                        List<NData> res = lst.Skip(start).Take(limit).ToList();

                        // list carries only the page, while Count is the number of matches before
                        // paging, so the client can size its pager. With 45 matches, start 40 and
                        // limit 10, list holds 5 items and Count is 45.
                        EventModelSelectorResponse<NData> response = new EventModelSelectorResponse<NData>();
                        response.list = res;
                        response.Count = lst.Count;

                        // The content type is set before the body is written.
                        this._context.Response.ContentType = "application/json";
                        // Serialised with Newtonsoft defaults, so the JSON keys are the property
                        // names list and Count plus those of NData.
                        string jsonResponse = JsonConvert.SerializeObject(response);
                        this._context.Response.Write(jsonResponse);
                    }
                }

            }
            // Reached on every path, so a request with another objType or with no session user
            // gets an empty body. Response.End ends the request by aborting the thread, so nothing
            // placed after it runs.
            this._context.Response.Flush();
            this._context.Response.End();

        }

        /// <summary>
        /// Returns false on every call; the handler keeps per-request state in _context.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Translates the grid's JSON filter array into Filter objects. Entries whose type or
        /// property is not handled are dropped, and a null string gives an empty list.
        /// </summary>
        private List<Filter> GetFilterConditions(String stringFilter)
        {
            List<Filter> filters = new List<Filter>();
            if (stringFilter != null)
            {
                // Deserialising to dynamic leaves each entry a JObject, so a missing key only
                // fails at runtime, when its Value is read.
                List<dynamic> deserialized = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < deserialized.Count; i++)
                {
                    String sField = deserialized[i]["property"].Value;
                    Filter T = new Filter();
                    // Dispatches on the entry's "type": string, date or list; any other type adds
                    // nothing.
                    switch ((String)deserialized[i]["type"].Value)
                    {
                        case "string":
                            // FullName is treated as Name. Text fields always get CONTAINS, so
                            // their value is matched as a substring.
                            if (sField.Equals("Name") || sField.Equals("FullName"))
                            {
                                T.Field = Filter.FieldEnum.NAME;
                                T.Op = Filter.OperationEnum.CONTAINS;
                                T.Value = deserialized[i]["value"].Value;
                                filters.Add(T);
                            }
                            if (sField.Equals("Description"))
                            {
                                T.Field = Filter.FieldEnum.DESCRIPTION;
                                T.Op = Filter.OperationEnum.CONTAINS;
                                T.Value = deserialized[i]["value"].Value;
                                filters.Add(T);
                            }
                            break;
                        // A date entry with a property other than TimeStart or TimeEnd is still
                        // added, but its Field stays 0, which no branch in ProcessRequest matches,
                        // so it filters nothing.
                        case "date":
                            if (sField.Equals("TimeStart"))
                            {
                                T.Field = Filter.FieldEnum.TIMESTART;
                                T.Value = deserialized[i]["value"].Value;
                            }
                            if (sField.Equals("TimeEnd"))
                            {
                                T.Field = Filter.FieldEnum.TIMEEND;
                                T.Value = deserialized[i]["value"].Value;
                            }
                            // Maps lt to BEFORE, gt to AFTER and eq to EQUALS. Any other operator
                            // leaves Op at its default CONTAINS, which the date branches ignore.
                            switch ((String)deserialized[i]["operator"])
                            {
                                case "lt": T.Op = Filter.OperationEnum.BEFORE; break;
                                case "gt": T.Op = Filter.OperationEnum.AFTER; break;
                                case "eq": T.Op = Filter.OperationEnum.EQUALS; break;
                            }
                            filters.Add(T);
                            break;
                        // A list entry adds one Filter per listed value, so Enabled with
                        // [true,false] yields two filters that ProcessRequest ORs together.
                        case "list":
                            var listValues = deserialized[i]["value"];
                            for (int j = 0; j < listValues.Count; j++)
                            {
                                Filter F = new Filter();
                                // Only Enabled and ForceActive lists are kept; values for other
                                // properties are skipped.
                                if (sField.Equals("Enabled"))
                                {
                                    F.Field = Filter.FieldEnum.ENABLED;
                                    F.Op = Filter.OperationEnum.CONTAINS;
                                    // JSON true and false arrive as boolean values, which the
                                    // Boolean casts in ProcessRequest require.
                                    F.Value = listValues[j].Value;
                                    filters.Add(F);
                                } else if (sField.Equals("ForceActive")) {
                                    F.Field = Filter.FieldEnum.FORCEACTIVE;
                                    F.Op = Filter.OperationEnum.CONTAINS;
                                    F.Value = listValues[j].Value;
                                    filters.Add(F);
                                }

                            }
                            break;
                    }
                }
            }
            return filters;
        }

        // Ordinamento
        // Ex [{"property":"name","direction":"DESC"}]
        private List<Sorter> GetSortConditions(String stringSort)
        {
            // Builds one Sorter per entry with a non-empty property, in the order received.
            List<Sorter> sorters = new List<Sorter>();
            if (stringSort != null)
            {
                List<dynamic> deserialized = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < deserialized.Count; i++)
                {
                    String field = deserialized[i]["property"].Value;
                    String dir = deserialized[i]["direction"].Value;
                    Sorter S = new Sorter();
                    // Only exact upper-case ASC and DESC set Op; any other direction leaves the
                    // default ASC.
                    if (dir.Equals("ASC"))
                        S.Op = Sorter.OperationEnum.ASC;
                    if (dir.Equals("DESC"))
                        S.Op = Sorter.OperationEnum.DESC;
                    // Property matching is case-sensitive: only Name, FullName and Description set
                    // Field. Any other non-empty property still adds a Sorter, whose Field 0
                    // ProcessRequest ignores.
                    if (field.Equals("Name") || field.Equals("FullName"))
                        S.Field = Sorter.FieldEnum.NAME;
                    if (field.Equals("Description"))
                        S.Field = Sorter.FieldEnum.DESCRIPTION;
                    // An entry with an empty property adds no Sorter at all.
                    if (!field.Equals(""))
                        sorters.Add(S);
                }
            }
            return sorters;
        }

        //admin user
        private Boolean isADM(WebDesktopApp.WS_Access.User user)
        {
            // Any exception while scanning the roles, such as from a null user or role list,
            // yields false instead of propagating.
            try
            {
                foreach (String s in user._vUserRoles)
                {
                    // The comparison is exact and case-sensitive, and the first ADM role returns
                    // true; a null entry before it throws inside the loop and so yields false.
                    if (s.Equals("ADM"))
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }                         
        
        /// <summary>
        /// One sort key: the column and direction that ProcessRequest turns into one clause of the
        /// sort string.
        /// </summary>
        public class Sorter
        {
            public FieldEnum Field { get; set; }
            public OperationEnum Op { get; set; }

            /// <summary>
            /// Values start at 1, so a Sorter whose Field was never set holds 0, which matches no
            /// member.
            /// </summary>
            public enum FieldEnum
            {
                NAME = 1,
                DESCRIPTION = 2,
                ENABLED = 3,
                FORCEACTIVE = 4,
                TIMESTART = 5,
                TIMEEND = 6
            }

            public enum OperationEnum
            {
                ASC = 0,
                DESC = 1,
                BEFORE = 2,
                AFTER = 3
            }

        }

        /// <summary>
        /// One condition. Value holds a string for NAME and DESCRIPTION, a Boolean for ENABLED and
        /// FORCEACTIVE, and a DateTime for TIMESTART and TIMEEND, as ProcessRequest casts it.
        /// </summary>
        public class Filter
        {
            public FieldEnum Field { get; set; }
            public OperationEnum Op { get; set; }
            public object Value { get; set; }

            /// <summary>
            /// Values start at 1, so a Filter whose Field was never set holds 0 and is ignored by
            /// every branch.
            /// </summary>
            public enum FieldEnum
            {
                NAME = 1,
                DESCRIPTION = 2,
                ENABLED = 3,
                FORCEACTIVE = 4,
                TIMESTART = 5,
                TIMEEND = 6
            }

            public enum OperationEnum
            {
                /// <summary>
                /// CONTAINS is 0, so it is the Op of any Filter whose Op was never set.
                /// </summary>
                CONTAINS = 0,
                EQUALS = 1,
                BEFORE = 2,
                AFTER = 3
            }

        }

        /// <summary>
        /// One output row per situation, filled from the DataTable columns of the same names.
        /// </summary>
        public class NData
        {
            public int idSituation { get; set; }
            public String Name { get; set; }
            public String Description { get; set; }
            public bool Enabled { get; set; }
            public bool ForceActive { get; set; }
            public string ActivationDate { get; set; }
            public string ActivationTime { get; set; }
            public string DaysInterval { get; set; }
            public int ModelsCount { get; set; }
        }

        /// <summary>
        /// Pairs a configuration command id with its description text.
        /// </summary>
        public class ConfCommandData
        {
            public int ConfigurationCommandId { get; set; }
            public String ConfigurationCommandDescription { get; set; }
        }

        /// <summary>
        /// Generic envelope for the JSON response: one page of items plus the total count of
        /// matches.
        /// </summary>
        public class EventModelSelectorResponse<T>
        {
            public List<T> list { get; set; }
            public int Count { get; set; }
        }
    }
}
