/*
 * Exception whose message names the controller that could not be loaded and says to check the
 * application namespace.
 */
using System;


namespace Mvc.Exception
{
    public class ControllerNotFoundException : System.Exception
    {
        public ControllerNotFoundException(string controllerName)
            : base("Unable to load controller \"" + controllerName + "\" check that you have a valid controller and your application namespace is correct")
        {
        }
    }
}
