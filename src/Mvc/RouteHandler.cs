/*
 * Routing handler that returns a new MvcHandler for every request and ignores the request context.
 */
using System.Web;
using System.Web.Routing;

namespace Mvc
{
    public class RouteHandler : IRouteHandler
    {
        public IHttpHandler GetHttpHandler(RequestContext requestContext)
        {
            return new MvcHandler();
        }
    }
}
