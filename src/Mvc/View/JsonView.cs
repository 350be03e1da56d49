/*
 * View that stores one object under a given key and renders the whole ViewData dictionary as a
 * JSON object. For example, the name "user" gives {"user":...}. ToString renders as well.
 */
using System.Web.Script.Serialization;

namespace Mvc.View
{
    public class JsonView : TemplateEngine
    {
        public JsonView(object obj, string name)
        {
            ViewData[name] = obj;
        }

        public override string Render()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(ViewData);
        }

        public override string ToString()
        {
            return Render();
        }
    }
}
