/*
 * Collects startup and shutdown delegates for one container and runs them in phases. Execute calls
 * every type registration and then every initialize script, each list in the order it was added.
 * Dispose calls the shutdown scripts in the order they were added. Every delegate gets the same
 * container passed to the constructor, so initialize scripts can use what the registrations put
 * there.
 */
using System;
using System.Collections.Generic;
using Elnolin.InversionOfControl;

namespace Elnolin.AppConfiguration
{
    public class AppBuilder : IAppBuilder, IDisposable
    {
        private readonly IIoC _ioc;
        /// <summary>
        /// Plain lists keep insertion order and accept duplicates, so a delegate added twice runs
        /// twice.
        /// </summary>
        private readonly List<Action<IIoC>> _typeRegistrations;
        private readonly List<Action<IIoC>> _initializeScripts;
        private readonly List<Action<IIoC>> _shutDownScripts;

        public AppBuilder(IIoC ioc)
        {
            if (ioc == null)
            {
                throw new ArgumentNullException(nameof(ioc));
            }

            _ioc = ioc;
            _typeRegistrations = new List<Action<IIoC>>();
            _initializeScripts = new List<Action<IIoC>>();
            _shutDownScripts = new List<Action<IIoC>>();
        }

        public void AddInitializeScript(Action<IIoC> initializeScript)
        {
            if (initializeScript == null)
            {
                throw new ArgumentNullException(nameof(initializeScript));
            }
            _initializeScripts.Add(initializeScript);
        }

        public void AddTypeRegistration(Action<IIoC> typeRegistration)
        {
            if (typeRegistration == null)
            {
                throw new ArgumentNullException(nameof(typeRegistration));
            }
            _typeRegistrations.Add(typeRegistration);
        }

        public void AddShutDownScript(Action<IIoC> shutDownScript)
        {
            if (shutDownScript == null)
            {
                throw new ArgumentNullException(nameof(shutDownScript));
            }
            _shutDownScripts.Add(shutDownScript);
        }

        /// <summary>
        /// An exception from any delegate ends the loop and skips the delegates after it. A second
        /// call to Execute runs every delegate again.
        /// </summary>
        public void Execute()
        {
            foreach (Action<IIoC> typeRegistration in _typeRegistrations)
            {
                typeRegistration(_ioc);
            }

            foreach (Action<IIoC> initializeScript in _initializeScripts)
            {
                initializeScript(_ioc);
            }
        }

        /// <summary>
        /// Shutdown scripts run in the order they were added, not reversed, and only when the
        /// builder is disposed.
        /// </summary>
        public void Dispose()
        {
            foreach (Action<IIoC> shutDownScript in _shutDownScripts)
            {
                shutDownScript(_ioc);
            }
        }
    }
}
