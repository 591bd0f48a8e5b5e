/*
 * Answers a simulation request with an empty paged grid result, an empty KpiGridRow list with
 * Count 0, whatever parameters are passed.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;

public class EmptyGrid : ISimulationRequest
{
    public string GetBackJson(IDictionary<string, string> paramiters)
    {
        
        return JsonConvert.SerializeObject(new OmniaGridDataPaging<KpiGridRow> { list = new List<KpiGridRow>(), Count=0});
    }

  
}
