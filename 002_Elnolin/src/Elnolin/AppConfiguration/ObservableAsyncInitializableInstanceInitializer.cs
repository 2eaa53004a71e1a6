/*
 * Lets shutdown wait for objects that finish initializing asynchronously. InitializeInstance
 * subscribes to an instance's Initialized event and records the instance unless it is already
 * initialized. The event handler removes the instance again. WaitFinished takes a snapshot of the
 * instances still pending and blocks the caller until all their Wait tasks end. The list is shared
 * by these paths and is guarded by locking on the list itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Elnolin.InversionOfControl;

namespace Elnolin.AppConfiguration
{
    public class ObservableAsyncInitializableInstanceInitializer : IInstanceInitializer
    {
        private readonly List<IObservableAsyncInitializable> asyncInitializableObservables;

        public ObservableAsyncInitializableInstanceInitializer()
        {
            asyncInitializableObservables = new List<IObservableAsyncInitializable>();
        }

        public bool CanHandleType(Type serviceType)
        {
            // ImplementedInterfaces includes interfaces inherited from base types. Passing the
            // interface type itself does not match, because an interface does not list itself.
            return serviceType.GetTypeInfo().ImplementedInterfaces.Any(x => x == typeof(IObservableAsyncInitializable));
        }

        public void InitializeInstance(object instance)
        {
            var insObvs = (IObservableAsyncInitializable) instance;
            // Subscribing before checking IsInitialized covers completion between the check and
            // the subscription. If the instance is already done, it is detached and not tracked.
            insObvs.Initialized += ObservableInitialized;

            if (insObvs.IsInitialized)
            {
                insObvs.Initialized -= ObservableInitialized;
                return;
            }

            lock (asyncInitializableObservables)
            {
                asyncInitializableObservables.Add(insObvs);
            }
        }

        private void ObservableInitialized(IObservableAsyncInitializable observableAsyncInitializable)
        {
            lock (asyncInitializableObservables)
            {
                asyncInitializableObservables.Remove(observableAsyncInitializable);
                observableAsyncInitializable.Initialized -= ObservableInitialized;
            }
        }

        public void WaitFinished()
        {
            List<IObservableAsyncInitializable> observables;
            lock (asyncInitializableObservables)
            {
                // The list is copied under the lock, so instances that finish during the wait
                // cannot change the collection being enumerated.
                observables = new List<IObservableAsyncInitializable>(asyncInitializableObservables);
            }

            if (observables.Count == 0)
                return;

            var manualResetEvent = new ManualResetEvent(false);
            // Errors from any Wait are swallowed, so the event is always set and WaitOne returns.
            Task.Factory.StartNew(async () =>
            {
                try
                {
                    var tasks = observables.Select(x => x.Wait(CancellationToken.None));
                    await Task.WhenAll(tasks).ConfigureAwait(false);
                }
                catch
                {
                    // ignored
                }

                manualResetEvent.Set();
            });
            manualResetEvent.WaitOne();
            manualResetEvent.Dispose();
        }
    }
}
