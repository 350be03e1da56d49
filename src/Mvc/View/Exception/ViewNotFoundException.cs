/*
 * Exception whose message names the template path that was not found, as TemplateView builds it.
 */
using System;


namespace Mvc.View.Exception
{
    public class ViewNotFoundException : System.Exception
    {
        public ViewNotFoundException(string path)
            : base("The view \"" + path + "\" does not exist")
        {
        }
    }
}
