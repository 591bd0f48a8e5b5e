/*
 * Answers an AJAX request with the rights held in the session for one system area, as JSON.
 * ProcessRequest calls the base ProcessRequest first, marks the response as not cacheable, and
 * reads areaid. It then looks up the rights for that area and writes them as a one-element array
 * of name-to-true flags, for example [{"A":true,"B":true}], before ending the response.
 */
using System.Collections;
using System.Web;
using WebDesktopApp.WS_Gartatro;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Braroro.Elvovia.TC.Libs.Rest.HttpClientExtensions;
using System.Net.Http;
using System.Linq.Dynamic.Core;

namespace WebDesktopApp
{
    public class ObjectContextActions : OmniaBaseHandler
    {
        HttpContext _context;
        private void AllowBrowserCaching()
        {
            _context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
            _context = context;
            AllowBrowserCaching(); //this line stops IE and other browsers to cache every ajax request

            string _areaid = context.Request["areaid"]; //the areaid of system
            // Stays 0 when areaid is missing, empty or the literal text "undefined"; any other
            // non-numeric value makes int.Parse throw.
            int areaid = 0;
            if (!string.IsNullOrEmpty(_areaid) && "undefined" != _areaid) {
                areaid = int.Parse(context.Request["areaid"].ToString());
            }
            ArrayList ar = OmniaUserRights.GetRightsFromSession(context.Session).GetRightsForSystem(areaid);
            var json = new JArray();

            JObject jo = new JObject();
            for (var i = 0; i < ar.Count; i++)
            {
                jo.Add(ar[i].ToString(), true);
            }
            json.Add(jo);
            context.Response.Write(JsonConvert.SerializeObject(json));
            context.Response.End();
        }
        public bool IsReusable { get { return false; } }
    }
}
