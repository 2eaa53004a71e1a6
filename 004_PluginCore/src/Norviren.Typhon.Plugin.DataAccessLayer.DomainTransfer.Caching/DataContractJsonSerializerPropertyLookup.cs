/*
 * Presents an ICache of plain values over an InMemoryCache that stores CacheItem wrappers. Reads
 * by key go through an AutoLoadMissingItemsCache built over the same base cache and item loader.
 * Contains, Set, Remove and Clear act on the base cache directly, so both paths work on one shared
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elnolin.Caching;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    public class DataContractJsonSerializerPropertyLookup<TKey, TValue> : InMemoryCache<TKey, TValue>, ICache<TKey, TValue>
    {
        private readonly InMemoryCache<TKey, CacheItem<TValue>> _cache;
        private readonly IItemLoader<TKey, TValue> _itemLoader;
        private readonly AutoLoadMissingItemsCache<TKey, TValue> _autoLoadingCache;

        public DataContractJsonSerializerPropertyLookup(InMemoryCache<TKey, CacheItem<TValue>> baseCache, IItemLoader<TKey,TValue> itemLoader)
        {
            _cache = baseCache;
            _itemLoader = itemLoader;
            // The auto-loading cache gets the same baseCache instance, so what it stores and what
            // Set writes land in one place.
            _autoLoadingCache = new AutoLoadMissingItemsCache<TKey, TValue>(baseCache, itemLoader);
        }

        public int AutoLoadChunkSize
        {
            get { return _autoLoadingCache.AutoLoadChunkSize; }
            set { _autoLoadingCache.AutoLoadChunkSize = value; }
        }

        /// <summary>
        /// Only asks the base cache; unlike Get, this check does not go through the auto-loading
        /// cache.
        /// </summary>
        public bool Contains(TKey key)
        {
            return _cache.Contains(key);
        }

        public TValue Get(TKey key)
        {
            return _autoLoadingCache.Get(key);
        }

        public Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            return _autoLoadingCache.Get(keys);
        }

        public void Clear()
        {
            _cache.Clear();
        }

        public void Remove(TKey key)
        {
            _cache.Remove(key);
        }

        public void Set(TKey key, TValue value)
        {
            // The base cache holds CacheItem<TValue>, so each value is wrapped in a new CacheItem
            // before storing.
            _cache.Set(key, new CacheItem<TValue> { Value = value });
        }

        public void Remove(List<TKey> keys)
        {
            _cache.Remove(keys);
        }

        public void Set(Dictionary<TKey, TValue> values)
        {
            // Keeps each key and wraps its value; the keys come from a Dictionary, so ToDictionary
            // cannot meet a duplicate.
            _cache.Set(values.Select(x => x).ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value }));
        }
    }
}
