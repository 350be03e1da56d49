/*
 * Route that matches one exact URL and, on a match, assigns its configured module, controller and
 * action to the request in lowercase-then-capitalised form.
 */
using System;
using Mvc.Extension;

namespace Mvc.Route
{
    public class StaticRoute : Route
    {
        private string _url;
        private string _module;
        private string _controller;
        private string _action;

        public StaticRoute(string url, string module, string controller, string action)
        {
            _url = url;
            _module = module;
            _controller = controller;
            _action = action;
        }

        public override bool ExecuteRoute()
        {
            string url = Request.Url.PathAndQuery.Trim(new char[] { '/' });

            // The comparison is exact and case-sensitive and includes the query string. With _url
            // "about", the request "/about/" matches, but "/about?x=1" and "/About" do not.
            if (url == _url)
            {
                Request.Module = _module.ToLower().UpperCaseFirst();
                Request.Controller = _controller.ToLower().UpperCaseFirst();
                Request.Action = _action.ToLower().UpperCaseFirst();

                return true;
            }
            return false;
        }
    }
}
