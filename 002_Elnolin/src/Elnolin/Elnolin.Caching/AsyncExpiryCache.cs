using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    /// <summary>
    /// Represents a very basic object cache.
    /// </summary>
    /// <typeparam name="TValue">The type of the item being cached.</typeparam>
    /// <typeparam name="TKey">The type of the key used.</typeparam>
    public partial class AsyncExpiryCache<TKey, TValue>
        : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        public async Task<bool> ContainsAsync(TKey key)
        {
            ExpiryCacheItem<TValue> item = await ((IAsyncReadOnlyCache<TKey, ExpiryCacheItem<TValue>>)this.Cache).GetAsync(key);

            if (item == null)
                return false;

            if (item.Expiry < this.DateTimeProvider.UtcNow)
            {
                // Latest won't return items which were expired since last update, so if we have an expired or old item we still need to remove it.
                await this.RemoveAsync(key);
                return false;
            }

            return true;
        }

        public async Task<TValue> GetAsync(TKey key)
        {
            ExpiryCacheItem<TValue> item = await ((IAsyncReadOnlyCache<TKey, ExpiryCacheItem<TValue>>)this.Cache).GetAsync(key);

            if (item == null)
                return default(TValue);

            if (item.Expiry < this.DateTimeProvider.UtcNow)
            {
                // Latest won't return items which were expired since last update, so if we have an expired or old item we still need to remove it.
				await this.RemoveAsync(key);
                return default(TValue);
            }

            return item.Value;
        }

        public async Task<Dictionary<TKey, TValue>> GetAsync(IEnumerable<TKey> keys)
        {
            Dictionary<TKey, TValue> result = keys.ToDictionary(k => k, v => default(TValue));
			DateTime localNow = this.DateTimeProvider.UtcNow;

			Dictionary<TKey, ExpiryCacheItem<TValue>> dictionary = await ((IAsyncReadOnlyCache<TKey, ExpiryCacheItem<TValue>>)this.Cache).GetAsync(keys);

            List<TKey> expired = new List<TKey>();
            foreach (var kv in dictionary)
            {
                if (kv.Value != null)
                {
                    if (kv.Value.Expiry >= localNow)
						result[kv.Key] = kv.Value.Value;
                    else
                        expired.Add(kv.Key);
                }
            }
            if (expired.Count > 0)
                await RemoveAsync(expired);
            return result;
        }

        public async Task RemoveExpiredAsync()
        {
            List<TKey> keyList = new List<TKey>(this.Keys);
			DateTime localNow = this.DateTimeProvider.UtcNow;

            for (int i = 0; i < keyList.Count; i += this.NumberOfOldItemsToCheckForAgeAtOnce)
            {
                List<TKey> akeys = keyList.Skip(i).Take(this.NumberOfOldItemsToCheckForAgeAtOnce).ToList();
                Dictionary<TKey, ExpiryCacheItem<TValue>> dictionary = await ((IAsyncReadOnlyCache<TKey, ExpiryCacheItem<TValue>>)this.Cache).GetAsync(akeys);
                List<TKey> oldAKeys = new List<TKey>();
                foreach (var kv in dictionary)
                {
                    if (kv.Value != null && kv.Value.Expiry < localNow)
                        oldAKeys.Add(kv.Key);
                }
                if (oldAKeys.Count == 0)
                    return;
                await RemoveAsync(oldAKeys);
            }
        }
    }
}
