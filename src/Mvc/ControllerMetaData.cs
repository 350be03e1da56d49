/*
 * Holds a namespace, module, controller and action name together as plain settable strings with no
 * checks. Each one is null until assigned.
 */
using System;

namespace Mvc
{
    public class ControllerMetaData
    {
        private string _namespace;
        private string _module;
        private string _controller;
        private string _action;

        public string Namespace
        {
            get { return _namespace; }
            set { _namespace = value; }
        }

        public string Module
        {
            get { return _module; }
            set { _module = value; }
        }

        public string Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }
    }
}
