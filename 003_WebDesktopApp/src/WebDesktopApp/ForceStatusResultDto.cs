/*
 * Per-device outcome of a force action, serialized back to the client.
 */
namespace WebDesktopApp
{
    public class ForceStatusResultDto
    {
        public bool IsSuccess { get; set; }

        public string LastOfflineRequestUserFullname { get; set; }
    }
}
