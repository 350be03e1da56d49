/*
 * Site controller whose actions each render their own template through View. Contactus also checks
 * a posted form.
 */
using System;
using Mvc;

namespace TinyMVC.Application.Default.Controllers
{
    public class IndexController : Controller
    {
        public string Index()
        {
            return View();
        }

        public string Training()
        {
            return View(); 
        }

        public string Prices()
        {
            return View();
        }

        public string About()
        {
            return View();
        }

        public string Contactus()
        {
            if (Request.IsPost)
            {
                string fullName = Request.Post("full_name");
                string email = Request.Post("email");
                string message = Request.Post("message");

                // Fields made only of whitespace pass this check. On a GET no message is set, so a
                // {@message} token in the template, if there is one, renders empty.
                if (String.IsNullOrEmpty(fullName) || String.IsNullOrEmpty(email) || String.IsNullOrEmpty(message))
                {
                    // These strings are markup, and the template receives them as written.
                    ViewData["message"] = "<p class='error'>All fields are required.</p>";
                }
                else
                {
                    ViewData["message"] = "<p class='success'>Thank you for your message. We will try to respond within 48 hours.</p>";
                }
            }

            return View();
        }
    }
}
