using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Elnolin.InversionOfControl;

namespace Elnolin.AppConfiguration
{
    public class ObservableAsyncInitializableInstanceInitializer : IInstanceInitializer
    {
        public void Process(IInstanceProvider container, AppConfigurationSettingsBase additionalSettings, object instance, Action onComplete)
        {
            var asyncInitializableObservables = new List<IObservableAsyncInitializable>();
            var manualResetEvent = new ManualResetEvent(false);

            Task.Factory.StartNew(
                async () =>
                {
                    try
                    {
                        await Task.WhenAll(
                            asyncInitializableObservables.Select(observable => observable.InitializeAsync()).ToList()).ConfigureAwait(false);
                    }
                    catch
                    {
                        // ignored
                    }

                    manualResetEvent.Set();
                });
        }
    }
}
