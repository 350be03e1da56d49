/*
 * ASP.NET application class whose startup registers one catch-all route. The other event handlers
 * are empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Routing;
using System.Web.SessionState;


namespace TinyMVC
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // Route here is System.Web.Routing.Route, not Mvc.Route.Route. The pattern "{*url}"
            // matches a path of any depth, so requests go to Mvc.RouteHandler.
            RouteTable.Routes.Add(new Route("{*url}", new Mvc.RouteHandler()));
        }

        protected void Application_End(object sender, EventArgs e)
        {
            
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }
    }
}
