/*
 * Builds the current user's vehicle emergency list from the status web service, either as a
 * dynamic result for a grid or as an Excel export. Both methods take the user from the session key
 * "currentUser" and pass its user ID to GetVehicleEmergency, so a user must already be stored in
 * the session. The export filters and sorts the translated table using the request's sort and
 * filter values, then records the SaveToExcel result in the session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Script.Serialization;

namespace WebDesktopApp
{
    using WebDesktopApp.WS_Access;
    using WebDesktopApp.WS_Status;

    public partial class EmergencyOverviewHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        private object GetVehicleEmergency()
        {
            WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];

            WS_Status.WS_Status2 statusProxy = new WS_Status2();          

            DataTable statusTable = statusProxy.GetVehicleEmergency(currentUser._iUserID);

            // rows starts as an empty list so the object has rows on every path before it is
            // replaced below.
            dynamic retVal = new ExpandoObject();
            retVal.rows = new List<ExpandoObject>();
            List<ExpandoObject> rows = new List<ExpandoObject>();

            if (statusTable != null)
            {

                retVal.total = 0;

                // total stays 0 for an empty table and otherwise equals the row count.
                if (statusTable.Rows.Count > 0)
                {
                    retVal.total = statusTable.Rows.Count;
                }

                retVal.success = true;

                for (int index = 0; index < statusTable.Rows.Count; index++)
                {
                    DataRow row = statusTable.Rows[index];
                    dynamic rowVal = new ExpandoObject();
                    rowVal.ObjectID = (int)row["ObjectID"];
                    rowVal.ObjectTypeID = (int)row["ObjectTypeID"];
                    rowVal.ExternalCode = row["ExternalCode"] as string;
                    rowVal.Type = row["TypeName"] as string;
                    rowVal.Description = row["Description"] as string;
                    // DBNull dates become null; other dates go through ToUniversalTime, which
                    // treats a value of unspecified kind as local time.
                    rowVal.RequestStart = null;
                    if (row["RequestStart"] != System.DBNull.Value)
                    {
                        rowVal.RequestStart = ((DateTime)row["RequestStart"]).ToUniversalTime();
                    }
                    rowVal.RequestEnd = null;
                    if (row["RequestEnd"] != System.DBNull.Value)
                    {
                        rowVal.RequestEnd = ((DateTime)row["RequestEnd"]).ToUniversalTime();
                    }
                    // Only a StatusID of 2 is kept; any other value, such as 5, is sent as 0.
                    rowVal.StatusID = ((int)row["StatusID"] == 2) ? 2 : 0;
                    rowVal.AuthorizationEnd = null;
                    if (row["AuthorizationEnd"] != System.DBNull.Value)
                    {
                        rowVal.AuthorizationEnd = ((DateTime)row["AuthorizationEnd"]).ToUniversalTime();
                    }

                    rows.Add(rowVal);
                }

                retVal.rows = rows;
            }
            else
            {
                // A null table gives the same shape as an empty one: success true, total 0 and an
                // empty rows array.
                retVal.rows = new string[] { };
                retVal.success = true;
                retVal.total = 0;
            }

            return retVal;
        }

        private void ExportData(HttpContext context)
        {
            try
            {
                WS_Access.User currentUser = (WS_Access.User)HttpContext.Current.Session["currentUser"];

                WS_Status.WS_Status2 statusProxy = new WS_Status2();

                DataTable dataTable = statusProxy.GetVehicleEmergency(currentUser._iUserID);
                // A null or empty table skips sorting and filtering and reaches DataExport
                // unchanged.
                if (dataTable!= null && dataTable.Rows.Count>0)
                {
                    string sort = GetSortConditions(context.Request["sort"]);
                    string filters = GetFilterConditions(context.Request["filter"]);

                    // Translation runs before the view is built, so the filter and sort act on the
                    // translated table.
                    dataTable = TranslateFields(dataTable);
                    DataView dv = new DataView(dataTable);
                    if (filters != null) dv.RowFilter = filters;
                    if (sort != null) dv.Sort = sort;
                    // ToTable copies the rows in the view's filtered and sorted order.
                    dataTable = dv.ToTable();
                }

                var export = new DataExport(dataTable, HttpContext.Current.Response, HttpContext.Current, false,
                                    context.Request["fields"], context.Request["headers"], "EmergencyOverview");

                bool bSendMailOK = export.SaveToExcel(false);

                // This flag is not written when an exception is thrown, because the catch block
                // only logs.
                context.Session["SendMailOK"] = bSendMailOK ? "1" : "0";
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message, and the error is not
                // passed on to the caller.
                Logger.Error(ex.StackTrace);
            }
        }
    }
}
