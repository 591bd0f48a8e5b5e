/*
 * Turns a JSON array of filter objects, each with property, operator, type and value fields, into
 * one SQL condition string for the logbook handler. GetFilterConditions walks the array and maps
 * short operator codes to SQL symbols. It then builds one condition per recognised type, using the
 * static helpers to bracket column names, check operators and format numbers and list items. The
 * conditions are joined with AND, and null is returned when none is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Case-insensitive set of the operator spellings that CheckOperator accepts. The filter
        /// codes lt, gt and eq are mapped onto members of this set before any check.
        /// </summary>
        private static readonly HashSet<string> ComparisonOperators = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "<", ">", "=", "<=", ">=", "<>", "!=", "like", "not like"
        };

        /// <summary>
        /// Splits the name on dots and brackets each part, doubling any closing bracket, so
        /// "dbo.Log]x" becomes "[dbo].[Log]]x]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string[] parts = Convert.ToString(name).Split('.');
            for (int p = 0; p < parts.Length; ++p)
            {
                parts[p] = "[" + parts[p].Replace("]", "]]") + "]";
            }
            return String.Join(".", parts);
        }

        /// <summary>
        /// Surrounding whitespace is ignored for the membership test, but the string is returned as
        /// given. Null or any operator outside the set throws ArgumentException, which ends the
        /// whole filter build.
        /// </summary>
        private static string CheckOperator(string op)
        {
            if (op == null || !ComparisonOperators.Contains(op.Trim()))
            {
                throw new ArgumentException("Unsupported filter operator: " + op);
            }
            return op;
        }

        /// <summary>
        /// Goes through decimal with the invariant culture, so the SQL text uses a dot separator
        /// whatever the server culture; 3.5 becomes "3.5".
        /// </summary>
        private static string FormatNumber(object value)
        {
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// JSON numbers go in unquoted; any other token becomes an N'' literal with its quotes
        /// doubled, so O'Brien yields N'O''Brien'.
        /// </summary>
        private static string FormatListValue(JToken token)
        {
            if (token.Type == JTokenType.Integer || token.Type == JTokenType.Float)
            {
                return FormatNumber(((JValue)token).Value);
            }
            return "N'" + token.ToString().Replace("'", "''") + "'";
        }

        private string GetFilterConditions(string stringFilter)
        {
            // Collects one SQL string for each filter whose type is handled below.
            ArrayList conditions = new ArrayList();
            if (stringFilter != null)
            {
                List<dynamic> filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);
                for (int i = 0; i < filters.Count; ++i)
                {
                    string condition = null;
                    // Rewrites the lt, gt and eq codes in place, so the type branches below see
                    // SQL symbols; other operators pass through unchanged.
                    switch ((string)(filters[i]["operator"].Value))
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
                    }

                    switch ((string)(filters[i]["type"].Value))
                    {
                        case "int":
                            condition = QuoteIdentifier((string)filters[i]["property"].Value) + " " + CheckOperator((string)filters[i]["operator"].Value) + " " + FormatNumber((object)filters[i]["value"].Value);
                            break;
                        case "string":
                            // Wraps the value in % wildcards, which fits the like and not like
                            // operators; quotes inside the value are doubled.
                            condition = QuoteIdentifier((string)filters[i]["property"].Value) + " " + CheckOperator((string)filters[i]["operator"].Value) + "'%" + Convert.ToString(filters[i]["value"].Value).Replace("'", "''") + "%'";
                            break;
                        case "date":
                            // Parsed with the server's current culture.
                            DateTime date = DateTime.Parse(filters[i]["value"].Value.ToString());
                            // Dates compare by whole days. ">" becomes ">=" the following day, "<"
                            // stays before the given day, and "=" becomes a half-open range from
                            // that day up to the next. Any other operator leaves the condition
                            // null, so the filter is dropped.
                            switch ((string)(filters[i]["operator"].Value))
                            {
                                case ">":
                                    condition = QuoteIdentifier((string)filters[i]["property"].Value) + filters[i]["operator"].Value + "='" + date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    condition = QuoteIdentifier((string)filters[i]["property"].Value) + filters[i]["operator"].Value + "'" + date.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "=":
                                    DateTime dateAdd = date;
                                    condition += "(" + QuoteIdentifier((string)filters[i]["property"].Value) + " >= '" + dateAdd.ToString("yyyy-MM-dd") + "'";
                                    condition += " AND ";
                                    dateAdd = dateAdd.AddDays(1);
                                    condition += QuoteIdentifier((string)filters[i]["property"].Value) + "<'" + dateAdd.ToString("yyyy-MM-dd") + "')";
                                    break;
                            }
                            break;
                        case "list":
                            // The value must be a JSON array here; each element is formatted on
                            // its own and joined into an IN list.
                            JArray jNums = filters[i]["value"];

                            IEnumerable<string> values = from q in jNums
                                                         select FormatListValue(q);
                            condition = QuoteIdentifier((string)filters[i]["property"].Value) + " IN (" + (String.Join(",", values.ToList())) + ")";

                            break;
                        default:
                            condition = null;
                            break;
                    }

                    if (condition != null)
                    {
                        conditions.Add(condition);
                    }
                }
            }

            // Returns null for null input, an empty array, or when no filter had a handled type.
            return (conditions.Count > 0) ? String.Join(" AND ", (string[])conditions.ToArray(typeof(string))) : null;
        }
    }
}
