using Braroro.Elvovia.EventsEngineClient;

namespace Braroro.Elvovia.TrafficEventManagerClient
{
    public class OAuthTrafficEventManager : OAuthEventsEngine
    {
        public OAuthTrafficEventManager(OAuthConfig authConfig) : base(authConfig)
        {
        }
    }
}
