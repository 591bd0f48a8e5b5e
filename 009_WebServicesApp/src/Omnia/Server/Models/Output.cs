namespace Omnia.Server.Models
{
    public class Output
    {
        public int ProgressId { get; set; }
    }
}
