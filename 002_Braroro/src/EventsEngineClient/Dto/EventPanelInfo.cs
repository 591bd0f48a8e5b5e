/*
 * Holds one panel's id, name and distance to an event.
 */
namespace EventsEngineClient.Dto
{
    public class EventPanelInfo
    {
        public int panelId { get; set; }
        public string panelName { get; set; }
        public double panelToEventDistance { get; set; }
    }
}
