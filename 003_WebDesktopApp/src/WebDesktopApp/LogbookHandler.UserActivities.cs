/*
 * Builds one page of the current session user's activity log entries as a dynamic object with
 * rows, totalCount and success. It reads the user from the session and turns the sort and filter
 * strings into conditions. It then fetches a DataTable through WS_Access2, translates it in place,
 * and copies each row's columns into an ExpandoObject.
 */
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using TrafficEventManagerClient;
using System.Xml.Serialization;
using EventsEngineClient;
using System.Net.NetworkInformation;
using WebDesktopApp.WS_Access;

namespace WebDesktopApp
{
    public partial class LogbookHandler : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        //GetUserActivities
        private object GetUserActivities(int start, int limit, DateTime? from, DateTime? to, string stringSort, string stringFilter)
        {
           // The session must hold a User under "currentUser", since its _iUserID is read without
           // a null check.
           WS_Access.User currentUser = (WS_Access.User)System.Web.HttpContext.Current.Session["currentUser"];
            string sortConditions = GetSortConditions(stringSort);
            string filterConditions = GetFilterConditions(stringFilter);
            WS_Access2 WSAL2 = new WS_Access2();
            DataTable dataTable = WSAL2.GetUserActivities(currentUser._iUserID, from, to, filterConditions, sortConditions, start, limit);
            // The table is passed by ref, so the translation may replace it; the null check below
            // sees the result.
            TranslateUserActivities(ref dataTable);

            dynamic jsAdr = new ExpandoObject();
            jsAdr.rows = new List<ExpandoObject>();
            List<ExpandoObject> rows = new List<ExpandoObject>();
            if (dataTable != null) {
                jsAdr.totalCount = 0;

                // The total comes from the first row's TotalRows column: if it holds 250 and the
                // page has 10 rows, totalCount is 250 while rows has 10 entries.
                if (dataTable.Rows.Count > 0)
                    jsAdr.totalCount = (int)dataTable.Rows[0]["TotalRows"];

                jsAdr.success = true;
                

                for (int i = 0; i < dataTable.Rows.Count; i++) {

                    DataRow row = dataTable.Rows[i];
                    dynamic jsAdrRow = new ExpandoObject();
                    jsAdrRow.LogID = (int)row["LogID"];
                    jsAdrRow.AccessID = (int) row["AccessID"];
                    jsAdrRow.ActionTypeID = (int)row["ActionTypeID"];
                    // The "as string" reads give null for database nulls, while the direct casts
                    // on the other columns need a non-null value.
                    jsAdrRow.Username = row["Username"] as string;
                    jsAdrRow.Firstname = row["Firstname"] as string;
                    jsAdrRow.Lastname = row["Lastname"] as string;
                    // ToUniversalTime treats a DateTime of unspecified kind as local time.
                    jsAdrRow.ActivityTime = ((DateTime)row["ActivityTime"]).ToUniversalTime();
                    jsAdrRow.ActivityType = (string)row["ActivityType"];
                    jsAdrRow.ActivityDescription = (string)row["ActivityDescription"];
                    jsAdrRow.ActionID = row["ActionID"] as string;
                    jsAdrRow.ActionName = row["ActionName"] as string;
                    jsAdrRow.IP_client = row["IP_client"] as string;

                    rows.Add(jsAdrRow);
                
                }
                jsAdr.rows = rows;
            }else
            {
                // Rows keeps the empty list set at the start.
                jsAdr.success = false;
                jsAdr.totalCount = 0;
            }

            return jsAdr;
        }

        public LogbookHandler()
        {
        }

    }
}
