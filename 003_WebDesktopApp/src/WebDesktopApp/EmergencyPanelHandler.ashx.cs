/*
 * Exports emergency panel results as an Excel file after applying the sort and filter sent with
 * the request. ExportData builds a sort string with GetSortConditions and a filter with
 * GetFilterConditions, runs TranslateFields on the table, applies sort and filter through a
 * DataView, and passes the resulting table to DataExport. GetSortConditions turns a JSON array of
 * property and direction objects into a DataView sort expression.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections;
using System.DirectoryServices;
using System.Linq;
using System.Web;
using System.Data;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for EmergencyPanelHandler
    /// </summary>
    public partial class EmergencyPanelHandler : OmniaBaseHandler
    {
        #region private methods...
        private void ExportData(HttpContext context, DataTable results)
        {
            try
            {
                // A null or empty table skips translation, sorting and filtering but is still
                // passed to DataExport.
                if ((results != null) && (results.Rows.Count > 0))
                {
                    string sort = this.GetSortConditions(context.Request["sort"]);
                    string filter = this.GetFilterConditions(context.Request["filter"]);
                    results = this.TranslateFields(results);
                    DataView dv = new DataView(results);
                    // A null sort means the request asked for none, so the DataView keeps the
                    // table's row order.
                    if (sort != null)
                    {
                        dv.Sort = sort;
                    }
                    if (filter != null)
                    {
                        dv.RowFilter = filter;
                    }
                    // ToTable copies only the rows that pass the filter, in the sorted order.
                    results = dv.ToTable();
                }
                DataExport DE = new DataExport(results, HttpContext.Current.Response, HttpContext.Current, false, context.Request["fields"], context.Request["headers"], "EmergencyPanel");
                DE.SaveToExcel(false);
            }
            catch(Exception ex)
            {
                // Logs the inner exception when there is one; nothing is rethrown, so the request
                // does not fail.
                Logger.Error(ex.InnerException ?? ex);
            }
        }

        private string GetSortConditions(string stringSort)
        {
            ArrayList sortConditions = new ArrayList();
            if (stringSort != null)
            {
                List<object> stringParameters = JsonConvert.DeserializeObject<List<object>>(stringSort);

                for (int i = 0; i < stringParameters.Count; i++)
                {
                    // For example, {"property":"Name","direction":"ASC"} yields "Name ASC".
                    string myParameter = (string)(((dynamic)stringParameters[i])["property"].Value + " " + ((dynamic)stringParameters[i])["direction"].Value);
                    sortConditions.Add(myParameter);
                }
            }
            // Returns null instead of an empty string, so ExportData leaves Sort unset.
            if (sortConditions.Count > 0)
            {
                // Two entries give "Name ASC, Date DESC".
                return String.Join(", ", (string[])sortConditions.ToArray(typeof(string)));
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
