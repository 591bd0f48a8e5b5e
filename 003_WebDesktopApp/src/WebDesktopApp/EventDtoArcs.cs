using CommonLibrary;
using TrafficEventManagerClient.Dto;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Arc
    /// </summary>

    public class EventDtoArcs
    {
        /// <summary>
        /// This repeats ArcInfo's Id and Lanes and adds Name.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Lanes { get; set; }
    }
}
