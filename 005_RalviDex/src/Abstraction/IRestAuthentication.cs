namespace RalviDex.Abstraction
{
    /// <summary>
    /// Object responsible for authentication an user based on
    /// Calrara Backend authentication methods.
    /// </summary>
    public interface IRestAuthentication
    {
        /// <summary>
        /// Authenticates a given user.
        /// </summary>
        /// <param name="credentials">Credentials for the user.</param>
        /// <returns>An <see>AuthenticationToken</see> instance.</returns>
        AuthenticationToken Authenticate(AuthenticationCredentials credentials);

        /// <summary>
        /// Determines if the given <see ref="token" /> is still valid.
        /// </summary>
        /// <param name="token">The token string to be checked.</param>
        /// <returns>True if the token is still valid; false otherwise.</returns>
        bool CheckAuthentication(string token);
    }
}
