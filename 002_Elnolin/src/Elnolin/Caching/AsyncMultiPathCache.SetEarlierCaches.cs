/*
 * Copies a batch of values into each cache ahead of a given index, awaiting each write in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    public partial class AsyncMultiPathCache<TKey, TValue> : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        public async Task SetAsync(Dictionary<TKey, CacheItem<TValue>> values, int cacheIndex)
        {
            // Excludes cacheIndex itself; zero or less writes nothing.
            for (int index = 0; index < cacheIndex; index++)
            {
                await caches[index].SetAsync(values);
            }
        }
    }
}
