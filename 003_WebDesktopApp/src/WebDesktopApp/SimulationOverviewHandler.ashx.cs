/*
 * Copies every query-string parameter into a dictionary, takes the "request" entry out as the
 * dispatch key, passes the remaining parameters to a SwitchManager over ISimulationRequest, and
 * writes its string result back as plain text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;


namespace WebDesktopApp
{
    /// <summary>
    /// Dispatches simulation overview requests from the query string and writes the result as plain text.
    /// </summary>
    public class SimulationOverviewHandler : IHttpHandler
    {
        public bool IsReusable
        {
            // With false, ASP.NET does not reuse this handler instance for later requests.
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {

            SwitchManager<ISimulationRequest> _switchManager = new SwitchManager<ISimulationRequest>();
            context.Response.ContentType = "text/plain";

            Dictionary<string, string> ParametersDictionary = new Dictionary<string, string>();
            foreach (string k in context.Request.QueryString.AllKeys)
            {
                ParametersDictionary.Add(k, context.Request[k]);
            }

            // A query string without a "request" parameter makes this lookup throw
            // KeyNotFoundException.
            string key = ParametersDictionary["request"].ToString();
            // Only the remaining parameters go to the selected simulation request.
            ParametersDictionary.Remove("request");
            string ReturnedValue = _switchManager.ProcessRequest(key, ParametersDictionary);

            context.Response.Write(ReturnedValue);
          

        }
    }
}
