/*
 * Turns a table of request rows into a display table. TranslateFields reads each source row into
 * an ExpandoObject, replacing the type and status codes with localized text from the
 * EmergencyOverview global resources and turning database nulls into null. ToDataTable then builds
 * the columns from the first object's keys and adds each object's values as a row. A null input
 * table or one with no rows gives null.
 */
using System;
using System.Web;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for EmergencyOverviewHandler
    /// </summary>
    public partial class EmergencyOverviewHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        // class to model the JSON of vex authorization
        class CAuth
        {
            public int vid { get; set; }
            public DateTime to { get; set; }
        }
        // class to model the JSON of blocked area on disruption
        class CDis
        {
            public int id { get; set; }
            public int tid { get; set; }
        }

        private DataTable TranslateFields(DataTable tbl)
        {
            if (tbl == null)
                return null;

            List<dynamic> lstDynT = new List<dynamic>();

            foreach (DataRow r in tbl.Rows)
            {
                // Properties are set in the same order for every row. ExpandoObject keeps that
                // order, so ToDataTable can line up each object's values with the columns taken
                // from the first object.
                dynamic objDynT = new ExpandoObject();
                objDynT.ObjectID = (int)r["ObjectID"];
                // Only the vehicle type code gives the Vehicle label; every other code is shown as
                // Operator.
                if ((int)r["ObjectTypeID"] == (int)OmniaLayerItem.ITEM_TYPE.VEHICLE)
                    objDynT.ObjectTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Vehicle").ToString();
                else
                    objDynT.ObjectTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Operator").ToString();
                if (r["ExternalCode"] != DBNull.Value)
                    objDynT.ExternalCode = (string)r["ExternalCode"];
                else
                    objDynT.ExternalCode = null;
                if (r["Description"] != DBNull.Value)
                    objDynT.Description = (string)r["Description"];
                else
                    objDynT.Description = null;
                // The as cast turns a DBNull TypeName into null, the same result that the explicit
                // checks above give.
                objDynT.Type = r["TypeName"] as string;
                System.Nullable<DateTime> reqStart = null;
                if (r["RequestStart"] != DBNull.Value)
                    reqStart = ((DateTime)r["RequestStart"]);
                objDynT.RequestStart = reqStart;
                System.Nullable<DateTime> reqEnd = null;
                if (r["RequestEnd"] != DBNull.Value)
                    reqEnd = ((DateTime)r["RequestEnd"]);
                objDynT.RequestEnd = reqEnd;
                // Status 2 is shown as Authorized; any other status, such as 0 or 1, is shown as
                // NotAuthorized.
                if ((int)r["StatusID"] == 2)
                    objDynT.StatusID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Authorized").ToString();
                else
                    objDynT.StatusID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "NotAuthorized").ToString(); ;
                System.Nullable<DateTime> authEnd = null;
                if (r["AuthorizationEnd"] != DBNull.Value)
                    authEnd = ((DateTime)r["AuthorizationEnd"]);
                objDynT.AuthorizationEnd = authEnd;

                lstDynT.Add(objDynT);
            }

            // A table with no rows gives an empty list here, which ToDataTable returns as null.
            return ToDataTable(lstDynT);
        }

        private DataTable ToDataTable(IEnumerable<dynamic> items)
        {
            var data = items.ToArray();
            // With no rows there is no first object to take column names from, so null is returned
            // instead of an empty table.
            if (data.Count() == 0)
                return null;

            var dt = new DataTable();
            foreach (var key in ((IDictionary<string, object>)data[0]).Keys)
            {
                // The dates keep their type, so the row filter and sort compare them as dates;
                // every other column is a string column.
                dt.Columns.Add(key, key == "RequestStart" || key == "RequestEnd" || key == "AuthorizationEnd" ? typeof(DateTime) : typeof(string));
            }
            foreach (var d in data)
            {
                // The values come in insertion order, which matches the column order built from
                // the first object's keys.
                dt.Rows.Add(((IDictionary<string, object>)d).Values.ToArray());
            }
            return dt;
        }
        
    }
}
