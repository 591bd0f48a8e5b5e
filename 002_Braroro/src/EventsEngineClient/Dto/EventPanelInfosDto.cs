/*
 * Wraps the panel list returned by the event info queries.
 */
using System.Collections.Generic;

namespace EventsEngineClient.Dto
{
    public class EventPanelInfosDto
    {
        /// <summary>
        /// Stays null when the JSON has no matching property.
        /// </summary>
        public IEnumerable<EventPanelInfo> Infos { get; set; }
    }
}
