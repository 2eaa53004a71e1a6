using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Typhon.PluginHost.Caching
{
    /// <summary>
    /// Base of the caches that map what a key stands for once and keep it.
    /// </summary>
    public abstract class CacheBase<TKey, TValue>
    {
        protected readonly Dictionary<TKey, TValue> _contractsCache = new Dictionary<TKey, TValue>();

        protected abstract TValue Map(TKey key);

        protected TValue MapAndGetMembers(TKey key)
        {
            if (!_contractsCache.TryGetValue(key, out var value))
            {
                _contractsCache[key] = value = Map(key);
            }

            return value;
        }

        /// <summary>
        /// Maps every type of the assembly that is a key.
        /// </summary>
        protected void Initialize(Assembly assembly)
        {
            foreach (var key in assembly.GetTypes().OfType<TKey>())
            {
                MapAndGetMembers(key);
            }
        }
    }
}
