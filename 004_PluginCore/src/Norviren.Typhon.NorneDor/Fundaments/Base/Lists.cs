using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.Caching;

namespace Norviren.Typhon.NorneDor.Fundaments.Base
{
    /// <summary>
    /// Represents a container that loads data into a memory cache within a Typhon plugin in order to provide quick access.
    /// </summary>
    /// <typeparam name="TKey">The type of the key that represents each item stored.</typeparam>
    /// <typeparam name="TValue">The type of the value that represents each individual item.</typeparam>
    public class CachedLoader<TKey, TValue> : IReadOnlyCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>, IInitializable, IRefreshable, IAsyncRefreshable, IAllCacheItems<TValue>
    {
        #region Members

        private readonly IAllItemLoader<TKey, TValue> _itemLoader;
        private readonly IAsyncAllItemLoader<TKey, TValue> _asyncItemLoader;
        #endregion

        #region Constructors
        public CachedLoader()
        {
            
        }
        public CachedLoader(IAllItemLoader<TKey, TValue> itemLoader)
        {
            _itemLoader = itemLoader;
        }

        public CachedLoader(IAsyncAllItemLoader<TKey, TValue> asyncItemLoader)
        {
            _asyncItemLoader = asyncItemLoader;
        }
        #endregion
        #region Internal Memory Cache Methods

        /// <summary>
        /// The in-memory cache that holds the loaded items by their key.
        /// </summary>
        protected Dictionary<TKey, TValue> Data { get; set; }


        /// <summary>
        /// Checks to see if the item has been loaded into memory for quick access. Otherwise it returns false.
        /// </summary>
        /// <param name="key">The key to check if in the local dataset.</param>
        /// <returns>True if the item was loaded into memory. False if it does not exist in memory.</returns>
        public virtual bool Contains(TKey key)
        {
            return Data == null ? false : Data.ContainsKey(key);
        }

        /// <summary>
        /// Retrieves a data object from the in-memory cache, if it exists. If it does not exist in a cached form, then the default value will be returned. It is best 
        /// to check the result in order to then decide what actions to take if there was no data returned.
        /// </summary>
        /// <param name="key">The key of the item to retrieve.</param>
        /// <returns>Requested data if it exists in the memory cache, otherwise the default value.</returns>
        public virtual TValue Get(TKey key)
        {
            if (Data == null) return default;
            Data.TryGetValue(key, out var value);
            return value;
        }

        /// <summary>
        /// Retrieves data objects from the in-memory cache, if they exist. Keys that do not exist in a cached form are left out of the result.
        /// </summary>
        /// <param name="keys">The keys of the items to get.</param>
        /// <returns>A dictionary of the data objects that exist in the memory cache, otherwise an empty dictionary.</returns>       
        public virtual Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            if (Data == null || keys == null) return new Dictionary<TKey, TValue>();

            Dictionary<TKey, TValue> requestedModules = new Dictionary<TKey, TValue>();

            for (int i = 0; i < keys.Count; i++)
            {
                if (Data.TryGetValue(keys[i], out TValue contains))
                    requestedModules.Add(keys[i], contains);
            }

            return requestedModules;
        }
        /// <summary>
        /// Retrieves all data objects from the in-memory cache, if any exist.
        /// </summary>
        /// <returns>A list of all data objects in the memory cache, otherwise an empty list.</returns>
        public virtual List<TValue> GetAll()
        {
            if (Data == null) return new List<TValue>();

            lock (Data)
            {
                return Data.Values.ToList();
            }
        }

        #endregion

        #region Internal Methods to Implement
        /// <summary>
        /// Loads the items from the synchronous item loader into the in-memory cache.
        /// </summary>
        public virtual void Initialize()
        {
            Dictionary<TKey, TValue> data = _asyncItemLoader != null ? _asyncItemLoader.LoadAllItemsAsync(CancellationToken.None).GetAwaiter().GetResult() : _itemLoader?.LoadAllItems();

            OnAfterDataLoad(data);

            Data = data;
        }

        /// <summary>
        /// Refreshes the data by clearing it out of the In-Memory Cache and reloading it from source.
        /// </summary>
        public virtual void Refresh()
        {
            ManualResetEvent manualResetEvent = new ManualResetEvent(false);
            Exception exception = null;

            // Run the refresh on the thread pool and wait for it to finish.
            Task.Run(async () =>
            {
                try
                {
                    await RefreshAsync(CancellationToken.None);
                }
                catch (Exception e)
                {
                    exception = e;
                }
                finally
                {
                    manualResetEvent.Set();
                }
            });

            manualResetEvent.WaitOne();
            manualResetEvent.Dispose();

            if (exception != null) throw exception;
        }
        /// <summary>
        /// Refreshes the data by clearing it out of the In-Memory Cache and reloading it from source. The asynchronous item loader is used if one was provided,
        /// otherwise the synchronous one.
        /// </summary>
        public async Task RefreshAsync(CancellationToken cancellationToken)
        {
            Dictionary<TKey, TValue> data = _asyncItemLoader != null? await _asyncItemLoader?.LoadAllItemsAsync(cancellationToken):_itemLoader?.LoadAllItems();

            OnAfterDataLoad(data);

            Data = data;
        }

        // Override this to adjust values after they have been loaded.
        protected virtual void OnAfterDataLoad(Dictionary<TKey, TValue> data) { }

        #endregion

        public virtual Task<bool> ContainsAsync(TKey key)
        {
            return Task.Run<bool>(delegate
            {
                return this.Contains(key);
            });
        }

        public virtual Task<TValue> GetAsync(TKey key)
        {
            return Task.Run<TValue>(delegate
            {
                return this.Get(key);
            });
        }

        public virtual Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            return Task.Run<Dictionary<TKey, TValue>>(delegate
            {
                return this.Get(keys);
            });
        }
    }

    /// <summary>
    /// This an implementation of a modifiable dictionary list. It allows for the adding, removing, and retrieving of data.
    /// </summary>
    /// <typeparam name="TKey">Represents the key to uniquely identify this data.</typeparam>
    /// <typeparam name="TValue">The data to store.</typeparam>
    public class ModifiableCachedLoader<TKey, TValue> : CachedLoader<TKey, TValue>, ICache<TKey, TValue>, IReadOnlyCache<TKey, TValue>, IAsyncCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>
    {
        // Guards the memory cache while it is being modified.
        private object _syncRoot = new object();

        #region Constructors
        public ModifiableCachedLoader():base(){}
        /// <summary>
        /// This sets up this dictionary list with an ItemLoader to be the main loader of this CachedLoader
        /// </summary>
        /// <param name="itemLoader"></param>
        public ModifiableCachedLoader(IAllItemLoader<TKey, TValue> itemLoader):base(itemLoader) { }

        /// <summary>
        /// This sets up this dictionary list with a custom AsyncItemLoader to be the main loader of this CachedLoader
        /// </summary>
        /// <param name="asyncItemLoader"></param>
        public ModifiableCachedLoader(IAsyncAllItemLoader<TKey,TValue> asyncItemLoader) : base(asyncItemLoader) { }
        #endregion
        #region Override Public Methods To Implement
        public override bool Contains(TKey key)
        {
            lock (_syncRoot)
            {
                return base.Contains(key);
            }
        }

        public override TValue Get(TKey key)
        {
            lock (_syncRoot)
            {
                return base.Get(key);
            }
        }

        public override Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            lock (_syncRoot)
            {
                return base.Get(keys);
            }
        }

        public override List<TValue> GetAll()
        {
            lock (_syncRoot)
            {
                return base.GetAll();
            }
        }

        /// <summary>
        /// Removes all the items from this list
        /// </summary>
        public virtual void Clear()
        {
            if (Data == null || Data.Count == 0) return;

            lock (_syncRoot)
            {
                Data.Clear();
            }
        }

        /// <summary>
        /// Sets the specified key / value pair in this dictionary list
        /// </summary>
        /// <param name="key">the key to set</param>
        /// <param name="value">the value associated with the key to set</param>
        public virtual void Set(TKey key, TValue value)
        {
            Set(new Dictionary<TKey, TValue>() { { key, value } });
        }

        /// <summary>
        /// Sets a collection of key value pairs in this dictionary list
        /// </summary>
        /// <param name="values">A dictionary of key value pairs to set into this dictionary list.</param>
        public virtual void Set(Dictionary<TKey, TValue> values)
        {
            // Lock so there are no issues with modifying the memory cache while iterating through it.
            lock (_syncRoot)
            {
                Data = Data ?? new Dictionary<TKey, TValue>();

                // Iterate through the list and add or remove accordingly.
                foreach (var item in values)
                {
                    // If it contains a data type, then remove it first and then add an updated list back.
                    if (Data.ContainsKey(item.Key))
                    {
                        Data.Remove(item.Key);
                    }

                    Data.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// This removes the data object associated with the passed key, if it exists.
        /// </summary>
        /// <param name="key">The key to use when lookup up an item to remove</param>
        public virtual void Remove(TKey key)
        {
            Remove(new List<TKey>() { key });
        }
        /// <summary>
        /// This removes the data objects associated with the passed keys, if they exist.
        /// </summary>
        /// <param name="keys">The keys to use when lookup up an items to remove</param>
        public virtual void Remove(List<TKey> keys)
        {
            if (Data == null || Data.Count == 0) return;

            lock (_syncRoot)
            {
                foreach(TKey key in keys)
                {
                    Data.Remove(key);
                }
            }
        }
        #endregion
        #region Implement Asynchronous Methods

        public Task ClearAsync()
        {
            return Task.Run(delegate
            {
                Clear();
            });
        }

        public Task RemoveAsync(TKey key)
        {
            return Task.Run(delegate
            {
                Remove(key);
            });
        }

        public Task RemoveAsync(List<TKey> keys)
        {
            return Task.Run(delegate
            {
                Remove(keys);
            });
        }

        public Task SetAsync(TKey key, TValue value)
        {
            return Task.Run(delegate
            {
                Set(key, value);
            });
        }

        public Task SetAsync(Dictionary<TKey, TValue> values)
        {
            return Task.Run(delegate
           {
               Set(values);
           });
        }
        #endregion
    }

    /// <summary>
    /// This is a modifiable data list that holds 1 or more cache lists within. When a value is set, it ends up being placed in the first 
    /// cache that is a modifiable type. Once the value is retrieved, it's placed at the first cache location, and then will persist to each
    /// higher cache if possible.
    /// </summary>
    /// <typeparam name="TKey">The key to use when individually setting or getting values from this list</typeparam>
    /// <typeparam name="TValue">The type of data to use in this list</typeparam>
    public class CachedLoaderList<TKey,TValue> : ICache<TKey,TValue>, IReadOnlyCache<TKey,TValue>
    {
        private bool _pullItemsUpInCacheList;

        public bool PullItemsUpInCacheList
        {
            get { return _pullItemsUpInCacheList; }
            set { _pullItemsUpInCacheList = value; }
        }

        private readonly List<IReadOnlyCache<TKey,CacheItem<TValue>>> _caches;

        public CachedLoaderList(List<IReadOnlyCache<TKey,CacheItem<TValue>>> caches)
        {
            _caches = caches;
            PullItemsUpInCacheList = true;
        }

        public bool Contains(TKey key)
        {
            foreach(IReadOnlyCache<TKey,CacheItem<TValue>> cache in _caches)
            {
                if (cache.Contains(key))
                    return true;
            }

            return false;
        }

        public TValue Get(TKey key)
        {
            Dictionary<TKey, CacheItem<TValue>> data;

            foreach (IReadOnlyCache<TKey, CacheItem<TValue>> cache in _caches)
            {
                CacheItem<TValue> item = cache.Get(key);
                if (item != null)
                {
                    if (PullItemsUpInCacheList)
                    {
                        data = new Dictionary<TKey, CacheItem<TValue>>();
                        data.Add(key, item);
                        HandleMissingItems(data, _caches.IndexOf(cache));
                    }

                    return item.Value;
                }
                    
            }
            
            return default;
        }

        public Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            Dictionary<TKey, TValue> data = keys.Distinct().ToDictionary(x => x, x => default(TValue));
            List<TKey> missingKeys = data.Keys.ToList();

            for (int i = 0; i < _caches.Count; i++)
            {
                //stop once every requested item has been found
                if (missingKeys.Count == 0) break;
                Dictionary<TKey, CacheItem<TValue>> cacheData = _caches[i].Get(missingKeys);
                Dictionary<TKey, CacheItem<TValue>> foundItems = new Dictionary<TKey, CacheItem<TValue>>();
                foreach (var cacheResult in cacheData)
                {
                    if (cacheResult.Value == null) continue;
                    data[cacheResult.Key] = cacheResult.Value.Value;
                    missingKeys.Remove(cacheResult.Key);
                    foundItems.Add(cacheResult.Key, cacheResult.Value);
                }

                //place the items found in this cache list into the higher cache lists
                if (PullItemsUpInCacheList && foundItems.Count > 0)
                    HandleMissingItems(foundItems, i);
            }

            return data;
        }

        public void Clear()
        {
            foreach (ICache<TKey,CacheItem<TValue>> cache in _caches.Where(x => x is ICache<TKey,CacheItem<TValue>>))
            {
                cache.Clear();
            }
        }

        public void Remove(TKey key)
        {
            foreach (ICache<TKey, CacheItem<TValue>> cache in _caches.Where(x => x is ICache<TKey, CacheItem<TValue>>))
            {
                cache.Remove(key);
            }
        }

        public void Remove(List<TKey> keys)
        {
            foreach (ICache<TKey, CacheItem<TValue>> cache in _caches.Where(x => x is ICache<TKey, CacheItem<TValue>>))
            {
                cache.Remove(keys);
            }
        }

        public void Set(TKey key, TValue value)
        {
            Set(new Dictionary<TKey, TValue>() { { key, value } });
        }

        public void Set(Dictionary<TKey, TValue> values)
        {
            var cacheToUse = _caches.FirstOrDefault(x => x is ICache<TKey, CacheItem<TValue>>);
            if (cacheToUse == null) return;
            var vals = values.ToDictionary(x => x.Key, x => new CacheItem<TValue> { Value = x.Value });
            ((ICache<TKey, CacheItem<TValue>>)cacheToUse).Set(vals);
        }

        internal void HandleMissingItems(Dictionary<TKey,CacheItem<TValue>> values,int cacheIndex)
        {
            int currentIndex = cacheIndex;

            switch (currentIndex)
            {
                case 0:
                    return;
                case 1:
                    //set only the data in this cache list as we're missing only 1 cache list
                    (_caches[0] as ICache<TKey, CacheItem<TValue>>)?.Set(values);
                    break;
                default:
                    //ok, we need to step back.  Lets see how far
                    ICache<TKey, CacheItem<TValue>> newSet = _caches[currentIndex-1] as ICache<TKey, CacheItem<TValue>>;
                    //newSet can be null if the cache item isn't modifiable

                    var newDictionary = values.Where(x => newSet==null || !newSet.Contains(x.Key))
                            .ToDictionary(x => x.Key, x => x.Value);

                    if (newDictionary.Count > 0)
                    {
                        HandleMissingItems(newDictionary, currentIndex - 1);
                    }

                    if (newSet!=null)
                        newSet.Set(values);
                    break;
            }

            return;
        }
    }
}
