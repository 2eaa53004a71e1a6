/*
 * Reflection helpers. One checks for a declared parameterless constructor. The other builds an
 * instance through the current container when the type is registered there, and through Activator
 * otherwise.
 */
using Elnolin.InversionOfControl;
using System;
using System.Linq;
using System.Reflection;

namespace Elnolin.Extension {
    public static class TypeExtension {
        public static bool HasParameterlessConstructor(this Type type) {
            return type.GetTypeInfo().DeclaredConstructors.Any(x => x.GetParameters().Length == 0);
        }

        public static object CreateInstance(this Type type) {
            return IoC.Current.IsRegistered(type) == true ? IoC.Current.Get(type) : Activator.CreateInstance(type);
        }
    }
}
