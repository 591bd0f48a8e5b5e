/*
 * Answers a simulation request with the column definitions of the KPI grid for one simulation
 * group. It reads the group id from the parameters and gets the column table from the
 * WS_TrafficData2 service. Each row becomes a KpiColumnGridRow holding the column name as id, a
 * localised header text, the column type and an optional simulation id. The list is then
 * serialised to JSON. KpiGrid makes the same service call to choose which value columns to fill.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_TrafficData;

public class KpiColumnGrid : ISimulationRequest
{

   

           public string GetBackJson(IDictionary<string, string> paramiters)
           {
               using (WS_TrafficData2 ws = new WS_TrafficData2())
               {
                   string temp;
                   // A missing simulationGroupId leaves temp null, and Convert.ToInt32(null) gives
                   // 0, so the service is then asked for group 0. A non-numeric value throws
                   // FormatException.
                   paramiters.TryGetValue("simulationGroupId", out temp);
                   DataTable columns = ws.GetKpiColumnGrid(Convert.ToInt32(temp));
                   List<KpiColumnGridRow> cols = new List<KpiColumnGridRow>();
                   foreach (DataRow row in columns.Rows)
                   {
                       // The header text is looked up in the SimulationOverview resources by
                       // column name. A name with no resource entry falls back to the column
                       // name.
                       object tmpTranslation =
                       HttpContext.GetGlobalResourceObject("SimulationOverview", Convert.ToString(row["ColumnName"]));
                       var temp2 = tmpTranslation != null ? tmpTranslation.ToString() : Convert.ToString(row["ColumnName"]);

                       KpiColumnGridRow gridRow = new KpiColumnGridRow();

                       gridRow.id = Convert.ToString(row["ColumnName"]);
                       gridRow.text = temp2;
                       gridRow.type = Convert.ToString(row["ColumnType"]);

                       // DBNull becomes a JSON null through the nullable int. Any other value must
                       // be a boxed int, because the direct cast throws InvalidCastException for
                       // other numeric types.
                       if (row["SimulationId"] == DBNull.Value)
                       {
                           gridRow.simulationId = null;
                       }
                       else
                       {
                           gridRow.simulationId = (int)row["SimulationId"];
                       }
                       


                       cols.Add(gridRow);
                   }

                   return JsonConvert.SerializeObject(cols);
               }
           }

  }
