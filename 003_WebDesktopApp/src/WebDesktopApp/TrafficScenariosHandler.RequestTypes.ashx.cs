/*
 * Declares the handler's empty constructor and three private shapes for a scenario, a filter and a
 * sort, whose members Newtonsoft.Json matches to JSON keys.
 */
using System.Web;
using System.Dynamic;
using Newtonsoft.Json;

namespace WebDesktopApp
{
    public partial class TrafficScenariosHandler : OmniaBaseHandler
    {
        public TrafficScenariosHandler()
        {
        }

        private class CScenario
        {
            public string nameid;
            public int daytypeid;
        }

        private class CFilter
        {
            /// <summary>
            /// Maps the JSON key "operator" onto Operator, since operator is a C# keyword.
            /// </summary>
            [JsonProperty("operator")]
            public string Operator { get; set; }
            /// <summary>
            /// Typed as object so any JSON value kind fits.
            /// </summary>
            public object value { get; set; }
            public string property { get; set; }
            public string type { get; set; }
        }

        private class CSort
        {
            public string property { get; set; }
            public string direction { get; set; }
        }

    }
}
