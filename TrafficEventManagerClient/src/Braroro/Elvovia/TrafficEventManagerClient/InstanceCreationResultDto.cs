namespace Braroro.Elvovia.TrafficEventManagerClient
{
    public class InstanceCreationResultDto
    {
        public decimal? InstanceId { get; set; }

        public string EventCode { get; set; }

        public bool IsSuccess { get; set; }
    }
}
