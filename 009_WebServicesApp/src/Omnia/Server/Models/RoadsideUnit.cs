using System;

namespace Omnia.Server.Models
{
    public class RoadsideUnit
    {
        public Guid EquipmentGUID { get; set; }

        public string Code { get; set; }

        public string RoadsideUnitType { get; set; }
    }
}
