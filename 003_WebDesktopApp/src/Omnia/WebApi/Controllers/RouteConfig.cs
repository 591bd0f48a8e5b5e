/*
 * Supplies ASP.NET session state to Web API requests routed through this handler, which
 * HttpContext.Current.Session in the controllers depends on.
 */
using System.Web;
using System.Web.Http;
using System.Web.Http.WebHost;
using System.Web.Routing;
using System.Web.SessionState;


namespace Omnia.WebApi.Controllers
{
    /// <summary>
    /// IReadOnlySessionState gives read-only session access, so requests do not wait on the
    /// exclusive session lock.
    /// </summary>
    public class MyHttpControllerHandler : HttpControllerHandler, IReadOnlySessionState, IRequiresSessionState
    {
        public MyHttpControllerHandler(RouteData routeData) : base(routeData) { }
    }

    public class MyHttpControllerRouteHandler : HttpControllerRouteHandler
    {
        protected override System.Web.IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return new MyHttpControllerHandler(requestContext.RouteData) ;
        }
    }




}
