using System;
using System.Net.Http.Headers;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// Headers used in the response of a request. This values can be null.
    /// </summary>
    public class RestResponseHeaders : IRestResponseHeaders
    {
        /// <value>
        /// URI of the response object. If response object was not created
        /// because of a client error or such is set to null.
        /// </value>
        /// <see>IRestResponseHeaders.Location</see>
        public Uri Location {
            get;
            set;
        }

        /// <summary>
        /// Creates a new instance of the class using response headers.
        /// </summary>
        /// <param name="httpHeaders">Response headers from the request.</param>
        public static RestResponseHeaders CreateInstance(HttpResponseHeaders httpHeaders)
        {
            // Null headers map to null Headers, which IRestResponse allows.
            if (httpHeaders == null) {
                return null;
            }

            // Location is the only header kept; it is null when the reply had no Location header.
            return new RestResponseHeaders {
                Location = httpHeaders.Location
            };
        }
    }
}
