/*
 * Receives a token response through Newtonsoft.Json. It has the same properties as AccessToken,
 * but reads the refresh lifetime from "refresh_expires_in".
 */
using Newtonsoft.Json;

namespace Braroro.Elvovia.EventsEngineClient
{
    internal class KeyCloakToken
    {
        [JsonProperty("token_type")]
        internal string TokenType { get; set; }


        [JsonProperty("access_token")]
        internal string Token { get; set; }

        [JsonProperty("expires_in")]
        internal int ExpiresIn { get; set; }

        [JsonProperty("refresh_token")]
        internal string RefreshToken { get; set; }


        /// <summary>
        /// This differs from AccessToken's "refresh_token_expires_in" binding, so use the class
        /// that matches the JSON.
        /// </summary>
        [JsonProperty("refresh_expires_in")]
        internal int RefreshTokenExpiresIn { get; set; }

    }
}
