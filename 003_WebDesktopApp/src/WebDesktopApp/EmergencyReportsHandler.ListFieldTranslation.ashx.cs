/*
 * Turns each row of an emergency-report table into a dynamic object, replacing coded columns with
 * localized text from the EmergencyOverview and EmergencyReports global resources. Null columns
 * get defaults, some strings are trimmed, and dates are converted. The finished list goes to
 * ToDataTable to build the returned table, so the method needs a live HttpContext for its resource
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Web;
using System.Web.SessionState;

namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// Returns null for null input, the same table when it has no rows, and otherwise a new
        /// table built from the translated rows. RequestTypeID, AuthorizedID and EndReasonID are
        /// parsed without a DBNull check, so a null in any of them gives an empty string to
        /// int.Parse, which throws a FormatException.
        /// </summary>
        private DataTable TranslateListFields(DataTable tbl)
        {
            if (tbl == null) return null;
            List<dynamic> emergencies = new List<dynamic>();

            foreach (DataRow r in tbl.Rows)
            {
                dynamic emergency = new ExpandoObject();
                //Heading
                emergency.Heading = (int?)null;
                // Parsing goes through the text form, so a stored 90 becomes 90, but a text form
                // such as "90.5" throws.
                if (r["Heading"] != DBNull.Value) emergency.Heading = int.Parse(r["Heading"].ToString());
                emergency.DoubleWayAction = r["DoubleWayAction"];
                emergency.Segment = string.Empty;
                if (r["Segment"] != DBNull.Value) emergency.Segment = (r["Segment"] as string);
                emergency.Code = string.Empty;
                // Only Code and Description are trimmed; Segment and Details keep their stored
                // spacing.
                if (r["Code"] != DBNull.Value) emergency.Code = (r["Code"] as string).Trim();
                emergency.Description = string.Empty;
                if (r["Description"] != DBNull.Value) emergency.Description = (r["Description"] as string).Trim();
                // Only the Notification type maps to the Operator label; every other type value
                // gets the Vehicle label.
                if (int.Parse(r["RequestTypeID"].ToString()) == (int)EmergencyReports.RequestType.Notification)
                    emergency.RequestTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Operator").ToString();
                else
                    emergency.RequestTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Vehicle").ToString();
                if (r["RequestedBy"] != DBNull.Value) emergency.RequestedBy = (r["RequestedBy"] as string);
                if (r["RequestedBy"] != DBNull.Value) emergency.RequestedBy = (r["RequestedBy"] as string);
                emergency.Details = string.Empty;
                if (r["Details"] != DBNull.Value) emergency.Details = (r["Details"] as string);
                emergency.RequestStart = null;
                if (r["RequestStart"] != DBNull.Value) emergency.RequestStart = Convert.ToDateTime(r["RequestStart"]);
                emergency.RequestEnd = null;
                if (r["RequestEnd"] != DBNull.Value) emergency.RequestEnd = Convert.ToDateTime(r["RequestEnd"]);
                int AuthorizedID = int.Parse(r["AuthorizedID"].ToString());
                // 0 maps to NotAuthorized and 1 to Authorized; any other value, such as 2 or -1,
                // gets the OutOfBoundaries text.
                if (AuthorizedID == 0)
                    emergency.AuthorizedID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "NotAuthorized").ToString();
                else if (AuthorizedID == 1)
                    emergency.AuthorizedID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Authorized").ToString();
                else
                    emergency.AuthorizedID = HttpContext.GetGlobalResourceObject("EmergencyReports", "OutOfBoundaries").ToString();
                emergency.ActuationStart = null;
                if (r["ActuationStart"] != DBNull.Value) emergency.ActuationStart = Convert.ToDateTime(r["ActuationStart"]);
                emergency.ActuationEnd = null;
                if (r["ActuationEnd"] != DBNull.Value) emergency.ActuationEnd = Convert.ToDateTime(r["ActuationEnd"]);
                // Codes 1 to 5 map to Moved, Expired, Cancelled, Overridden and Revoked in that
                // order; any other code, such as 0, keeps the empty string set just below.
                int iReasonID = int.Parse(r["EndReasonID"].ToString());
                emergency.EndReasonID = string.Empty;
                if (1 == iReasonID)
                    emergency.EndReasonID = HttpContext.GetGlobalResourceObject("EmergencyReports", "Moved").ToString();
                else if (2 == iReasonID)
                    emergency.EndReasonID = HttpContext.GetGlobalResourceObject("EmergencyReports", "Expired").ToString();
                else if (3 == iReasonID)
                    emergency.EndReasonID = HttpContext.GetGlobalResourceObject("EmergencyReports", "Cancelled").ToString();
                else if (4 == iReasonID)
                    emergency.EndReasonID = HttpContext.GetGlobalResourceObject("EmergencyReports", "Overridden").ToString();
                else if (5 == iReasonID)
                    emergency.EndReasonID = HttpContext.GetGlobalResourceObject("EmergencyReports", "Revoked").ToString();
                emergencies.Add(emergency);
            }
            // An empty table is returned as it came, so the caller still gets its original
            // columns.
            if (emergencies.Count > 0) return ToDataTable(emergencies);
            else return tbl;
        }
    }
}
