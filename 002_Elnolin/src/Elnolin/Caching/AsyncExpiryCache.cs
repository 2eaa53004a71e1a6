using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    /// <summary>
    ///     Provides an asynchronous cache implementation that performs time based expiry of items.
    /// </summary>
    public partial class AsyncExpiryCache<TKey, TValue> : IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        private readonly IAsyncCache<TKey, ExpiryCacheItem<TValue>> _baseCache;
        private readonly ICacheItemExpiration<TValue> _cacheItemExpiration;
        private readonly ITimer _deletionTimer;
        private readonly IDateTime _dateTime;
        private readonly HashSet<TKey> _keysInCacheItems;
        private TimeSpan _intervalOfDeletingOldItems;
        private int _numberOfOldItemsToCheckForAgeAtOnce;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AsyncExpiryCache{TKey,TValue}" /> class.
        /// </summary>
        /// <param name="baseCache">The base cache.</param>
        /// <param name="dateTime">The date time.</param>
        /// <param name="cacheItemExpiration">The cache item expiration.</param>
        /// <param name="timer">The timer.</param>
        /// <exception cref="System.ArgumentNullException">
        ///     baseCache
        ///     or
        ///     dateTime
        ///     or
        ///     cacheItemExpiration
        ///     or
        ///     timer
        /// </exception>
        public AsyncExpiryCache(IAsyncCache<TKey, ExpiryCacheItem<TValue>> baseCache, IDateTime dateTime, ICacheItemExpiration<TValue> cacheItemExpiration, ITimer timer)
        {
            NumberOfOldItemsToCheckForAgeAtOnce = 1000;
            if (baseCache == null)
                throw new ArgumentNullException("baseCache");
            if (dateTime == null)
                throw new ArgumentNullException("dateTime");
            if (cacheItemExpiration == null)
                throw new ArgumentNullException("cacheItemExpiration");
            if (timer == null)
                throw new ArgumentNullException("timer");
            _baseCache = baseCache;
            _dateTime = dateTime;
            _cacheItemExpiration = cacheItemExpiration;
            _keysInCacheItems = new HashSet<TKey>();
            _intervalOfDeletingOldItems = TimeSpan.FromMinutes(30);
            _deletionTimer = timer;
            _deletionTimer.Delay = IntervalOfDeletingOldItems;
            _deletionTimer.Period = IntervalOfDeletingOldItems;
            _deletionTimer.TimerCallback = DeleteExpiredItems;
            _deletionTimer.Start();
        }

        /// <summary>
        ///     Gets or sets the number of old items to check for expiration at once.
        /// </summary>
        public int NumberOfOldItemsToCheckForAgeAtOnce
        {
            get { return _numberOfOldItemsToCheckForAgeAtOnce; }
            set { _numberOfOldItemsToCheckForAgeAtOnce = value; }
        }

        /// <summary>
        ///     Gets or sets the interval of deleting old items.
        /// </summary>
        public TimeSpan IntervalOfDeletingOldItems
        {
            get { return _intervalOfDeletingOldItems; }
            set
            {
                _intervalOfDeletingOldItems = value;
                if (_deletionTimer != null)
                    _deletionTimer.Period = value;
            }
        }

        /// <summary>
        ///     Returns whether this cache contains an item under <paramref name="key" />.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public async Task<bool> ContainsAsync(TKey key)
        {
            ExpiryCacheItem<TValue> value = await _baseCache.GetAsync(key);
            if (value != null)
            {
                if (value.Expiry > _dateTime.UtcNow)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     Gets the specified item.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public async Task<TValue> GetAsync(TKey key)
        {
            ExpiryCacheItem<TValue> value = await _baseCache.GetAsync(key);
            if (value != null)
            {
                if (value.Expiry > _dateTime.UtcNow)
                {
                    return value.Value;
                }
            }
            return default(TValue);
        }

        /// <summary>
        ///     Gets the specified items.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <returns></returns>
        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            Dictionary<TKey, TValue> result = keys.ToDictionary(x => x, x => default(TValue));
            Dictionary<TKey, ExpiryCacheItem<TValue>> dict = await _baseCache.GetAsync(keys);
            if (dict != null)
            {
                DateTime now = _dateTime.UtcNow;
                foreach (KeyValuePair<TKey, ExpiryCacheItem<TValue>> pair in dict)
                {
                    if (pair.Value != null && pair.Value.Expiry > now)
                    {
                        result[pair.Key] = pair.Value.Value;
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///     Clears this cache.
        /// </summary>
        public Task ClearAsync()
        {
            lock (_keysInCacheItems)
                _keysInCacheItems.Clear();
            return _baseCache.ClearAsync();
        }

        /// <summary>
        ///     Removes the item specified by <paramref name="key" /> from this cache.
        /// </summary>
        /// <param name="key">The key.</param>
        public Task RemoveAsync(TKey key)
        {
            lock (_keysInCacheItems)
                _keysInCacheItems.Remove(key);
            return _baseCache.RemoveAsync(key);
        }

        /// <summary>
        ///     Removes the items specified by <paramref name="keys" /> from this cache.
        /// </summary>
        /// <param name="keys">The keys.</param>
        public Task RemoveAsync(List<TKey> keys)
        {
            lock (_keysInCacheItems)
            {
                foreach (TKey key in keys)
                {
                    _keysInCacheItems.Remove(key);
                }
            }
            return _baseCache.RemoveAsync(keys);
        }

        /// <summary>
        ///     Sets the specified item in this cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public Task SetAsync(TKey key, TValue value)
        {
            var item = new ExpiryCacheItem<TValue>();
            item.Expiry = _cacheItemExpiration.GetExpiry(value);
            item.Value = value;
            lock (_keysInCacheItems)
            {
                if (!_keysInCacheItems.Contains(key))
                {
                    _keysInCacheItems.Add(key);
                }
            }
            return _baseCache.SetAsync(key, item);
        }

        /// <summary>
        ///     Sets the specified items in this cache.
        /// </summary>
        /// <param name="values">The values.</param>
        public Task SetAsync(Dictionary<TKey, TValue> values)
        {
            lock (_keysInCacheItems)
            {
                foreach (var pair in values)
                {
                    if (!_keysInCacheItems.Contains(pair.Key))
                    {
                        _keysInCacheItems.Add(pair.Key);
                    }
                }
            }
            return _baseCache.SetAsync(values.ToDictionary(x => x.Key, x => new ExpiryCacheItem<TValue> { Expiry = _cacheItemExpiration.GetExpiry(x.Value), Value = x.Value }));
        }

        /// <summary>
        ///     Deletes expired items.
        /// </summary>
        internal async void DeleteExpiredItems()
        {
            try
            {
                List<TKey> allKeys;
                lock (_keysInCacheItems)
                    allKeys = _keysInCacheItems.ToList();
                for (int i = 0; i < allKeys.Count; i += NumberOfOldItemsToCheckForAgeAtOnce)
                {
                    List<TKey> chunk = allKeys.GetRange(i, Math.Min(NumberOfOldItemsToCheckForAgeAtOnce, allKeys.Count - i));
                    Dictionary<TKey, ExpiryCacheItem<TValue>> items = await _baseCache.GetAsync(chunk);
                    if (items == null)
                        continue;
                    DateTime now = _dateTime.UtcNow;
                    var expiredKeys = new List<TKey>();
                    foreach (KeyValuePair<TKey, ExpiryCacheItem<TValue>> pair in items)
                    {
                        if (pair.Value == null || pair.Value.Expiry <= now)
                        {
                            expiredKeys.Add(pair.Key);
                        }
                    }
                    if (expiredKeys.Count > 0)
                    {
                        await RemoveAsync(expiredKeys);
                    }
                }
            }
            catch (Exception)
            {
                // a failed sweep is tried again at the timer's next tick; it must not end the process
            }
        }
    }
}
