using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Elnolin.InversionOfControl
{
    /// <summary>
    /// Simple ioc extensions.
    /// </summary>
    public static class IoCExtensions
    {
        /// <summary>
        /// Gets all instances of a given service type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ioc"></param>
        /// <returns></returns>
        public static List<T> GetAll<T>(this IIoC ioc) where T : class
        {
            // Cast throws InvalidCastException if any resolved instance is not a T.
            return ioc.GetAll(typeof(T)).Cast<T>().ToList();
        }

        /// <summary>
        /// Gets all instances of a given base type.
        /// </summary>
        /// <param name="ioc"></param>
        /// <param name="baseType"></param>
        /// <returns></returns>
        public static List<object> GetAll(this IIoC ioc, Type baseType)
        {
            var baseTypeInfo = baseType.GetTypeInfo();
            // Resolves one instance per registered service type assignable to the base type, in
            // the order the container lists the types.
            return
                ioc.GetRegisteredServiceTypes()
                    .Where(t => baseTypeInfo.IsAssignableFrom(t.GetTypeInfo()))
                    .Select(ioc.Get)
                    .ToList();
        }
    }
}
