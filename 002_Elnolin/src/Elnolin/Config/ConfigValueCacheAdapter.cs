/*
 * Stores and reads configuration values as strings in an IConfigValueCache, under keys the key
 * generator builds from a type name and a property name. Conversion to and from string goes
 * through an IStringValueConverter<T> resolved from the IoC container on each call. If no
 * converter is registered, InvalidOperationException is thrown. Reads return false instead of
 * throwing when the key is absent, the stored string is null, or parsing fails.
 */
using System;
using Elnolin.Caching;
using Elnolin.Converters;
using Elnolin.InversionOfControl;

namespace Elnolin.Config
{
    public class ConfigValueCacheAdapter : IConfigValueCacheAdapter
    {
        private readonly IConfigValueCache configValueCache;
        private readonly IIoC ioc;
        private readonly IConfigValueCacheKeyGenerator configValueCacheKeyGenerator;

        public ConfigValueCacheAdapter(IIoC ioc, IConfigValueCache configValueCache, IConfigValueCacheKeyGenerator configValueCacheKeyGenerator)
        {
            if (ioc == null) { throw new ArgumentNullException("ioc"); }
            if (configValueCache == null) { throw new ArgumentNullException("configValueCache"); }
            if (configValueCacheKeyGenerator == null) { throw new ArgumentNullException("configValueCacheKeyGenerator"); }
            this.ioc = ioc;
            this.configValueCache = configValueCache;
            this.configValueCacheKeyGenerator = configValueCacheKeyGenerator;
        }

        public void SetValue<T>(string typeName, string propertyName, T value)
        {
            // The converter check runs before a key is generated or the cache is written, so a
            // missing converter leaves the cache unchanged.
            if (!ioc.IsRegistered<IStringValueConverter<T>>())
            {
                throw new InvalidOperationException(string.Format("String value converter for type '{0}' is not registered in inversion of control container.", typeof(T).Name));
            }

            var stringValueConverter = ioc.Get<IStringValueConverter<T>>();

            var serializedValue = stringValueConverter.ToString(value);
            var cacheKey = configValueCacheKeyGenerator.Generate(typeName, propertyName);

            configValueCache.Set(cacheKey, serializedValue);
        }

        public bool TryGetValue<T>(string typeName, string propertyName, out T value)
        {
            // Setting value first gives every early false return a defined out value of
            // default(T).
            value = default(T);

            var cacheKey = configValueCacheKeyGenerator.Generate(typeName, propertyName);

            // Misses return before the converter lookup, so an unregistered converter throws only
            // when there is a stored non-null string to parse.
            if (!configValueCache.Contains(cacheKey))
            {
                return false;
            }

            var serializedValue = configValueCache.Get(cacheKey);

            if (serializedValue == null)
            {
                return false;
            }

            if (!ioc.IsRegistered<IStringValueConverter<T>>())
            {
                throw new InvalidOperationException(string.Format("String value converter for type '{0}' is not registered in inversion of control container.", typeof(T).Name));
            }

            var stringValueConverter = ioc.Get<IStringValueConverter<T>>();

            // The converter's result becomes the method's result, and value holds whatever the
            // converter wrote, even on failure.
            return stringValueConverter.TryParse(serializedValue, out value);
        }
    }
}
