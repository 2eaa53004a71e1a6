/*
 * Wraps another cache so that each stored value carries an absolute UTC expiry, which the
 * expiration policy computes when the value is set. Reads compare that expiry with the clock. They
 * return live values and remove expired ones as they meet them, so an expired entry looks the same
 * as a missing one. Every key written through Set is also recorded in allKeys, and the timer
 * started by the constructor periodically calls DeleteExpiredItems to purge expired entries that
 * no read has touched. allKeys is locked on each access because that sweep copies it while callers
 * may be adding or removing keys.
 */
namespace Elnolin.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ExpiryCache<TKey, TValue> : ICache<TKey, TValue>, IReadOnlyCache<TKey, TValue>
    {
        readonly ICache<TKey, ExpiryCacheItem<TValue>> baseCache;
        readonly ICacheItemExpiration<TValue> cacheItemExpiration;
        /// <summary>
        /// Keys written through this wrapper; the periodic sweep looks up only these keys in the
        /// base cache.
        /// </summary>
        readonly HashSet<TKey> allKeys = new HashSet<TKey>();
        readonly ITimer timer;
        readonly IDateTime dateTime;
        TimeSpan intervalOfDeletingOldItems = TimeSpan.FromMinutes(30);
        /// <summary>
        /// Batch size for the sweep: how many keys are fetched from the base cache per lookup.
        /// </summary>
        int numberOfOldItemsToCheckForAgeAtOnce = 1000;

        public ExpiryCache(ICache<TKey, ExpiryCacheItem<TValue>> baseCache, IDateTime dateTime, ICacheItemExpiration<TValue> cacheItemExpiration, ITimer timer)
        {
            if (baseCache == null)
                throw new ArgumentNullException(nameof(baseCache));

            if (dateTime == null)
                throw new ArgumentNullException(nameof(dateTime));

            if (cacheItemExpiration == null)
                throw new ArgumentNullException(nameof(cacheItemExpiration));

            if (timer == null)
                throw new ArgumentNullException(nameof(timer));

            this.baseCache = baseCache;
            this.dateTime = dateTime;
            this.cacheItemExpiration = cacheItemExpiration;
            this.timer = timer;
            // Delay and Period both take the current interval, so both start at the 30-minute
            // default.
            this.timer.Delay = IntervalOfDeletingOldItems;
            this.timer.Period = IntervalOfDeletingOldItems;
            this.timer.TimerCallback = DeleteExpiredItems;
            this.timer.Start();
        }

        public int NumberOfOldItemsToCheckForAgeAtOnce
        {
            get { return numberOfOldItemsToCheckForAgeAtOnce; }
            set { numberOfOldItemsToCheckForAgeAtOnce = value; }
        }

        public TimeSpan IntervalOfDeletingOldItems
        {
            get { return intervalOfDeletingOldItems; }
            set
            {
                intervalOfDeletingOldItems = value;

                // Changing the interval after construction updates only the timer's Period, not
                // its Delay.
                if (this.timer != null)
                    this.timer.Period = value;
            }
        }

        public bool Contains(TKey key)
        {
            var item = baseCache.Get(key);
            if (item == null)
                return false;

            // An item whose expiry equals the current time still counts as live; only strictly
            // earlier expiries are treated as expired.
            if (item.Expiry >= dateTime.UtcNow)
                return true;

            // Removing through this class also drops the key from allKeys, so the sweep will not
            // look it up again.
            Remove(key);
            return false;
        }

        public TValue Get(TKey key)
        {
            var item = baseCache.Get(key);
            if (item == null)
                return default(TValue);

            if (item.Expiry >= dateTime.UtcNow)
                return item.Value;

            Remove(key);

            return default(TValue);
        }

        public Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            // Every requested key appears in the result, with default(TValue) for missing or
            // expired entries; ToDictionary throws on duplicate keys, so the list must hold each
            // key once.
            var result = keys.ToDictionary(x => x, x => default(TValue));

            // One timestamp is taken before the lookup so every item in the batch is judged
            // against the same moment.
            DateTime now = dateTime.UtcNow;
            var data = baseCache.Get(keys);
            var keysToDelete = new List<TKey>();
            foreach (var pair in data)
            {
                if (pair.Value != null)
                {
                    if (pair.Value.Expiry >= now)
                        result[pair.Key] = pair.Value.Value;
                    else
                        keysToDelete.Add(pair.Key);
                }
            }

            // Expired keys found in this batch are removed with a single batched call rather than
            // one call per key.
            if(keysToDelete.Count > 0)
                Remove(keysToDelete);

            return result;
        }

        public void Clear()
        {
            baseCache.Clear();
            lock (allKeys)
                allKeys.Clear();
        }

        public void Remove(TKey key)
        {
            baseCache.Remove(key);
            lock (allKeys)
                allKeys.Remove(key);
        }

        public void Set(TKey key, TValue value)
        {
            var item = new ExpiryCacheItem<TValue>();
            // The expiry is fixed when the value is stored; setting the same key again replaces
            // the item and recomputes it.
            item.Expiry = cacheItemExpiration.GetExpiry(value);
            item.Value = value;
            
            baseCache.Set(key, item);
            lock (allKeys)
                if (!allKeys.Contains(key))
                    allKeys.Add(key);
        }

        public void Remove(List<TKey> keys)
        {
            baseCache.Remove(keys);

            lock (allKeys)
                foreach (var key in keys)
                    allKeys.Remove(key);
        }

        public void Set(Dictionary<TKey, TValue> values)
        {
            var itemsToSet = values.ToDictionary(x => x.Key, x => new ExpiryCacheItem<TValue>
            {
                Expiry = cacheItemExpiration.GetExpiry(x.Value),
                Value = x.Value
            });

            baseCache.Set(itemsToSet);

            lock (allKeys)
            {
                foreach (var value in values)
                {
                    if (!allKeys.Contains(value.Key))
                        allKeys.Add(value.Key);
                }
            }
        }

        /// <summary>
        /// Copies the keys under the lock, then checks them in batches without holding the lock, so
        /// Set and Remove are not blocked during base cache lookups. With 2500 keys and the default
        /// batch of 1000, i takes 0, 1000 and 2000, giving batches of 1000, 1000 and 500.
        /// </summary>
        internal void DeleteExpiredItems()
        {
            List<TKey> allKeysCache;
            lock (allKeys)
                allKeysCache = new List<TKey>(allKeys);
            DateTime now = dateTime.UtcNow;
            for (int i = 0; i < allKeysCache.Count; i+= NumberOfOldItemsToCheckForAgeAtOnce)
            {
                var keys = allKeysCache.Skip(i).Take(NumberOfOldItemsToCheckForAgeAtOnce).ToList();
                var data = baseCache.Get(keys);
                var keysToDelete = new List<TKey>();
                foreach (var pair in data)
                {
                    // Only entries that exist and have a strictly earlier expiry are collected;
                    // keys whose base entry is null are left in allKeys.
                    if (pair.Value != null && pair.Value.Expiry < now)
                        keysToDelete.Add(pair.Key);
                }

                if (keysToDelete.Count != 0)
                    Remove(keysToDelete);
            }
        }
    }

    /// <summary>
    /// Adds the expiry moment to a stored value; reads compare it with IDateTime.UtcNow, so it is
    /// meant as a UTC time.
    /// </summary>
    public class ExpiryCacheItem<TValue> : CacheItem<TValue>
    {
        public DateTime Expiry
        {
            get;
            set;
        }
    }
}
