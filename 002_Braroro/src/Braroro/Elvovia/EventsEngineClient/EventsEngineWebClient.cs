/*
 * Provides one shared client that asks a remote events engine over HTTP for event panel
 * information. Callers get it through GetInstance, which initializes it once with the OAuth helper
 * and the configuration and builds the HttpClient; later calls reuse that state. Each public query
 * builds its query parameters, looks its endpoint path up in the configured Endpoints, and calls a
 * private helper. That helper returns default when the client is disabled; otherwise it adds an
 * access token when authentication is on and hands the request and JSON deserialization to the
 * HttpClient call.
 */
using EventsEngineClient.Dto;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;

namespace Braroro.Elvovia.EventsEngineClient
{
    /// <summary>
    /// Proxy for calls to services
    /// </summary>
    public class EventsEngineWebClient
    {
        private HttpClient _client;
        private OAuthEventsEngine _oauthTem;
        private EventsEngineClientConfig _clientConfig;
        /// <summary>
        /// Guards Init so that concurrent first calls set up the fields only once.
        /// </summary>
        private static readonly object lockObj = new object();
        private EventsEngineWebClient()
        {
        }

        /// <summary>
        /// Reads _clientConfig, so it is valid only after Init has run; before that the field is
        /// null.
        /// </summary>
        public bool IsEnabled => _clientConfig.IsEnabled;
        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Only the first call takes effect; later calls with a different configuration or OAuth
        /// helper are ignored while IsInitialized stays true.
        /// </summary>
        private void Init(OAuthEventsEngine oauthTem, EventsEngineClientConfig clientConfig)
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
        private static readonly System.Lazy<EventsEngineWebClient> lazy =
            new System.Lazy<EventsEngineWebClient>(() => new EventsEngineWebClient());
        /// <summary>
        /// returns the instance
        /// </summary>
        public static EventsEngineWebClient Instance => lazy.Value;

        /// <summary>
        /// Every call passes through Init, but only the first call's arguments are kept.
        /// </summary>
        public static EventsEngineWebClient GetInstance(OAuthEventsEngine oauthOmiaServer, EventsEngineClientConfig clientConfig)
        {
            Instance.Init(oauthOmiaServer, clientConfig);
            return Instance;
        }


        /// <summary>
        /// Returns default(T) when disabled, so callers cannot tell a disabled client from an empty
        /// response.
        /// </summary>
        private T PostAsJsonWithJsonResponse<T>(string baseUri, Dictionary<string, string> parameters, object value, JsonSerializerSettings settings = default(JsonSerializerSettings), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            if (!IsEnabled)
                return default(T);

            if (parameters == null)
                parameters = new Dictionary<string, string>();
            // The token goes in as the query parameter "token". Dictionary.Add mutates the
            // caller's dictionary and throws if a "token" entry is already present.
            if (_oauthTem.IsAuthEnabled)
                parameters.Add("token", _oauthTem.ExecuteGetAccessToken(false).Token);

            return _client.PostAsJsonWithJsonResponse<T>(baseUri, _oauthTem.BypassCertificateValidation, parameters, value, settings, cancellationToken);
        }

        private T GetWithJsonResponse<T>(string baseUri, Dictionary<string, string> parameters, JsonSerializerSettings settings = default(JsonSerializerSettings), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            if (!IsEnabled)
                return default(T);

            if (parameters == null)
                parameters = new Dictionary<string, string>();
            if (_oauthTem.IsAuthEnabled)
                parameters.Add("token", _oauthTem.ExecuteGetAccessToken(false).Token);

            return _client.GetWithJsonResponse<T>(baseUri, _oauthTem.BypassCertificateValidation, parameters, settings, cancellationToken);
        }

        public EventPanelInfosDto GetEventInfo(int eventInstanceId)
        {
            var dic = new Dictionary<string, string>
            {
                { "eventInstanceId", eventInstanceId.ToString() }
            };
            // When Endpoints has no "EventInfo" entry, the literal "EventInfo" is used as the
            // request path.
            return GetWithJsonResponse<EventPanelInfosDto>(_clientConfig.Endpoints.GetValueOrKey("EventInfo"), dic);
        }

        public EventPanelInfosDto GetEventInfoByCode(string eventCode)
        {
            var dic = new Dictionary<string, string>
            {
                { "eventCode", eventCode }
            };
            // Sends the event code unchanged as the "eventCode" parameter; the path falls back to
            // "EventInfoByCode" when it is not mapped.
            return GetWithJsonResponse<EventPanelInfosDto>(_clientConfig.Endpoints.GetValueOrKey("EventInfoByCode"), dic);
        }
    
    }
}
