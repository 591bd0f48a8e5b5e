using System.Collections.Generic;

namespace Omnia.Server.Models
{
    public class SignalGroup
    {
        public int ProgressId { get; set; }

        public string MaintenanceCode { get; set; }

        public List<Lamp> Lamps { get; set; } = new List<Lamp>();
    }
}
