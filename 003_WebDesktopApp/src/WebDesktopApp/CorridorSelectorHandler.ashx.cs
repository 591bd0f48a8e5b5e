/*
 * Serves two corridor actions as JSON over HTTP: a paged, filtered and sorted corridor list, and
 * deletion of a corridor. ProcessRequest runs the base handler, stores the context in a field and
 * dispatches on the "request" parameter. Each action reads its parameters from that stored context
 * and calls a new WS_Corridor client. For the list, JSON filter and sorter arrays from the client
 * are turned into condition strings by GetFilterConditions and GetSortConditions, which rely on
 * translateToValidPropertyValue for column names. Both actions write the body, flush and end the
 * response themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;

namespace WebDesktopApp
{
    public class CorridorSelectorHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Set by ProcessRequest before any action runs, so the action methods must only be called
        /// after that assignment.
        /// </summary>
        HttpContext _context;
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            this._context = context;

            // A missing or unknown request value falls through without writing anything from this
            // class.
            if (_context.Request["request"] != null)
            {
                switch (_context.Request["request"].ToString())
                {
                    case "getCorridors":
                        GetCorridors();
                        break;
                    case "deleteCorridor":
                        DeleteCorridor();
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// One list entry, built per data row and serialized as an object with CorridorID and
        /// CorridorName.
        /// </summary>
        public class Corridor
        {
            public int CorridorID { get; set; }
            public string CorridorName { get; set; }
            
        }
        /// <summary>
        /// list holds only the requested page, while total is the count of all rows matching the
        /// filter, so the client can work out how many pages there are.
        /// </summary>
        public class CorridorResponse
        {
            public List<Corridor> list { get; set; }
            public int total { get; set; }
        }

        private void DeleteCorridor()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor wsCorridors = new WebDesktopApp.WS_Corridor.WS_Corridor();
            int corridorId = 0;
            // A missing or non-numeric corridorID leaves corridorId at 0, and that 0 is still sent
            // to DeleteCorridor.
            Int32.TryParse(_context.Request["corridorID"], out corridorId);
            bool result = wsCorridors.DeleteCorridor(corridorId);
            if (result)
            {
                // Arc cleanup runs only after a delete that reported success.
                wsCorridors.CleanDistinctArcs(corridorId);
            }

            //Build response
            _context.Response.ContentType = "application/json";
            // The body is the bare JSON literal true or false.
            _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(result));
            _context.Response.Flush();
            // Ending the response stops the request here, so nothing more is written after this.
            _context.Response.End();
        }

        private void GetCorridors()
        {
            WebDesktopApp.WS_Corridor.WS_Corridor wsCorridors = new WebDesktopApp.WS_Corridor.WS_Corridor();

            int currentPage = 0;
            int rowsPerPage = 0;
            // Missing or non-numeric paging values stay 0.
            Int32.TryParse(_context.Request["currentPage"], out currentPage);
            Int32.TryParse(_context.Request["rowsPerPage"], out rowsPerPage);

            // A null or empty filters value is passed on unchanged; otherwise it becomes a
            // condition string, or null when no filter entry yields a condition.
            string filterString = _context.Request["filters"];
            if (!string.IsNullOrEmpty(filterString))
            {
                filterString = GetFilterConditions(_context.Request["filters"].ToString());
            }
            string sortString = _context.Request["sorters"];
            if (!string.IsNullOrEmpty(sortString))
            {
                sortString = GetSortConditions(_context.Request["sorters"].ToString());
            }
            // The second argument is the row offset: page 3 with 25 rows per page gives (3 - 1) *
            // 25 = 50. Page 0 or a missing page gives a negative offset.
            DataTable corridors = wsCorridors.GetCorridors(rowsPerPage, (currentPage - 1) * rowsPerPage, sortString, filterString);
            // When the service returns null, no body is written by this method.
            if (corridors != null)
            {
                List<Corridor> corridorStructure = new List<Corridor>();
                for (int iRow = 0; iRow < corridors.Rows.Count; iRow++)
                {
                    DataRow dataRow = corridors.Rows[iRow];

                    Corridor corridorRow = new Corridor();
                    // Convert.ToInt32 throws on a DBNull ID, whereas the "as string" cast below
                    // turns a DBNull name into null.
                    corridorRow.CorridorID = Convert.ToInt32(dataRow["CorridorID"]);
                    corridorRow.CorridorName = dataRow["CorridorName"] as string;
                    corridorStructure.Add(corridorRow);
                }

                CorridorResponse response = new CorridorResponse();
                response.list = corridorStructure;
                // The count uses the same filter but no sort or paging, so it covers every
                // matching row.
                response.total = wsCorridors.GetCorridorsCount(filterString);

                //Build response
                _context.Response.ContentType = "application/json";
                _context.Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(response));
                _context.Response.Flush();
                _context.Response.End();
            }
        }
        /// <summary>
        /// Replaces ActivityType and ActionName with resources from UserActivitiesReport and
        /// ActivityDescription with one from SystemSettings, in place. Each lookup has its own try
        /// block, so a missing column or a missing resource (whose null result throws on ToString)
        /// leaves only that cell as it was.
        /// </summary>
        private void TranslateUserActivities(ref DataTable eventReport)
        {
            if (eventReport == null)
                return;
            for (int iRow = 0; iRow < eventReport.Rows.Count; iRow++)
            {

                try
                {
                    DataRow row = eventReport.Rows[iRow];
                    row["ActivityType"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", row["ActivityType"].ToString().Trim()).ToString();
                }
                catch
                {
                }
                try
                {
                    DataRow row = eventReport.Rows[iRow];
                    // An empty or null ActionName is left as is instead of being looked up.
                    if (row["ActionName"] != DBNull.Value && row["ActionName"].ToString().Length > 0)
                        row["ActionName"] = HttpContext.GetGlobalResourceObject("UserActivitiesReport", row["ActionName"].ToString().Trim()).ToString();
                }
                catch
                {
                }

                try
                {
                    DataRow row = eventReport.Rows[iRow];
                    row["ActivityDescription"] = HttpContext.GetGlobalResourceObject("SystemSettings", row["ActivityDescription"].ToString().Trim()).ToString();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Expects a JSON array of objects with property, operator, type and value. It maps lt, gt
        /// and eq to &lt;, &gt; and =, keeps other operators as sent, builds one condition per
        /// entry and joins them with AND. It returns null when no entry produces a condition.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {
            ArrayList Criteria = new ArrayList();
            if (stringFilter != null)
            {
                var f = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < f.Count; i++)
                {
                    string expResult = translateToValidPropertyValue(f[i]["property"].Value);
                    switch ((string)f[i]["operator"].Value)
                    {
                        case "lt":
                            f[i]["operator"].Value = "<";
                            break;
                        case "gt":
                            f[i]["operator"].Value = ">";
                            break;
                        case "eq":
                            f[i]["operator"].Value = "=";
                            break;
                    }
                    string expOper = (string)f[i]["operator"].Value;
                    string datatype = (string)f[i]["type"].Value;
                    string expValue = null;
                    switch (datatype)
                    {
                        case "numeric":
                            // Only <, > or = with a parsable number produce a condition, and the
                            // number is written back in invariant form: CorridorID eq 5 gives
                            // "C.CorridorID = 5".
                            string translatedValue = Convert.ToString(f[i]["value"].Value, CultureInfo.InvariantCulture);
                            decimal number;
                            if ((expOper == "<" || expOper == ">" || expOper == "=")
                                && decimal.TryParse(translatedValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                            {
                                expValue = expResult + " " + expOper + " " + number.ToString(CultureInfo.InvariantCulture);
                            }
                            break;
                        case "boolean":
                            // The value must be a JSON boolean; true becomes 1 and false becomes
                            // 0.
                            string value = expResult + " = " + (f[i]["value"].Value ? "1" : "0");
                            expValue = value;
                            break;
                        case "string":
                            switch (expOper)
                            {
                                case "like":
                                    // Only "like" is handled for strings, and single quotes are
                                    // doubled: O'Hara gives "C.CorridorName like'%O''Hara%'".
                                    expValue = expResult + " " + expOper + "'%" + ((string)f[i]["value"].Value).Replace("'", "''") + "%'";
                                    break;
                            }
                            break;
                        case "date":
                            // DateTime.Parse uses the current culture and throws on an unparsable
                            // value; nothing in this method catches it.
                            DateTime date = DateTime.Parse(f[i]["value"].Value.ToString());
                            switch (expOper)
                            {
                                case ">":
                                    // "After day D" becomes ">= the day after D", so all of D
                                    // itself is excluded.
                                    expValue = expResult + expOper + "='" + date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    // "Before day D" compares against midnight at the start of D,
                                    // so D itself is excluded.
                                    expValue = expResult + expOper + "'" + date.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "=":
                                    // "On a day" runs from that day's midnight up to, but not
                                    // including, the next day's midnight.
                                    expValue = "(" + expResult + " >= '" + date.ToString("yyyy-MM-dd") + "' AND " + expResult + "<'" + date.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                    f[i]["value"].Value = ">'" + f[i]["value"].Value + "'";
                                    break;
                            }
                            break;
                        case "list":

                            // The value must be a JSON array. Each element is turned into a string
                            // with its quotes doubled, so [1,2] on CorridorID gives "C.CorridorID
                            // IN ('1','2')".
                            dynamic stringValue = f[i]["value"];

                            expValue = expResult + " IN ('" + string.Join("','", ((IEnumerable<object>)stringValue).Select(v => v.ToString().Replace("'", "''"))) + "')";

                            break;
                    }
                    // Type and operator pairs with no branch above leave expValue null and add no
                    // condition.
                    if (expValue != null)
                    {
                        Criteria.Add(expValue);
                    }
                }

            }
            if (Criteria.Count > 0)
            {
                return string.Join(" AND ", (string[])Criteria.ToArray(typeof(string)));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Expects a JSON array of objects with property and direction. It keeps an entry only when
        /// translateToValidPropertyValue recognises the property and the direction is ASC or DESC
        /// in any case. The expression then uses the property and direction as sent, so
        /// CorridorName with desc gives "CorridorName desc".
        /// </summary>
        private string GetSortConditions(string stringSort)
        {
            ArrayList sortCriteria = new ArrayList();
            if (stringSort != null)
            {
                var s = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < s.Count; i++)
                {
                    string property = Convert.ToString(s[i]["property"].Value);
                    string direction = Convert.ToString(s[i]["direction"].Value);
                    if (translateToValidPropertyValue(property) != string.Empty
                        && (string.Equals(direction, "ASC", StringComparison.OrdinalIgnoreCase) || string.Equals(direction, "DESC", StringComparison.OrdinalIgnoreCase)))
                    {
                        string sortExpression = property + " " + direction;
                        sortCriteria.Add(sortExpression);
                    }
                }
            }
            if (sortCriteria.Count > 0)
            {
                // Entries are joined with commas in the order received, giving multi-column
                // ordering; null means no sorting.
                return string.Join(", ", (string[])sortCriteria.ToArray(typeof(string)));
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Maps the two client field names to C.-prefixed columns; any other name, including null,
        /// maps to an empty string.
        /// </summary>
        private string translateToValidPropertyValue(string rawPropertyValue)
        {
            string expProperty = string.Empty;
            switch (rawPropertyValue)
            {

                case "CorridorID":
                    expProperty = "C.CorridorID";
                    break;
                case "CorridorName":
                    expProperty = "C.CorridorName";
                    break;
            }
            return expProperty;
        }
    }
}
