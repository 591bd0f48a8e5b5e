/*
 * Builds the sorted, localized list of user action types for a logbook request. GetUserActionTypes
 * first passes the raw client sort JSON through GetSortConditions, which keeps only entries whose
 * property and direction pass the IsSortProperty and IsSortDirection checks. The resulting sort
 * string goes to WS_Access2.GetUserActionTypes. Each returned row becomes an object with an
 * ActionTypeID and a translated ActionType, wrapped with success and totalCount flags.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;

using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {

        /// <summary>
        /// Expects a JSON array of objects with property and direction fields and returns a
        /// comma-separated sort string. A null input yields null without parsing.
        /// </summary>
        private string GetSortConditions(string stringSort)
        {
            ArrayList sortConditions = new ArrayList();
            if (stringSort != null)
            {
                List<dynamic> sort = JsonConvert.DeserializeObject<List<dynamic>>(stringSort);
                for (int i = 0; i < sort.Count; i++)
                {
                    string property = Convert.ToString(sort[i]["property"].Value);
                    string direction = Convert.ToString(sort[i]["direction"].Value);
                    // A failing entry is skipped on its own, so one bad entry does not discard the
                    // valid ones around it.
                    if (!IsSortProperty(property) || !IsSortDirection(direction))
                    {
                        continue;
                    }
                    string sortField = property + " " + direction;
                    sortConditions.Add(sortField);
                }
            }
            // Valid entries are joined with ", ", e.g. Code/DESC and ActionTypeID/ASC give
            // "Code DESC, ActionTypeID ASC". Null when nothing is valid.
            return sortConditions.Count> 0 ? String.Join(", ", (String[])sortConditions.ToArray(typeof(string))) : null;

        }

        /// <summary>
        /// Accepts only non-empty names made of letters, digits and underscores, so "Code DESC" or
        /// "Code;x" is rejected.
        /// </summary>
        private static bool IsSortProperty(string value)
        {
            return !String.IsNullOrEmpty(value) && value.All(c => char.IsLetterOrDigit(c) || c == '_');
        }

        private static bool IsSortDirection(string value)
        {
            // A null or empty direction passes, giving e.g. "Code " with no explicit order;
            // otherwise only ASC or DESC in any casing.
            return String.IsNullOrEmpty(value)
                || String.Equals(value, "ASC", StringComparison.OrdinalIgnoreCase)
                || String.Equals(value, "DESC", StringComparison.OrdinalIgnoreCase);
        }

        private object GetUserActionTypes(string stringSort)
        {
            string sortConditions = GetSortConditions(stringSort);
            WebDesktopApp.WS_Access.WS_Access2 wsa = new WebDesktopApp.WS_Access.WS_Access2();

            DataTable resultsDataTable = wsa.GetUserActionTypes(sortConditions);
            dynamic results = new ExpandoObject();
            results.rows = new List<ExpandoObject>();

            // A null table means failure: success becomes false, totalCount 0, and rows stays the
            // empty list set above.
            if (resultsDataTable != null)
            {
                results.success = true;
                results.totalCount = resultsDataTable.Rows.Count;
                results.rows = new List<ExpandoObject>();

                List<ExpandoObject> resultList = new List<ExpandoObject>();
                for (int rowIndex = 0; rowIndex < resultsDataTable.Rows.Count; rowIndex++)
                {
                    dynamic row = new ExpandoObject();
                    // The direct cast needs the column to hold a boxed int; any other numeric type
                    // throws here.
                    row.ActionTypeID = (int)resultsDataTable.Rows[rowIndex]["ActionTypeID"];
                    string desc = resultsDataTable.Rows[rowIndex]["Code"].ToString().Trim();
                    try
                    {
                        // The trimmed Code is the key into the UserActivitiesReport resources. A
                        // missing key returns null, so ToString throws, and the empty catch keeps
                        // the raw code as the label.
                        desc = HttpContext.GetGlobalResourceObject("UserActivitiesReport", desc).ToString();
                    }
                    catch { }
                    row.ActionType = desc;

                    resultList.Add(row);
                }
                results.rows = resultList;
            }
            else
            {
                results.success = false;
                results.totalCount = 0;
            }
            return results;
        }
    }
}
