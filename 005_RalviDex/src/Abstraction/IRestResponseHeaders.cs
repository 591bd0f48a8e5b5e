using System;

namespace RalviDex.Abstraction
{
    /// <summary>
    /// Headers used in the response of a request. This values can be null.
    /// </summary>
    public interface IRestResponseHeaders
    {
        /// <value>
        /// URI of the response object. If response object was not created
        /// because of a client error or such is set to null.
        /// </value>
        Uri Location {
            // Null when the reply had no Location header.
            get;
            set;
        }
    }
}
