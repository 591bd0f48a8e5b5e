using System;

namespace Omnia.Server.Models
{
    public class Detector
    {
        public Guid EquipmentGUID { get; set; }

        public int ProgressId { get; set; }

        public string DetectorType { get; set; }

        public string ExternalCode { get; set; }

        public string MaintenanceCode { get; set; }
    }
}
