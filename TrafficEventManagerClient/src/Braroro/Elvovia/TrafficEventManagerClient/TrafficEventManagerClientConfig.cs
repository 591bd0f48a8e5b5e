using System.Collections.Generic;

namespace Braroro.Elvovia.TrafficEventManagerClient
{
    public class TrafficEventManagerClientConfig
    {
        public string BaseUri { get; set; }

        public Dictionary<string, string> Endpoints { get; set; }
    }
}
