using System;

namespace TrafficEventManagerClient.Dto
{
    /// <summary>
    /// An event instance as the event manager lists it. Times are in UTC.
    /// </summary>
    public class EventDto
    {
        public int EventInstanceId { get; set; }

        public string EventCode { get; set; }

        public string EventTitle { get; set; }

        public int TypeId { get; set; }

        public string TypeDescription { get; set; }

        public int SubTypeId { get; set; }

        public string SubTypeDescription { get; set; }

        public char Status { get; set; }

        public int Valid { get; set; }

        public int Severity { get; set; }

        public string ClassSeverity { get; set; }

        public int Reliability { get; set; }

        public string Source { get; set; }

        public string Srs { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public string StreetName { get; set; }

        public string RoadType { get; set; }

        public string EventArea { get; set; }

        public string IconName { get; set; }

        public string IconNameSmall { get; set; }

        public string Notes { get; set; }

        public string Details { get; set; }

        public DateTime InputTime { get; set; }

        public DateTime UpdateTime { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? StopTime { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        public int Scheduled { get; set; }

        public int Expired { get; set; }

        public bool Readonly { get; set; }

        public string MergedInto { get; set; }

        public string CreatorRealname { get; set; }

        public int? AssigneeUserId { get; set; }

        public string AssigneeRealname { get; set; }

        public string EventThirdPartyAgencyName { get; set; }

        public int? VmsEventId { get; set; }
    }
}
