namespace Omnia.Server.Models
{
    public class Input
    {
        public int ProgressId { get; set; }
    }
}
