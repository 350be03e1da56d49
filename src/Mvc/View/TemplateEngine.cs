/*
 * Base for view renderers. Callers set the request, response and routing names, fill ViewData,
 * then call Render, which each subclass implements to turn that state into a string. The fields
 * are plain slots with no checks, and only ViewData starts non-null, as an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Mvc.Http;
using HttpRequest = Mvc.Http.HttpRequest;


namespace Mvc.View
{
    public abstract class TemplateEngine
    {
        private Dictionary<string, object> _viewData = new Dictionary<string, object>();
        private HttpRequest _request;
        private HttpResponse _response;
        private string _module;
        private string _controller;
        private string _action;

        public abstract string Render();

        public HttpRequest Request 
        {
            get { return _request;  }
            set { _request = value;  }
        }

        public HttpResponse Response
        {
            get { return _response; }
            set { _response = value; }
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

        /// <summary>
        /// The setter swaps in another dictionary by reference, and Controller.View uses it to hand
        /// over the controller's own.
        /// </summary>
        public Dictionary<string, object> ViewData
        {
            get { return _viewData; }
            set { _viewData = value; }
        }
    }
}
