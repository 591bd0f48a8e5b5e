using System;
using System.Web;
using System.Web.Http;
using System.Net.Http;
using System.Net;
using System.Web.Http.Controllers;

namespace Omnia.WebApi.Controllers
{
    public class OmniaBasicController : ApiController
    {

        /// <summary>
        /// Every derived controller refuses requests without a session user. The client then gets
        /// 401 Unauthorized.
        /// </summary>
        public OmniaBasicController()
        {
          
        }

        protected override void Initialize(HttpControllerContext controllerContext)
        {
            base.Initialize(controllerContext);
            if (HttpContext.Current.Session["currentUser"]==null)
            {
                throw new HttpResponseException(HttpStatusCode.Unauthorized) ;
            }
        }

    }
}
