/*
 * Holds the OAuth settings: credentials, token endpoint, client id and secret, plus switches for
 * authentication and certificate validation. The constructor takes only seven of these values.
 * Other URLs, the redirect URI and the timeouts are set through properties afterward, and
 * ResponseType and Scope start as "code" and "read".
 */
namespace Braroro.Elvovia.EventsEngineClient
{
    public class OAuthConfig
    {
        /// <summary>
        /// AuthenticateUrl, RefreshTokenUrl and RedirectUri stay null, and TimeRetriveToken and
        /// RestTimeout stay zero, until they are assigned separately.
        /// </summary>
        public OAuthConfig(string username, string password, string accessTokenUrl, string clientId, string clientSecretId, bool isAuthEnabled, bool bypassCertificateValidation)
        {
            Username = username;
            Password = password;
            AccessTokenUrl = accessTokenUrl;
            ClientId = clientId;
            ClientSecretId = clientSecretId;
            IsAuthEnabled = isAuthEnabled;             
            BypassCertificateValidation = bypassCertificateValidation;
        }
  
        public string Username { get; set; }

        public string Password { get; set; }

        public string AccessTokenUrl { get; set; }

        public string AuthenticateUrl { get; set; }

        public string RefreshTokenUrl { get; set; }

        public int TimeRetriveToken { get; set; }        

        public string RedirectUri { get; set; }

        public int RestTimeout { get; set; }

        public string ResponseType { get; set; } = "code";

        public string Scope { get; set; } = "read";

        public string ClientId { get; set; }

        public string ClientSecretId { get; set; }

        public bool IsAuthEnabled { get; set; }

        public bool BypassCertificateValidation { get; set; }


    }
}
