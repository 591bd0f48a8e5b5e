namespace WebServicesApp.Utility.Security
{
    /// <summary>
    /// The desktop's cipher: both sides decrypt the same encrypted system parameters.
    /// </summary>
    public class Crypter : WebDesktopApp.Utility.Security.Crypter
    {
    }
}
