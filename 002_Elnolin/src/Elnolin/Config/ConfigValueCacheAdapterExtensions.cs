/*
 * Helpers that take the type name and property name for IConfigValueCacheAdapter.TryGetValue from
 * a lambda or from the calling member, so a config property can read its own stored value. The
 * GetValueOrFallbackToDefault overloads return the supplied default whenever the adapter reports
 * no usable value.
 */
using System;
using System.Linq.Expressions;

namespace Elnolin.Config
{
    public static class ConfigValueCacheAdapterExtensions
    {
        public static bool TryGetValue<TConfig, TValue>(this IConfigValueCacheAdapter configValueCacheAdapter, Expression<Func<TConfig, TValue>> propertyExpression, out TValue value)
        {
            // Only a direct member access such as c => c.Timeout is accepted. A body wrapped in a
            // conversion, for example boxing to object, is not a MemberExpression and throws.
            var memberExpression = propertyExpression.Body as MemberExpression;

            if (memberExpression == null)
            {
                throw new ArgumentException("'propertyExpression' was not recognized as access to a property");
            }

            // Only the simple type name is passed, so same-named types in different namespaces
            // share keys.
            return configValueCacheAdapter.TryGetValue(typeof(TConfig).Name, memberExpression.Member.Name, out value);
        }

        /// <summary>
        /// CallerMemberName fills configValueName with the caller's name, so a Timeout property
        /// getter passes "Timeout".
        /// </summary>
        public static TValue GetValueOrFallbackToDefault<TConfig, TValue>(this IConfigValueCacheAdapter configValueCacheAdapter, TValue defaultValue, [System.Runtime.CompilerServices.CallerMemberName] string configValueName = "")
        {
            return GetValueOrFallbackToDefault<TValue>(configValueCacheAdapter, typeof(TConfig), defaultValue, configValueName);
        }

        public static TValue GetValueOrFallbackToDefault<TValue>(this IConfigValueCacheAdapter configValueCacheAdapter, Type configType, TValue defaultValue, [System.Runtime.CompilerServices.CallerMemberName] string configValueName = "")
        {
            TValue value;

            if (configValueCacheAdapter.TryGetValue(configType.Name, configValueName, out value))
            {
                return value;
            }

            return defaultValue;
        }
    }
}
