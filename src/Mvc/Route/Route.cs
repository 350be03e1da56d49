/*
 * Base for routes. The caller sets Request, and ExecuteRoute then reports whether it matched; on a
 * match it fills the request's routing names.
 */
using Mvc.Http;


namespace Mvc.Route
{
    public abstract class Route
    {
        private HttpRequest _request = null;

        public HttpRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        public abstract bool ExecuteRoute();
    }
}
