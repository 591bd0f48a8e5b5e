/*
 * Builds the payloads for the logbook's activity-description and action lists and translates
 * activity rows into the current UI culture. Each lookup uses ASP.NET global resources keyed by
 * the trimmed database value. Both getters fetch a DataTable from WS_Access2 and copy it into
 * ExpandoObject rows under success, totalCount and rows. TranslateUserActivities instead rewrites
 * a fetched table in place.
 */
using System;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_Access;
using System.Data;
using System.Linq;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Dynamic;

namespace WebDesktopApp
{
    public partial class LogbookHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Gets the user descriptions.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="stringSort">The string sort.</param>
        /// <param name="stringFilter">The string filter.</param>
        /// <returns>System.Object.</returns>
        private object GetUserDescriptionTypes(DateTime? from, DateTime? to, String stringSort,  String stringFilter)
        {
            // Needs a User in session under "currentUser"; if it is missing, reading _iUserID
            // throws before any query runs.
            User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];
            // The client's sort and filter strings are turned into SQL fragments by the shared
            // helpers and sent to the service with the date range.
            String stringSortSQL = GetSortConditions(stringSort);
            String stringFilterSQL = GetFilterConditions(stringFilter);
            WebDesktopApp.WS_Access.WS_Access2 wsa = new WebDesktopApp.WS_Access.WS_Access2();
            DataTable dt = wsa.GetUserDescriptions(currentUser._iUserID, from, to, stringFilterSQL, stringSortSQL);
            

            dynamic obj = new ExpandoObject();
            obj.rows = new List<ExpandoObject>();

            obj.success = true;
            // The count is taken from the fetched table before the loop, so it includes rows that
            // the loop later drops.
            obj.totalCount = dt != null ? dt.Rows.Count : 0;

            List<ExpandoObject> rows = new System.Collections.Generic.List<ExpandoObject>();

            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    try
                    {
                        dynamic grObj = new ExpandoObject();

                        grObj.ActivityDescription = row["ActivityDescription"];
                        // If the SystemSettings key has no resource, ToString on the lookup throws
                        // and the empty catch skips this row, so untranslatable descriptions never
                        // reach the list.
                        grObj.ActivityDescriptionTranslate = System.Web.HttpContext.GetGlobalResourceObject("SystemSettings", row["ActivityDescription"].ToString().Trim()).ToString(); ;              

                        rows.Add(grObj);
                    }
                    catch
                    {
                    }

                }
            }

            // Replaces the placeholder list set above; with a null table the result keeps success
            // true and has no rows.
            obj.rows = rows;
            return obj;
        }
        
        
        /// <summary>
        /// Gets the user actions.
        /// </summary>
        /// <param name="stringSort">The string sort.</param>
        /// <returns>System.Object.</returns>
        private object GetUserActions(String stringSort)
        {
            String stringSortSQL = GetSortConditions(stringSort);
            WebDesktopApp.WS_Access.WS_Access2 wsa = new WebDesktopApp.WS_Access.WS_Access2();
            DataTable dt = wsa.GetUserActions(stringSortSQL);

            dynamic obj = new ExpandoObject();
            obj.rows = new List<ExpandoObject>();

            if (dt != null)
            {
                obj.success = true;
                obj.totalCount = dt.Rows.Count;

                obj.rows = new List<ExpandoObject>();
                List<ExpandoObject> rows = new System.Collections.Generic.List<ExpandoObject>();
                // A blank entry with ActionID 0 goes first, labelled from MenuResources, so the
                // client can offer an empty filter choice.
                dynamic blankTypeObj = new ExpandoObject();
                blankTypeObj.ActionID = 0;            
                blankTypeObj.ActionName = System.Web.HttpContext.GetGlobalResourceObject("MenuResources", "SRBlankFilterItemLabel").ToString();
                rows.Add(blankTypeObj);

                // totalCount counts only the fetched actions, not the blank entry: 5 fetched
                // actions give 6 rows with totalCount 5.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dynamic grObj = new ExpandoObject();
                    // This cast is outside any try, so a null or non-int ActionID throws out of
                    // the method.
                    grObj.ActionID = (int)dt.Rows[i]["ActionID"];

                    string actionName = "";

                    // Null or empty names skip translation and stay "".
                    if (dt.Rows[i]["ActionName"] != DBNull.Value && dt.Rows[i]["ActionName"].ToString().Length > 0 )
                    {
                        try
                        {
                            actionName = dt.Rows[i]["ActionName"].ToString().Trim();
                            // If the resource lookup throws, actionName keeps the trimmed raw name
                            // from the line above, and the error is logged.
                            actionName = System.Web.HttpContext.GetGlobalResourceObject("UserActivitiesReport", actionName).ToString();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("LogbookHandler.ashx: GetUserActions(), ex: " + ex.Message);
                        }
                    }

                    grObj.ActionName = actionName;
                    rows.Add(grObj);

                }

                obj.rows = rows;

            }
            else
            {
                // Failure is reported with an empty rows list rather than a null.
                obj.success = false;
                obj.totalCount = 0;
            }

            return obj;
        }

        /// <summary>
        /// Translates specified user activities.
        /// </summary>
        /// <param name="userActivities">The user activities.</param>
        private void TranslateUserActivities(ref DataTable userActivities)
        {
            // A null table is left alone with no error.
            if (userActivities == null)
            {
                return;
            }

            for (int i = 0; i < userActivities.Rows.Count; i++)
            {
                DataRow UserActivity = userActivities.Rows[i];
                //Translate
                try
                {
                    // Each column has its own try so that one failed lookup leaves that cell
                    // untranslated without stopping the other columns or rows.
                    UserActivity["ActivityType"] = System.Web.HttpContext.GetGlobalResourceObject("UserActivitiesReport", UserActivity["ActivityType"].ToString().Trim()).ToString();
                }
                catch
                {
                }

                try
                {
                    // Null or empty action names are skipped so they stay as they are.
                    if (UserActivity["ActionName"] != DBNull.Value && UserActivity["ActionName"].ToString().Length > 0)
                    {
                        UserActivity["ActionName"] = System.Web.HttpContext.GetGlobalResourceObject("UserActivitiesReport", UserActivity["ActionName"].ToString().Trim()).ToString();
                    }
                }
                catch
                {
                }

                try
                {
                    // Descriptions use the SystemSettings resources, the same set that
                    // GetUserDescriptionTypes uses for its translated column.
                    UserActivity["ActivityDescription"] = System.Web.HttpContext.GetGlobalResourceObject("SystemSettings", UserActivity["ActivityDescription"].ToString().Trim()).ToString();
                }
                catch
                {
                }
            }
        }
    }
}
