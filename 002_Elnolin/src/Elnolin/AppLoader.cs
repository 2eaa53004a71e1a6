using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Elnolin.Aspects;
using Elnolin.InversionOfControl;

namespace Elnolin
{
    public class AppLoader
    {
        /// <summary>
        /// Leaves IoC.Current unchanged.
        /// </summary>
        public AppLoader()
        {
        }

        /// <summary>
        /// Replaces the shared IoC.Current that every module is later initialized with.
        /// </summary>
        public AppLoader(IIoC ioC)
        {
            IoC.Current = ioC;
        }

        /// <summary>
        ///     The main class loader
        ///     - Scan the now loaded assemblies and locates all classes that implement the IIoCModule interface
        ///     - Initializes all classes implementing IIoCModule
        ///     - Each of the instantiated types (IIoCModule classes) are expected to register all their needed InversionOfControl
        ///     types
        ///     - This scheme makes it possible to modularize the creation of InversionOfControl types instead of creating a large
        ///     IIoC-container
        /// </summary>
        public void Load(IEnumerable<Assembly> orderedAssemblies)
        {
            IEnumerable<Type> iocModuleTypes;
            LoadTypesFromAssemblies(orderedAssemblies, out iocModuleTypes);

            InitializeIoCModules(iocModuleTypes);
        }

        private void LoadTypesFromAssemblies(IEnumerable<Assembly> assemblies, out IEnumerable<Type> iocModuleTypes)
        {
            // Modules are gathered assembly by assembly in the given order, and initialized in
            // that order.
            iocModuleTypes = new List<Type>();
            var iocModuleTypeInfo = typeof(IIoCModule).GetTypeInfo();
            foreach (var assembly in assemblies)
            {
                var assemblyTypes = assembly.DefinedTypes;
                // Only concrete classes qualify, because each one is instantiated directly.
                var iocModules = assemblyTypes.Where
                    (t => iocModuleTypeInfo.IsAssignableFrom(t)
                          && t.IsClass
                          && !t.IsAbstract)
                    .Select(t => t.AsType());

                ((List<Type>) iocModuleTypes).AddRange(iocModules);
            }
        }

        internal void InitializeIoCModules(IEnumerable<Type> iocModuleTypes)
        {
            foreach (var iocModuleType in iocModuleTypes)
            {
                // Needs a public parameterless constructor; otherwise CreateInstance throws and
                // the remaining modules are not initialized.
                var iocModule = (IIoCModule) Activator.CreateInstance(iocModuleType);
                iocModule.Initialize(IoC.Current);
            }
        }
    }
}
