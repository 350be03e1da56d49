/*
 * Exception whose message quotes the missing action's name.
 */
using System;


namespace Mvc.Exception
{
    public class ActionNotFoundException : System.Exception
    {
        public ActionNotFoundException(string actionName)
            : base("Action \"" + actionName + "\" does not exist")
        {
        }
    }
}
