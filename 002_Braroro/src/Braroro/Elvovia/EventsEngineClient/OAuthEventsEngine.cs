/*
 * Obtains and caches an OAuth bearer token using the password grant, refreshing it when its
 * lifetime has elapsed or a caller forces it. ExecuteGetAccessToken checks expiry without locking,
 * then re-checks under a one-slot semaphore before calling GetToken. GetToken posts form-encoded
 * credentials through PostWithJsonResponse and maps the KeyCloakToken reply to an AccessToken. The
 * cached token and its local refresh time are the shared state, and expiry is measured from that
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;

namespace Braroro.Elvovia.EventsEngineClient
{
    public class OAuthEventsEngine
    {
        /// <summary>
        /// This is null until the first token is stored. It is local time, matching the
        /// DateTime.Now comparisons.
        /// </summary>
        private DateTime? lastRefresh;
        private AccessToken accessToken;
        private readonly OAuthConfig authConfig;
        private readonly HttpClient client;
        /// <summary>
        /// With one slot, only one token request per instance runs at a time.
        /// </summary>
        private readonly SemaphoreSlim executionLock = new SemaphoreSlim(1, 1);

        public bool IsAuthEnabled => authConfig.IsAuthEnabled;

        public bool BypassCertificateValidation => authConfig.BypassCertificateValidation;

        public OAuthEventsEngine(OAuthConfig authConfig)
        {
            this.authConfig = authConfig;
            // Because the base address is empty, AccessTokenUrl must be absolute.
            client = HttpClientFactory.Get(string.Empty, authConfig.BypassCertificateValidation);
        }

        internal AccessToken ExecuteGetAccessToken(bool forceNewToken)
        {
            // The fast path avoids the lock while the cached token is still valid.
            if (!TokenIsExpired(accessToken, lastRefresh) && !forceNewToken)
            {
                return accessToken;
            }
            try
            {
                this.executionLock.Wait();
                // This second check lets a thread that waited while another refreshed return the
                // new token instead of requesting again. forceNewToken always requests a new one.
                if ((!lastRefresh.HasValue || TokenIsExpired(accessToken, lastRefresh)) || forceNewToken)
                {
                    accessToken = GetToken();
                    // The timestamp is taken after the request returns. If GetToken throws, the
                    // old token and time remain.
                    lastRefresh = DateTime.Now;
                    return accessToken;
                }
                else
                {
                    return accessToken;
                }
            }
            finally
            {
                this.executionLock.Release();
            }
        }
      
        private AccessToken GetToken()
        {
            var param = new Dictionary<string, string>
            {
                {"grant_type","password"},
                { "username", authConfig.Username },
                { "password", authConfig.Password },
                { "client_secret",authConfig.ClientSecretId},
                { "client_id",authConfig.ClientId},
            };
            var body = new FormUrlEncodedContent(param.ToArray());
            // No query parameters are sent; the credentials travel only in the form body. This
            // instance's client applies the certificate choice made in the constructor.
            var tokenBraroro = client.PostWithJsonResponse<KeyCloakToken>(authConfig.AccessTokenUrl, authConfig.BypassCertificateValidation, parameters: null, httpContent: body);
            return GetResponseAccessToken(tokenBraroro);
        }

        private AccessToken GetResponseAccessToken(KeyCloakToken result)
        {
            try
            {
                // A null result or an out-of-range lifetime throws here and is rewrapped below.
                return new AccessToken()
                {
                    Token = result.Token,
                    TokenType = "Bearer",
                    ExpiresIn = GetExpirationFromToken(result.ExpiresIn),
                    RefreshTokenExpiresIn = GetExpirationFromToken(result.RefreshTokenExpiresIn),
                };
            }
            catch (Exception ex)
            {
                throw new Exception("error to deserialize from json", ex);
            }
        }
        private bool TokenIsExpired(AccessToken accessToken, DateTime? lastRefresh)
        {
            if (accessToken == null || !lastRefresh.HasValue)
            {
                return true;
            }

            // For example, a refresh at 10:00:00 with ExpiresIn 300 counts as expired from
            // 10:05:00 inclusive.
            return lastRefresh.Value.AddSeconds(accessToken.ExpiresIn) <= DateTime.Now;
        }


        /// <summary>
        /// Convert.ToInt32 throws OverflowException outside the int range, for example for
        /// 3000000000.
        /// </summary>
        private int GetExpirationFromToken(long value) => Convert.ToInt32(value);

    }
}
