/*
 * Exception for module errors that passes its message straight to the base class.
 */
using System;

namespace Mvc.Exception
{
    public class ModuleException : System.Exception
    {
        public ModuleException(string message) : base(message)
        {
        }
    }
}
