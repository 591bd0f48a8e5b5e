using Braroro.Elvovia.EventsEngineClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using TrafficEventManagerClient.Dto;

namespace Braroro.Elvovia.TrafficEventManagerClient
{
    /// <summary>
    /// Proxy for calls to the traffic event manager: every call posts its arguments as a JSON body
    /// to the endpoint named after it (or mapped in Endpoints) and reads a JSON answer.
    /// </summary>
    public class TrafficEventManagerWebClient
    {
        private HttpClient _client;
        private OAuthTrafficEventManager _oauthTem;
        private TrafficEventManagerClientConfig _clientConfig;
        private static readonly object lockObj = new object();
        private TrafficEventManagerWebClient()
        {
        }

        public bool IsInitialized { get; private set; }
        private void Init(OAuthTrafficEventManager oauthTem, TrafficEventManagerClientConfig clientConfig)
        {
            lock (lockObj)
            {
                if (!IsInitialized)
                {
                    _oauthTem = oauthTem;
                    _clientConfig = clientConfig;
                    _client = HttpClientFactory.Get(baseUri: clientConfig.BaseUri, bypassCertificateValidation: oauthTem.BypassCertificateValidation);
                    IsInitialized = true;
                }
            }
        }
        /// <summary>
        /// Instance creation for singleton
        /// </summary>
        private static readonly Lazy<TrafficEventManagerWebClient> lazy =
            new Lazy<TrafficEventManagerWebClient>(() => new TrafficEventManagerWebClient());
        /// <summary>
        /// returns the instance
        /// </summary>
        public static TrafficEventManagerWebClient Instance => lazy.Value;

        public static TrafficEventManagerWebClient GetInstance(OAuthTrafficEventManager oauthTem, TrafficEventManagerClientConfig clientConfig)
        {
            Instance.Init(oauthTem, clientConfig);
            return Instance;
        }

        private T PostAsJsonWithJsonResponse<T>(string endpoint, object value, JsonSerializerSettings settings = default(JsonSerializerSettings))
        {
            var parameters = new Dictionary<string, string>();
            if (_oauthTem.IsAuthEnabled)
                parameters.Add("token", _oauthTem.ExecuteGetAccessToken(false).Token);

            return _client.PostAsJsonWithJsonResponse<T>(_clientConfig.Endpoints.GetValueOrKey(endpoint), _oauthTem.BypassCertificateValidation, parameters, value, settings);
        }

        public ResponseDto<EventInstancesDto> GetEventInstances(EvtQuery query)
        {
            return PostAsJsonWithJsonResponse<ResponseDto<EventInstancesDto>>("EventInstances", query);
        }

        public bool NotifyUpdates(NotifyUpdatesRequestDto request)
        {
            return PostAsJsonWithJsonResponse<bool>("NotifyUpdates", request);
        }

        public bool Export(string eventCode, int userId)
        {
            return PostAsJsonWithJsonResponse<bool>("Export", new { eventCode, userId });
        }

        public bool TerminateEventOverview(int eventInstanceId, string eventCode)
        {
            return PostAsJsonWithJsonResponse<bool>("TerminateEventOverview", new { eventInstanceId, eventCode });
        }

        public bool UpdateAssigneeEventOverview(int eventInstanceId, string eventCode, int eventAssigneeId)
        {
            return PostAsJsonWithJsonResponse<bool>("UpdateAssigneeEventOverview", new { eventInstanceId, eventCode, eventAssigneeId });
        }

        public bool CreateEvent(string eventCode, DateTime inputTime, int archived, bool isUntrusted)
        {
            return PostAsJsonWithJsonResponse<bool>("CreateEvent", new { eventCode, inputTime, archived, isUntrusted });
        }

        public bool Merge(string eventCode, string eventMerge)
        {
            return PostAsJsonWithJsonResponse<bool>("Merge", new { eventCode, eventMerge });
        }

        public bool DiscardMergeEvent(string eventCode)
        {
            return PostAsJsonWithJsonResponse<bool>("DiscardMergeEvent", new { eventCode });
        }

        public bool RollBackMerge(string eventCode)
        {
            return PostAsJsonWithJsonResponse<bool>("RollBackMerge", new { eventCode });
        }

        public bool Terminate(string eventCode, char status, int archived)
        {
            return PostAsJsonWithJsonResponse<bool>("Terminate", new { eventCode, status, archived });
        }

        public bool EscalateEvent(string eventCode, string reason, int userId)
        {
            return PostAsJsonWithJsonResponse<bool>("EscalateEvent", new { eventCode, reason, userId });
        }

        /// <summary>
        /// Attachments are "id|fileName" items separated by '§'; id 0 marks a new file waiting in
        /// attachmentsTempDir.
        /// </summary>
        public InstanceCreationResultDto CreateEventInstance(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, DateTime? validFrom, DateTime? validTo,
            int eventTypeId, int eventSubtypeId, DateTime? updateTime, DateTime? startTime, DateTime? stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName,
            int locationType, float x, float y, string srs, string notes, int onBothDir, int published, string details, string linkedEventCode, string attributes, string attachments, string attachmentsTempDir,
            string eventTitle, int eventThirdPartyAgencyId, int? eventAssigneeId, int? eventImpactId, bool isUntrusted, int? eventModelId, string wktGeometry, List<EventDtoArcs> arcs)
        {
            return PostAsJsonWithJsonResponse<InstanceCreationResultDto>("CreateEventInstance", new
            {
                eventCode, situationId, status, archived, creatorUserId, valid, validatorUserId, validFrom, validTo,
                eventTypeId, eventSubtypeId, updateTime, startTime, stopTime, visible, simulated, predicted, priority, severity, supplierCode, source, streetName,
                locationType, x, y, srs, notes, onBothDir, published, details, linkedEventCode, attributes, attachments, attachmentsTempDir,
                eventTitle, eventThirdPartyAgencyId, eventAssigneeId, eventImpactId, isUntrusted, eventModelId, wktGeometry, arcs
            });
        }

        public InstanceCreationResultDto Update(string eventCode, int situationId, char status, int archived, int creatorUserId, int valid, int validatorUserId, DateTime? validFrom, DateTime? validTo,
            int eventTypeId, int eventSubtypeId, DateTime? updateTime, DateTime? startTime, DateTime? stopTime, int visible, int simulated, int predicted, int priority, int severity, string supplierCode, string source, string streetName,
            int locationType, float x, float y, string srs, string notes, int onBothDir, int published, string details, string attributes, string attachments, string attachmentsTempDir,
            string eventTitle, int eventThirdPartyAgencyId, int? eventAssigneeId, int? eventImpactId, bool isUntrusted, int? eventModelId, string wktGeometry, List<EventDtoArcs> arcs)
        {
            return PostAsJsonWithJsonResponse<InstanceCreationResultDto>("Update", new
            {
                eventCode, situationId, status, archived, creatorUserId, valid, validatorUserId, validFrom, validTo,
                eventTypeId, eventSubtypeId, updateTime, startTime, stopTime, visible, simulated, predicted, priority, severity, supplierCode, source, streetName,
                locationType, x, y, srs, notes, onBothDir, published, details, attributes, attachments, attachmentsTempDir,
                eventTitle, eventThirdPartyAgencyId, eventAssigneeId, eventImpactId, isUntrusted, eventModelId, wktGeometry, arcs
            });
        }

        public bool CreateParametersInstance(int situationId, int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask,
            int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted, int? roadTypeId)
        {
            return PostAsJsonWithJsonResponse<bool>("CreateParametersInstance", new
            {
                situationId, lightVehicles, heavyVehicles, trafficFlow, weather, fatalities, personInjured, damageToMotorway, spillageOnMotorway, lanesBitmask,
                roundabout, offRamp, onRamp, serviceRoad, shoulder, bridge, isUntrusted, roadTypeId
            });
        }

        public bool UpdateParametersInstance(int situationId, int lightVehicles, int heavyVehicles, int trafficFlow, int weather, int fatalities, int personInjured, int damageToMotorway, int spillageOnMotorway, string lanesBitmask,
            int roundabout, int offRamp, int onRamp, int serviceRoad, int shoulder, int bridge, bool isUntrusted, int? roadTypeId)
        {
            return PostAsJsonWithJsonResponse<bool>("UpdateParametersInstance", new
            {
                situationId, lightVehicles, heavyVehicles, trafficFlow, weather, fatalities, personInjured, damageToMotorway, spillageOnMotorway, lanesBitmask,
                roundabout, offRamp, onRamp, serviceRoad, shoulder, bridge, isUntrusted, roadTypeId
            });
        }
    }
}
