/*
 * ASP.NET handler that builds a fresh Bootstrap for every request and hands it the HttpContext.
 * Returning false from IsReusable keeps an instance from being shared between requests.
 */
using System.Web;

namespace Mvc
{
    public class MvcHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            Bootstrap application = new Bootstrap();
            application.Load(context);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
