namespace Braroro.Elvovia.TrafficEventManagerClient
{
    public class OAuthConfig : EventsEngineClient.OAuthConfig
    {
        public OAuthConfig(string username, string password, string accessTokenUrl, string clientId, string clientSecretId, bool isAuthEnabled, bool bypassCertificateValidation)
            : base(username, password, accessTokenUrl, clientId, clientSecretId, isAuthEnabled, bypassCertificateValidation)
        {
        }
    }
}
