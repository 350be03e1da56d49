/*
 * Framework-level 404 page, built as an inline HTML string rather than through a template engine.
 */
using System;
using System.Web;

namespace Mvc
{
    public class ErrorController : Controller
    {
   
        public string NotFound()
        {
            string errorMsg = "<div style=\"font-family:Verdana;font-weight:normal;font-size: .7em;color:black;\">";
            errorMsg += "<h2 style=\"color:#3399CC;\">The resource cannot be found.</h2>";
            errorMsg += "<p>Description: HTTP 404. The resource you are looking for (or one of its dependencies) could have been removed, had its name changed, or is temporarily unavailable.  Please review the following URL and make sure that it is spelled correctly.</p>";
            // The URL is HTML-encoded before it goes into the markup, so a character such as <
            // appears as text.
            errorMsg += "<p>Requested URL: " + HttpUtility.HtmlEncode(Request.Url.AbsoluteUri) + "</p>";
            errorMsg += "<p><hr/></p>";
            errorMsg += "<p><b>Version Information:</b> TinyMVC Framework Version:1.0";
            errorMsg += "</div>";
            // Clearing first discards any output already buffered, and the status is set after
            // that.
            Response.Clear();
            Response.StatusCode = 404;

            return errorMsg;
        }
    }
}
