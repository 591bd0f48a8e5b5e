using System.Net;

namespace RalviDex.Abstraction
{
    /// <summary>
    /// Core response for a REST request. This object will provide
    /// information about status, contents and metadata about the
    /// respones.
    /// </summary>
    public interface IRestResponse
    {
        /// <value>Status of the operation.</value>
        HttpStatusCode StatusCode {
            // RestClient fills this from any reply, including error codes; it does not throw on
            // non-success.
            get;
        }

        /// <value>Headers of the response. This can be null.</value>
        IRestResponseHeaders Headers {
            get;
        }

        /// <value>Contents of the response. This can be null.</value>
        IRestResponseContent Content {
            // In RestClient, a body is always read back as string content.
            get;
        }
    }
}
