/*
 * Holds every item of a source in a dictionary that either a synchronous or an asynchronous
 * whole-set loader fills in one go. Initialize, and Refresh, which simply calls it, replace Data
 * with the loader's result and then run the OnAfterDataLoad hook for subclasses. Lookups only read
 * Data. With the parameterless constructor the dictionary stays empty and Initialize does nothing.
 * The async lookup methods return already completed tasks built from the synchronous ones.
 */
namespace Elnolin.Caching
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public partial class ReadOnlyInMemoryCache<TKey, TValue> : IReadOnlyCache<TKey, TValue>, IAsyncReadOnlyCache<TKey, TValue>, IInitializable, IRefreshable, IAsyncRefreshable, IAllCacheItems<TValue>
    {
        readonly IAllItemLoader<TKey, TValue> itemLoader;
        readonly IAsyncAllItemLoader<TKey, TValue> asyncItemLoader;

        public ReadOnlyInMemoryCache()
        {
            Data = new Dictionary<TKey, TValue>();
        }

        public ReadOnlyInMemoryCache(IAllItemLoader<TKey, TValue> itemLoader) : this()
        {
            if (itemLoader == null)
                throw new ArgumentNullException(nameof(itemLoader));

            this.itemLoader = itemLoader;
        }

        public ReadOnlyInMemoryCache(IAsyncAllItemLoader<TKey, TValue> asyncItemLoader) : this()
        {
            if (asyncItemLoader == null)
                throw new ArgumentNullException(nameof(asyncItemLoader));

            this.asyncItemLoader = asyncItemLoader;
        }

        protected Dictionary<TKey, TValue> Data
        {
            get;
            set;
        }

        public virtual bool Contains(TKey key)
        {
            return Data.ContainsKey(key);
        }

        public virtual TValue Get(TKey key)
        {
            // Missing keys yield default(TValue), which cannot be told apart from a stored
            // default; use Contains for that.
            if (!Data.ContainsKey(key))
                return default(TValue);

            return Data[key];
        }

        public virtual Dictionary<TKey, TValue> Get(List<TKey> keys)
        {
            // Distinct lets the caller pass duplicate keys; each key not in Data keeps
            // default(TValue) in the result.
            var result = keys.Distinct().ToDictionary(x => x, x => default(TValue));
            foreach (var key in keys)
            {
                if (Data.ContainsKey(key))
                    result[key] = Data[key];
            }

            return result;
        }

        public virtual List<TValue> GetAll()
        {
            return Data.Select(x => x.Value).ToList();
        }

        public virtual void Initialize()
        {
            if (itemLoader != null)
            {
                // Data is replaced wholesale rather than merged; if the loader throws, the
                // previous Data stays in place.
                Data = itemLoader.LoadAllItems();
                OnAfterDataLoad(Data);
            }
            else if (asyncItemLoader != null)
            {
                // Blocks the calling thread until the async load finishes; the event is set after
                // both success and failure, so WaitOne returns either way.
                ManualResetEvent manualResetEvent = new ManualResetEvent(false);
                Exception exception = null;
                // StartNew with an async lambda returns a task that is not awaited here, so
                // completion is signalled only through the event.
                Task.Factory.StartNew(async () =>
                {
                    try
                    {
                        Data = await asyncItemLoader.LoadAllItemsAsync();
                        OnAfterDataLoad(Data);
                    }
                    catch (Exception ex)
                    {
                        // The failure is captured here and rethrown, wrapped, on the calling
                        // thread after the wait.
                        exception = ex;
                    }
                    manualResetEvent.Set();
                });

                manualResetEvent.WaitOne();
                manualResetEvent.Dispose();
                if (exception != null)
                    throw new Exception("asyncItemLoader.LoadAllItemsAsync failed.", exception);
            }
        }

        public virtual void Refresh()
        {
            Initialize();
        }

        /// <summary>
        /// Called after each successful load with the newly loaded dictionary; subclasses override
        /// it to build derived state.
        /// </summary>
        protected virtual void OnAfterDataLoad(Dictionary<TKey, TValue> data)
        {
            // do nothing
        }

        public virtual Task<bool> ContainsAsync(TKey key)
        {
            // Returns an already completed task; no asynchronous work takes place.
            return Task.FromResult(Contains(key));
        }

        public virtual Task<TValue> GetAsync(TKey key)
        {
            return Task.FromResult(Get(key));
        }

        public virtual Task<Dictionary<TKey, TValue>> GetAsync(List<TKey> keys)
        {
            return Task.FromResult(Get(keys));
        }
    }
}
