/*
 * Route that always succeeds. It reads the module, controller and action from the URL path, keeps
 * the defaults Default, Index and Index for any missing position, and stores the split segments on
 * the request.
 */
using System;
using System.Collections.Generic;
using Mvc.Extension;

namespace Mvc.Route
{
    public class UriRoute : Route
    {
        private List<string> _modules = null;
        

        public UriRoute(List<string> modules)
        {
            _modules = modules;
        }

        public override bool ExecuteRoute()
        {
            string url = Request.Url.PathAndQuery.Trim(new char[] { '/' });

            int pos = url.IndexOf('?');

            if (pos > -1)
            {
                url = url.Substring(0, pos);
            }

            string[] uriSegments = url.Split(new char[] { '/' });

            int segmentIndex = 0;

            Request.Module = "Default";
            Request.Controller = "Index";
            Request.Action = "Index";

            // The first segment counts as a module only if the list holds it with the same case.
            // Otherwise it is read as the controller.
            if (!String.IsNullOrEmpty(uriSegments[segmentIndex]))
            {
                if (_modules.Contains(uriSegments[segmentIndex]))
                {
                    Request.Module = uriSegments[segmentIndex].UpperCaseFirst();
                    segmentIndex++;
                }
            }

            // An empty segment also makes UpperCaseFirst throw IndexOutOfRangeException, so both
            // catches keep the defaults. Example: "/about/?x=1" becomes "about/" and splits into
            // "about" and "", which gives controller About and action Index.
            try
            {
                Request.Controller = uriSegments[segmentIndex].UpperCaseFirst();
                segmentIndex++;
            }
            catch(IndexOutOfRangeException e)
            {

            }

            try
            {
                Request.Action = uriSegments[segmentIndex].UpperCaseFirst();
            }
            catch (IndexOutOfRangeException e)
            {

            }

            Request.UriSegments = uriSegments;

            return true;
        }
    }
}
