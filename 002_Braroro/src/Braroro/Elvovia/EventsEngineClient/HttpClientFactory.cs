using System;
using System.Net.Http;

namespace Braroro.Elvovia.EventsEngineClient
{
    public class HttpClientFactory
    {
        /// <summary>
        /// Makes a new HttpClient per call; an empty or whitespace baseUri leaves BaseAddress unset
        /// so callers must pass absolute URLs, and a relative baseUri makes the Uri constructor
        /// throw.
        /// </summary>
        public static HttpClient Get(string baseUri, bool bypassCertificateValidation)
        {
            HttpClient client = null;
            var httpClientHandler = new HttpClientHandler();
            if (bypassCertificateValidation)
            {
                client = new HttpClient(httpClientHandler);
            }
            else
            {
                client = new HttpClient();
            }
            if (!String.IsNullOrWhiteSpace(baseUri))
            {
                client.BaseAddress = new Uri(baseUri);
            }

            return client;
        }
    }
}
