/*
 * Synchronous helpers that send a POST or GET through an HttpClient and return a successful
 * response body deserialized from JSON into T with Newtonsoft.Json. Both send methods append
 * URL-escaped query parameters. They switch the process-wide ServicePointManager protocol to TLS
 * 1.2 for the send and restore it afterwards. PostAsJsonWithJsonResponse serializes an object into
 * a UTF-8 JSON body and delegates to PostWithJsonResponse. Every send runs under one static lock,
 * so within the process at most one request is in flight here at a time.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Braroro.Elvovia.EventsEngineClient
{
    public static class NewtonsoftHttpClientExtensions
    {
        /// <summary>
        /// A single lock is shared by all HttpClient instances and both send methods. It keeps one
        /// caller's save, set and restore of the static SecurityProtocol from interleaving with
        /// another's.
        /// </summary>
        private static readonly object _lockObj = new object();

        public static T PostWithJsonResponse<T>(this HttpClient httpClient, string baseUri, bool bypassCertificateValidation, Dictionary<string, string> parameters, HttpContent httpContent, JsonSerializerSettings settings = default(JsonSerializerSettings), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            lock (_lockObj)
            {
                var uri = baseUri;

                // Keys and values are escaped and a null value becomes empty. For example, {"a
                // b":"1","c":null} gives baseUri?a%20b=1&c= with pairs in dictionary enumeration
                // order. With no parameters, baseUri is used unchanged.
                if (parameters != null && parameters.Any())
                    uri = baseUri + "?" + string.Join("&", parameters.Select(kvp => System.Uri.EscapeDataString(kvp.Key) + "=" + System.Uri.EscapeDataString(kvp.Value ?? string.Empty)));

                // Bypass Self-Certificate SslException: set on the client's own handler by HttpClientFactory.Get, for its requests only

                var actualSecurityProtocol = ServicePointManager.SecurityProtocol;
                // SecurityProtocol is static and affects the whole process. The finally below puts
                // the saved value back even when the send throws or is cancelled.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpResponseMessage response;
                try
                {
                    // .Result blocks until the response arrives, so network failures and
                    // cancellation surface wrapped in an AggregateException.
                    response = httpClient.PostAsync(uri, httpContent, cancellationToken).Result;
                }
                finally
                {
                    ServicePointManager.SecurityProtocol = actualSecurityProtocol;
                }

                // call methods to generate exception if there was an error
                response.EnsureSuccessStatusCode();
                // The body is read only after a non-2xx status has already thrown
                // HttpRequestException. A null settings argument means Newtonsoft's default
                // settings.
                return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result, settings);
            }
        }

        public static T GetWithJsonResponse<T>(this HttpClient httpClient, string baseUri, bool bypassCertificateValidation, Dictionary<string, string> parameters, JsonSerializerSettings settings = default(JsonSerializerSettings), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // This is the same lock as the POST path, so GETs and POSTs never overlap either.
            lock (_lockObj)
            {
                var uri = baseUri;

                // The query string is built exactly as in PostWithJsonResponse.
                if (parameters != null && parameters.Any())
                    uri = baseUri + "?" + string.Join("&", parameters.Select(kvp => System.Uri.EscapeDataString(kvp.Key) + "=" + System.Uri.EscapeDataString(kvp.Value ?? string.Empty)));

                // Bypass Self-Certificate SslException: set on the client's own handler by HttpClientFactory.Get, for its requests only

                var actualSecurityProtocol = ServicePointManager.SecurityProtocol;
                // The protocol is forced to TLS 1.2 only for this send and restored in the
                // finally.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpResponseMessage response;
                try
                {
                    response = httpClient.GetAsync(uri, cancellationToken).Result;
                }
                finally
                {
                    ServicePointManager.SecurityProtocol = actualSecurityProtocol;
                }

                // call methods to generate exception if there was an error
                response.EnsureSuccessStatusCode();
                // Deserialization runs only after the status check has passed.
                return JsonConvert.DeserializeObject<T>(response.Content.ReadAsStringAsync().Result, settings);
            }
        }

        public static T PostAsJsonWithJsonResponse<T>(this HttpClient httpClient, string baseUri, bool bypassCertificateValidation, Dictionary<string, string> parameters, object value, JsonSerializerSettings settings = default(JsonSerializerSettings), System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            // The settings argument controls how value is turned into the JSON body.
            var jsonString = JsonConvert.SerializeObject(value, settings);

            // The body is sent as UTF-8 with content type application/json. The cancellation token
            // is forwarded to the POST.
            return httpClient.PostWithJsonResponse<T>(baseUri, bypassCertificateValidation, parameters,
                new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json"), cancellationToken: cancellationToken);
        
        }
    }
}
