namespace RalviDex.Abstraction
{
    /// <summary>
    /// Configuration object for <see>IRestAuthentication</see>.
    /// </summary>
    public interface IRestAuthenticationConfiguration
    {
        /// <value>
        /// Realm where user can authenticate.
        /// </value>
        string Realm {
            // Together with ClientId and ClientSecretId, these values are supplied to an
            // IRestAuthentication implementation.
            get;
            set;
        }

        /// <value>
        /// Id of the client.
        /// </value>
        string ClientId {
            get;
            set;
        }

        /// <value>
        /// Secret id for the client.
        /// </value>
        string ClientSecretId {
            get;
            set;
        }
    }
}
