/*
 * Holds a counted list of detection units, each with a last update time, a percUp value and a
 * reason text.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace WebServicesApp.Classes
{
    public class Synoptic24HoursDto
    {
        /// <summary>
        /// Count is a separate settable value and is not derived from list.
        /// </summary>
        public int Count { get; set; }
        public List<Synoptic24HoursList> list { get; set; }
    }

    public class Synoptic24HoursList
    {
        public int detectionUnitId { get; set; }
        public string description { get; set; }
        public string detectionUnitExtCode { get; set; }
        public DateTime lastUpdate { get; set; }
        public double percUp { get; set; }
        public string reason { get; set; }
    }
}
