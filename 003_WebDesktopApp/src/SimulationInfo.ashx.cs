/*
 * Answers a simulation request with label and value pairs that describe a simulation group. It
 * reads the group id and fetches the group info table from WS_TrafficData2. Each row adds two
 * SimulationInfoRow entries, the description and the start time, and the list is serialised as a
 * JSON array. A table with no rows gives [].
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using WebDesktopApp.WS_TrafficData;

public class SimulationInfo : ISimulationRequest
{
    public String GetBackJson(IDictionary<string, string> paramiters)
    {
        string jsonString = string.Empty;
        // The indexer throws KeyNotFoundException when simulationGroupId is absent, unlike the
        // TryGetValue reads in KpiGrid and KpiColumnGrid.
        int simulationGroupId = Convert.ToInt32(paramiters["simulationGroupId"]);
        List<SimulationInfoRow> list = new List<SimulationInfoRow>();

        using (WS_TrafficData2 ws = new WS_TrafficData2())
        { 
            DataTable columns = ws.GetKpiSimulationGroupInfo(simulationGroupId);

            foreach (DataRow row in columns.Rows)
            {
                
                SimulationInfoRow info = new SimulationInfoRow();
                info.Id = "MacroSimulation";
                info.fieldLabel = "MACRO Simulation";
                info.value = Convert.ToString(row["Description"]);
                list.Add(info);
                

                info = new SimulationInfoRow();
                info.Id = "MacroStartDate";
                info.fieldLabel = "MACRO Start Time";
                // value is typed object so it can hold the DateTime itself. Json.NET then writes
                // it in its default ISO 8601 form.
                info.value = Convert.ToDateTime(row["SimulationStartTime"]);
                list.Add(info);
            }

            jsonString = JsonConvert.SerializeObject(list);

        }

        return jsonString;
    }
   
}

public class SimulationInfoRow
{
    public string Id { get; set; }
    public string fieldLabel { get; set; }
    public Object value { get; set; }    
}
