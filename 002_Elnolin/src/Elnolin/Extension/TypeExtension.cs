using Elnolin.InversionOfControl;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Elnolin.Extension {
    public static class TypeExtension {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasParameterlessConstructor(this Type type) {
            return type.GetTypeInfo().DeclaredConstructors.Any(x => x.GetParameters().Length == 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object CreateInstance(this Type type) {
            return IoC.Current.IsRegistered(type) == true ? IoC.Current.Get(type) : Activator.CreateInstance(type);
        }
    }
}
