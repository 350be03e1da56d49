/*
 * Wraps the ASP.NET HttpContext for controllers and routes. The method and Ajax checks read server
 * variables, and Post and Query read form and query-string values. Module, Controller, Action and
 * UriSegments are plain slots that a route fills for controllers to read. Nothing is cached, so
 * each accessor reads the live context.
 */
using System;
using System.Web;
using System.Collections.Specialized;


namespace Mvc.Http
{
    public class HttpRequest
    {
        private HttpContext _context;
        private string[] _uriSegments;

        private string _module;
        private string _controller;
        private string _action;

        

        /// <summary>
        /// The context must not be null, because every accessor except the routing slots
        /// dereferences it.
        /// </summary>
        public HttpRequest(HttpContext context)
        {
            _context = context;
        }

        public string Module
        {
            get { return _module; }
            set { _module = value; }
        }

        public string Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public bool IsGet
        {
            get
            {
                // Compares REQUEST_METHOD exactly and case-sensitively, so "GET" matches but "get"
                // does not. IsPost, IsPut and IsDelete follow the same pattern.
                if (_context.Request.ServerVariables["REQUEST_METHOD"] == "GET")
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsPost
        {
            get
            {
                if (_context.Request.ServerVariables["REQUEST_METHOD"] == "POST")
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsPut
        {
            get
            {
                if (_context.Request.ServerVariables["REQUEST_METHOD"] == "PUT")
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsDelete
        {
            get
            {
                if (_context.Request.ServerVariables["REQUEST_METHOD"] == "DELETE")
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsAjax
        {
            get
            {
                // True only when the X-Requested-With header, exposed as HTTP_X_REQUESTED_WITH,
                // equals XMLHttpRequest exactly. A request without that header gives false.
                if (_context.Request.ServerVariables["HTTP_X_REQUESTED_WITH"] == "XMLHttpRequest")
                {
                    return true;
                }

                return false;
            }
        }

        public NameValueCollection Post()
        {
            return _context.Request.Form;
        }

        /// <summary>
        /// Returns null when the field is absent, as the NameValueCollection indexer does.
        /// </summary>
        public string Post(string var)
        {
            return _context.Request.Form[var];
        }

        public string Post(string var, string defaultVar)
        {
            string value = _context.Request.Form[var];
            // Missing and empty fields both fall back: "full_name=" gives defaultVar. A field made
            // only of spaces is returned as it is.
            if (String.IsNullOrEmpty(value))
            {
                return defaultVar;
            }
            return value;
        }

        public NameValueCollection Query()
        {
            return _context.Request.QueryString;
        }

        public string Query(string var)
        {
            return _context.Request.QueryString[var];
        }

        public string Query(string var, string defaultVar)
        {
            string value = _context.Request.QueryString[var];
            // Same fallback rule as Post, applied to query-string values.
            if (String.IsNullOrEmpty(value))
            {
                return defaultVar;
            }
            return value;
        }

        /// <summary>
        /// UriRoute sets this to the path split on '/', with the query removed. StaticRoute and
        /// DynamicRoute do not set it.
        /// </summary>
        public string[] UriSegments
        {
            get { return _uriSegments; }
            set { _uriSegments = value; }
        }

        public System.Uri Url
        {
            get { return _context.Request.Url; }
        }
    }
}
