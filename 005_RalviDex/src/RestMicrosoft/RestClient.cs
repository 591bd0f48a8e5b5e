using System;
using System.Net.Http;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// Implementation of the <see>IRestClient</see> based on the
    /// Microsoft HttpClient class and their Http Extension methods.
    /// </summary>
    public class RestClient : IRestClient
    {
        /// <summary>
        /// Creates a new instance <see>IRestClient</see> instance.
        /// </summary>
        /// <param name="config">The configuration to be used.</param>
        public RestClient(IRestClientConfiguration config)
        {
            if (config == null) {
                throw new ArgumentNullException("config");
            }
            
            this.config = config;
        }

        #region IRestClient implementation

        public int Timeout
        {
            get {
                // Reports whole seconds, rounded; an infinite timeout (-1 ms) rounds to 0,
                // matching the configured value of 0.
                return Convert.ToInt32(GetClient().Timeout.TotalSeconds);
            }
        }

        public string BaseAddress
        {
            get {
                // Reading this builds the HttpClient if it does not exist yet, so an invalid
                // BaseAddress throws here.
                return GetClient().BaseAddress.AbsoluteUri;
            }
        }

        public IRestRequest CreateRequest()
        {
            return new RestRequest();
        }

        public IRestResponse SendRequest(IRestRequest request)
        {
            // Blocks on Result until the reply arrives. A request that is not a RestRequest turns
            // into a null message, and a null response makes CreateInstance throw
            // ArgumentNullException.
            return RestReponse.CreateInstance(
                GetClient().SendAsync((request as RestRequest)?.CreateHttpRequestMessage())?.Result
            );
        }

        #endregion

        /// <summary>
        /// Provides the private handler that will be set in the private <see ref="client"/> field.
        /// </summary>
        /// <returns>The <see>HttpClientHandler</see> for the client.</returns>
        private HttpClientHandler GetHandler()
        {
            // Created once and reused, so every HttpClient built from this instance shares one
            // handler.
            if (handler == null) {
                handler = new HttpClientHandler();
                // Over https, the configured .PFX certificate is sent as the client certificate.
                if (config.UseHttps && !string.IsNullOrEmpty(config.SecurityCertificationPath)) {
                    handler.ClientCertificateOptions = ClientCertificateOption.Manual;
                    handler.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate2(config.SecurityCertificationPath, config.SecurityCertificationPassword));
                }
            }

            return handler;
        }

        /// <summary>
        /// Gets the internal <see>HttpClient</see> configured with the current state
        /// of the <param name="config" /> given.
        /// </summary>
        /// <returns>The <see>HttpClient</see> instance</returns>
        private HttpClient GetClient()
        {
            // The client is built lazily on first use and keeps the configuration as it was at
            // that moment; later changes to config are never applied.
            if (client == null) {
                client = new HttpClient(GetHandler()) {
                    BaseAddress = new Uri(config.BaseAddress)
                };
                // A timeout of 0 means no timeout (-1 ms is the infinite value); any other value
                // is seconds, so 30 becomes 00:00:30.
                client.Timeout = config.Timeout == 0 ? new TimeSpan(0, 0, 0, 0, -1) : new TimeSpan(0, 0, config.Timeout);
            }

            return client;
        }

        /// <summary>
        /// Configuration used to set up the internal client.
        /// </summary>
        private readonly IRestClientConfiguration config;

        /// <summary>
        /// Internal <see>HttpClientHandler</see> instance that serves as the handler
        /// for the internal <see ref="client" />.
        /// </summary>
        private HttpClientHandler handler;

        /// <summary>
        /// Internal <see>HttpClient</see> instance that serves as the client
        /// for this class.
        /// </summary>
        private HttpClient client;

        #region IDisposable implementation

        /// <summary>
        /// Releases all resource used by this class.
        /// </summary>
        /// <param name="disposing">Indicates if we are disposing this
        /// class implicitly or not.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Both objects are null until the first call that builds the client; the null checks
            // make disposing an unused instance do nothing.
            if (disposing) {
                handler?.Dispose();
                client?.Dispose();
            }
        }
    
        /// <summary>
        /// Releases all resource used by this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
