using System;

namespace Omnia.Server.Models
{
    public class Lamp
    {
        public Guid EquipmentGUID { get; set; }

        public string MaintenanceCode { get; set; }
    }
}
