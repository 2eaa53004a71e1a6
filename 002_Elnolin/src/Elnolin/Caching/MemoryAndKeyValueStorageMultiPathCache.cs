/*
 * Builds a two-level asynchronous cache of CacheItem-wrapped values and hands it to the
 * AsyncMultiPathCache base. The levels are an in-memory cache and a key-value storage cache that
 * uses the given client and hash id provider.
 */
using System.Collections.Generic;

namespace Elnolin.Caching
{
    public class MemoryAndKeyValueStorageMultiPathCache<TKey, TValue> : AsyncMultiPathCache<TKey, TValue>
    {
        public MemoryAndKeyValueStorageMultiPathCache(IKeyValueStorageClient keyValueStorageClient, IKeyValueStorageHashIdProvider keyValueStorageHashIdProvider)
            : base(GetCaches(keyValueStorageClient, keyValueStorageHashIdProvider))
        {
        }

        internal static List<IAsyncCache<TKey, CacheItem<TValue>>> GetCaches(IKeyValueStorageClient keyValueStorageClient, IKeyValueStorageHashIdProvider keyValueStorageHashIdProvider)
        {
            // The in-memory cache comes before the key-value storage cache, and the base receives
            // the caches in this list order.
            return new List<IAsyncCache<TKey, CacheItem<TValue>>>()
            {
                new InMemoryCache<TKey, CacheItem<TValue>>(),
                new KeyValueStorageCache<TKey, CacheItem<TValue>>(keyValueStorageClient, keyValueStorageHashIdProvider)
            };
        }
    }
}
