using System.Collections.Generic;
using System.Net.Http;

namespace RalviDex.Abstraction
{
    /// <summary>
    /// The request object from a REST client.
    /// </summary>
    public interface IRestRequest
    {
        /// <value>HttpMethod for an operation with an endpoint.</value>
        HttpMethod Method {
            // Must be set before sending; building the HttpRequestMessage with a null method
            // throws.
            get;
            set;
        }

        /// <value>Absolute URL of the endpoint.</value>
        string EndPoint {
            // Resolved against the client's BaseAddress, so it may also be a relative path.
            get;
            set;
        }

        /// <value>The headers for the request.</value>
        IEnumerable<RestHeader> Headers {
            get;
        }

        /// <value>
        /// Checks if the request has any parameters. Meant
        /// for GET request only.
        /// </value>
        bool HasParameters {
            // In RestRequest parameters are added to the query for every method, not only GET.
            get;
        }

        /// <value>The parameters for a GET request</value>
        IEnumerable<RestParameter> Parameters {
            get;
        }

        /// <value>The content for the request.</value>
        IRestResponseContent Content {
            // Holds the most recent Add*Content value; null means the request has no body.
            get;
        }

        /// <summary>
        /// Adds a header to the current list of headers.
        /// </summary>
        /// <param name="header">The header to be added.</param>
        void AddHeader(RestHeader header);

        /// <summary>
        /// Adds the accept header to the collection of headers
        /// for this request.
        /// </summary>
        /// <param name="acceptedValue">The value to be accepted.</param>
        void AddHeaderAccept(string acceptedValue);

        /// <summary>
        /// Adds the content for this request.
        /// </summary>
        /// <param name="content">The content to be sent.</param>
        /// <param name="contentType">The type of the string content.</param>
        void AddStringContent(string content, string contentType);

        /// <summary>
        /// Adds the content for this request.
        /// </summary>
        /// <param name="content">The content to be sent.</param>
        /// <param name="contentType">The type of the string content.</param>
        /// <param name="encoding">The encoding for this content.</param>
        void AddStringContent(string content, string contentType, System.Text.Encoding encoding);

        /// <summary>
        /// Adds the content for this request.
        /// </summary>
        /// <param name="content">The content to be sent.</param>
        /// <param name="contentType">The type of the string content.</param>
        void AddByteContent(byte[] content, string contentType);

        /// <summary>
        /// Adds the content for this request.
        /// </summary>
        /// <param name="content">The content to be sent.</param>
        /// <param name="contentType">The type of the string content.</param>
        void AddFormDataContent(Dictionary<string, string> content, string contentType);

        /// <summary>
        /// Adds the content for this request.
        /// </summary>
        /// <param name="content">The content to be sent.</param>
        /// <param name="contentType">The type of the string content.</param>
        /// <param name="encoding">The encoding for this content.</param>
        void AddFormDataContent(Dictionary<string, string> content, string contentType, System.Text.Encoding encoding);

        /// <summary>
        /// Adds a parameter to the collection of parameters for this request.
        /// </summary>
        /// <param name="parameter">The parameter to be added.</see>
        void AddParameter(RestParameter parameter);
    }
}
