/*
 * Route that tests the request's path and query against a regular expression. On a match it sets
 * its fixed module, controller and action names on the request.
 */
using System;
using System.Text.RegularExpressions;
using Mvc.Extension;


namespace Mvc.Route
{
    public class DynamicRoute : Route
    {
        private string _regexPattern;
        private string _module;
        private string _controller;
        private string _action;

        public DynamicRoute(string regexPattern, string module, string controller, string action)
        {
            _regexPattern = regexPattern;
            _module = module;
            _controller = controller;
            _action = action;
        }

        public override bool ExecuteRoute()
        {
            string url = Request.Url.PathAndQuery.Trim(new char[] { '/' });
            Regex rg = new Regex(_regexPattern);

            // IsMatch is unanchored and the input includes the query string. So the pattern "news"
            // also matches "old/news?p=2", and ^ and $ are needed for a whole-string match.
            if (rg.IsMatch(url))
            {
                // Each name is lowercased, then its first letter is uppercased, so "CONTACTUS"
                // becomes "Contactus".
                Request.Module = _module.ToLower().UpperCaseFirst();
                Request.Controller = _controller.ToLower().UpperCaseFirst();
                Request.Action = _action.ToLower().UpperCaseFirst();

                return true;
            }
            return false;
        }
    }
}
