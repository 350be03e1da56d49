/*
 * Application 404 action. It sets the status code, then renders its template through the
 * controller's engine.
 */
using System.Web;
using Mvc;


namespace TinyMVC.Application.Default.Controllers
{
    public class ErrorController : Controller
    {
        public string NotFound()
        {
            Response.StatusCode = 404;

            return View();
        }
    }
}
