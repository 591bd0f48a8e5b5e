using System;
using System.Web;
using System.Web.Http;
using System.Net.Http;
using System.Net;

namespace Omnia.WebApi.Controllers
{
    public class OmniaBasicController : ApiController
    {

        /// <summary>
        /// Every derived controller refuses to build without a session user. The client then gets
        /// 204 No Content, not an error status.
        /// </summary>
        public OmniaBasicController()
        {
            if (HttpContext.Current.Session["currentUser"]==null)
            {
                throw new HttpResponseException(HttpStatusCode.NoContent) ;
            }
          
        }

    }
}
