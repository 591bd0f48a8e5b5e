using System;
using System.Collections.Generic;

namespace Omnia.Server.Models
{
    public class TrafficLightController
    {
        public Guid EquipmentGUID { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string ControllerType { get; set; }

        public RoadsideUnit RoadsideUnit { get; set; }

        public List<SignalGroup> SignalGroups { get; set; } = new List<SignalGroup>();

        public List<Detector> Detectors { get; set; } = new List<Detector>();

        public List<Input> Inputs { get; set; } = new List<Input>();

        public List<Output> Outputs { get; set; } = new List<Output>();
    }
}
