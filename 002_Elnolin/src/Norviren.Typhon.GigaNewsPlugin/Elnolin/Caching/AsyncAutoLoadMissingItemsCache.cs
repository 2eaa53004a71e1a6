using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Elnolin.Extension;

namespace Elnolin.Caching
{
    /// <summary>
    /// Decorator of a Cache that automatically loads items that aren't in the cache from the provided
    /// IItemLoader.
    /// </summary>
    public partial class AsyncAutoLoadMissingItemsCache<TKey, TValue> : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<TValue> GetAsync(TKey key)
        {
            var cacheItem = await ((IAsyncReadOnlyCache<TKey, CacheItem<TValue>>)internalCache).GetAsync(key).ConfigureAwait(false);
            if (cacheItem != null)
            {
                return cacheItem.Value;
            }

            List<TKey> keys = new List<TKey>
            {
                key
            };

            var items = await itemLoader.LoadItemsAsync(keys).ConfigureAwait(false);
            await SetAsync(key, items[key]).ConfigureAwait(false);
            return items[key];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            var result = keys.ToDictionary(x => x, x => default(TValue));

            // Get items in the cache and add any missing items to the result.
            var cachedItems = await ((IAsyncReadOnlyCache<TKey, CacheItem<TValue>>)internalCache).GetAsync(keys).ConfigureAwait(false);
            var missingKeys = new List<TKey>();
            foreach (var cachedItem in cachedItems)
            {
                if (cachedItem.Value == null)
                {
                    missingKeys.Add(cachedItem.Key);
                }
                else
                {
                    result[cachedItem.Key] = cachedItem.Value.Value;
                }
            }

            if (missingKeys.Count > 0)
            {
                for (int index = 0; index < missingKeys.Count; index += AutoLoadChunkSize)
                {
                    var missingKeyChunk =
                        missingKeys.Skip(index).Take(AutoLoadChunkSize)
                                   .ToList();

                    var loadedMissingItems =
                        await itemLoader.LoadItemsAsync(missingKeyChunk).ConfigureAwait(false);
                    foreach (var keyValuePair in loadedMissingItems)
                    {
                        result[keyValuePair.Key] = keyValuePair.Value;
                    }

                    await SetAsync(loadedMissingItems).ConfigureAwait(false);
                }
            }

            return result;
        }
    }
}
