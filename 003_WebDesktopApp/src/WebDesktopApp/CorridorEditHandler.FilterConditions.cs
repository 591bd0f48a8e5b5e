/*
 * Turns a JSON array of filter objects, each with property, operator, type and value, into one
 * SQL-style condition string. Each item's property goes through translateToValidPropertyValue, its
 * short operator name is mapped to a symbol, and a condition is built according to its type. Items
 * that yield no condition, or whose translated field is empty, are dropped. The remaining
 * conditions are joined with AND, and null is returned when none remain or the input is null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace WebDesktopApp
{
    public partial class CorridorEditHandler : OmniaBaseHandler
    {
        private string GetFilterConditions(string stringFilter)
        {
            System.Collections.ArrayList conditions = new System.Collections.ArrayList();

            if (stringFilter != null)
            {
                List<dynamic> items = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

                for (int i = 0; i < items.Count; i++)
                {
                    string field = translateToValidPropertyValue(items[i]["property"].Value);

                    // "lt", "gt" and "eq" are rewritten in place to "<", ">" and "="; any other
                    // operator is left as given.
                    switch ((string)items[i]["operator"].Value)
                    {
                        case "lt":
                            items[i]["operator"].Value = "<";
                            break;
                        case "gt":
                            items[i]["operator"].Value = ">";
                            break;
                        case "eq":
                            items[i]["operator"].Value = "=";
                            break;
                        default:
                            break;
                    }

                    string op = (string)items[i]["operator"].Value;
                    // Numeric and string items produce a condition only with one of these four
                    // operators; "like" matches in any letter case.
                    bool knownOperator = op == "<" || op == ">" || op == "=" || string.Equals(op, "like", StringComparison.OrdinalIgnoreCase);

                    string condition = null;

                    switch ((string)items[i]["type"].Value)
                    {
                        case "numeric":
                            decimal number;
                            // The value is parsed and written back with the invariant culture, so
                            // the output always uses a dot as the decimal separator; e.g. property
                            // price, "gt", 12.5 gives "price > 12.5". A value that does not parse
                            // gives no condition.
                            if (knownOperator && decimal.TryParse(Convert.ToString((object)items[i]["value"].Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                                condition = field + " " + op + " " + number.ToString(CultureInfo.InvariantCulture);
                            break;
                        case "boolean":
                            condition = field + " = " + (items[i]["value"].Value ? "1" : "0");
                            break;
                        case "string":
                            if (knownOperator)
                                condition = field + " " + op + "'%" + ((string)items[i]["value"].Value).Replace("'", "''") + "%'";
                            break;
                        case "date":
                            DateTime date = DateTime.Parse(items[i]["value"].Value.ToString());

                            switch ((string)items[i]["operator"].Value)
                            {
                                // "After" a day starts at the following day, so the chosen day
                                // itself is excluded.
                                case ">":
                                    condition = field + items[i]["operator"].Value + "='" + date.AddDays(1).ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    condition = field + items[i]["operator"].Value + "'" + date.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "=":
                                    // Equality covers the whole day as a half-open range from that
                                    // midnight to the next, so any time within the day matches.
                                    condition = "(" + field + " >= '" + date.ToString("yyyy-MM-dd") + "' AND " + field + "<'" + date.AddDays(1).ToString("yyyy-MM-dd") + "')";
                                    items[i]["value"].Value = ">'" + items[i]["value"].Value + "'";
                                    break;
                                default:
                                    break;
                            }

                            break;
                        case "list":
                            // Each list entry is quoted with its single quotes doubled; entries a
                            // and b give field IN ('a','b').
                            condition = field + " IN ('" + string.Join("','", ((IEnumerable<Newtonsoft.Json.Linq.JToken>)items[i]["value"]).Select(v => v.ToString().Replace("'", "''"))) + "')";
                            break;
                        default:
                            break;
                    }

                    // A built condition is kept only when the translated field is non-empty.
                    if (condition != null && !string.IsNullOrEmpty(field))
                        conditions.Add(condition);
                }
            }

            // e.g. two kept conditions give "a > 1 AND b = 0".
            return conditions.Count > 0 ? string.Join(" AND ", (string[])conditions.ToArray(typeof(string))) : null;
        }
    }
}
