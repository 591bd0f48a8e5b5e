/*
 * Builds an HttpClient whose handler, when asked, accepts any server certificate, and sets its
 * base address only when a non-blank one is given.
 */
using System;
using System.Net.Http;

namespace Braroro.Elvovia.EventsEngineClient
{
    public class HttpClientFactory
    {
        public static HttpClient Get(string baseUri, bool bypassCertificateValidation)
        {
            HttpClient client = null;
            var httpClientHandler = new HttpClientHandler();
            if (bypassCertificateValidation)
            {
                // Bypass Self-Certificate SslException - allow this client to connect to a server using a self-signed certificate
                httpClientHandler.ServerCertificateCustomValidationCallback = (message, certificate, chain, sslPolicyErrors) => true;
                // The handler with the accept-everything callback belongs to this client alone, so
                // only requests sent through it skip certificate checks.
                client = new HttpClient(httpClientHandler);
            }
            else
            {
                client = new HttpClient();
            }
            // If the value is null, empty or whitespace, BaseAddress stays unset and callers must
            // pass absolute URIs. A non-blank malformed value makes the Uri constructor throw
            // UriFormatException.
            if (!String.IsNullOrWhiteSpace(baseUri))
            {
                client.BaseAddress = new Uri(baseUri);
            }

            return client;
        }
    }
}
