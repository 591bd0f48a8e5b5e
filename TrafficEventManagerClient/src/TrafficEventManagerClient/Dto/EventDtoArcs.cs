namespace TrafficEventManagerClient.Dto
{
    /// <summary>
    /// An arc the event lies on, with its lanes, as the event editor sends it.
    /// </summary>
    public class EventDtoArcs
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Lanes { get; set; }
    }
}
