namespace Braroro.Elvovia.TrafficEventManagerClient
{
    /// <summary>The events engine's result of an instance creation, with the code of the event.</summary>
    public class InstanceCreationResultDto : EventsEngineClient.InstanceCreationResultDto
    {
        public string EventCode { get; set; }
    }
}
