/*
 * Default application module, whose Load override does nothing with the event.
 */
using Mvc;
using Mvc.View;

namespace TinyMVC.Application.Default
{
    public class Module : Mvc.Module
    {
        public override void Load(ModuleEvent e)
        {
           
        }
    }
}
