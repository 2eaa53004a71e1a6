using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    public partial class AsyncMultiPathCache<TKey, TValue> : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        public async Task<bool> ContainsAsync(TKey key)
        {
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                if (await _caches[cacheIndex].ContainsAsync(key))
                {
                    if (cacheIndex != 0)
                    {
                        if (PullItemsUpInCacheList)
                        {
                            await GetAsync(key);
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        public async Task<TValue> GetAsync(TKey key)
        {
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                
                CacheItem<TValue> ci = await ((IAsyncReadOnlyCache<TKey, CacheItem<TValue>>) _caches[cacheIndex]).GetAsync(key);

                CacheItem<TValue> cacheItem = ci;

                if (cacheItem != null)
                {
                    if (cacheIndex != 0)
                    {
                        if (PullItemsUpInCacheList)
                        {
                            await HandleMissingItems(new Dictionary<TKey, CacheItem<TValue>> {{key, cacheItem}}, cacheIndex);
                        }
                    }

                    return cacheItem.Value;

                }
            }
            return default(TValue);
        }

        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            Dictionary<TKey, TValue> results = keys.ToDictionary(x => x, x => default(TValue));

            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                List<TKey> missingKeys = new List<TKey>();
                Dictionary<TKey, CacheItem<TValue>> cachedItems = await ((IAsyncReadOnlyCache<TKey, CacheItem<TValue>>) _caches[cacheIndex]).GetAsync(keys);
                Dictionary<TKey, CacheItem<TValue>> itemsToAdd = cachedItems;
                Dictionary<TKey, CacheItem<TValue>> itemsWeHave = new Dictionary<TKey, CacheItem<TValue>>();
                foreach (KeyValuePair<TKey, CacheItem<TValue>> item in itemsToAdd)
                {
                    if (item.Value == null)
                    {
                        missingKeys.Add(item.Key);
                    }
                    else
                    {
                        itemsWeHave[item.Key] = item.Value;
                        results[item.Key] = item.Value.Value;
                    }
                    
                }

                if (cacheIndex != 0)
                {
                    if (PullItemsUpInCacheList && itemsWeHave.Count > 0)
                        await HandleMissingItems(itemsToAdd, cacheIndex);
                }

                if (missingKeys.Count == 0)
                    break;

                keys = missingKeys;
            }

            return results;
        }
        
        public async Task ClearAsync()
        {
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                await _caches[cacheIndex].ClearAsync();
            }
        }

        public async Task RemoveAsync(TKey key)
        {
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                await _caches[cacheIndex].RemoveAsync(key);
            }
        }

        public async Task RemoveAsync(List<TKey> keys)
        {
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                await _caches[cacheIndex].RemoveAsync(keys);
            }
        }

        public async Task SetAsync(TKey key, TValue value)
        {
            CacheItem<TValue> cacheItem = new CacheItem<TValue>();
            cacheItem.Value = value;
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                await _caches[cacheIndex].SetAsync(key, cacheItem);
            }
        }

        public async Task SetAsync(Dictionary<TKey, TValue> values)
        {
            Dictionary<TKey, CacheItem<TValue>> cacheItems = values.ToDictionary(x => x.Key, x => new CacheItem<TValue> {Value = x.Value});
            for (int cacheIndex = 0; cacheIndex < _caches.Count; cacheIndex++)
            {
                await _caches[cacheIndex].SetAsync(cacheItems);
            }
        }

        public async Task SetAsync(Dictionary<TKey, CacheItem<TValue>> values, int cacheIndex)
        {
            for (int index = 0; index < cacheIndex; index++)
            {
                await _caches[index].SetAsync(values);
            }
        }
    }
}
