/*
 * Converts rows from an emergency report query into a flattened table for export. ManageFields
 * reads each source row, turns database nulls into empty strings or nulls, chooses the requester
 * and may localise vehicle details, storing each result as an ExpandoObject. ToDataTable then
 * builds a new DataTable whose columns are the union of all those objects' keys. A null input, or
 * one with no rows, yields null.
 */
using System;
using System.Web;
using System.Data;
using System.Web.SessionState;
using System.Collections.Generic;
using System.Linq;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Cryptography;
using System.ServiceModel;


namespace WebDesktopApp
{
    public partial class EmergencyReportsHandler : IHttpHandler, IRequiresSessionState
    {

        /// <summary>
        /// RequestTypeID, AuthorizedID and EndReasonID must be non-null and parse as integers, and
        /// DoubleWayAction must hold a non-null bool, otherwise the parse or cast throws and the
        /// whole export fails.
        /// </summary>
        private DataTable ManageFields(DataTable tbl)
        {

            if (tbl == null) return null;

            var queryableData = new List<dynamic>();

            int DetailsType = -1;

            foreach (DataRow row in tbl.Rows)
            {
                // Reset for each row so the vehicle flag from one row does not carry into the
                // next.
                DetailsType = -1;

                dynamic data = new System.Dynamic.ExpandoObject(); data.Heading = default(int?);
                if (row["Heading"] != DBNull.Value) data.Heading = int.Parse(row["Heading"].ToString());

                data.DoubleWayAction = (bool)row["DoubleWayAction"];
                data.Segment = string.Empty;
                if (row["Segment"] != DBNull.Value) data.Segment = row["Segment"] as string;

                data.Code = string.Empty;
                if (row["ControllerExternalCode"] != DBNull.Value) data.Code = (row["ControllerExternalCode"] as string).Trim();
                data.Description = string.Empty;
                if (row["IntersectionDescription"] != DBNull.Value) data.Description = (row["IntersectionDescription"] as string).Trim();

                // Any request type other than HardwareRequest is exported as Notification.
                if (int.Parse(row["RequestTypeID"].ToString()) == (int)EmergencyReports.RequestType.HardwareRequest) data.RequestTypeID = (int)EmergencyReports.RequestType.HardwareRequest; else data.RequestTypeID = (int)EmergencyReports.RequestType.Notification;


                // RequestedBy is added only when a user or vehicle is present. A vehicle code
                // overrides the user name. With neither, the object has no RequestedBy key and
                // that row's cell stays DBNull.
                if (row["UserName"] != DBNull.Value)
                    data.RequestedBy = row["UserName"] as string;
                if (row["VehicleExternalCode"] != DBNull.Value)
                {
                    DetailsType = (int)EmergencyReports.DetailsType.Vehicle;
                    data.RequestedBy = row["VehicleExternalCode"] as string;
                }

                data.Details = string.Empty;
                if (row["Details"] != DBNull.Value)
                {
                    data.Details = row["Details"] as string;

                    // For vehicle rows the Details text is used as a key into the DBResources
                    // global resources. If the lookup or its conversion throws, the raw text is
                    // kept.
                    if (DetailsType == (int)EmergencyReports.DetailsType.Vehicle && !string.IsNullOrEmpty(data.Details))
                    {
                        try
                        {
                            data.Details = HttpContext.GetGlobalResourceObject("DBResources", data.Details).ToString();
                        }
                        catch { }
                    }
                }

                data.RequestStart = null;
                if (row["RequestStart"] != DBNull.Value) data.RequestStart = row["RequestStart"];
                data.RequestEnd = null;
                if (row["RequestEnd"] != DBNull.Value) data.RequestEnd = row["RequestEnd"];

                int authorizeID = int.Parse(row["AuthorizedID"].ToString());
                data.AuthorizedID = authorizeID;

                data.ActuationStart = null;
                if (row["ActuationStart"] != DBNull.Value) data.ActuationStart = row["ActuationStart"];
                data.ActuationEnd = null;
                if (row["ActuationEnd"] != DBNull.Value) data.ActuationEnd = row["ActuationEnd"];

                int endReasonID = int.Parse(row["EndReasonID"].ToString());
                data.EndReasonID = string.Empty;
                data.EndReasonID = endReasonID;

                queryableData.Add(data);
            }


            return ToDataTable(queryableData);
        }

        /// <summary>
        /// Columns are gathered in a first pass over every item, so an object lacking some keys
        /// still fits its row. Columns get the default string type, and an empty sequence returns
        /// null rather than an empty table.
        /// </summary>
        private DataTable ToDataTable(IEnumerable<dynamic> items)
        {
            var data = items.ToArray();
            if (data.Count() == 0) return null;

            var dt = new DataTable();
            foreach (var d in data)
            {
                foreach (var key in ((IDictionary<String, Object>)d).Keys)
                {
                    if (!dt.Columns.Contains(key))
                    {
                        dt.Columns.Add(key);
                    }
                }
            }
            foreach (var d in data)
            {
                var dataRow = dt.NewRow();
                foreach (var pair in (IDictionary<String, Object>)d)
                {
                    // Null members are stored as DBNull.
                    dataRow[pair.Key] = pair.Value ?? DBNull.Value;
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }
    }
}
