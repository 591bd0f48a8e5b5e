using System;
using System.Collections.Generic;

namespace Omnia.Server.Models
{
    public class DetectionUnit
    {
        public Guid EquipmentGUID { get; set; }

        public int OmniaID { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string EquipmentType { get; set; }

        public List<Detector> Detectors { get; set; } = new List<Detector>();
    }
}
