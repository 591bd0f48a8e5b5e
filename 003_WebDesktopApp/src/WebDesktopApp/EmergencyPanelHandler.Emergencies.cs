/*
 * Builds the emergency-route status overview for the session's user and returns it as a dynamic
 * object with rows, total and success members. The method fetches a DataTable from the diagnostic
 * web service and maps each DataRow into an ExpandoObject. Each row gets a numeric Status, derived
 * from the IsExecuted, IsActive and IsWaiting flags, and a display Color chosen from that Status.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Security.Cryptography;
using System.Data.Common;
using WebDesktopApp.WS_Diagnostic;
using WebDesktopApp.WS_Configuration;
using System.Web.Services;
using WebDesktopApp.WS_Access;


namespace WebDesktopApp
{
    public partial class EmergencyPanelHandler : OmniaBaseHandler
    {
        
        private object GetEmergency(int controllerId, bool onlyActive)
        {
            // The session must hold a User under "currentUser"; if it is missing, the cast yields
            // null and reading _iUserID below throws NullReferenceException.
            User currentUser = (User)System.Web.HttpContext.Current.Session["currentUser"];

            WS_Diagnostic2 wsDiagnostic = new WS_Diagnostic2();
            var data = wsDiagnostic.NGetEmergencyRoutesStatusOverview(currentUser._iUserID, controllerId, onlyActive, true);
            dynamic response = new System.Dynamic.ExpandoObject();

            // Gives response a rows member up front; both branches below replace it.
            response.rows = new List<System.Dynamic.ExpandoObject>();

            List<System.Dynamic.ExpandoObject> rows = new List<System.Dynamic.ExpandoObject>();

            if (data != null)
            {
                // Total is the number of rows returned, so an empty table gives 0 with success
                // still true.
                response.total = 0;
                if (data.Rows.Count > 0)
                {
                    response.total = data.Rows.Count;
                }
                response.success = true;

                for (int i = 0; i < data.Rows.Count; i++)
                {
                    dynamic row = new System.Dynamic.ExpandoObject();
                    DataRow dataRow = data.Rows[i];
                    // These direct casts throw InvalidCastException if the column holds DBNull, so
                    // these four columns must always have values.
                    row.Heading = (int)dataRow["Heading"];
                    row.DoubleWayAction = (bool)dataRow["DoubleWayAction"];
                    row.Description = dataRow["Description"] as string;
                    row.SegmentID = (int)dataRow["LocatingSegmentID"];

                    // ExpandoObject members exist only once assigned. A row with neither UserName
                    // nor VehicleExternalCode gets no ObjectTypeID or Code member at all.
                    if (dataRow["UserName"] != DBNull.Value)
                    {
                        row.ObjectTypeID = -1;
                        row.Code = dataRow["UserName"] as string;
                    }

                    // Checked after UserName, so when both columns are set, the vehicle values
                    // overwrite the user values.
                    if (dataRow["VehicleExternalCode"] != DBNull.Value)
                    {
                        row.ObjectTypeID = (int)OmniaLayerItem.ITEM_TYPE.VEHICLE;
                        row.Code = dataRow["VehicleExternalCode"] as string;
                    }

                    if (dataRow["ControllerExternalCode"] != DBNull.Value)
                    {
                        row.ControllerExternalCode = (dataRow["ControllerExternalCode"] as string).Trim();
                    }
                    if (dataRow["ControllerDescription"] != DBNull.Value)
                    {
                        row.ControllerDescription = (dataRow["ControllerDescription"] as string).Trim();
                    }
                    if (dataRow["IntersectionDescription"] != DBNull.Value)
                    {
                        row.IntersectionDescription = (dataRow["IntersectionDescription"] as string).Trim();
                    }
                    if (dataRow["RequestStart"] != DBNull.Value)
                    {
                        // ToUniversalTime treats a DateTime of Unspecified kind as local time
                        // before converting it.
                        row.RequestStart = ((DateTime)dataRow["RequestStart"]).ToUniversalTime();
                    }
                    if (dataRow["RequestEnd"] != DBNull.Value)
                    {
                        row.RequestEnd = ((DateTime)dataRow["RequestEnd"]).ToUniversalTime();
                    }

                    // Executed and active gives 3; executed but not active gives 0; not executed
                    // but active gives 2; otherwise waiting gives 1, else 0. For example,
                    // IsExecuted=0, IsActive=0, IsWaiting=1 gives 1 (red).
                    int status = 0; // inactive
                    if ((int)dataRow["IsExecuted"] == 1) 
                    {
                        if ((int)dataRow["IsActive"] == 1) 
                        {
                            status = 3;
                        }
                        else 
                        {
                            status = 0;
                        }
                    }
                    else if ((int)dataRow["IsActive"] == 1)
                    {
                        status = 2; // active
                    }
                    else if ((int)dataRow["IsWaiting"] == 1)
                    {
                        status = 1; // waiting
                    }
                    else {
                        status = 0;
                    }
                    row.Status = status;
                    
                    // Every value 0 to 3 that status can take has a case, so Color is always
                    // assigned.
                    switch (status) {
                        case 0: row.Color = "#002FFF"; break; // blue
                        case 1: row.Color = "#FF0000"; break; // red
                        case 2: row.Color = "#FF9933"; break; // orange
                        case 3: row.Color = "#00cc00"; break; // green
                    }
                    // Defaulting to empty ensures every row has a Details member even when the
                    // column is DBNull.
                    row.Details = string.Empty;

                    if (dataRow["Details"] != DBNull.Value)
                    {
                        row.Details = dataRow["Details"].ToString();
                        // The ContainsKey check avoids a RuntimeBinderException when ObjectTypeID
                        // was never assigned; only vehicle rows get their Details translated.
                        if (((IDictionary<string, object>)row).ContainsKey("ObjectTypeID") && row.ObjectTypeID == (int)OmniaLayerItem.ITEM_TYPE.VEHICLE)
                        {
                            if (!string.IsNullOrEmpty(row.Details))
                            {
                                try
                                {
                                    // Uses the Details text as a key into the DBResources global
                                    // resources. If the lookup returns null or throws, the empty
                                    // catch keeps the untranslated text.
                                    row.Details = HttpContext.GetGlobalResourceObject("DBResources", row.Details).ToString(); 
                                }
                                catch { }
                            }
                        }
                    }

                    rows.Add(row);
                }
                response.rows = rows;
            }
            else
            {
                // A null result still reports success with total 0, just as an empty table does.
                response.rows = new string[] { };
                response.success = true;
                response.total = 0;
            }
            return response;
        }
    }
}
