using System.Collections.Generic;

namespace RalviDex.Abstraction
{
    /// <summary>
    /// Content retrieved from a response.
    /// </summary>
    public interface IRestResponseContent
    {
        /// <value>The content type of the content.</value>
        string ContentType {
            get;
        }

        /// <value>The type of the content.</value>
        RestContentTypes RestClientContentType {
            get;
        }

        /// <value>The response as a string.<value>
        string ReadAsString();

        /// <value>The response as a byte array.<value>
        byte[] ReadAsByteArray();

        /// <value>The response as a dictionary.<value>
        Dictionary<string, string> ReadAsFormData();
    }
}
