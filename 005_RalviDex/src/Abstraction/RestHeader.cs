namespace RalviDex.Abstraction
{
    /// <summary>
    /// Header for an HTTP request.
    /// </summary>
    public class RestHeader
    {
        /// <summary>
        /// Name and value are stored as given; they are checked only when added to an
        /// HttpRequestMessage.
        /// </summary>
        public RestHeader(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <value>The name of the header.</value>
        public string Name {
            get;
            set;
        }

        /// <value>The value for the header.</value>
        public string Value {
            get;
            set;
        }
    }
}
