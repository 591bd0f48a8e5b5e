namespace RalviDex.Abstraction
{
    /// <summary>
    /// Credentials used for authenticating the user into Calrara.
    /// </summary>
    public class AuthenticationCredentials
    {
        /// <value>Username of the user.</value>
        public string Username {
            // Input for IRestAuthentication.Authenticate.
            get;
            set;
        }

        /// <value>Password of the user.</value>
        public string Password {
            get;
            set;
        }
    }
}
