namespace Elnolin.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// A cache used to store and/or read data from multiple cache sources.
    /// Useful when having a local cache of any sort, telling the cache to
    /// 'temporarily' store the data if not found in the primary cache.
    /// </summary>
    /// <typeparam name="TKey">The cache key type.</typeparam>
    /// <typeparam name="TValue">The cache value type.</typeparam>
    public partial class AsyncMultiPathCache<TKey, TValue> : IAsyncCache<TKey, TValue>,
        IAsyncReadOnlyCache<TKey, TValue>
    {
        private readonly List<IAsyncCache<TKey, CacheItem<TValue>>> caches;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncMultiPathCache{TKey, TValue}"/> class.
        /// </summary>
        /// <param name="caches">The caches to use.</param>
        /// <exception cref="System.ArgumentNullException">Throws an <see cref="ArgumentNullException"/> if <paramref name="caches"/> is null.</exception>
        /// <exception cref="System.ArgumentException">Throws an <see cref="ArgumentException"/> if <paramref name="caches"/> is empty or any of its caches are null.</exception>
        public AsyncMultiPathCache(List<IAsyncCache<TKey, CacheItem<TValue>>> caches)
        {
            if (caches == null)
            {
                throw new ArgumentNullException("caches");
            }

            if (caches.Count == 0)
            {
                throw new ArgumentException(
                    "The caches collection contains zero elements. At least 1 element must be supplied.",
                    "caches");
            }

            if (caches.Any(x => x == null))
            {
                throw new ArgumentException(
                    "The caches collection contains one or more null elements. None are allowed to be null.",
                    "caches");
            }

            this.caches = caches;
            this.PullItemsUpInCacheList = true;
        }

        #region Implemented properties

        /// <summary>
        /// Gets or sets a value indicating whether all items are to be pulled up
        /// to all the internal caches (in a queued order) or only to the missing
        /// caches.
        /// </summary>
        public bool PullItemsUpInCacheList { get; set; }

        #endregion

        #region Implemented Methods

        /// <summary>
        /// Determines whether the cache contains a specific entry.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <returns>
        /// True if the cache contains the entry, otherwise false.
        /// </returns>
        public async Task<bool> ContainsAsync(TKey key)
        {
            for (var i = 0; i < this.caches.Count; i++)
            {
                var cache = this.caches[i];
                if (await cache.ContainsAsync(key))
                {
                    if (i != 0 && this.PullItemsUpInCacheList)
                    {
                        var resultingData = await cache.GetAsync(key);
                        await this.HandleMissingItems(new Dictionary<TKey, CacheItem<TValue>>() { { key, resultingData } }, i);
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets a cache entry asynchronously.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <returns>
        /// A task representing the asynchronous operation. The value under the task contains
        /// the cached object.
        /// </returns>
        public async Task<TValue> GetAsync(TKey key)
        {
            for (var i = 0; i < this.caches.Count; i++)
            {
                var cache = this.caches[i];
                var value = (await cache.GetAsync(key));
                if (value != null)
                {
                    if (i != 0 && this.PullItemsUpInCacheList)
                    {
                        await this.HandleMissingItems(new Dictionary<TKey, CacheItem<TValue>>() { { key, value } }, i);
                    }

                    return value.Value;
                }
            }

            return default(TValue);
        }

        /// <summary>
        /// Gets a number of cache entries asynchronously.
        /// </summary>
        /// <param name="keys">The cache key.</param>
        /// <returns>
        /// A task representing the asynchronous operation. The value under the task contains
        /// the cached objects if found. Entries that couldn't be found won't be included into
        /// the result.
        /// </returns>
        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            var found = new Dictionary<TKey, TValue>();
            var notFound = new Dictionary<TKey, CacheItem<TValue>>();
            var toLookup = new List<TKey>(keys);

            // Gets all data from all caches
            for (var i = 0; i < this.caches.Count; i++)
            {
                var cache = this.caches[i];
                var result = await cache.GetAsync(toLookup);

                var hits = result.Where(x => x.Value != null).ToList();

                foreach (var kvp in hits)
                {
                    found[kvp.Key] = kvp.Value.Value;
                    toLookup.Remove(kvp.Key);
                    if (toLookup.Count == 0)
                    {
                        break;
                    }
                }

                if (i != 0 && this.PullItemsUpInCacheList)
                {
                    if (hits.Count > 0)
                    {
                        await this.HandleMissingItems(hits.ToDictionary(x => x.Key, x => x.Value), i);
                    }
                }

                if (toLookup.Count == 0)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// Clears the cache asynchronously.
        /// </summary>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public async Task ClearAsync()
        {
            foreach (var cache in this.caches)
            {
                await cache.ClearAsync();
            }
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key to remove.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public async Task RemoveAsync(TKey key)
        {
            foreach (var cache in this.caches)
            {
                await cache.RemoveAsync(key);
            }
        }

        /// <summary>
        /// Removes the specified keys.
        /// </summary>
        /// <param name="keys">The keys to remove.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public async Task RemoveAsync(List<TKey> keys)
        {
            foreach (var cache in this.caches)
            {
                await cache.RemoveAsync(keys);
            }
        }

        /// <summary>
        /// Sets the specified value under cache.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="value">The value to cache.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public async Task SetAsync(TKey key, TValue value)
        {
            foreach (var cache in this.caches)
            {
                await cache.SetAsync(key, new CacheItem<TValue> { Value = value });
            }
        }

        /// <summary>
        /// Sets the specified values under cache.
        /// </summary>
        /// <param name="values">The cache keys and values.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public async Task SetAsync(Dictionary<TKey, TValue> values)
        {
            var cacheItems = values.ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value });
            foreach (var cache in this.caches)
            {
                await cache.SetAsync(cacheItems);
            }
        }

        /// <summary>
        /// Handles missing items and puts them into caches that are lower in the cache lookup stack.
        /// Doesn't execute if inserting is disabled.
        /// </summary>
        /// <param name="values">The values to insert.</param>
        /// <param name="cacheIndex">The cache index.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        internal async Task HandleMissingItems(Dictionary<TKey, CacheItem<TValue>> values, int cacheIndex)
        {
            if (!this.PullItemsUpInCacheList)
            {
                return;
            }
            cacheIndex--;
            while (cacheIndex >= 0)
            {
                await this.caches[cacheIndex].SetAsync(values);
                cacheIndex--;
            }
        }

        #endregion
    }
}
