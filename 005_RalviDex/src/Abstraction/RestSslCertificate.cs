namespace RalviDex.Abstraction
{
    /// <summary>
    /// Implementation of an Ssl certificate representation.
    /// </summary>
    public class RestSslCertificate
    {
        /// <summary>
        /// All three constructors leave unset fields null; the password is optional.
        /// </summary>
        public RestSslCertificate()
        { }

        public RestSslCertificate(string filePath)
        {
            FilePath = filePath;
        }

        public RestSslCertificate(string filePath, string password) 
            : this(filePath)
        {
            Password = password;
        }

        /// <value>The file path for the certificate file.</value>
        public string FilePath {
            get;
            set;
        }

        /// <value>The password used for the certificate.</value>
        public string Password {
            get;
            set;
        }
    }
}
