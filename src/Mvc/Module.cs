/*
 * Base for module classes. Load receives a ModuleEvent and does nothing unless overridden.
 */
using Mvc.Http;
using Mvc.View;

namespace Mvc
{
    public abstract class Module
    {
        public virtual void Load(ModuleEvent e)
        {

        }
    }
}
