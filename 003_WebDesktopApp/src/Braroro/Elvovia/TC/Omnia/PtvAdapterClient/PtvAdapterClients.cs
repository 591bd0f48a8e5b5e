using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Braroro.Elvovia.TC.Omnia.PtvAdapterClient
{
    /// <summary>
    /// Client of the PTV adapter's event API: lane and speed-limit changes on Optima street
    /// references are posted as JSON to api/Events/{event} on the base address of the HttpClient
    /// it is given. The adapter answers with one result per event sent; a non-2xx answer or an
    /// unreachable adapter throws.
    /// </summary>
    public partial class PtvAdapterEventsClient
    {
        private readonly HttpClient httpClient;

        public PtvAdapterEventsClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public ICollection<EvtNotificationResultDto> NotifyLaneOpenedAsync(LaneOpenedEvts body) { return Post("api/Events/LaneOpened", body); }

        public ICollection<EvtNotificationResultDto> NotifySpeedReductionAsync(SpeedReductionEvts body) { return Post("api/Events/SpeedReduction", body); }

        public ICollection<EvtNotificationResultDto> NotifySpeedLimitDeletedAsync(SpeedLimitDeletedEvts body) { return Post("api/Events/SpeedLimitDeleted", body); }

        private ICollection<EvtNotificationResultDto> Post(string url, object body)
        {
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = httpClient.PostAsync(url, content).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonConvert.DeserializeObject<List<EvtNotificationResultDto>>(json) ?? new List<EvtNotificationResultDto>();
            }
        }
    }

    /// <summary>
    /// Client of the PTV adapter's simulation API: GET api/Simulations/LastMicroSimulationResults
    /// returns the results of the last micro simulation.
    /// </summary>
    public partial class PtvAdapterApiClient
    {
        private readonly HttpClient httpClient;

        public PtvAdapterApiClient(HttpClient httpClient)
        {
            this.httpClient = httpClient;
        }

        public ICollection<MicroSimulationResultsDto> GetLastMicroSimulationResultsAsync()
        {
            using (HttpResponseMessage response = httpClient.GetAsync("api/Simulations/LastMicroSimulationResults").GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                string json = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                return JsonConvert.DeserializeObject<List<MicroSimulationResultsDto>>(json) ?? new List<MicroSimulationResultsDto>();
            }
        }
    }

    /// <summary>A street of the Optima network, identified by its id and its tail node.</summary>
    public class OptimaStreetReference
    {
        public string StreetId { get; set; }
        public string TailStreetNode { get; set; }
    }

    public class LaneOpenedEvt
    {
        public OptimaStreetReference StreetReference { get; set; }
        public DateTime StartDate { get; set; }
        public int NumberOfOperationalLanes { get; set; }
        public bool AllOpened { get; set; }
    }

    public class LaneOpenedEvts
    {
        public ICollection<LaneOpenedEvt> Evts { get; set; }
    }

    public class SpeedReductionEvt
    {
        public OptimaStreetReference StreetReference { get; set; }
        public DateTime StartDate { get; set; }
        public int MaxSpeed { get; set; }
    }

    public class SpeedReductionEvts
    {
        public ICollection<SpeedReductionEvt> Evts { get; set; }
    }

    public class SpeedLimitDeletedEvt
    {
        public OptimaStreetReference StreetReference { get; set; }
    }

    public class SpeedLimitDeletedEvts
    {
        public ICollection<SpeedLimitDeletedEvt> Evts { get; set; }
    }

    /// <summary>The adapter's answer for one event; the rest of what it says is kept as sent.</summary>
    public class EvtNotificationResultDto
    {
        public bool Success { get; set; }

        [JsonExtensionData]
        public IDictionary<string, JToken> Details { get; set; }
    }

    /// <summary>One row of micro-simulation results, handed to the page's grid with every field the adapter sent.</summary>
    public class MicroSimulationResultsDto
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Fields { get; set; }
    }
}
