/*
 * Groups an audio clip's name, description and data as three strings.
 */
using OmniaUtils;
using System.Web;

namespace WebServicesApp.Classes
{
    public class TemplateAudio
    {
        public string name { get; set; }

        public string description { get; set; }

        public string data { get; set; }

    }
}
