/*
 * Turns an emergency-request table into a new table of display fields, with each row typed as an
 * operator or a vehicle through global resources, text trimmed and times in UTC. TranslateFields
 * builds one ExpandoObject per row, setting a property only when its source column is not DBNull,
 * and ToDataTable turns that list into a table whose columns are the union of all property names.
 * A null input, or an input with no rows, yields null instead of an empty table.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

#endregion

namespace WebDesktopApp
{
    public partial class EmergencyPanelHandler : OmniaBaseHandler
    {
        private DataTable TranslateFields(DataTable tbl)
        {
            if (tbl == null)
            {
                return null;
            }

            var lst = new List<dynamic>();
            
            foreach (DataRow row in tbl.Rows)
            {
                dynamic obj = new ExpandoObject();
                // Stays -1 for operators; the Details translation below runs only when this holds
                // the vehicle item type.
                var detailSign = -1;

                if (row["UserName"] != DBNull.Value)
                {
                    obj.ObjectTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Operator").ToString();
                    obj.Code = row["UserName"] as string;
                    detailSign = -1;
                }

                // Checked after UserName, so a row with both columns set ends up typed as a
                // vehicle.
                if (row["VehicleExternalCode"] != DBNull.Value)
                {
                    obj.ObjectTypeID = HttpContext.GetGlobalResourceObject("EmergencyOverview", "Vehicle").ToString();
                    obj.Code = row["VehicleExternalCode"] as string;
                    detailSign = (int)OmniaLayerItem.ITEM_TYPE.VEHICLE;
                }

                if (row["Description"] != DBNull.Value)
                {
                    obj.Description = (row["Description"] as string).Trim();
                }
                
                if (row["ControllerExternalCode"] != DBNull.Value)
                {
                    obj.ControllerExternalCode = (row["ControllerExternalCode"] as string).Trim();
                }
                
                if (row["ControllerDescription"] != DBNull.Value)
                {
                    obj.ControllerDescription = (row["ControllerDescription"] as string).Trim();
                }
                
                if (row["IntersectionDescription"] != DBNull.Value)
                {
                    obj.IntersectionDescription = (row["IntersectionDescription"] as string).Trim();
                }
                
                if (row["RequestStart"] != DBNull.Value)
                {
                    // A DateTime whose Kind is Unspecified is treated as local time by
                    // ToUniversalTime.
                    obj.RequestStart = ((DateTime) row["RequestStart"]).ToUniversalTime();
                }
                
                if (row["RequestEnd"] != DBNull.Value)
                {
                    obj.RequestEnd = ((DateTime) row["RequestEnd"]).ToUniversalTime();
                }

                // Set unconditionally, so every output row has a Details column, even when the
                // source value is DBNull.
                obj.Details = string.Empty;
                if (row["Details"] != DBNull.Value)
                {
                    obj.Details = row["Details"].ToString();

                    if (detailSign == (int)OmniaLayerItem.ITEM_TYPE.VEHICLE && !string.IsNullOrEmpty(obj.Details))
                    {
                        try
                        {
                            // The raw Details text is the resource key; any exception from the
                            // lookup leaves the untranslated text in place.
                            obj.Details = HttpContext.GetGlobalResourceObject("DBResources", obj.Details).ToString();
                        }
                        catch
                        {
                        }
                    }
                }

                lst.Add(obj);
            }

            return ToDataTable(lst);
        }
        
        private DataTable ToDataTable(IEnumerable<dynamic> items)
        {
            var data = items.ToArray();
            // An empty sequence returns null, so callers must handle null as well as a table.
            if (data.Count() == 0) return null;

            var dt = new DataTable();
            // All columns are created before any row is added, so a property that first appears in
            // a later object still gets a column.
            foreach (var d in data)
            {
                foreach (var key in ((IDictionary<String, Object>)d).Keys)
                {
                    if (!dt.Columns.Contains(key))
                    {
                        // Each column takes the type of the first value seen for it, so dates are
                        // stored as dates.
                        var value = ((IDictionary<String, Object>)d)[key];
                        dt.Columns.Add(key, value != null ? value.GetType() : typeof(string));
                    }
                }
            }
            foreach (var d in data)
            {
                // Columns whose property an object lacks keep the new row's default value.
                var dataRow = dt.NewRow();
                foreach (var pair in (IDictionary<String, Object>)d)
                {
                    dataRow[pair.Key] = pair.Value ?? DBNull.Value;
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }
    }
}
