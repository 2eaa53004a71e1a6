/*
 * Wraps a cache of CacheItem wrappers so that keys missing from it are loaded through an
 * IItemLoader and written back, giving read-through reads. Values are kept inside CacheItem so
 * that a cached null or default value can be told apart from a missing entry, which the base cache
 * reports as a null item. Single-key Get loads one key. List Get queries the base cache once, then
 * loads the misses in chunks of AutoLoadChunkSize and stores each chunk before loading the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elnolin.Caching
{
    public class AutoLoadMissingItemsCache<TKey, TValue> : ICache<TKey, TValue>
    {
        private readonly ICache<TKey, CacheItem<TValue>> baseCache;
        private readonly IItemLoader<TKey, TValue> itemLoader;

        public AutoLoadMissingItemsCache(ICache<TKey, CacheItem<TValue>> baseCache, IItemLoader<TKey, TValue> itemLoader)
        {
            if (baseCache == null) { throw new ArgumentNullException("baseCache"); }
            if (itemLoader == null) { throw new ArgumentNullException("itemLoader"); }
            this.baseCache = baseCache;
            this.itemLoader = itemLoader;
            AutoLoadChunkSize = 100;
        }

        #region ICache<TKey, TValue> Members

        /// <summary>
        /// How many values to load at a time in Get(List of keys) method
        /// </summary>
        public int AutoLoadChunkSize { get; set; }

        public bool Contains(TKey key)
        {
            return baseCache.Contains(key);
        }

        public TValue Get(TKey key)
        {
            // A null item is a miss. A non-null item is a hit even when its Value is null or
            // default.
            var cacheItem = baseCache.Get(key);
            if (cacheItem != null)
            {
                return cacheItem.Value;
            }

            var notFound = new List<TKey> { key };
            // The loader must return an entry for the key, because newValue[key] throws
            // KeyNotFoundException otherwise.
            var newValue = itemLoader.LoadItems(notFound);
            Set(key, newValue[key]);
            return newValue[key];
        }

        public Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            // Every requested key is pre-filled with default, so a key the loader does not return
            // still appears in the result as default(TValue). A key repeated in the list makes
            // ToDictionary throw.
            var results = keys.ToDictionary(x => x, x => default(TValue));
            
            var cacheWithStatus = baseCache.Get(keys);

            // determine cache missing keys
            var notInCache = new List<TKey>();
            foreach (var item in cacheWithStatus)
            {
                if (item.Value == null)
                {
                    notInCache.Add(item.Key);
                }
                else
                {
                    results[item.Key] = item.Value.Value;
                }
            }

            if (notInCache.Count <= 0)
            {
                return results;
            }

            // fill in the blanks
            for (var itemNo = 0; itemNo < notInCache.Count; itemNo += AutoLoadChunkSize)
            {
                var keysToLoad = notInCache.Skip(itemNo).Take(AutoLoadChunkSize).ToList();
                var newValues = itemLoader.LoadItems(keysToLoad);

                // store result
                foreach (var pair in newValues)
                {
                    results[pair.Key] = pair.Value;
                }

                // store in cache
                Set(newValues);
            }

            return results;
        }

        public void Clear()
        {
            baseCache.Clear();
        }

        public void Remove(TKey key)
        {
            baseCache.Remove(key);
        }

        public void Set(TKey key, TValue value)
        {
            baseCache.Set(key, new CacheItem<TValue> { Value = value });
        }

        public void Remove(List<TKey> keys)
        {
            baseCache.Remove(keys);
        }

        public void Set(Dictionary<TKey, TValue> values)
        {
            // Wraps each value in a new CacheItem, so the base cache receives a single bulk Set.
            var dictionary = values.ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value });
            baseCache.Set(dictionary);
        }

        #endregion
    }
}
