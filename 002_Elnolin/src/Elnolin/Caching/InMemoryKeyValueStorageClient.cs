namespace Elnolin.Caching
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// An in-memory cache using a simple dictionary.
    /// This will just serve as an example and is intended just as an inspiration.
    /// </summary>
    public partial class InMemoryKeyValueStorageClient : IKeyValueStorageClient
    {
        private readonly Dictionary<string, Dictionary<string, object>> hashStore;

        public InMemoryKeyValueStorageClient()
        {
            this.hashStore = new Dictionary<string, Dictionary<string, object>>();
        }

        #region Implemented Methods

        /// <summary>
        /// Gets an item from the cache asynchronously.
        /// </summary>
        /// <typeparam name="T">The cache type</typeparam>
        /// <param name="key">The cache entry key.</param>
        /// <param name="hashField">The cache hash field.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task<T> GetAsync<T>(string key, string hashField)
        {
            T item = default(T);
            lock (this.hashStore)
            {
                if (!this.hashStore.ContainsKey(key))
                {
                    return Task.FromResult(item);
                }

                var storedKeys = this.hashStore[key];
                item = (T)(storedKeys.ContainsKey(hashField) ? storedKeys[hashField] : default(T));
            }

            return Task.FromResult(item);
        }

        /// <summary>
        /// Gets a number of items from the cache asynchronously.
        /// </summary>
        /// <typeparam name="T">The cache type</typeparam>
        /// <param name="key">The cache entry key.</param>
        /// <param name="hashFields">The cache hash fields.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task<List<T>> GetAsync<T>(string key, string[] hashFields)
        {
            lock (this.hashStore)
            {
                if (!this.hashStore.ContainsKey(key))
                {
                    return Task.FromResult(hashFields.Select(x => default(T)).ToList());
                }

                var hashData = this.hashStore[key];

                return
                    Task.FromResult(
                        hashFields.Select(x => hashData.ContainsKey(x) ? (T)hashData[x] : default(T))
                            .ToList());
            }
        }

        /// <summary>
        /// Determines whether the cache contains a specific entry.
        /// </summary>
        /// <param name="key">The cache entry key</param>
        /// <param name="hashField">The cache hash field</param>
        /// <returns>A task representing the asynchornous task. True if the cache contains the entry, otherwise false.</returns>
        public Task<bool> ContainsAsync(string key, string hashField)
        {
            var containsKey = false;

            lock (this.hashStore)
            {
                if (this.hashStore.ContainsKey(key))
                {
                    containsKey = this.hashStore[key].ContainsKey(hashField);
                }
            }

            return Task.FromResult(containsKey);
        }

        /// <summary>
        /// Clears the cache asynchronously.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task ClearAsync(string key)
        {
            lock (this.hashStore)
            {
                this.hashStore.Remove(key);
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <param name="hashField">The cache hash field.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task<bool> RemoveAsync(string key, string hashField)
        {
            lock (this.hashStore)
            {
                if (!this.hashStore.ContainsKey(key))
                {
                    return Task.FromResult(false);
                }

                var hashData = this.hashStore[key];

                if (!hashData.ContainsKey(hashField))
                {
                    return Task.FromResult(false);
                }

                hashData.Remove(hashField);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Removes the specified keys.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <param name="hashFields">The cache hash fields.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task RemoveAsync(string key, string[] hashFields)
        {
            lock (this.hashStore)
            {
                if (!this.hashStore.ContainsKey(key))
                {
                    return Task.FromResult(0);
                }
                foreach (var hashField in hashFields)
                {
                    this.hashStore[key].Remove(hashField);
                }
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Sets the specified item into the cache asynchronously.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <param name="hashField">The cache hash field.</param>
        /// <param name="item">The item to store in the cache.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task<bool> SetAsync(string key, string hashField, object item)
        {
            Dictionary<string, object> storedKeys;
            lock (this.hashStore)
            {
                if (!this.hashStore.TryGetValue(key, out storedKeys))
                {
                    storedKeys = new Dictionary<string, object>();
                    this.hashStore[key] = storedKeys;
                }
                storedKeys[hashField] = item;
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// Sets the specified item into the cache asynchronously.
        /// </summary>
        /// <param name="key">The cache entry key.</param>
        /// <param name="items">The item to store in the cache.</param>
        /// <returns>
        /// A task representing the asynchronous operation.
        /// </returns>
        public Task SetAsync(string key, Dictionary<string, object> items)
        {
            Dictionary<string, object> storedKeys;
            lock (this.hashStore)
            {
                if (!this.hashStore.TryGetValue(key, out storedKeys))
                {
                    storedKeys = new Dictionary<string, object>();
                    this.hashStore[key] = storedKeys;
                }

                foreach (var item in items)
                {
                    storedKeys[item.Key] = item.Value;
                }
            }

            return Task.FromResult(0);
        }

        #endregion
    }
}
