namespace TrafficEventManagerClient.Dto
{
    /// <summary>
    /// Filter of an event instances request; flags left false do not filter.
    /// </summary>
    public class EvtQuery
    {
        public bool OnlyActive { get; set; }

        public bool OnlyMerged { get; set; }

        public bool OnlyNotMerged { get; set; }

        public bool OnlyNotAssigned { get; set; }

        public string Language { get; set; }

        public string Source { get; set; }

        /// <summary>
        /// WKT area the events must lie in.
        /// </summary>
        public string Geometry { get; set; }

        public string RequestId { get; set; }
    }
}
