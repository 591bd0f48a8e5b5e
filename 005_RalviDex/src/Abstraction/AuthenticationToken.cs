namespace RalviDex.Abstraction
{
    /// <summary>
    /// Value object for authentication from Calrara.
    /// </summary>
    public class AuthenticationToken
    {
        /// <value>Token value for user.</value>
        public string Token {
            get;
            set;
        }

        /// <value>Expiration date of the token.</value>
        public int ExpiresIn {
            // An int with no unit fixed by this type; what it counts is up to the
            // IRestAuthentication implementation.
            get;
            set;
        }
    }
}
