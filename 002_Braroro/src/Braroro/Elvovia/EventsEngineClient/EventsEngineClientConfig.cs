/*
 * Holds the base address, a map from endpoint name to path, and an on/off switch.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.EventsEngineClient
{
    public class EventsEngineClientConfig
    {
        public string BaseUri { get; set; }

        public Dictionary<string, string> Endpoints { get; set; }

        public bool IsEnabled { get; set; }
    }
}
