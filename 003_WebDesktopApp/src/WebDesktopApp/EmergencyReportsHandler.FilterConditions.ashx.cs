/*
 * Turns a JSON array of filter objects into one SQL-style condition string, with one clause per
 * usable filter joined by AND. GetFilterConditions first maps the operator codes to symbols. It
 * then builds a clause based on each filter's type, using GetColumnName to admit only letter,
 * digit or underscore column names and FormatNumber to write numbers in invariant culture. Dates
 * are written as #yyyy-MM-dd# literals, and null comes back when nothing usable is given.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Globalization;

namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {


        /// <summary>
        /// Each filter element is read for "operator", "type" and "property", and for "value" when
        /// its type needs it. A filter with an unknown type, or an operator its type does not
        /// accept, adds no clause.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {
            ArrayList conditions = new ArrayList();

            if (stringFilter != null)
            {
                List<dynamic> filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

                for (int i = 0; i < filters.Count; i++)
                {
                    string filter_operator = (string)filters[i]["operator"].Value;
                    // The operator is overwritten inside the parsed object, so the later read of
                    // "operator" sees the symbol. Other codes, such as "like", pass through
                    // unchanged.
                    switch (filter_operator)
                    {
                        case "lt":
                            filters[i]["operator"].Value = "<";
                            break;
                        case "gt":
                            filters[i]["operator"].Value = ">";
                            break;
                        case "eq":
                            filters[i]["operator"].Value = "=";
                            break;
                        default:
                            break;
                    }

                    string condition = null;
                    string filter_type = (string)filters[i]["type"].Value;
                    // The property is checked for every filter before its type is considered, so a
                    // bad name throws even for a filter that would add nothing.
                    string property = GetColumnName((object)filters[i]["property"].Value);
                    string op = (string)filters[i]["operator"].Value;
                    switch (filter_type)
                    {
                        case "int":
                            if (op == "<" || op == ">" || op == "=")
                                condition = property + " " + op + " " + FormatNumber((object)filters[i]["value"].Value);
                            break;

                        case "string":
                            // Single quotes are doubled, so property Name with value O'Neil gives
                            // "Name like'%O''Neil%'".
                            if (string.Equals(op, "like", StringComparison.OrdinalIgnoreCase))
                                condition = property + " " + op + "'%" + Convert.ToString((object)filters[i]["value"].Value).Replace("'", "''") + "%'";
                            break;

                        case "date":
                            // The date is parsed with the current culture and only its day is
                            // used. Any operator other than <, > or = adds nothing.
                            DateTime filter_date = DateTime.Parse(filters[i]["value"].Value.ToString());
                            switch (op)
                            {
                                case ">":
                                    // Greater-than means after the whole day, so a day D becomes
                                    // ">= D+1".
                                    condition = property + op + "=#" + filter_date.AddDays(1).ToString("yyyy-MM-dd") + "#";
                                    break;
                                case "<":
                                    condition = property + op + "#" + filter_date.ToString("yyyy-MM-dd") + "#";
                                    break;
                                case "=":
                                    // Equality covers the whole day as the range from D up to, but
                                    // not including, D+1, so any time of day on D matches.
                                    string add_filter = "(" + property + " >= #" + filter_date.ToString("yyyy-MM-dd") + "#";
                                    add_filter += " AND ";
                                    add_filter += property + "<#" + filter_date.AddDays(1).ToString("yyyy-MM-dd") + "#)";
                                    condition = add_filter;
                                    break;
                            }
                            break;
                        case "list":
                            var fieldValue = filters[i]["value"];
                            List<string> items = new List<string>();
                            foreach (var item in fieldValue)
                                items.Add(FormatNumber((object)item.Value));
                            condition = property + " IN (" + string.Join(",", items.ToArray()) + ")";
                            break;
                    }

                    if (condition != null)
                        conditions.Add(condition);
                }

            }
            if (conditions.Count > 0)
            {
                // The ArrayList is converted to string[] so that string.Join can take it.
                return string.Join(" AND ", (string[])conditions.ToArray(typeof(string)));
            }
            else
            {
                return null;
            }

        }

        private static string GetColumnName(object property)
        {
            string name = Convert.ToString(property);
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException("Invalid filter property.");
            foreach (char c in name)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    throw new ArgumentException("Invalid filter property.");
            }
            return name;
        }

        private static string FormatNumber(object value)
        {
            // The result always uses '.' as the decimal point, whatever the server culture is.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
