/*
 * Finds an attribute on a member and falls back to same-named properties declared on the declaring
 * type's interfaces.
 */
using System;
using System.Reflection;

namespace Elnolin.Extension
{
    public static class MemberInfoExtensions
    {
        public static T GetCustomAttributeMayFromInterface<T>(this MemberInfo memberInfo) where T : Attribute
        {
            var attribute = memberInfo.GetCustomAttribute<T>();
            if (attribute != null)
            {
                return attribute;
            }

            // The first interface with a matching attribute wins, in the order
            // ImplementedInterfaces returns them.
            foreach (var implementedInterface in memberInfo.DeclaringType.GetTypeInfo().ImplementedInterfaces)
            {
                var interfaceProperty = implementedInterface.GetTypeInfo().GetDeclaredProperty(memberInfo.Name);
                if (interfaceProperty != null)
                {
                    attribute = interfaceProperty.GetCustomAttribute<T>();
                    if (attribute != null)
                    {
                        return attribute;
                    }
                }
            }

            // Null when neither the member nor any matching interface property carries the
            // attribute.
            return default(T);
        }
    }
}
