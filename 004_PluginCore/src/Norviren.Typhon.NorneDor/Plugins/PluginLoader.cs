using System;
using System.Collections.Generic;
using System.Reflection;
using Elnolin;
using Elnolin.InversionOfControl;

namespace Norviren.Typhon.NorneDor.Plugins
{
    /// <summary>
    /// Handles the loading of plugins into the host.
    /// </summary>
    public class PluginLoader
    {
        private readonly AppLoader _appLoader;

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginLoader"/> class.
        /// </summary>
        public PluginLoader()
        {
            _appLoader = new AppLoader();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginLoader"/> class.
        /// </summary>
        /// <param name="ioC">The IoC container.</param>
        public PluginLoader(IIoC ioC)
        {
            _appLoader = new AppLoader(ioC);
        }

        /// <summary>
        /// Loads the plugins in the specifed assemblies.
        /// </summary>
        /// <param name="orderedAssemblies">The assemblies that are checked for plugins.</param>
        public void Load(IEnumerable<Assembly> orderedAssemblies)
        {
            _appLoader.Load(orderedAssemblies);
        }

        /// <summary>
        /// Extracts the types from the specified assemblies.
        /// </summary>
        /// <param name="assemblies">The assemblies that are to be checked for compatible types.</param>
        /// <param name="iocModuleTypes">Returns the <see cref="IIoCRegistration"/> types.</param>
        private void LoadTypesFromAssemblies(IEnumerable<Assembly> assemblies, out IEnumerable<Type> iocModuleTypes)
        {
            iocModuleTypes = new List<Type>();
        }

        /// <summary>
        /// Initializes the IoC modules and applies the registrations.
        /// </summary>
        /// <param name="iocModuleTypes">The IoC module types.</param>
        internal void InitializeIoCModules(IEnumerable<Type> iocModuleTypes)
        {
        }
        
        /// <summary>
        /// Extracts the type from a <see cref="TypeInfo"/>.
        /// </summary>
        /// <param name="t">Type to extract</param>
        /// <returns><see cref="Type"/></returns>
        private static Type ToType(TypeInfo t) => t.AsType();
    }
}
