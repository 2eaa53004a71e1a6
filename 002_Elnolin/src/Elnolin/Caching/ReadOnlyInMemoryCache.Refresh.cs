using Elnolin.Data;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Elnolin.Caching
{
    /// <summary>
    /// A simple replacement for IReadOnlyCache where all data is loaded up on construction.
    /// </summary>
    /// <typeparam name="TKey">The key of the cache.</typeparam>
    /// <typeparam name="TValue">The type of the cached items.</typeparam>
    public partial class ReadOnlyInMemoryCache<TKey, TValue> :
        IReadOnlyCache<TKey, TValue>,
        IAsyncReadOnlyCache<TKey, TValue>,
        IInitializable,
        IRefreshable,
        IAsyncRefreshable,
        IAllCacheItems<TValue>
    {
        public async Task InitializeAsync()
        {
            await this.RefreshAsync(CancellationToken.None);
        }

        public async Task RefreshAsync(CancellationToken cancellationToken)
        {
            if (asyncItemLoader != null)
            {
                Data = await asyncItemLoader.LoadAllItemsAsync(cancellationToken).ConfigureAwait(false);
                OnAfterDataLoad(Data);
            }
            else if (itemLoader != null)
            {
                Data = itemLoader.LoadAllItems();
                OnAfterDataLoad(Data);
            }
        }

        public async Task RefreshAsync()
        {
            await RefreshAsync(CancellationToken.None);
        }

        private void DoDataLoad()
        {
            // Only one thread is expected to create an instance of this class and at that point there is no possibility
            // of multiple threads entering at once; so the use of non thread-safe initialization systems is valid

            Exception exception = null;
            ManualResetEvent manualResetEvent = new ManualResetEvent(false);
            Task.Run(async () =>
            {
                try
                {
                    this.Data = await this.asyncItemLoader.LoadAllItemsAsync(CancellationToken.None).ConfigureAwait(false);
                    this.OnAfterDataLoad(this.Data);
                }
                catch (Exception caught)
                {
                    exception = caught;
                }
                manualResetEvent.Set();
            });
            manualResetEvent.WaitOne();
            manualResetEvent.Dispose();
            if (exception != null)
                throw new Exception("asyncItemLoader.LoadAllItemsAsync failed.", exception);
        }
    }
}
