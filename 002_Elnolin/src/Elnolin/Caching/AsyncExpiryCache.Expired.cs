/*
 * Serves lookups from an underlying cache of expiry-stamped items, returning only values that have
 * not expired and evicting those that have. A separate sweep scans a snapshot of tracked keys in
 * batches and removes the expired entries.
 */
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
        public async Task<Dictionary<TKey, TValue>> GetAsync(IEnumerable<TKey> keys)
        {
            // Every requested key appears in the result and stays default(TValue) when it is
            // missing or expired; a duplicate key in keys makes ToDictionary throw.
            Dictionary<TKey, TValue> result = keys.ToDictionary(k => k, v => default(TValue));
			DateTime localNow = this._dateTime.UtcNow;

			Dictionary<TKey, ExpiryCacheItem<TValue>> dictionary = await this._baseCache.GetAsync(keys.ToList());

            List<TKey> expired = new List<TKey>();
            foreach (var kv in dictionary)
            {
                if (kv.Value != null)
                {
                    // An expiry equal to the current time still counts as live, which matches the
                    // strict < test in RemoveExpiredAsync.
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
            List<TKey> keyList;
            // Copying the key set under the lock lets the sweep await the base cache without
            // holding the lock or seeing the set change mid-loop.
            lock (this._keysInCacheItems)
                keyList = new List<TKey>(this._keysInCacheItems);
			DateTime localNow = this._dateTime.UtcNow;

            // Keys are checked in batches: with 250 keys and a batch size of 100, batches start at
            // 0, 100 and 200, and the last one holds 50.
            for (int i = 0; i < keyList.Count; i += this.NumberOfOldItemsToCheckForAgeAtOnce)
            {
                List<TKey> akeys = keyList.Skip(i).Take(this.NumberOfOldItemsToCheckForAgeAtOnce).ToList();
                Dictionary<TKey, ExpiryCacheItem<TValue>> dictionary = await this._baseCache.GetAsync(akeys);
                List<TKey> oldAKeys = new List<TKey>();
                foreach (var kv in dictionary)
                {
                    if (kv.Value != null && kv.Value.Expiry < localNow)
                        oldAKeys.Add(kv.Key);
                }
                if (oldAKeys.Count == 0)
                    continue;
                await RemoveAsync(oldAKeys);
            }
        }
    }
}
