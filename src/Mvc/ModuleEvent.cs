/*
 * Bundles the request, response, shared application data and template engine into one object that
 * is passed to Module.Load. A module can then inspect the request or adjust the engine. All four
 * are plain settable slots with no initial value, so each is null until its creator assigns it.
 */
using System.Web;
using System.Collections.Generic;
using Mvc.Http;
using Mvc.View;
using HttpRequest = Mvc.Http.HttpRequest;

namespace Mvc
{
    public class ModuleEvent
    {
        private HttpRequest _request;
        private HttpResponse _response;
        private Dictionary<string, object> _appData;
        private TemplateEngine _templateEngine = null;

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

        public Dictionary<string, object> Data
        {
            get { return _appData; }
            set { _appData = value; }
        }

       
        public TemplateEngine TemplateEngine
        {
            get { return _templateEngine; }
            set { _templateEngine = value; }
        }
    }
}
