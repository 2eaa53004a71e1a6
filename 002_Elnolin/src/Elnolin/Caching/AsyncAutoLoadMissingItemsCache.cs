using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    /// <summary>
    ///     Provides an asynchronous cache decorator that automatically loads missing items from an
    ///     <see cref="IAsyncItemLoader{TKey,TValue}" />.
    /// </summary>
    public class AsyncAutoLoadMissingItemsCache<TKey, TValue> : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        private readonly IAsyncCache<TKey, CacheItem<TValue>> _baseCache;
        private readonly IAsyncItemLoader<TKey, TValue> _itemLoader;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AsyncAutoLoadMissingItemsCache{TKey,TValue}" /> class.
        /// </summary>
        /// <param name="baseCache">The base cache.</param>
        /// <param name="itemLoader">The item loader.</param>
        /// <exception cref="System.ArgumentNullException">
        ///     baseCache
        ///     or
        ///     itemLoader
        /// </exception>
        public AsyncAutoLoadMissingItemsCache(IAsyncCache<TKey, CacheItem<TValue>> baseCache, IAsyncItemLoader<TKey, TValue> itemLoader)
        {
            if (baseCache == null)
                throw new ArgumentNullException("baseCache");
            if (itemLoader == null)
                throw new ArgumentNullException("itemLoader");
            _baseCache = baseCache;
            _itemLoader = itemLoader;
            AutoLoadChunkSize = 100;
        }

        /// <summary>
        ///     Gets or sets the size of the chunk for auto loading missing items at
        /// once using the item loader.
        /// </summary>
        public int AutoLoadChunkSize { get; set; }

        /// <summary>
        ///     Returns whether this cache contains an item under <paramref name="key" />.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public Task<bool> ContainsAsync(TKey key)
        {
            return _baseCache.ContainsAsync(key);
        }

        /// <summary>
        ///     Gets the item specified by <paramref name="key" />. If the item is missing, it is loaded.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public async Task<TValue> GetAsync(TKey key)
        {
            CacheItem<TValue> item = await _baseCache.GetAsync(key);
            if (item == null)
            {
                TValue value = (await _itemLoader.LoadItemsAsync(new List<TKey> { key }))[key];
                await _baseCache.SetAsync(key, new CacheItem<TValue> { Value = value });
                return value;
            }
            return item.Value;
        }

        /// <summary>
        ///     Gets the items specified by <paramref name="keys" />. If items are missing, they are loaded.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns></returns>
        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            Dictionary<TKey, TValue> dict = keys.ToDictionary(x => x, x => default(TValue));
            Dictionary<TKey, CacheItem<TValue>> cachedItems = await _baseCache.GetAsync(keys);
            var missingKeys = new List<TKey>();
            foreach (TKey key in keys)
            {
                CacheItem<TValue> item;
                if (cachedItems != null && cachedItems.TryGetValue(key, out item) && item != null)
                    dict[key] = item.Value;
                else
                    missingKeys.Add(key);
            }
            for (int i = 0; i < missingKeys.Count; i += AutoLoadChunkSize)
            {
                List<TKey> chunk = missingKeys.GetRange(i, Math.Min(AutoLoadChunkSize, missingKeys.Count - i));
                Dictionary<TKey, TValue> loadedValues = await _itemLoader.LoadItemsAsync(chunk);
                foreach (KeyValuePair<TKey, TValue> pair in loadedValues)
                {
                    dict[pair.Key] = pair.Value;
                }
                await SetAsync(loadedValues);
            }
            return dict;
        }

        /// <summary>
        ///     Clears this cache.
        /// </summary>
        public Task ClearAsync()
        {
            return _baseCache.ClearAsync();
        }

        /// <summary>
        ///     Removes the item specified by <paramref name="key" /> from this cache.
        /// </summary>
        /// <param name="key">The key.</param>
        public Task RemoveAsync(TKey key)
        {
            return _baseCache.RemoveAsync(key);
        }

        /// <summary>
        ///     Removes the items specified by <paramref name="keys" /> from this cache.
        /// </summary>
        /// <param name="keys">The keys.</param>
        public Task RemoveAsync(List<TKey> keys)
        {
            return _baseCache.RemoveAsync(keys);
        }

        /// <summary>
        ///     Sets the specified item in this cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public Task SetAsync(TKey key, TValue value)
        {
            return _baseCache.SetAsync(key, new CacheItem<TValue> { Value = value });
        }

        /// <summary>
        ///     Sets the specified items in this cache.
        /// </summary>
        /// <param name="values">The values.</param>
        public Task SetAsync(Dictionary<TKey, TValue> values)
        {
            return _baseCache.SetAsync(values.ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value }));
        }
    }
}
