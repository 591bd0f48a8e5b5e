/*
 * Answers a simulation request with one page of KPI rows for a simulation group. GetBackJson makes
 * three service calls: the page of values, the column definitions and the total row count. For
 * each value row, CreateObject builds an ExpandoObject with every defined column preset to an
 * empty string. The fixed KpiID, SimType and KpiDescription fields are then set, and each number
 * column gets a double or null. The rows and the count go into an OmniaGridDataPaging, which is
 * serialised to JSON.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Web;
using WebDesktopApp.WS_TrafficData;

public class KpiGrid : ISimulationRequest
{
    public string GetBackJson(IDictionary<string,string> paramiters)
    {
        using (WS_TrafficData2 ws = new WS_TrafficData2())
        {
            string temp;
            // A missing group id, page or limit reaches Convert.ToInt32 as null and becomes 0.
            // What GetKpiGrid does with 0 is up to the service.
            paramiters.TryGetValue("simulationGroupId", out temp);
            string paging, limit;
            paramiters.TryGetValue("page", out paging);
            paramiters.TryGetValue("limit", out limit);
            DataTable values = ws.GetKpiGrid(Convert.ToInt32(temp), Convert.ToInt32(paging), Convert.ToInt32(limit));
            DataTable columns = ws.GetKpiColumnGrid(Convert.ToInt32(temp));
            // The count is the first cell of the first row, so the count table needs at least one
            // row. Rows[0] throws on an empty table.
            var count = Convert.ToInt32(ws.GetKpiGridCount(Convert.ToInt32(temp)).Rows[0][0]);
            List<dynamic> retLst = new List<dynamic>();
            var ret = new OmniaGridDataPaging<dynamic>();
            foreach (DataRow rw in values.Rows)
            {
                // currDataRw and currentDictionaryClass are the same ExpandoObject. Values written
                // through the dictionary by column name show up as properties on the dynamic row,
                // which is how columns known only at run time get set.
                dynamic currDataRw = CreateObject(columns, out IDictionary<string, object> currentDictionaryClass);
                currDataRw.KpiID = Convert.ToInt32(rw["KpiId"]);
                currDataRw.SimType = Convert.ToString(rw["SimType"]);
                currDataRw.KpiDescription = Convert.ToString(rw["KpiDescription"]);

                foreach (DataRow grd in columns.Rows)
                {
                    // Only number columns are copied, and other columns keep the empty string from
                    // CreateObject. For a number column named Travel, DBNull serialises as Travel:
                    // null and 12.5 as Travel: 12.5.
                    if (Convert.ToString(grd["ColumnType"]) == "number")
                    {
                        
                        string colName = Convert.ToString(grd["ColumnName"]);
                        if (rw[colName] != DBNull.Value)
                            currentDictionaryClass[colName] = Convert.ToDouble(rw[colName]);
                        else 
                            currentDictionaryClass[colName] = null;
                    }
                }

                retLst.Add(currDataRw);
            }

            ret.list = retLst;
            ret.Count = count;

            return JsonConvert.SerializeObject(ret);
        }
    }

   /// <summary>
   /// ExpandoObject implements IDictionary&lt;string, object&gt;, so each key added becomes a
   /// dynamic property. A repeated column name makes Add throw ArgumentException.
   /// </summary>
   private static dynamic CreateObject(DataTable columns, out IDictionary<string, object> currentDictionaryClass)
   {
       currentDictionaryClass = new ExpandoObject();
       foreach (DataRow grd in columns.Rows)
       {
           currentDictionaryClass.Add(Convert.ToString(grd["ColumnName"]), string.Empty);
       }

       return currentDictionaryClass;
   }
}
