using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// The content for the REST request or response.
    /// </summary>
    public class RestContent : IRestResponseContent
    {
        /// <summary>
        /// Creates a new instance of <see>RestContent</see> class for a string content.
        /// </summary>
        /// <param name="content">The content of the request.</param>
        /// <param name="contentType">The content type of the given content.</param>
        public RestContent(string content, string contentType)
        {
            this.content = content;
            encoding = System.Text.Encoding.UTF8;
            // The two-argument string form always uses UTF-8.
            RestClientContentType = RestContentTypes.String;
            ContentType = contentType;
        }

        /// <summary>
        /// Creates a new instance of <see>RestContent</see> class for a string content.
        /// </summary>
        /// <param name="content">The content of the request.</param>
        /// <param name="encoding">The encoding associated for this content.</param>
        /// <param name="contentType">The content type of the given content.</param>
        public RestContent(string content, string contentType, System.Text.Encoding encoding)
        {
            this.content = content;
            this.encoding = encoding;
            RestClientContentType = RestContentTypes.String;
            ContentType = contentType;
        }

        /// <summary>
        /// Creates a new instance of <see>RestContent</see> class for a byte content.
        /// </summary>
        /// <param name="content">The content of the request.</param>
        /// <param name="contentType">The content type of the given content.</param>
        public RestContent(byte[] content, string contentType)
        {
            // Byte content has no encoding; CreateHttpContent ignores encoding for this type.
            this.content = content;
            RestClientContentType = RestContentTypes.Byte;
            ContentType = contentType;
        }

        /// <summary>
        /// Creates a new instance of <see>RestContent</see> class for a form data content.
        /// </summary>
        /// <param name="content">The content of the request.</param>
        /// <param name="contentType">The content type of the given content.</param>
        public RestContent(Dictionary<string, string> content, string contentType)
        {
            this.content = content;
            // The two-argument form data form always uses UTF-8.
            encoding = System.Text.Encoding.UTF8;
            RestClientContentType = RestContentTypes.FormData;
            ContentType = contentType;
        }

        /// <summary>
        /// Creates a new instance of <see>RestContent</see> class for a form data content.
        /// </summary>
        /// <param name="content">The content of the request.</param>
        /// <param name="encoding">The encoding associated for this content.</param>
        /// <param name="contentType">The content type of the given content.</param>
        public RestContent(Dictionary<string, string> content, string contentType, Encoding encoding)
        {
            this.content = content;
            this.encoding = encoding;
            RestClientContentType = RestContentTypes.FormData;
            ContentType = contentType;
        }

        #region IRestResponseContent implementation

        /// <value><see>string</see>The content type of the content.</value>
        /// <see>IRestResponseContent.ContentType</see>
        public string ContentType {
            get;
            private set;
        }

        /// <value><see>RestContentType</see> The type of the content.</value>
        /// <see>IRestResponseContent.RestClientContentType</see>
        public RestContentTypes RestClientContentType {
            get;
            private set;
        }

        /// <summary>
        /// Reads the <see ref="content" /> as a string.
        /// </summary>
        /// <seealso>IRestResponseContent.ReadAsString()</seealso>
        public string ReadAsString()
        {
            // Each Read method returns null unless it matches the type set by the constructor, so
            // reading string content as bytes yields null.
            if (RestClientContentType != RestContentTypes.String) {
                return null;
            }

            return content as string;
        }

        /// <summary>
        /// Reads the <see ref="content" /> as a byte array.
        /// </summary>
        /// <seealso>IRestResponseContent.ReadAsByteArray()</seealso>
        public byte[] ReadAsByteArray()
        {
            if (RestClientContentType != RestContentTypes.Byte) {
                return null;
            }

            return content as byte[];
        }

        /// <summary>
        /// Reads the <see ref="content" /> as a </see>KeyValuePair</see> dictionary.
        /// </summary>
        /// <seealso>IRestResponseContent.ReadAsFormData()</seealso>
        public System.Collections.Generic.Dictionary<string, string> ReadAsFormData()
        {
            if (RestClientContentType != RestContentTypes.FormData) {
                return null;
            }

            return content as System.Collections.Generic.Dictionary<string, string>;
        }

        #endregion

        /// <summary>
        /// Creates an <see>HttpContent</see> instance based on the <see ref="RestClientContentType" />.
        /// </summary>
        /// <returns>The HttpContent for the current <see ref="RestClientContentType" /> and <see ref="content" />.</returns>
        /// <remarks>This method handles string content and byte[] content and is open for either overriding or
        /// extension. You should also evaluate if what your Web API is asking for is to send the content as
        /// form-url-encoded. In that case you can use the <see ref="RestClientContentType.FormData" /> for that.</remarks>
        public HttpContent CreateHttpContent()
        {
            switch (RestClientContentType) {
                case RestContentTypes.String:
                    // Like the byte branch, the string and form branches put ContentType on the
                    // Content-Type header.
                    return new StringContent(ReadAsString(), encoding, ContentType);
                case RestContentTypes.Byte:
                    // ContentType, when given, is applied as the Content-Type header.
                    var byteContent = new ByteArrayContent(ReadAsByteArray());
                    if (!string.IsNullOrEmpty(ContentType)) {
                        byteContent.Headers.ContentType = MediaTypeHeaderValue.Parse(ContentType);
                    }
                    return byteContent;
                case RestContentTypes.FormData:
                    return ReadFromData();
            }

            return null;
        }

        /// <summary>
        /// Creates a new <see>RestContent</see> instance based on the given <see>HttpContent</see>.
        /// </summary>
        public static RestContent CreateInstance(HttpContent httpContent)
        {
            // A null body maps to null Content, which IRestResponse allows.
            if (httpContent == null) {
                return null;
            }

            // Blocks until the whole body is read; the reply is always stored as string content,
            // even for binary bodies.
            var content = httpContent.ReadAsStringAsync().Result;
            // Keeps only the media type, so "application/json; charset=utf-8" becomes
            // "application/json".
            var contentType = httpContent.Headers.ContentType?.MediaType;
            return new RestContent(content, contentType);
        }

        /// <summary>
        /// Content for the instance.
        /// </summary>
        private readonly object content;

        /// <summary>The encoding for the given content.</see>
        private readonly System.Text.Encoding encoding;

        /// <summary>
        /// Helper method to format string for use as FormData content.
        /// </summary>
        private HttpContent ReadFromData()
        {
            // Joins pairs as key=value with "&" between them in dictionary order, keys and values
            // URL-encoded; {a:1, b:"x y"} becomes "a=1&b=x+y".
            var stringBuilder = new System.Text.StringBuilder();
            var data = ReadAsFormData();
            var iterations = 0;
            // Null form data makes this loop throw NullReferenceException; an empty dictionary
            // gives an empty body.
            foreach (var pair in data) {
                if (iterations != 0) {
                    stringBuilder.Append("&");
                }
                stringBuilder.Append(System.Net.WebUtility.UrlEncode(pair.Key));
                stringBuilder.Append("=");
                stringBuilder.Append(System.Net.WebUtility.UrlEncode(pair.Value));
                ++iterations;
            }

            return new StringContent(stringBuilder.ToString(), encoding, ContentType);
        }
    }
}
