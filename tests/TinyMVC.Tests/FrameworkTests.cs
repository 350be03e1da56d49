/*
 * In-process tests of routing, templates, JSON output, query reading and dispatch, each run on a
 * System.Web HttpContext built by hand from a URL and a response writer. Context and Request turn
 * a test address into these objects, and AssertTargets checks the module, controller and action
 * that a route wrote onto the request. Dispatch runs a whole Application over one context and lets
 * the not-found page or debug exceptions come through. Every response written by a test goes into
 * the same StringWriter, which a test reads after flushing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Mvc;
using Mvc.Exception;
using Mvc.Route;
using Mvc.View;
using Mvc.View.Exception;
using Xunit;

namespace TinyMVC.Tests
{
    /// <summary>
    /// The framework's rules in-process, on an HttpContext made of a bare request and response.
    /// </summary>
    public class FrameworkTests
    {
        /// <summary>
        /// Receives the body of every response created by this test instance, so a test can read
        /// what dispatch wrote.
        /// </summary>
        private readonly StringWriter _output = new StringWriter();

        private HttpContext Context(string address)
        {
            // Everything after the first '?' is passed on its own, since this HttpRequest
            // constructor takes the query string as a separate argument; "/?empty=&name=Ann" gives
            // "empty=&name=Ann".
            string query = address.Contains("?") ? address.Substring(address.IndexOf('?') + 1) : "";

            return new HttpContext(new System.Web.HttpRequest("", "http://localhost" + address, query), new HttpResponse(_output));
        }

        private Mvc.Http.HttpRequest Request(string address)
        {
            return new Mvc.Http.HttpRequest(Context(address));
        }

        private static void AssertTargets(Mvc.Http.HttpRequest request, string module, string controller, string action)
        {
            // Comparing the three values as one array makes a failure show all of them at once.
            Assert.Equal(new[] { module, controller, action }, new[] { request.Module, request.Controller, request.Action });
        }

        [Fact]
        public void StaticRouteClaimsItsPageWithoutQuery()
        {
            var request = Request("/about.html/");

            // The names are given in mixed case and expected back as "Default", "Index", "About",
            // and the trailing slash of the address still matches.
            Assert.True(new StaticRoute("about.html", "DEFAULT", "index", "aBout") { Request = request }.ExecuteRoute());
            AssertTargets(request, "Default", "Index", "About");
            // The same page with a query string is not claimed.
            Assert.False(new StaticRoute("about.html", "default", "index", "about") { Request = Request("/about.html?x=1") }.ExecuteRoute());
        }

        [Fact]
        public void DynamicRouteClaimsWhatItsPatternMatches()
        {
            var request = Request("/course/12");

            // The pattern starts at "course", so the test expects it to be tried against the
            // address without its leading slash.
            Assert.True(new DynamicRoute(@"^course/\d+$", "default", "index", "training") { Request = request }.ExecuteRoute());
            AssertTargets(request, "Default", "Index", "Training");
            // "all" fails \d+, so the route declines.
            Assert.False(new DynamicRoute(@"^course/\d+$", "default", "index", "training") { Request = Request("/course/all") }.ExecuteRoute());
        }

        [Fact]
        public void UriRouteReadsSectionControllerAndActionFromTheAddress()
        {
            var root = Request("/");
            // With no segments the targets fall back to Default, Index, Index.
            Assert.True(new UriRoute(new List<string>()) { Request = root }.ExecuteRoute());
            AssertTargets(root, "Default", "Index", "Index");

            var request = Request("/shop/items/show?x=1");
            // "shop" is in the module list, so the first segment is read as the module and the
            // next two as controller and action, with the query left out.
            Assert.True(new UriRoute(new List<string> { "shop" }) { Request = request }.ExecuteRoute());
            AssertTargets(request, "Shop", "Items", "Show");
            Assert.Equal(new[] { "shop", "items", "show" }, request.UriSegments);
        }

        [Fact]
        public void TemplateViewFillsPlaceholdersAndNamesAMissingTemplate()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path + "/Default/Views/Index");
            File.WriteAllText(path + "/Default/Views/Index/Index.tpl", "<h1>{@title}</h1>{@unknown}{@none}");
            var view = new TemplateView(path + "/") { Module = "Default", Controller = "Index", Action = "Index" };
            view.ViewData["title"] = "Prices";
            // Both a key with a null value and a key never set are expected to render as empty
            // text.
            view.ViewData["none"] = null;

            try
            {
                Assert.Equal("<h1>Prices</h1>", view.Render());
                view.Action = "Missing";
                var error = Assert.Throws<ViewNotFoundException>(() => view.Render());
                // The message is expected to contain the full path that was searched for the
                // template.
                Assert.Contains(path + "/Default/Views/Index/Missing.tpl", error.Message);
            }
            finally
            {
                // Removes the temporary template folder even when an assertion fails.
                Directory.Delete(path, true);
            }
        }

        [Fact]
        public void JsonViewRendersItsObjectUnderItsName()
        {
            // The array is serialised as the value of a property named by the second argument.
            Assert.Equal("{\"prices\":[10,20]}", new JsonView(new[] { 10, 20 }, "prices").Render());
        }

        [Fact]
        public void QueryGivesTheDefaultForAnEmptyOrAbsentValue()
        {
            var request = Request("/?empty=&name=Ann");

            // An empty value counts the same as an absent one and yields the default.
            Assert.Equal(new[] { "none", "none", "Ann" }, new[] { request.Query("empty", "none"), request.Query("absent", "none"), request.Query("name", "none") });
        }

        private HttpContext Dispatch(string address, bool debug)
        {
            HttpContext context = Context(address);
            // The template root is "/" because these cases end before any template is read.
            var mvc = new Mvc.Application { TemplateEngine = new TemplateView("/"), DebugController = debug };
            mvc.Module.Add("shop");
            mvc.Dispatch(context);

            return context;
        }

        [Fact]
        public void DispatchEndsOnTheBuiltInNotFoundPage()
        {
            // "shop" is a registered module, so this address asks for controller Items in module
            // Shop; the test expects the built-in not-found page rather than an exception when
            // debug is off.
            HttpContext context = Dispatch("/shop/items", false);
            // Pushes the buffered response into _output before it is read.
            context.Response.Flush();

            Assert.Equal(404, context.Response.StatusCode);
            Assert.Contains("The resource cannot be found.", _output.ToString());
        }

        [Fact]
        public void DispatchInDebugModeThrowsForAMissingControllerOrAction()
        {
            Assert.Throws<ControllerNotFoundException>(() => Dispatch("/nothing", true));
            // This case relies on an Index controller being found, so only the action is missing.
            Assert.Throws<ActionNotFoundException>(() => Dispatch("/index/nothing", true));
        }
    }
}
