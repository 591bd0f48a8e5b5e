using System.Collections.Generic;

namespace TrafficEventManagerClient.Dto
{
    public class EventInstancesDto
    {
        public IEnumerable<EventDto> Events { get; set; }
    }
}
