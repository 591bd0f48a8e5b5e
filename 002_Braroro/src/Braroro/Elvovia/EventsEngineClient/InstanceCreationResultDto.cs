/*
 * Pairs a success flag with a nullable decimal instance id.
 */
namespace Braroro.Elvovia.EventsEngineClient
{
    public class InstanceCreationResultDto
    {
        public decimal? InstanceId { get; set; }

        public bool IsSuccess { get; set; }
    }
}
