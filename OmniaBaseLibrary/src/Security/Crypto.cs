using WebDesktopApp.Utility.Security;

namespace OmniaBaseLibrary.Security
{
    public static class Crypto
    {
        /// <summary>
        /// Encrypts a secret that is sent on to the servers (the controller passwords of a
        /// password-change command) with the application's crypter, which they decrypt with the
        /// same key.
        /// </summary>
        public static string Encrypt(string text)
        {
            return new Crypter().Crypt(text);
        }
    }
}
