namespace TrafficEventManagerClient.Dto
{
    /// <summary>
    /// Envelope of the event manager's answers: Value is set only when Success is true.
    /// </summary>
    public class ResponseDto<T>
    {
        public bool Success { get; set; }

        public T Value { get; set; }
    }
}
