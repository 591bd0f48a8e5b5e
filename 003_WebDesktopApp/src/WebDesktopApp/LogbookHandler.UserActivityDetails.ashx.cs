/*
 * Builds a response object for one logbook entry's activity parameters, fetched as a DataTable
 * from WS_Access2. Each row becomes an expando with its id, a localized name, a type tag and a
 * display value chosen by the runtime type of ParameterValue. The result carries success,
 * totalCount and rows, and a null table gives success false with a zero count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, IRequiresSessionState
    {
        private object GetUserActivityDetails(int logId)
        {
            var user = (User)HttpContext.Current.Session["currentUser"];

            dynamic r = new ExpandoObject();//response
            r.rows = new List<ExpandoObject>();
            // Rows are collected here and assigned to r.rows only when a table came back, so a
            // failed call still returns the empty list set above.
            List<ExpandoObject> rows = new List<ExpandoObject>();
            r.totalCount = 0;

            WS_Access2 genService = new WS_Access2();

            DataTable dt = genService.GetUserActivityDetails(logId);

            if (dt != null)
            {
                r.success = true;
                r.totalCount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];

                    dynamic p = new ExpandoObject();

                    p.ParameterProgressID = (int)dr["ParameterProgressID"];
                    // ParameterName is used as a key into the UserActivitiesReport global
                    // resources, not shown as it is.
                    p.ParameterName = HttpContext.GetGlobalResourceObject("UserActivitiesReport", (string)dr["ParameterName"]).ToString();

                    var paramValue = dr["ParameterValue"];

                    if (paramValue is int)
                    {
                        p.ParameterType = "number";
                        p.ParameterValue = (int)dr["ParameterValue"];
                    }
                    else if (paramValue is Boolean)
                    {
                        p.ParameterType = "boolean";
                        // The boolean is replaced by the localized True or False resource text.
                        p.ParameterValue = (Boolean)dr["ParameterValue"] ? HttpContext.GetGlobalResourceObject("UserActivitiesReport", "True") : HttpContext.GetGlobalResourceObject("UserActivitiesReport", "False");
                    }
                    else if (paramValue is DateTime)
                    {
                        p.ParameterType = "date";
                        // ToUniversalTime treats an Unspecified kind as local time before
                        // converting.
                        p.ParameterValue = ((DateTime)dr["ParameterValue"]).ToUniversalTime();
                    }
                    else
                    {
                        p.ParameterType = "string";
                        p.ParameterValue = dr["ParameterValue"]?.ToString();
                        try
                        {
                            // Strings are also tried as resource keys, and when the lookup fails
                            // the catch keeps the raw text set just above.
                            p.ParameterValue = HttpContext.GetGlobalResourceObject("UserActivitiesReport", p.ParameterValue).ToString();
                        }
                        catch { }
                    }

                    rows.Add(p);
                }

                r.rows = rows;
            }
            else
            {
                r.success = false;
                r.totalCount = 0;
            }

            return r;
        }
    }
}
