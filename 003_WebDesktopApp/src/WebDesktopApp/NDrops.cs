using System.Web;
using TrafficEventManagerClient.Dto;

namespace WebDesktopApp
{
    /// <summary>
    /// Summary description for Drop
    /// </summary>
    public class NDrops
    {
        /// <summary>
        /// Both fields are strings, so numeric keys travel as text.
        /// </summary>
        public string Value { get; set; }
        public string Display { get; set; }
    }
}
