namespace RalviDex
{   
    /// <summary>
    /// Configuration for a Rest Client.
    /// </summary>
    public interface IRestClientConfiguration
    {
        /// <value>Base address where your REST Endpoint is hosted.</value>
        string BaseAddress {
            get;
            set;
        }

        /// <value>Timeout for the requests, in seconds.</value>
        int Timeout {
            // 0 means no limit in RestClient; it is read once when the HttpClient is first built.
            get;
            set;
        }

        /// <value>
        /// Indicates to use https or not.
        /// </value>
        bool UseHttps {
            get;
            set;
        }

        /// <value>SecurityCertification path.</value>
        string SecurityCertificationPath {
            get;
            set;
        }

        /// <value>SecurityCertification password.</value>
        string SecurityCertificationPassword {
            get;
            set;
        }
    }
}
