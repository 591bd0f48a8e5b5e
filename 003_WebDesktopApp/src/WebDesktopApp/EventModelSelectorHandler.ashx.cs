/*
 * Answers a grid's data requests with event models as JSON. When objType is "data" or "datasit",
 * it fetches a table of models from the events web service. It turns the grid's JSON filters and
 * sorters into a DataTable filter expression and a sort string, selects the matching rows, maps
 * them to NData and returns one page together with the total count. GetFilterConditions and
 * GetSortConditions must run first, because the expression-building loops read only the Filter and
 * Sorter lists they return. The escaping helpers make each user value fit inside the expression.
 * Every request that completes normally ends with the response flushed and ended, and no JSON is
 * written when objType is missing or different or no user is in session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using log4net;
using System.Data;
using Newtonsoft.Json;
using System.Text;
using System.Globalization;
using System.Web.SessionState;

namespace WebDesktopApp
{
    /// <summary>
    /// Handler per comunicazioni tramite easy grid.
    /// </summary>
    public class EventModelSelectorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Holds the current request's context for the language lookup. ProcessRequest sets it
        /// before anything reads it, so it only describes the request being served.
        /// </summary>
        private HttpContext _context;
        /// <summary>
        /// Handles the whole request in one pass: it reads the paging, filter and sort parameters,
        /// loads the table for the logged-in user, narrows and orders it, maps the rows, pages the
        /// list and serializes it. Each call asks the web service for the full table again and
        /// filters it in memory.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            // Must be set before Util.GetCurrentLangForGartatro is called with _context below.
            _context = context;
            int start = -1, limit = -1;
            // Stays empty unless a recognised filter is parsed. The empty string also serves as
            // the "no condition yet" marker that decides whether the next condition needs a
            // leading AND.
            string filterConditions = string.Empty;
            // dal grid mi arriveranno dei parametri, travestiti da variabili di request, 
            // da cui potrò ricavare informazioni su quanti e quali dati mi vengono richiesti
            // in particolare ricordo che:
            // start=0&limit=10
            // mi indicano il chunk di dati da restituirmi
            // se il grid è impostato per usare un processo di paging dei risultati.
            if (context.Request["objType"] != null)
            {
                //Pagina vecchio EventModelSelector
                if (context.Request["objType"].Equals("data") || context.Request["objType"].Equals("datasit")) 
                {
                    int idModel = 0;
                    int.TryParse(context.Request["idModel"], out idModel);
                    // int.TryParse writes 0 to its out argument when the parameter is missing or
                    // not a number, so the -1 initial values never reach the paging step. A missing
                    // or non-numeric limit returns every row from start onwards.
                    int.TryParse(context.Request["start"], out start);
                    if (!int.TryParse(context.Request["limit"], out limit))
                        limit = int.MaxValue;

                    // Starts empty, so a request without a filters parameter simply skips the
                    // expression loop below.
                    List<Filter> filters = new List<Filter>();
                    if (context.Request["filters"] != null)
                    {
                        // The parameter must be a JSON array. Malformed JSON makes JsonConvert
                        // throw, and the exception leaves ProcessRequest before any JSON is
                        // written.
                        filters = this.GetFilterConditions(context.Request["filters"].ToString());
                    }

                    // Same pattern as for filters: an absent sorters parameter leaves the list
                    // empty and the rows in the order the web service returned them.
                    List<Sorter> sorters = new List<Sorter>();
                    if (context.Request["sorters"] != null)
                    {
                        sorters = this.GetSortConditions(context.Request["sorters"].ToString());
                    }

                    // A new web service proxy is created for every request.
                    WebDesktopApp.WS_Events.WS_Events ws = new WS_Events.WS_Events();
                    // The user is read from session under "currentUser". A missing entry gives
                    // null, and the cast throws if the entry holds another type.
                    WebDesktopApp.WS_Access.User user = (WebDesktopApp.WS_Access.User)context.Session["currentUser"];
                    OmniaUserRights.GetRightsFromSession(context.Session);

                    // Without a user nothing is written, so the caller receives an empty response
                    // rather than an error.
                    if (user != null)
                    {
                        DataTable grid;
                        // "data" asks for every model in the current language. "datasit" asks for
                        // the models of one situation, whose id falls back to 0 when idSituation
                        // is missing or not a number.
                        if (context.Request["objType"].Equals("data"))
                        {
                            grid = ws.EventModelsList(Util.GetCurrentLangForGartatro(_context, true));
                        }
                        else
                        {
                            int idSituation = 0;
                            int.TryParse(context.Request["idSituation"], out idSituation);
                            grid = ws.EventSituationsModelsList(idSituation, Util.GetCurrentLangForGartatro(_context, true));
                        }
                        // The copy keeps the schema and rows of grid. When neither a filter nor a
                        // sort applies, it is used as is. Otherwise it is emptied and refilled
                        // from grid, which stays untouched as the source for Select.
                        DataTable gridInitTable = grid.Copy();

                        string sortProperty = "";
                        string sortDirection = "";
                        // compongo le espressioni SQL di filtro e di sort
                        if (filters.Count > 0)
                        {
                            // Builds one expression by chaining conditions with AND. Example: a
                            // Name filter "ab" followed by a Severity gt 3 filter gives "Name like
                            // '*ab*'  AND SeverityByCode > 3 ". In DataTable expressions '*' and
                            // '%' are both wildcards, so both like forms match the value anywhere
                            // in the column.
                            for (int i = 0; i < filters.Count; i++)
                            {
                                // The first condition is written without a prefix; every later one
                                // goes through the else branch and gets " AND ".
                                if (filterConditions == "")
                                {
                                    switch (filters[i].Field)
                                    {
                                        // Text fields get a like condition for CONTAINS and an
                                        // exact, quote-escaped comparison for any other operator.
                                        // GetFilterConditions only ever produces CONTAINS for
                                        // them.
                                        case Filter.FieldEnum.NAME:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("Name like '*{0}*' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("Name = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.DESCRIPTION:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("Description like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("Description = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.TYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("Type like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("Type = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.SUBTYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("SubType like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("SubType = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        // Severity compares SeverityByCode numerically: GT and LT
                                        // map to > and <, and any other operator maps to =.
                                        // ToNumericFilterValue emits an invariant-culture number,
                                        // so a value of 2.5 is written as 2.5 whatever the server
                                        // culture.
                                        case Filter.FieldEnum.SEVERITY:
                                            if (filters[i].Op == Filter.OperationEnum.GT)
                                                filterConditions = string.Format("SeverityByCode > {0} ", ToNumericFilterValue(filters[i].Value));
                                            else if (filters[i].Op == Filter.OperationEnum.LT)
                                                filterConditions = string.Format("SeverityByCode < {0} ", ToNumericFilterValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("SeverityByCode = {0} ", ToNumericFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.LOCATIONTYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("LocationType like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("LocationType = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.STREETNAME:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = string.Format("StreetName like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = string.Format("StreetName = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (filters[i].Field)
                                    {
                                        // Same mapping as the first-condition switch, with " AND "
                                        // in front so the result stays one expression.
                                        case Filter.FieldEnum.NAME:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND Name like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND Name = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.DESCRIPTION:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND Description like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND Description = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.TYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND Type like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND Type = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.SUBTYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND SubType like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND SubType = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        // Numeric conditions get no quotes, unless
                                        // ToNumericFilterValue could not parse the value, in which
                                        // case it returns quoted text.
                                        case Filter.FieldEnum.SEVERITY:
                                            if (filters[i].Op == Filter.OperationEnum.GT)
                                                filterConditions = filterConditions + string.Format(" AND SeverityByCode > {0} ", ToNumericFilterValue(filters[i].Value));
                                            else if (filters[i].Op == Filter.OperationEnum.LT)
                                                filterConditions = filterConditions + string.Format(" AND SeverityByCode < {0} ", ToNumericFilterValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND SeverityByCode = {0} ", ToNumericFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.LOCATIONTYPE:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND LocationType like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND LocationType = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                        case Filter.FieldEnum.STREETNAME:
                                            if (filters[i].Op == Filter.OperationEnum.CONTAINS)
                                                filterConditions = filterConditions + string.Format(" AND StreetName like '%{0}%' ", EscapeLikeValue(filters[i].Value));
                                            else
                                                filterConditions = filterConditions + string.Format(" AND StreetName = '{0}' ", EscapeFilterValue(filters[i].Value));
                                            break;
                                    }
                                }
                            }
                        }
                        
                        // Builds a comma-separated sort string in the order the sorters arrive, so
                        // the first sorter is the primary key. Example: Severity DESC then Name
                        // ASC gives "SeverityByCode DESC, Name".
                        if (sorters.Count > 0)
                        {
                            for (int i = 0; i < sorters.Count; i++)
                            {
                                // An empty sortProperty marks the first key; later keys are
                                // appended after ", ".
                                if (sortProperty == "")
                                {
                                    // A Sorter whose property was not recognised keeps Field 0,
                                    // which matches no case. It adds nothing, so the next
                                    // recognised key is still treated as the first.
                                    switch (sorters[i].Field)
                                    {
                                        case Sorter.FieldEnum.NAME:
                                            // Only ASC gives ascending order; DESC and any other
                                            // Op value append DESC.
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "Name";
                                            else
                                                sortProperty = "Name DESC";
                                            break;
                                        case Sorter.FieldEnum.DESCRIPTION:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "Description";
                                            else
                                                sortProperty = "Description DESC";
                                            break;
                                        case Sorter.FieldEnum.TYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "Type";
                                            else
                                                sortProperty = "Type DESC";
                                            break;
                                        case Sorter.FieldEnum.SUBTYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "SubType";
                                            else
                                                sortProperty = "SubType DESC";
                                            break;
                                        // The grid's Severity column is sorted through the
                                        // SeverityByCode column of the table.
                                        case Sorter.FieldEnum.SEVERITY:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "SeverityByCode";
                                            else
                                                sortProperty = "SeverityByCode DESC";
                                            break;
                                        case Sorter.FieldEnum.LOCATIONTYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "LocationType";
                                            else
                                                sortProperty = "LocationType DESC";
                                            break;
                                        case Sorter.FieldEnum.STREETNAME:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty = "StreetName";
                                            else
                                                sortProperty = "StreetName DESC";
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (sorters[i].Field)
                                    {
                                        // Appended keys follow the same column mapping as the
                                        // first key.
                                        case Sorter.FieldEnum.NAME:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", Name";
                                            else
                                                sortProperty += ", Name DESC";
                                            break;
                                        case Sorter.FieldEnum.DESCRIPTION:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", Description";
                                            else
                                                sortProperty += ", Description DESC";
                                            break;
                                        case Sorter.FieldEnum.TYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", Type";
                                            else
                                                sortProperty += ", Type DESC";
                                            break;
                                        case Sorter.FieldEnum.SUBTYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", SubType";
                                            else
                                                sortProperty += ", SubType DESC";
                                            break;
                                        case Sorter.FieldEnum.SEVERITY:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", SeverityByCode";
                                            else
                                                sortProperty += ", SeverityByCode DESC";
                                            break;
                                        case Sorter.FieldEnum.LOCATIONTYPE:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", LocationType";
                                            else
                                                sortProperty += ", LocationType DESC";
                                            break;
                                        case Sorter.FieldEnum.STREETNAME:
                                            if (sorters[i].Op == Sorter.OperationEnum.ASC)
                                                sortProperty += ", StreetName";
                                            else
                                                sortProperty += ", StreetName DESC";
                                            break;
                                    }
                                }
                            }
                        }
                        if (gridInitTable != null)
                        {
                            // Rows are rebuilt only when there is something to apply. Clear keeps
                            // the columns, and ImportRow copies each row selected from grid, with
                            // its values, into the emptied copy in the order Select returns them.
                            if (filterConditions != "" || sortProperty != "")
                            {
                                gridInitTable.Clear();
                                if (filterConditions != "" && sortProperty != "")
                                {
                                    // Select applies the filter and returns rows in sort order. An
                                    // expression that DataTable cannot parse or evaluate throws
                                    // here.
                                    foreach (DataRow dr in grid.Select(filterConditions, sortProperty))
                                    {
                                        gridInitTable.ImportRow(dr);    
                                    }
                                }
                                else if (filterConditions != "" && sortProperty == "")
                                {
                                    // Without a sort, the rows keep the table's order.
                                    foreach (DataRow dr in grid.Select(filterConditions))
                                    {
                                        gridInitTable.ImportRow(dr);    
                                    }
                                }
                                else if (filterConditions == "" && sortProperty != "")
                                {
                                    // An empty filter string in Select matches every row, so only
                                    // the sort is applied.
                                    foreach (DataRow dr in grid.Select("", sortProperty))
                                    {
                                        gridInitTable.ImportRow(dr);
                                    }
                                }
                            }
                        }
                        // Each row becomes one NData. The (int) and (double) casts unbox, so they
                        // need those exact column types and throw on DBNull, while the as string
                        // reads give null for DBNull.
                        if (gridInitTable != null)
                        {
                            List<NData> list = new List<NData>();
                            for (int i = 0; i < gridInitTable.Rows.Count; i++)
                            {
                                DataRow r = gridInitTable.Rows[i];
                                NData d = new NData();
                                d.idModel = (int)r["idModel"];
                                d.Name = r["Name"] as string;
                                d.Description = r["Description"] as string;
                                d.Type = r["Type"] as string;
                                d.SubType = r["SubType"] as string;
                                d.LocationType = r["LocationType"] as string;
                                d.Severity = (int)r["SeverityByCode"];
                                // Only a stored 1 counts as checked; 0 or any other number gives
                                // false. OKConfig on the next line uses the same rule.
                                d.Checked = (int)r["Checked"] == 1 ? true : false;
                                d.OKConfig = (int)r["OKConfig"] == 1 ? true : false;
                                d.IconName = r["IconName"] as string;
                                // Coordinates come from the lower-case x and y columns.
                                d.X = (double)r["x"];
                                d.Y = (double)r["y"];
                                d.StreetName = r["StreetName"] as string;

                                list.Add(d);
                            }

                            // tolgo dai risultati una porzione di dati
                            List<NData> tabParam = list.Skip(start).Take(limit).ToList();
                            
                            // trasformo tutti i risultati in formato JSON e li accodo nella 
                            // risposta http da restituire al chiamante, altra porzione restituisco il numero totale di
                            // risultati (senza sottoinsieme da skip).
                            EventModelSelectorResponse<NData> response = new EventModelSelectorResponse<NData>();
                            // The page comes from Skip(start).Take(limit). With 25 rows, start=10
                            // and limit=10, it holds rows 10 to 19; with start beyond the end, it
                            // is empty.
                            response.list = tabParam;
                            // Count is the number of rows after filtering but before paging, 25 in
                            // the example above, so the grid can work out how many pages exist.
                            response.Count = list.Count;
                            context.Response.ContentType = "application/json";
                            // Serialized with the declared property names, giving an object with
                            // "list" and "Count" members.
                            context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response));
                            
                        }
                    }
                }
            }
            // Runs for every request, including those that wrote nothing, and ends the response
            // here.
            context.Response.Flush();
            context.Response.End();

        }

        /// <summary>
        /// Reports false. The handler keeps per-request state in _context, which one instance
        /// serving several requests would overwrite.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Rende un valore utilizzabile come testo tra apici in un'espressione di filtro.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            // Doubles every single quote so the value stays inside '...'. Example: it's becomes
            // it''s. Convert.ToString turns a null value into an empty string.
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }

        /// <summary>
        /// Rende un valore utilizzabile come testo tra apici in un'espressione like,
        /// senza che i caratteri jolly inseriti vengano interpretati.
        /// </summary>
        private static string EscapeLikeValue(object value)
        {
            // A null value becomes an empty string, which yields an empty pattern between the
            // wildcards.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                // Brackets make *, %, [ and ] literal characters in a like pattern, and single
                // quotes are doubled. Example: 50%'s becomes 50[%]''s.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rende un valore numerico utilizzabile in un'espressione di filtro.
        /// </summary>
        private static string ToNumericFilterValue(object value)
        {
            // JSON numbers reach this method as numbers, so they are first turned into text with
            // the invariant culture before parsing.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            double number;
            // NumberStyles.Float accepts a sign, a decimal point, an exponent and surrounding
            // spaces, but no thousands separators. A parsed value is written back with '.' as the
            // decimal separator, so " 3 " becomes 3. Unparsable text such as abc becomes 'abc',
            // with any quotes doubled.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Metodo di comodo per mappare i filtri di easygrid in maniera più agile 
        /// su un oggetto di C# il cui comportamento è quello di riconoscere il filtro
        /// specifico per poterlo trasformare in SQL e/o linq.
        /// </summary>
        /// <param name="stringFilter"></param>
        /// <returns></returns>
        private List<Filter> GetFilterConditions(string stringFilter)
        {
            // Expects a JSON array of objects with "property", "type" and "value" members, plus
            // "operator" for numbers. Elements with an unknown type or property are dropped, so
            // the result may be shorter than the array.
            List<Filter> result = new List<Filter>();
            if (stringFilter != null)
            {
                // Deserializing into List<object> leaves each element as a JSON object, whose
                // members are read by name below.
                List<object> filter = JsonConvert.DeserializeObject<List<object>>(stringFilter);
                for (int i = 0; i < filter.Count; i++)
                {
                    // Property names are compared with case-sensitive Equals, so "Name" is
                    // recognised but "name" is not.
                    string property = ((dynamic)filter[i])["property"].Value;

                    // One Filter is created per element, but it is added only inside a branch that
                    // recognises the property.
                    Filter fi = new Filter();
                    switch ((string)((dynamic)filter[i])["type"].Value)
                    {
                        // questo è il caso di un filtro su valori testo
                        case "string":
                            // Text filters are always CONTAINS, whatever operator the grid sends.
                            // The property tests are separate ifs, but at most one can match a
                            // given name.
                            if (property.Equals("Name"))
                            {
                                fi.Field = Filter.FieldEnum.NAME;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                // Value keeps the raw JSON value; the expression builder escapes
                                // it later.
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            if (property.Equals("Description"))
                            {
                                fi.Field = Filter.FieldEnum.DESCRIPTION;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            if (property.Equals("Type"))
                            {
                                fi.Field = Filter.FieldEnum.TYPE;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            if (property.Equals("SubType"))
                            {
                                fi.Field = Filter.FieldEnum.SUBTYPE;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            if (property.Equals("LocationType"))
                            {
                                fi.Field = Filter.FieldEnum.LOCATIONTYPE;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            if (property.Equals("StreetName"))
                            {
                                fi.Field = Filter.FieldEnum.STREETNAME;
                                fi.Op = Filter.OperationEnum.CONTAINS;
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            break;

                        // questo è il caso di un filtro su valori numerici
                        // in questo caso la tipologia di operatore di filtro
                        // non è un semplice contains bensì qualcosa di più particolare:
                        // "gt": greater than
                        // "lt": lower than
                        // che possono essere utilizzati magari per filtrare la severità.
                        case "numeric":
                        // "numeric" and "int" are handled alike, and only for the Severity
                        // property; filters of these types on other columns are ignored.
                        case "int":
                            if (property.Equals("Severity"))
                            {
                                // "gt" and "lt" map to GT and LT; any other operator text, or a
                                // null one, falls back to EQUALS.
                                switch (((dynamic)filter[i])["operator"].Value as string)
                                {
                                    case "gt":
                                        fi.Op = Filter.OperationEnum.GT;
                                        break;

                                    case "lt":
                                        fi.Op = Filter.OperationEnum.LT;
                                        break;

                                    default:
                                        fi.Op = Filter.OperationEnum.EQUALS;
                                        break;
                                }
                                fi.Field = Filter.FieldEnum.SEVERITY;
                                // The value may arrive as a JSON number or as text;
                                // ToNumericFilterValue handles both when the expression is built.
                                fi.Value = ((dynamic)filter[i])["value"].Value;
                                result.Add(fi);
                            }
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Idem come per i filtri, altra classe di comodo che mi permette di avvicinarmi a easygrid 
        /// invece di usare direttamente le stringhe in chiaro.
        /// </summary>
        /// <param name="stringSort"></param>
        /// <returns></returns>
        private List<Sorter> GetSortConditions(string stringSort)
        {
            // Expects a JSON array of objects with "property" and "direction" members and keeps
            // their order, which becomes the order of the sort keys. Example:
            // [{"property":"Severity","direction":"DESC"}] gives one Sorter with SEVERITY and
            // DESC, later written as "SeverityByCode DESC".
            List<Sorter> result = new List<Sorter>();
            if (stringSort != null)
            {
                List<object> sorters = JsonConvert.DeserializeObject<List<object>>(stringSort);

                for (int i = 0; i < sorters.Count; i++)
                {
                    Sorter so = new Sorter();
                    string property = ((dynamic)sorters[i])["property"].Value;
                    string direction = ((dynamic)sorters[i])["direction"].Value;
                    // Direction must be exactly "ASC" or "DESC"; anything else leaves Op at its
                    // default, ASC.
                    if (direction.Equals("ASC"))
                        so.Op = Sorter.OperationEnum.ASC;
                    if (direction.Equals("DESC"))
                        so.Op = Sorter.OperationEnum.DESC;
                    // An unrecognised property leaves Field at 0, which is outside the enum.
                    if (property.Equals("Name"))
                        so.Field = Sorter.FieldEnum.NAME;
                    if (property.Equals("Description"))
                        so.Field = Sorter.FieldEnum.DESCRIPTION;
                    if (property.Equals("Type"))
                        so.Field = Sorter.FieldEnum.TYPE;
                    if (property.Equals("SubType"))
                        so.Field = Sorter.FieldEnum.SUBTYPE;
                    if (property.Equals("Severity"))
                        so.Field = Sorter.FieldEnum.SEVERITY;
                    if (property.Equals("LocationType"))
                        so.Field = Sorter.FieldEnum.LOCATIONTYPE;
                    if (property.Equals("StreetName"))
                        so.Field = Sorter.FieldEnum.STREETNAME;
                    // Every sorter with a non-empty property is kept, including unrecognised ones,
                    // which the sort builder then skips.
                    if (!property.Equals(""))
                        result.Add(so);
                }
            }
            return result;
        }

        /// <summary>
        /// Oggetto dati utilizzato per rappresentare un singolo 
        /// modello suggerito della segnalazione.
        /// In questo oggetto sono presenti oltre ai dati minimali 
        /// la parte di backup di coordinate e per il momento riferimenti 
        /// sui punteruoli da usare in mappa.
        /// </summary>
        public class NData
        {
            /// <summary>
            /// id del modello
            /// </summary>
            public int idModel {get; set;}
            public string Name { get; set; }
            public string Description { get; set; }
            public string Type { get; set; }
            public string SubType { get; set; }
            public string LocationType { get; set; }
            /// <summary>
            /// Filled from the SeverityByCode column, the same column that Severity filters and
            /// sorts use.
            /// </summary>
            public Int32 Severity { get; set; }
            /// <summary>
            /// True only when the Checked column holds 1.
            /// </summary>
            public bool Checked { get; set; }
            public bool OKConfig { get; set; }
            /// <summary>
            /// X and Y come from the x and y columns of the table.
            /// </summary>
            public double X { get; set; }
            public double Y { get; set; }
            public string IconName { get; set; }
            public string StreetName { get; set; }
        }

        public class ConfCommandData
        {
            public int ConfigurationCommandId { get; set; }
            public string ConfigurationCommandDescription { get; set; }
        }

        /// <summary>
        /// Piccolo oggetto di appoggio per mappare i dati di sorting 
        /// effettuati a livello di easy grid verso un oggetto di C# più 
        /// comodo da gestire da codice.
        /// </summary>
        public class Sorter
        {
            /// <summary>
            /// colonne sulle quali è possibile mappare i filtri
            /// per comodità sottoforma di enum
            /// per sapere quali colonne sono in sorting provenienti da easygrid.
            /// </summary>
            public enum FieldEnum
            {
                /// <summary>
                /// Values start at 1, so an unset Field is 0 and matches none of these names.
                /// </summary>
                NAME = 1,
                DESCRIPTION = 2,
                TYPE = 3,
                SUBTYPE = 4,
                SEVERITY = 5,
                LOCATIONTYPE = 6,
                STREETNAME = 7,
            }

            /// <summary>
            /// operatori di sorting gestiti da mettere sulle colonne filtrabili
            /// </summary>
            public enum OperationEnum
            {
                /// <summary>
                /// ASC is 0, the default, so a Sorter is ascending unless DESC was read.
                /// </summary>
                ASC = 0,
                DESC = 1,
            }

            /// <summary>
            /// Colonna sulla quale effettuare il sorting.
            /// </summary>
            public FieldEnum Field { get; set; }

            /// <summary>
            /// Tipologia di operatore di sorting.
            /// </summary>
            public OperationEnum Op { get; set; }
        }

        /// <summary>
        /// Piccolo oggetto di appoggio per mappare i dati di filtro
        /// effettuati a livello di easy grid verso un oggetto di C# più 
        /// comodo da gestire da codice.
        /// </summary>
        public class Filter
        {
            /// <summary>
            /// colonne sulle quali è possibile mappare i filtri
            /// per comodità sottoforma di enum.
            /// </summary>
            public enum FieldEnum
            {
                /// <summary>
                /// Starts at 1, like the sorter columns; GetFilterConditions only adds a Filter
                /// after setting its Field.
                /// </summary>
                NAME = 1,
                DESCRIPTION = 2,
                TYPE = 3,
                SUBTYPE = 4,
                SEVERITY = 5,
                LOCATIONTYPE = 6,
                STREETNAME = 7
            }

            /// <summary>
            /// operatori di filtro gestiti da mettere sulle colonne filtrabili
            /// </summary>
            public enum OperationEnum
            {
                /// <summary>
                /// CONTAINS is 0, the default value of Op.
                /// </summary>
                CONTAINS = 0,
                EQUALS = 1,
                GT = 2,
                LT = 3,
            }

            /// <summary>
            /// valore se si tratta di un valore di tipo stringa
            /// </summary>
            public object Value { get; set; }

            /// <summary>
            /// colonna sulla quale mappare il filtro dati
            /// </summary>
            public FieldEnum Field { get; set; }

            /// <summary>
            /// tipo di operatore di filtro da applicare sulla colonna scelta
            /// per mappare il filtro restituito da M_E.
            /// </summary>
            public OperationEnum Op { get; set; }

            /// <summary>
            /// funzione di comodo che serve per fare matching 
            /// di un filtro, su un determinato record di dati.
            /// </summary>
            /// <param name="data"></param>
            /// <returns></returns>
            public bool match(NData data)
            {
                // Only DESCRIPTION filters with CONTAINS or EQUALS can match; every other
                // combination returns false. CONTAINS ignores case with an ordinal comparison, and
                // EQUALS ignores case using the current culture. A null Description throws, and
                // Value must be a string or the cast throws.
                if (Field == FieldEnum.DESCRIPTION)
                {
                    if (Op == OperationEnum.CONTAINS)
                    {
                        return (data.Description.IndexOf((string)Value, StringComparison.OrdinalIgnoreCase) >= 0);
                    }
                    else if (Op == OperationEnum.EQUALS)
                    {
                        return data.Description.Equals((string)Value, StringComparison.CurrentCultureIgnoreCase);
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Wraps one page of items together with the total count; serialized, it looks like
        /// {"list":[...],"Count":25}.
        /// </summary>
        public class EventModelSelectorResponse<T>
        {
            public List<T> list
            {
                get; set;
            }
            public int Count
            {
                get;set;
            }
        }

        /// <summary>
        /// Replaces each row's EventType with the text found in the global resource set
        /// EventModelSelector, looked up under the trimmed current value. The table is changed in
        /// place; the ref parameter is never reassigned.
        /// </summary>
        private void getProperResources(ref DataTable grid)
        {
            if (grid == null)
                return;

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                DataRow row = grid.Rows[i];

                // A lookup that throws, or returns null so that ToString throws, is swallowed for
                // that row only. That row keeps its original EventType and the loop continues.
                try
                {
                    row["EventType"] = System.Web.HttpContext.GetGlobalResourceObject("EventModelSelector", row["EventType"].ToString().Trim()).ToString();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Maps exactly "Description" to itself and every other input, including null, to an empty
        /// string.
        /// </summary>
        private string translateToValidPropertyValue(string rawPropertyValue)
        {
            string propertyValue = string.Empty;

            if (rawPropertyValue == "Description")
            {
                propertyValue = "Description";
            }

            return propertyValue;
        }

        /// <summary>
        /// Returns true as soon as a role equals "ADM" exactly, with case-sensitive comparison.
        /// </summary>
        private bool isADM(WebDesktopApp.WS_Access.User user)
        {
            // Any exception returns false: a null user or role list, or a null role met before
            // "ADM" is found.
            try
            {
                foreach (string role in user._vUserRoles)
                {
                    if (role.Equals("ADM"))
                        return true;
                }
                return false;
            }
            catch
            { return false; }
        }
    }
}
