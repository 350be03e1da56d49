/*
 * Base class for request handlers. The caller supplies Request, Response, TemplateEngine and Data,
 * and Init then copies the routing names onto the engine. An action fills ViewData and calls View
 * to get the rendered text. Load and Unload are empty hooks for subclasses.
 */
using System;
using System.Web;
using System.Collections.Generic;
using Mvc.Http;
using Mvc.View;
using HttpRequest = Mvc.Http.HttpRequest;


namespace Mvc
{
    public abstract class Controller
    {
        private HttpRequest _request = null;
        private HttpResponse _response = null;
        private TemplateEngine _templateEngine = null;
        private Dictionary<string, object> _viewData = new Dictionary<string, object>();
        private Dictionary<string, object> _appData;

        /// <summary>
        /// Both the engine and Request must be set first, or a NullReferenceException is thrown. It
        /// passes the names the route resolved, so the engine can choose what to render.
        /// </summary>
        public void Init()
        {
            _templateEngine.Request = Request;
            _templateEngine.Response = Response;
            _templateEngine.Module = Request.Module;
            _templateEngine.Controller = Request.Controller;
            _templateEngine.Action = Request.Action;
        }

        public virtual void Load()
        {

        }

        public virtual void Unload()
        {

        }

        public HttpRequest Request
        {
            get { return _request; }
            set { _request = value; }
        }

        public HttpResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }

        public TemplateEngine TemplateEngine
        {
            set { _templateEngine = value; }
        }

        public Dictionary<string, object> ViewData
        {
            get { return _viewData; }
        }

        public Dictionary<string, object> Data
        {
            get { return _appData; }
            set { _appData = value; }
        }

        /// <summary>
        /// Gives the controller's dictionary to the engine by reference, replacing the engine's
        /// own. Any later ViewData change shows up in the next render.
        /// </summary>
        public string View()
        {
            _templateEngine.ViewData = _viewData;

            return _templateEngine.Render();
        }
    }
}
