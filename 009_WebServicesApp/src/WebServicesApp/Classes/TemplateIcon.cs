/*
 * Groups an icon's name, description and data strings with a NotificationManagerScope value.
 */
using OmniaUtils;
using System.Web;

namespace WebServicesApp.Classes
{
    public class TemplateIcon
    {
        public string name { get; set; }

        public string description { get; set; }

        public string data { get; set; }

        public NotificationManagerScope scope { get; set; }
        
    }
}
