namespace RalviDex.Abstraction
{
    /// <summary>
    /// Possible Input/Output values for the Content in an
    /// HTTP Request.
    /// </summary>
    public enum RestContentTypes
    {   
        /// <summary>
        /// String content
        /// </summary>
        String,

        /// <summary>
        /// Binary content
        /// </summary>
        Byte,

        /// <summary>
        /// Form UrlEncoded content
        /// </summary>
        FormData
    }
}
