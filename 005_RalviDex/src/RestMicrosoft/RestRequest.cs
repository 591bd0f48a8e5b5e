using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// Request based on the <see>IRestRequest</see> interface
    /// specification. 
    /// </summary>
    public class RestRequest : IRestRequest
    {
        /// <value>HTTP method of the request.</value>
        /// <see>IRestRequest.Method</see>
        public HttpMethod Method {
            get;
            set;
        }

        /// <value>The end point the operations will be sent to.</value>
        /// <see>IRestRequest.EndPoint</see>
        public string EndPoint {
            get;
            set;
        }

        /// <value>The headers used for the request.</value>
        /// <see>IRestRequest.Headers</see>
        public IEnumerable<RestHeader> Headers {
            get {
                return headers;
            }
        }

        /// <value>Content of the request.</value>
        /// <see>IRestRequest.Content</see>
        public IRestResponseContent Content {
            get;
            private set;
        }

        /// <value>The parameters used for sending the request</value>
        /// <see>IRestRequest.Parameters</see>
        public IEnumerable<RestParameter> Parameters {
            get {
                return parameters;
            }
        }

        /// <summary>
        /// Detects if the have parameters.
        /// </summary>
        /// <returns>
        /// True if has parameters; false otherwise.
        /// </returns>
        /// <see>IRestRequest.HasParameters</see>
        public bool HasParameters {
            get {
                // Decides whether CreateHttpRequestMessage adds a query string; with no parameters
                // the endpoint is used unchanged.
                return parameters.Count > 0;
            }
        }

        /// <summary>
        /// Adds a header to the current list of headers.
        /// </summary>
        /// <param name="header">The header to be added.</param>
        /// <see>IRestRequest.AddHeader(RestHeader)</see>
        public void AddHeader(RestHeader header)
        {
            // Headers are kept in order with duplicates allowed; each one is added again to the
            // message when it is built.
            headers.Add(header);
        }

        /// <summary>
        /// Adds the accept header to the collection of headers
        /// for this request.
        /// </summary>
        /// <param name="acceptedValue">The value to be accepted.</param>
        /// <see>IRestRequest.AddHeaderAccept(string)</see>
        public void AddHeaderAccept(string acceptedValue)
        {
            AddHeader(new RestHeader("Accept", acceptedValue));
        }

        /// <see>IRestRequest.AddStringContent(string, string)</see>
        public void AddStringContent(string content, string contentType)
        {
            // Each Add*Content call replaces any content set before; a request holds at most one
            // body.
            Content = new RestContent(content, contentType);
        }

        /// <see>IRestRequest.AddStringContent(string, string, Encoding)</see>
        public void AddStringContent(string content, string contentType, System.Text.Encoding encoding)
        {
            Content = new RestContent(content, contentType, encoding);
        }

        /// <see>IRestRequest.AddByteContent(byte[], string)</see>
        public void AddByteContent(byte[] content, string contentType)
        {
            Content = new RestContent(content, contentType);
        }

        /// <see>IRestRequest.AddFormDataContent(Dictionary<string, string>, string)</see>
        public void AddFormDataContent(Dictionary<string, string> content, string contentType)
        {
            Content = new RestContent(content, contentType);
        }

        /// <see>IRestRequest.AddFormDataContent(Dictionary<string, string>, string, Encoding)</see>
        public void AddFormDataContent(Dictionary<string, string> content, string contentType, System.Text.Encoding encoding)
        {
            Content = new RestContent(content, contentType, encoding);
        }

        /// <summary>
        /// Adds a parameter to the collection of parameters for this request.
        /// </summary>
        /// <param name="parameter">The parameter to be added.</see>
        public void AddParameter(RestParameter parameter)
        {
            // Parameters are kept in insertion order and duplicates are kept, so the same key can
            // appear more than once in the query.
            parameters.Add(parameter);
        }

        /// <summary>
        /// Creates a platform specific request from the current instance.
        /// </summary>
        public HttpRequestMessage CreateHttpRequestMessage()
        {
            // Parameters are appended to EndPoint for every method, not only GET.
            var endPoint = HasParameters ?
                               CreateEndPointWithParameters(EndPoint, Parameters) : EndPoint;

            var httpRequestMessage = new HttpRequestMessage(Method, endPoint);

            // Set to the message the headers.
            foreach (var header in Headers) {
                // HttpRequestHeaders.Add validates names, so a content header such as Content-Type
                // throws here; content headers come from the content.
                httpRequestMessage.Headers.Add(
                    header.Name,
                    header.Value
                );
            }

            // Content that is not a RestContent, or no content at all, sends the request without a
            // body.
            httpRequestMessage.Content = (Content as RestContent)?.CreateHttpContent();

            return httpRequestMessage;
        }

        /// <summary>
        /// Creates an EndPoint string along with the encoded parameters.
        /// </summary>
        /// <param name="endPoint">The endpoint.</param>
        /// <param name="parameters">The collection of parameters.</param>
        /// <returns>Creates a new string with the new parameters.</returns>
        public static string CreateEndPointWithParameters(
                string endPoint,
                IEnumerable<RestParameter> parameters
            )
        {
            // Always adds "?", so an endpoint that already has a query string gets a second one.
            // Keys and values are URL-encoded: "items" with (a,1),(b,2) gives "items?a=1&b=2".
            var sb = new StringBuilder(endPoint);
            sb.Append("?");
            var iterations = 0;
            foreach (var parameter in parameters) {
                if (iterations != 0) {
                    sb.Append("&");
                }

                sb.Append(Uri.EscapeDataString(parameter.Key ?? string.Empty));
                sb.Append("=");
                sb.Append(Uri.EscapeDataString(parameter.Value ?? string.Empty));
                ++iterations;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Collection of headers.
        /// </summary>
        private readonly List<RestHeader> headers = new List<RestHeader>();

        /// <summary>
        /// Collection of parameters.
        /// </summary>
        private readonly List<RestParameter> parameters = new List<RestParameter>();
    }
}
