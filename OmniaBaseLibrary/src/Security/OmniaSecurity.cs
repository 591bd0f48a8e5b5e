using System;
using System.Text;

namespace OmniaBaseLibrary.Security
{
    public static class OmniaSecurity
    {
        /// <summary>
        /// The token a user's commands carry to the servers: user, domain, user id and the
        /// validity interval (UTC, as the callers format them), '|'-separated and Base64-encoded.
        /// </summary>
        public static string GetAuthenticationToken(string username, string domain, string userId, string validFrom, string validTo)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Join("|", username, domain, userId, validFrom, validTo)));
        }
    }
}
