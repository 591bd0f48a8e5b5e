/*
 * Turns a JSON array of filter objects, each with property, operator, type and value, into one
 * condition string whose parts are joined with AND. Operator aliases are mapped to symbols first.
 * Entries whose property or operator fails the two patterns are skipped. Each entry is then
 * formatted by its type. FormatListValue renders the items of list values.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WebDesktopApp
{
    public partial class EmergencyPanelHandler : OmniaBaseHandler
    {
        /// <summary>
        /// A property must start with a letter or underscore, then letters, digits, underscores or
        /// dots: "a.b_1" passes, while "1a" or "a b" fails.
        /// </summary>
        private static readonly Regex FilterPropertyPattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_.]*$");
        /// <summary>
        /// An operator is one or two of the characters &lt; &gt; = !, or a single word of letters
        /// such as "like"; "&lt;=&gt;" fails.
        /// </summary>
        private static readonly Regex FilterOperatorPattern = new Regex(@"^([<>=!]{1,2}|[A-Za-z]+)$");

        /// <summary>
        /// Integer text is re-rendered with the invariant culture; anything else is quoted with its
        /// quotes doubled: "42" gives 42, "O'Neil" gives 'O''Neil'.
        /// </summary>
        private static string FormatListValue(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            long number;
            if (Int64.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Returns null when stringFilter is null or when no entry yields a condition, so callers
        /// must handle a missing filter string.
        /// </summary>
        private string GetFilterConditions(string stringFilter)
        {
            ArrayList filterExpression = new ArrayList();

            if (stringFilter != null)
            {
                List<dynamic> filters = JsonConvert.DeserializeObject<List<dynamic>>(stringFilter);

                for (int i = 0; i < filters.Count; i++)
                {
                    string formattedCondition = null;
                    string tipo = (string)filters[i]["operator"].Value;

                    // Only lt, gt and eq are rewritten; any other operator reaches the pattern
                    // check unchanged.
                    switch (tipo)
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

                    string filterProperty = Convert.ToString((object)filters[i]["property"].Value);
                    string filterOperator = Convert.ToString((object)filters[i]["operator"].Value);

                    // A failing entry is dropped without an error, and the remaining entries are
                    // still processed.
                    if (filterProperty == null || !FilterPropertyPattern.IsMatch(filterProperty) ||
                        filterOperator == null || !FilterOperatorPattern.IsMatch(filterOperator))
                    {
                        continue;
                    }

                    tipo = (string)filters[i]["type"].Value;

                    switch (tipo)
                    {
                        case "int":
                            long filterIntValue;
                            // The value is written out unchanged, but only when it parses as
                            // Int64; otherwise the entry adds nothing.
                            if (Int64.TryParse(Convert.ToString((object)filters[i]["value"].Value), out filterIntValue))
                            {
                                formattedCondition = filters[i]["property"].Value + " " + filters[i]["operator"].Value + " " + filters[i]["value"].Value;
                            }
                            break;
                        case "string":
                            string filterStringValue = Convert.ToString((object)filters[i]["value"].Value).Replace("'", "''");

                            // No space is inserted between operator and quote: property Name,
                            // operator like and value ab give "Name like'%ab%'".
                            formattedCondition = filters[i]["property"].Value + " " + filters[i]["operator"].Value + "'%" + filterStringValue + "%'";
                            break;
                        case "date":
                            DateTime date = DateTime.Parse(filters[i]["value"].Value.ToString());

                            // Only >, < and = are handled here; any other operator leaves
                            // formattedCondition null, so the entry is skipped.
                            switch ((string)filters[i]["operator"].Value)
                            {
                                // ">" becomes ">=" on the following day, so a date D excludes the
                                // whole of day D: the result is property>='D+1'.
                                case ">":
                                    DateTime giornoSuccessivo = date.AddDays(1);

                                    formattedCondition = filters[i]["property"].Value + filters[i]["operator"].Value + "='" + giornoSuccessivo.ToString("yyyy-MM-dd") + "'";
                                    break;
                                case "<":
                                    formattedCondition = filters[i]["property"].Value + filters[i]["operator"].Value + "'" + date.ToString("yyyy-MM-dd") + "'";
                                    break;
                                // Equality covers the whole day as the half-open range from D up
                                // to, but not including, D+1.
                                case "=":
                                    DateTime fineGiornata = date.AddDays(1);

                                    formattedCondition = "(" + filters[i]["property"].Value + " >= '" + date.ToString("yyyy-MM-dd") + "'" + " AND " + filters[i]["property"].Value + "<'" + fineGiornata.ToString("yyyy-MM-dd") + "')";
                                    break;
                            }
                            break;
                        case "list":
                            List<string> listValues = new List<string>();
                            // The value is enumerated as a JSON array, and each element is
                            // formatted separately.
                            foreach (object item in filters[i]["value"])
                            {
                                listValues.Add(FormatListValue(item));
                            }

                            formattedCondition = filters[i]["property"].Value + " IN (" + string.Join(",", listValues.ToArray()) + ")";
                            break;
                    }

                    if (formattedCondition != null)
                    {
                        filterExpression.Add(formattedCondition);
                    }

                }
            }

            // The ArrayList holds only strings, so it converts to string[] before the parts are
            // joined.
            if (filterExpression.Count > 0)
                return string.Join(" AND ", (string[])filterExpression.ToArray(typeof(string)));

            return null;
        }
    }
}
