using System;
using System.Net;
using System.Net.Http;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// Response for an <see>IRestRequest</see> operation.
    /// </summary>
    public class RestReponse : IRestResponse
    {
        /// <value>Status of the operation.</value>
        /// <see>IRestResponse.Status</see>
        public HttpStatusCode StatusCode {
            get;
            set;
        }

        /// <value>Headers of the response. This can be null.</value>
        /// <see>IRestResponse.Headers</see>
        public IRestResponseHeaders Headers {
            get;
            set;
        }

        /// <value>Content of the response. This can be null.</value>
        /// <see>IRestResponse.Content</see>
        public IRestResponseContent Content {
            get;
            set;
        }

        /// <summary>
        /// Creates a new instance based on a given <see>HttpResponseMessage</see> object.
        /// </summary>
        /// <param name="httpResponse">The response to be used.</param>
        /// <returns>A <see>RestReponse</see> instance.</returns>
        public static RestReponse CreateInstance(HttpResponseMessage httpResponse)
        {
            // A missing HttpResponseMessage cannot be mapped to a response, so it throws instead
            // of returning null.
            if (httpResponse == null) {
                throw new ArgumentNullException("httpResponse");
            }

            // Only the status, the Location header and the body are copied; other response headers
            // are dropped.
            return new RestReponse {
                StatusCode = httpResponse.StatusCode,
                Headers = RestResponseHeaders.CreateInstance(httpResponse.Headers),
                Content = RestContent.CreateInstance(httpResponse.Content)
            };
        }
    }
}
