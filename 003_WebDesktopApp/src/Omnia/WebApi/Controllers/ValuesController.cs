/*
 * Answers REST-style values routes with fixed data: the parameterless GET reads the caller's
 * rights from the session and asks about MAPVIEW access before returning two constant strings, the
 * by-id GET returns one constant, and POST, PUT and DELETE do nothing.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

namespace Omnia.WebApi.Controllers
{
    public class ValuesController : OmniaBasicController
    {
        // GET api/values
        public IEnumerable<string> Get()
        {
            // Rights come from the current request's session.
            var rights = OmniaUserRights.GetRightsFromSession(System.Web.HttpContext.Current.Session);
            rights.UserCanAccess("MAPVIEW");
            return new string[] { "value1", "value2" };
        }

        // GET api/values/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/values
        public void Post([FromBody]string value)
        {
        }

        // PUT api/values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/values/5
        public void Delete(int id)
        {
        }
    }
}
