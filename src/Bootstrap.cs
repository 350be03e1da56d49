/*
 * Creates a fresh Application for each request, registers four fixed .html routes, sets the
 * template root to the site's Application folder, turns controller debugging off and dispatches
 * the request.
 */
using Mvc;
using Mvc.Route;
using Mvc.View;
using System.Web;

public class Bootstrap
{
    public void Load(HttpContext context)
    {
        Application mvc = new Application();

        mvc.Route.Add(new StaticRoute("training.html", "default", "index", "training"));
        mvc.Route.Add(new StaticRoute("prices.html", "default", "index", "prices"));
        mvc.Route.Add(new StaticRoute("about.html", "default", "index", "about"));
        mvc.Route.Add(new StaticRoute("contactus.html", "default", "index", "contactus"));

        mvc.TemplateEngine = new TemplateView(context.Server.MapPath("~/Application/"));
        // With this off, missing controllers and failing actions fall through to the error
        // controllers instead of throwing.
        mvc.DebugController = false;

        mvc.Dispatch(context);
    }
}
