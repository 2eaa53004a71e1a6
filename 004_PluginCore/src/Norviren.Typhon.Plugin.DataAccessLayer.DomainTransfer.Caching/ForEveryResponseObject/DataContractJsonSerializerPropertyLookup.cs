using System;
using System.Collections.Generic;
using System.Linq;
using Norviren.Typhon.Client.DataAccessLayer.Common.Caching;
using Norviren.Typhon.Client.DataAccessLayer.Common.Caching.Memory;

namespace Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching
{
    public class DataContractJsonSerializerPropertyLookup<TKey, TValue> : InMemoryCache<TKey, TValue>, IBatchedCache<TKey, TValue>
    {
        private readonly InMemoryCache<TKey, InMemoryCacheItem<TValue>> _cache;
        private readonly ICacheItemLoader<TKey, TValue> _itemLoader;
        private int _autoLoadChunkSize;

        public DataContractJsonSerializerPropertyLookup(InMemoryCache<TKey, InMemoryCacheItem<TValue>> baseCache, ICacheItemLoader<TKey,TValue> itemLoader)
        {
            _cache = baseCache;
            _itemLoader = itemLoader;
        }

        public int AutoLoadChunkSize
        {
            get { return _autoLoadChunkSize; }
            set { _autoLoadChunkSize = value; }
        }

        public bool Contains(TKey key)
        {
            return _cache.Contains(key);
        }

        public TValue Get(TKey key)
        {
            var value = _cache.Get(key);
            return value == null ? default(TValue) : value.Value;            
        }

        public Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            return _cache.Get(keys).Select(x => x).ToDictionary(x => x.Key, x => x.Value == null ? default(TValue) : x.Value.Value);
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
            _cache.Set(key, new InMemoryCacheItem<TValue>(value));
        }

        public void Remove(List<TKey> keys)
        {
            _cache.Remove(keys);
        }

        public void Set(Dictionary<TKey, TValue> values)
        {
            _cache.Set(values.Select(x => x).ToDictionary(x => x.Key, x => new InMemoryCacheItem<TValue>(x.Value)));
        }
    }
}
