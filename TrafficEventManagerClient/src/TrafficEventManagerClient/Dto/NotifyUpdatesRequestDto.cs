using System.Collections.Generic;

namespace TrafficEventManagerClient.Dto
{
    public class NotifyUpdatesRequestDto
    {
        public IEnumerable<string> EventCodes { get; set; }
    }
}
