using System;
using RalviDex.Abstraction;

namespace RalviDex
{
    /// <summary>
    /// Basic interface for a Rest Client.
    /// </summary>
    public interface IRestClient : IDisposable
    {
        /// <summary>
        /// The base address for the Rest Client.
        /// </summary>
        string BaseAddress {
            // Reading this in RestClient creates the HttpClient and fixes the configuration in
            // place.
            get;
        }

        /// <summary>
        /// The timeout the client is configured for.
        /// </summary>
        int Timeout {
            // Whole seconds; 0 means no limit in RestClient.
            get;
        }

        /// <summary>
        /// Creates a new platform specific request from the
        /// provider.
        /// </summary>
        /// <returns>An <see>IRestRequest</see> instance.</returns>
        IRestRequest CreateRequest();

        /// <summary>
        /// Executes a platform specific send request to 
        /// execute the <see ref="request" /> intance and returns the
        /// parsed response to an <see>IRestResponse</see> instance.
        /// </summary>
        /// <param name="request">The request to be sent.</param>
        /// <returns>An <see>IRestResponse</see> instance.</returns>
        IRestResponse SendRequest(IRestRequest request);
    }
}
