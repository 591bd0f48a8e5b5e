using System;
using System.Collections.Concurrent;
using System.Net.Http;

namespace Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions
{
    /// <summary>
    /// Keeps one HttpClient per tag for the life of the application, so the REST clients of the
    /// workflow, lock and PTV adapter services reuse their connections across requests. The
    /// options factory runs only when a tag is asked for the first time; if it throws, nothing
    /// is kept and the next request tries again.
    /// </summary>
    public sealed class HttpClientProvider
    {
        private static readonly HttpClientProvider instance = new HttpClientProvider();

        private readonly ConcurrentDictionary<string, HttpClient> clients = new ConcurrentDictionary<string, HttpClient>();

        private HttpClientProvider()
        {
        }

        public static HttpClientProvider Instance
        {
            get { return instance; }
        }

        public HttpClient GetOrAdd(string tag, Func<string, HttpClientProviderOptions> optionsFactory)
        {
            return clients.GetOrAdd(tag, t =>
            {
                HttpClientProviderOptions options = optionsFactory(t);
                return new HttpClient { BaseAddress = options.BaseUri, Timeout = options.Timeout };
            });
        }
    }

    /// <summary>Base address and timeout of the HttpClient kept under a tag.</summary>
    public class HttpClientProviderOptions
    {
        public HttpClientProviderOptions(string tag, Uri baseUri, TimeSpan timeout)
        {
            Tag = tag;
            BaseUri = baseUri;
            Timeout = timeout;
        }

        public string Tag { get; private set; }

        public Uri BaseUri { get; private set; }

        public TimeSpan Timeout { get; private set; }
    }
}
