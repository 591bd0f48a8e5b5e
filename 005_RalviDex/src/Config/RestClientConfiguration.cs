namespace RalviDex.Config
{
    /// <summary>
    /// A basic implementation of the <see>IRestConfiguration</see> interface.
    /// </summary>
    public class RestClientConfiguration : IRestClientConfiguration
    {
        #region IRestClientConfiguration implementation

        /// <value>Base address where your REST Endpoint is hosted.</value>
        /// <see>RestConfiguration.BaseAddress</see>
        public string BaseAddress {
            // Read once, when RestClient first builds its HttpClient; it must parse as an absolute
            // Uri or that first use throws.
            get;
            set;
        }

        /// <value>Indicates to bypass Secure Sockets Layer (SSL) certificaction verification.</value>
        /// <see>RestConfiguration.BypassHttps</see>
        public bool BypassHttps {
            get;
            set;
        }

        /// <value>Indicates to use https or not.</value>
        /// <see>RestConfiguration.UseHttps</see>
        public bool UseHttps {
            get;
            set;
        }

        /// <value>Full path to Calrara .PFX certification.</value>
        /// <see>RestConfiguration.SecurityCertificationPath</see>
        public string SecurityCertificationPath {
            get;
            set;
        }

        /// <value>The password used with <see ref="SecurityCertificationPath" /> .PFX certificate.</value>
        /// <see>RestConfiguration.SecurityCertificationPassword</see>
        public string SecurityCertificationPassword {
            get;
            set;
        }

        /// <value>Timeout for the requests.</value>
        /// <see>RestConfiguration.Timeout</see>
        public int Timeout {
            // Seconds; the default of 100 matches HttpClient's own default, and 0 means RestClient
            // waits with no limit.
            set;
            get;
        } = 100;

        #endregion
    }
}
