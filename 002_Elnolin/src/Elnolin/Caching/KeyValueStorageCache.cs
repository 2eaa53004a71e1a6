namespace Elnolin.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// This cache acts as a wrapper around a cache client that
    /// implements a distributed caching technology with support
    /// for key-value storage of string/object type.
    /// </summary>
    /// <typeparam name="TKey">The cache key type.</typeparam>
    /// <typeparam name="TValue">The cache value type.</typeparam>
    public partial class KeyValueStorageCache<TKey, TValue> : IAsyncCache<TKey, TValue>,
        IAsyncReadOnlyCache<TKey, TValue>
    {
        #region Private fields

        /// <summary>
        /// The storage client.
        /// </summary>
        private readonly IKeyValueStorageClient client;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="KeyValueStorageCache{TKey, TValue}"/> class.
        /// </summary>
        /// <param name="keyValueStorageClient">The storage client.</param>
        /// <param name="keyValueStorageHashIdProvider">The hash id provider.</param>
        public KeyValueStorageCache(
            IKeyValueStorageClient keyValueStorageClient,
            IKeyValueStorageHashIdProvider keyValueStorageHashIdProvider)
        {
            this.client = keyValueStorageClient;
            this.HashId = keyValueStorageHashIdProvider.HashId;
        }

        #region Implemented properties

        /// <summary>
        /// Gets or sets the cache identifier.
        /// </summary>
        public string HashId { get; set; }

        #endregion

        #region Implemented Methods

        /// <summary>
        /// Determines whether the cache contains a specific entry.
        /// </summary>
        /// <param name="key">The entry key.</param>
        /// <returns>True if the cache contains the entry, otherwise false.</returns>
        public Task<bool> ContainsAsync(TKey key)
        {
            return this.client.ContainsAsync(this.HashId, key.ToString());
        }

        /// <summary>
        /// Gets a cache entry asynchronously.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <returns>
        /// A task representing the asynchronous operation. The value under the task contains
        /// the cached object.
        /// </returns>
        public Task<TValue> GetAsync(TKey key)
        {
            return this.client.GetAsync<TValue>(this.HashId, key.ToString());
        }

        /// <summary>
        /// Gets a number of cache entries asynchronously.
        /// </summary>
        /// <param name="keys">The cache key.</param>
        /// <returns>
        /// A task representing the asynchronous operation. The value under the task contains
        /// the cached objects if found. Entries that couldn't be found won't be included into
        /// the result.
        /// </returns>
        public async Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            var result = await this.client.GetAsync<TValue>(
                this.HashId,
                keys.Select(x => x.ToString()).ToArray());
            var found = new Dictionary<TKey, TValue>();
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i] != null)
                    found[keys[i]] = result[i];
            }

            return found;
        }

        /// <summary>
        /// Clears the cache asynchronously.
        /// </summary>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task ClearAsync()
        {
            return this.client.ClearAsync(this.HashId);
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key to remove.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task RemoveAsync(TKey key)
        {
            return this.client.RemoveAsync(this.HashId, key.ToString());
        }

        /// <summary>
        /// Removes the specified keys.
        /// </summary>
        /// <param name="keys">The keys to remove.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task RemoveAsync(List<TKey> keys)
        {
            return this.client.RemoveAsync(this.HashId, keys.Select(x => x.ToString()).ToArray());
        }

        /// <summary>
        /// Sets the specified value under cache.
        /// </summary>
        /// <param name="key">The cache key.</param>
        /// <param name="value">The value to cache.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task SetAsync(TKey key, TValue value)
        {
            return this.client.SetAsync(this.HashId, key.ToString(), value);
        }

        /// <summary>
        /// Sets the specified values under cache.
        /// </summary>
        /// <param name="values">The cache keys and values.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task SetAsync(Dictionary<TKey, TValue> values)
        {
            return this.client.SetAsync(this.HashId, values.ToDictionary(x => x.Key.ToString(), x => (object)x.Value));
        }

        #endregion
    }
}
