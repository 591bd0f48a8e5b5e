using System.Collections.Generic;

namespace Omnia.Server.Models
{
    public class Intersection
    {
        public TrafficLightController TrafficLightController { get; set; }

        public List<DetectionUnit> DetectionUnits { get; set; }
    }
}
