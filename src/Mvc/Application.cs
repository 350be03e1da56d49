/*
 * Dispatches one HTTP request. Routes are tried in order until one matches, and a URI-based route
 * is appended last. Three candidate controller type names are then tried in order: the requested
 * controller, the module's ErrorController and Mvc.ErrorController. For a candidate whose type
 * resolves, the module's Load hook runs first if the module defines a Module class. The controller
 * then receives the request, response, shared data and template engine. Init, Load, the action and
 * Unload are called on it, and the action's result is written to the response.
 */
using Microsoft.CSharp.RuntimeBinder;
using Mvc.Exception;
using Mvc.Http;
using Mvc.Route;
using Mvc.View;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;

namespace Mvc
{
    public class Application
    {
        /// <summary>
        /// When true, a missing controller type or a failing action throws instead of moving on to
        /// the next candidate.
        /// </summary>
        private bool _debugController = false;
        private List<string> _modules = new List<string>();
        private List<Route.Route> _routes = new List<Route.Route>();
        /// <summary>
        /// Handed by reference to the module event and to the controller, so values a module's Load
        /// stores are visible to the controller.
        /// </summary>
        private Dictionary<string, object> _appData = new Dictionary<string, object>();
        private TemplateEngine _templateEngine = null;

        public List<string> Module
        {
            get
            {
                return _modules;
            }
        }

        public List<Route.Route> Route
        {
            get
            {
                return _routes;
            }
        }

        public Dictionary<string, object> Data
        {
            get
            {
                return _appData;
            }
        }

        public TemplateEngine TemplateEngine
        {
            get
            {
                return _templateEngine;
            }
            set
            {
                _templateEngine = value;
            }
        }

        public bool DebugController
        {
            get
            {
                return _debugController;
            }
            set
            {
                _debugController = value;
            }
        }

        /// <summary>
        /// Returns null for unknown names, property accessors and other special-name methods. It
        /// also returns null for any method whose base definition is not declared on a Controller
        /// subclass, so members inherited from Controller itself or from object, such as ToString,
        /// cannot be invoked as actions.
        /// </summary>
        private static MethodInfo FindAction(Type controllerType, string name)
        {
            MethodInfo method = controllerType.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);

            if (method == null || method.IsSpecialName)
            {
                return null;
            }

            Type declaringType = method.GetBaseDefinition().DeclaringType;

            if (declaringType == null || !declaringType.IsSubclassOf(typeof(Controller)))
            {
                return null;
            }

            return method;
        }

        public void Dispatch(HttpContext context)
        {
            var request = new Mvc.Http.HttpRequest(context);
            var appNamespace = Assembly.GetExecutingAssembly().GetName().Name;

            // Added after the static routes, so it is only reached when none of them matched.
            Route.Add(new UriRoute(_modules));

            foreach (var route in Route)
            {
                route.Request = request;

                // The loop stops at the first route whose ExecuteRoute returns true, so earlier
                // routes take precedence.
                var match = route.ExecuteRoute();

                if (match == true)
                {
                    break;
                }
            }

            List<ControllerMetaData> meta = new List<ControllerMetaData>
            {
                new ControllerMetaData{
                    // For example, assembly "Site", module "Shop" and controller "Cart" give
                    // "Site.Application.Shop.Controllers.CartController".
                    Namespace = (appNamespace + ".Application." + request.Module  + ".Controllers." + request.Controller + "Controller"),
                    Module = request.Module,
                    Controller = request.Controller,
                    Action = request.Action
                },
                new ControllerMetaData{
                    Namespace = (appNamespace + ".Application." + request.Module  + ".Controllers.ErrorController"),
                    Module = request.Module,
                    Controller = "Error",
                    Action = "NotFound"
                },
                // Should never reach this point.
                new ControllerMetaData{
                    Namespace = ("Mvc.ErrorController"),
                    Controller = "Error",
                    Action = "NotFound"
                }
            };

            // The loop ends only through the break after a successful action or through an
            // exception. A candidate that resolves but whose action fails therefore leads on to
            // the next one.
            foreach (var controller in meta)
            {
                if (Type.GetType(controller.Namespace) != null)
                {
                    // This is an optional per-module class. Its Load receives a ModuleEvent before
                    // the controller is created.
                    string moduleNamespace = appNamespace + ".Application." + request.Module + ".Module";

                    if (Type.GetType(moduleNamespace) != null)
                    {
                        var moduleObject = Activator.CreateInstance(Type.GetType(moduleNamespace));

                        if (moduleObject is Module)
                        {
                            var moduleEvent = new ModuleEvent();

                            moduleEvent.Request = request;
                            moduleEvent.Response = context.Response;
                            moduleEvent.Data = _appData;
                            moduleEvent.TemplateEngine = _templateEngine;

                            MethodInfo method = moduleObject.GetType().GetMethod("Load");

                            method.Invoke(moduleObject, new object[] { moduleEvent });
                        }
                        else
                        {
                            throw new ModuleException("Module class \"" + moduleNamespace + "\" must inherit from Mvc.Module");
                        }
                    }

                    var controllerObject = Activator.CreateInstance(Type.GetType(controller.Namespace));

                    if (controllerObject is Controller)
                    {
                        // The request is overwritten with the candidate's names, so an error
                        // controller sees Controller "Error" and Action "NotFound". For the last
                        // candidate, Module becomes null.
                        request.Module = controller.Module;
                        request.Controller = controller.Controller;
                        request.Action = controller.Action;

                        // dynamic binds the properties and Init, Load and Unload at run time
                        // against the concrete controller type.
                        dynamic controllerClass = controllerObject;
                        dynamic actionMethod;

                        try
                        {
                            controllerClass.Request = request;
                            controllerClass.Response = context.Response;
                            controllerClass.Data = Data;
                            controllerClass.TemplateEngine = _templateEngine;
                            controllerClass.Init();
                            controllerClass.Load();
                            // A null result makes the following dynamic Invoke call throw, and
                            // control passes to the catch below.
                            actionMethod = FindAction(controllerObject.GetType(), request.Action);

                            var action = actionMethod.Invoke(controllerClass, null);

                            context.Response.Write(action);
                            // Unload runs only after the action's result has been written.
                            controllerClass.Unload();

                            break;
                        }

                        catch (System.Exception)
                        {
                            // With debugging off, the exception is swallowed and the next
                            // candidate is tried. With debugging on, any exception here, including
                            // one from Init or Load, is reported as ActionNotFoundException.
                            if (_debugController == true)
                            {
                                throw new ActionNotFoundException(controller.Action);
                            }
                        }
                    }
                    else
                    {
                        throw new System.Exception("The controller \"" + controller.Module + "\\" + controller.Controller + "\" does not inherit from Mvc.Controller");
                    }
                }
                else
                {
                    // Without debugging, an unresolvable type name is skipped, so a missing
                    // requested controller falls back to the module's ErrorController.
                    if (_debugController == true)
                    {
                        throw new ControllerNotFoundException(controller.Controller);
                    }
                }
            }
        }
    }
}
