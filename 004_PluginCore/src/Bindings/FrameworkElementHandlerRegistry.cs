/*
 * Collects handler types and applies them to elements. If an element's DataContext is null, Apply
 * attaches a one-shot DataContextChanged handler that runs Apply again once the DataContext
 * becomes non-null. It then creates a new instance of each registered type, in registration order,
 * and calls Handle on that instance.
 */
namespace Bindings
{
    using Norviren.Typhon.NorneDor.Infrastructure;
    using Elnolin.InversionOfControl;
    using ValueConverters;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public class FrameworkElementHandlerRegistry : IFrameworkElementHandlerRegistry, IInitializable
    {
        /// <summary>
        /// Duplicates are not filtered, so a type registered twice gets two handler instances on
        /// each Apply.
        /// </summary>
        private readonly List<Type> _bindingTypes = new List<Type>();
        public FrameworkElementHandlerRegistry(IIoC ioc)
        {
        }

        private readonly object _syncRoot;

        public void Register<T>()
            where T : IFrameworkElementHandler
        {
            _bindingTypes.Add(typeof(T));
        }

        public void Apply(FrameworkElement frameworkElement)
        {
            if (frameworkElement.DataContext == null)
            {
                DependencyPropertyChangedEventHandler action = null;

                // This self-referencing handler removes itself only after a non-null DataContext
                // arrives, so changes to null leave it attached.
                action = (sender, args) =>
                {
                    if (frameworkElement.DataContext != null)
                    {
                        frameworkElement.DataContextChanged -= action;
                        Apply(frameworkElement);
                    }
                };

                frameworkElement.DataContextChanged += action;
            }
            else
            {
                foreach (Type dependency in _bindingTypes)
                {
                    // A new instance is created for each element on every Apply, so any
                    // per-instance state, such as a binder's subscription, belongs to that element
                    // alone; the type needs a public parameterless constructor.
                    var handler = Activator.CreateInstance(dependency) as IFrameworkElementHandler;
                    handler.Handle(frameworkElement);
                }
            }
        }

        public void Initialize()
        {

        }

    }
}
