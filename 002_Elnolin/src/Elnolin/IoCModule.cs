/*
 * Fills a given container with the framework's default services. Each contract is bound either to
 * an implementation type or to a factory lambda, with a singleton or transient scope. The
 * container registers itself first, so factories and consumers can resolve it. Several contracts
 * are bound to Null- or Dummy-prefixed types. Two instance initializers are added at the end.
 */
using Elnolin.Audit;
using Elnolin.AppConfiguration;
using Elnolin.Caching;
using Elnolin.Collections;
using Elnolin.Config;
using Elnolin.Converters;
using Elnolin.Data;
using Elnolin.InversionOfControl;
using Elnolin.IO;
using Elnolin.Logging;
using Elnolin.WorkingQueue;
using System;
using System.Collections.Generic;

namespace Elnolin {
    public class IoCModule : IIoCModule {
        public void Initialize(IIoC ioc) {
            #region RegisterSelf
            // Registering the container as both IIoC and IServiceProvider lets consumers take it
            // as a dependency, and lets factory lambdas call GetService on it.
            ioc.Register<IIoC>(ioc);
            ioc.Register<IServiceProvider>(ioc);
            #endregion

			#region AppConfiguration
			ioc.Register<IAppLifecycle, AppLifecycle>(Scope.Singleton);
			#endregion

            #region Audit
            // Each IAuditor resolution yields a new Auditor, while the factory collection is
            // shared.
            ioc.Register<IAuditor, Auditor>(Scope.Transient);
            ioc.Register<IAuditionFactoryCollection, AuditionFactoryCollection>(Scope.Singleton);
            

			ioc.Register<IAuditRepository, NullAuditRepository>(Scope.Singleton);
			#endregion

			#region Extensions
			ioc.Register<IDateTime, DotNetDateTime>(Scope.Transient);
            // As a singleton, one generator instance serves every consumer, including
            // ListExtension.PopAny.
            ioc.Register<IRandom, global::Elnolin.Random>(Scope.Singleton);
            // The lambda runs on each resolution, so every consumer gets its own Timer.
            ioc.Register<ITimer>(() => new Timer(), Scope.Transient);

            // System.Collections.ObjectModel is not imported, so this unqualified
            // ObservableCollection comes from an imported Elnolin namespace. It is not the type
            // the string-collection converter below targets.
            ioc.Register<ObservableCollection<string>>(() => new ObservableCollection<string>(), Scope.Transient);
            #endregion
            
            #region Dispatcher
            // Both dispatcher services are shared singletons.
            ioc.Register<IDispatcher, DefaultDispatcher>(Scope.Singleton);
            ioc.Register<IDispatcherResolver, DefaultDispatcherResolver>(Scope.Singleton);
            #endregion

            #region Config
            // Loader and saver are fetched inside the lambda, so the saver registered below only
            // has to exist when the factory runs. The as-cast hands the constructor null if
            // GetService returns something that is not an IConfigValueAllItemLoader, and this
            // module registers no such loader. Because the cache is a singleton, it keeps the
            // first transient saver it received.
            ioc.Register<IConfigValueCache>(() => new ConfigValueCache(ioc.GetService(typeof(IConfigValueAllItemLoader)) as IConfigValueAllItemLoader, ioc.Get<IConfigValueCacheSaver>()), Scope.Singleton);
            ioc.Register<IConfigValueCacheAdapter, ConfigValueCacheAdapter>(Scope.Transient);
            ioc.Register<IConfigValueCacheKeyGenerator, ConfigValueCacheKeyGenerator>(Scope.Singleton);
            ioc.Register<IConfigValueCacheSaver, DummyConfigValueCacheSaver>(Scope.Transient);
            #endregion

            #region Caching
            ioc.Register<IKeyValueStorageConfig, KeyValueStorageConfig>(Scope.Singleton);
            // The storage client is a singleton, so every consumer shares one in-memory client.
            ioc.Register<IKeyValueStorageClient, InMemoryKeyValueStorageClient>(Scope.Singleton);
			#endregion

			#region StringConverter
			ioc.Register<ITextShortener, CharBasedTextShortener>(Scope.Singleton);
            // Converters are bound per closed generic type, so int and int? each need their own
            // entry.
            ioc.Register<IStringValueConverter<bool>, BoolStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<int>, IntStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<long>, LongStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<double>, DoubleStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<string>, StringStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<DateTime>, DateTimeStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<List<string>>, StringListStringValueConverter>(Scope.Singleton);
            // This converter and the interval-endpoint converters are transient, unlike the rest,
            // so each resolution creates a new one.
            ioc.Register<IStringValueConverter<System.Collections.ObjectModel.ObservableCollection<string>>, StringObservableCollectionStringValueConverter>(Scope.Transient);
            ioc.Register<IStringValueConverter<List<int>>, IntListStringValueConverter>(Scope.Singleton);
            
            
            ioc.Register<IStringValueConverter<bool?>, NullableStringValueConverter<bool>>(Scope.Singleton);
            ioc.Register<IStringValueConverter<int?>, NullableStringValueConverter<int>>(Scope.Singleton);
            ioc.Register<IStringValueConverter<long?>, NullableStringValueConverter<long>>(Scope.Singleton);
            ioc.Register<IStringValueConverter<double?>, NullableStringValueConverter<double>>(Scope.Singleton);
            ioc.Register<IStringValueConverter<DateTime?>, NullableStringValueConverter<DateTime>>(Scope.Singleton);

            ioc.Register<IStringValueConverter<IntervalEndpoint<int>>, IntervalEndPointStringValueConverter<int>>(Scope.Transient);
            ioc.Register<IStringValueConverter<IntervalEndpoint<int?>>, IntervalEndPointStringValueConverter<int?>>(Scope.Transient);
            ioc.Register<IStringValueConverter<IntervalEndpoint<DateTime>>, IntervalEndPointStringValueConverter<DateTime>>(Scope.Transient);
            ioc.Register<IStringValueConverter<IntervalEndpoint<DateTime?>>, IntervalEndPointStringValueConverter<DateTime?>>(Scope.Transient);

            ioc.Register<IStringValueConverter<ByteSize>, ByteSizeStringValueConverter>(Scope.Singleton);
            ioc.Register<IStringValueConverter<List<SortDescription>>, SortDescriptionListStringValueConverter>(Scope.Singleton);
            #endregion
            
            #region Logging
            // Logging is bound to no-op types, so log calls made through these bindings are
            // discarded.
            ioc.Register<ILogger, NullLogger>(Scope.Transient);
            ioc.Register<ILoggerFactory, NullLoggerFactory>(Scope.Transient);
            ioc.Register<ILogRepository, NullLogRepository>(Scope.Transient);
            #endregion

            #region WorkingQueue
            // The queue is one shared instance, while executers are created per resolution.
            // FIFOWorkingQueueExecuter is bound under both the general and the FIFO-specific
            // interface.
            ioc.Register<IWorkingQueue, global::Elnolin.WorkingQueue.WorkingQueue>(Scope.Singleton);
            ioc.Register<IWorkingQueueDataContext, NullWorkingQueueDataContext>(Scope.Transient);
            ioc.Register<IWorkingQueueExecuter, FIFOWorkingQueueExecuter>(Scope.Transient);
            ioc.Register<IFIFOWorkingQueueExecuter, FIFOWorkingQueueExecuter>(Scope.Transient);
            ioc.Register<IRandomWorkingQueueExecuter, RandomWorkingQueueExecuter>(Scope.Transient);
            ioc.Register<IPriorityFIFOWorkingQueueExecuter, PriorityFIFOWorkingQueueExecuter>(Scope.Transient);
            ioc.Register<IPauseItemByPriorityWorkingQueueExecuter, PauseItemByPriorityWorkingQueueExecuter>(Scope.Transient);

            ioc.Register<IPriorityListHandler, PriorityListHandler>(Scope.Singleton);
            #endregion

            #region Initializers
            ioc.RegisterInitializer(new InitializableInstanceInitializer());
            // The async initializer receives the container, while the plain one is built without
            // it.
            ioc.RegisterInitializer(new AsyncInitializableInstanceInitializer(ioc));
            #endregion
        }
    }
}
