using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.AppConfiguration;
using Elnolin.Caching;
using Elnolin.Collections;
using Elnolin.Converters;
using Elnolin.InversionOfControl;
using Elnolin.Logging;
using Elnolin.WorkingQueue;
using Norviren.Typhon.NorneDor;
using Norviren.Typhon.NorneDor.Auditing;
using Norviren.Typhon.NorneDor.Extensions;
using Norviren.Typhon.NorneDor.Fundaments.Base;
using SimpleInjectorServiceLocator = Norviren.Typhon.NorneDor.Infrastructure.SimpleInjectorServiceLocator;
using Norviren.Typhon.NorneDor.Models;
using Norviren.Typhon.NorneDor.Plugins;
using Norviren.Typhon.NorneDor.ViewModels;
using Typhon.PluginHost.Collections;
using Typhon.PluginHost.Commands;
using Typhon.PluginHost.Json;
using Typhon.PluginHost.StringConversion;
using Usenet;
using Xunit;
using AsyncLock = Norviren.Typhon.NorneDor.Plugins.AsyncLock;
using SortDirection = Elnolin.Collections.SortDirection;

namespace Typhon.Tests.PluginCore
{
    public class CoreTests
    {
        [Fact]
        public void LocatorResolvesByScopeWithFactoriesConstantsAndInitializers()
        {
            var locator = new SimpleInjectorServiceLocator();
            var initialized = new List<object>();
            locator.RegisterInitializer(new RecordingInitializer(initialized));
            locator.Register<global::Elnolin.Audit.IAuditionFactoryCollection, global::Elnolin.Audit.AuditionFactoryCollection>(Scope.Singleton);
            locator.Register<global::Elnolin.Audit.IAuditor, global::Elnolin.Audit.Auditor>();
            var random = new global::Elnolin.Random();
            locator.Register<IRandom>(random);
            locator.Register<IDateTime>(() => new DotNetDateTime());
            Type factoryService = null;
            locator.Register<IGreeting>(context => { factoryService = context.ServiceType; return new Greeting(); });

            Assert.Same(locator.Get<global::Elnolin.Audit.IAuditionFactoryCollection>(), locator.Get<global::Elnolin.Audit.IAuditionFactoryCollection>());
            Assert.NotSame(locator.Get<global::Elnolin.Audit.IAuditor>(), locator.Get<global::Elnolin.Audit.IAuditor>());
            Assert.Same(random, locator.GetService(typeof(IRandom)));
            Assert.IsType<DotNetDateTime>(locator.Get(typeof(IDateTime)));
            Assert.Equal("hello", locator.Get<IGreeting>().Text);
            Assert.Equal(typeof(IGreeting), factoryService);
            Assert.Contains(initialized, x => x is global::Elnolin.Audit.AuditionFactoryCollection);
            Assert.DoesNotContain(initialized, x => x is DotNetDateTime);
            Assert.True(locator.IsRegistered<IRandom>());
            Assert.Null(locator.GetService(typeof(ILoggerFactory)));
        }

        [Fact]
        public void LocatorTakesElnolinsModuleAndListsServiceTypes()
        {
            var locator = new SimpleInjectorServiceLocator();
            locator.Register<IGreeting, Greeting>();
            new PluginLoader(locator).Load(new[] { typeof(global::Elnolin.IoCModule).Assembly });

            Assert.IsType<global::Elnolin.Audit.Auditor>(locator.Get<global::Elnolin.Audit.IAuditor>());
            Assert.IsType<global::Elnolin.WorkingQueue.WorkingQueue>(locator.Get<IWorkingQueue>());
            Assert.IsType<global::Elnolin.Timer>(locator.Get<global::Elnolin.ITimer>());
            Assert.IsType<global::Elnolin.Config.ConfigValueCache>(locator.Get<global::Elnolin.Config.IConfigValueCache>());
            Assert.IsType<Greeting>(Assert.Single(locator.GetAll<IGreeting>()));
        }

        [Fact]
        public void UseWorkingQueueRegistersAndStartsTheQueueWhenTheBuilderExecutes()
        {
            var locator = new SimpleInjectorServiceLocator();
            App.Configure(locator, b => ApplicationBuilderExtensions.UseWorkingQueue(AppBuilderExtensions.UseIoCModules(b, new global::Elnolin.IoCModule())));
            var item = new WorkItem();
            locator.Get<IWorkingQueue>().Add(item);

            Assert.Equal(WorkingQueueState.Running, item.State);
        }

        [Fact]
        public void AuditorStartsTheAuditionOfTheFirstFactoryThatOffersOne()
        {
            var factories = new AuditionFactoryCollection();
            var auditor = new Auditor(factories);
            Assert.IsType<AuditionScope>(auditor.BeginAudition("x", new AuditInfo()));

            var factory = new Factory();
            factories.Register(new Factory { Declines = true });
            factories.Register(factory);
            var info = new AuditInfo { Originator = "me" };
            var audition = auditor.BeginAudition("x", info);
            Assert.Same(factory.Created, audition);
            Assert.Same(info, factory.Created.Info);

            factories.Remove(factory);
            Assert.IsType<AuditionScope>(auditor.BeginAudition("x", info));
            Assert.Throws<ArgumentNullException>(() => auditor.BeginAudition(null, info));
            Assert.Throws<ArgumentNullException>(() => factories.Register(null));
        }

        [Fact]
        public void CachedLoadersLoadRefreshAndWrite()
        {
            var loader = new Loader();
            var cached = new CachedLoader<int, string>((IAsyncAllItemLoader<int, string>)loader);
            cached.Initialize();
            Assert.Equal("a1", cached.Get(1));
            Assert.Equal(new Dictionary<int, string> { { 2, "a2" } }, cached.Get(new List<int> { 2, 9 }));
            loader.Prefix = "b";
            cached.Refresh();
            Assert.Equal("b1", cached.GetAsync(1).Result);
            loader.Prefix = "c";
            cached.RefreshAsync(CancellationToken.None).Wait();
            Assert.True(cached.ContainsAsync(2).Result);
            Assert.Equal(new[] { "c1", "c2" }, cached.GetAll().OrderBy(x => x));

            var modifiable = new ModifiableCachedLoader<int, string>();
            modifiable.Set(5, "five");
            modifiable.SetAsync(new Dictionary<int, string> { { 6, "six" }, { 7, "seven" } }).Wait();
            modifiable.RemoveAsync(6).Wait();
            Assert.Equal(new[] { "five", "seven" }, modifiable.GetAll().OrderBy(x => x.Length));
            modifiable.ClearAsync().Wait();
            Assert.False(modifiable.Contains(5));

            var synchronous = new ModifiableCachedLoader<int, string>((IAllItemLoader<int, string>)loader);
            synchronous.Initialize();
            Assert.Equal("c2", synchronous.Get(2));
        }

        [Fact]
        public void CachedLoaderListPullsLaterHitsUpAndSetsTheFirstModifiableList()
        {
            var first = new ModifiableCachedLoader<int, CacheItem<string>>();
            var second = new ModifiableCachedLoader<int, CacheItem<string>>();
            second.Set(1, new CacheItem<string> { Value = "one" });
            second.Set(2, new CacheItem<string> { Value = "two" });
            var list = new CachedLoaderList<int, string>(new List<IReadOnlyCache<int, CacheItem<string>>> { first, second });

            Assert.Equal("one", list.Get(1));
            Assert.True(first.Contains(1));
            Assert.Equal(new Dictionary<int, string> { { 2, "two" }, { 3, null } }, list.Get(new List<int> { 2, 3 }));
            Assert.True(first.Contains(2));
            Assert.False(first.Contains(3));

            list.Set(4, "four");
            Assert.True(first.Contains(4));
            Assert.False(second.Contains(4));
            list.Remove(new List<int> { 1, 2 });
            Assert.False(list.Contains(1));
        }

        [Fact]
        public void BindableCollectionsRaiseOneNotificationPerRange()
        {
            var forwarded = new List<NotifyCollectionChangedAction>();
            var collection = new BindablePropertyCollection<int>((s, e) => forwarded.Add(e.Action));
            var actions = new List<NotifyCollectionChangedEventArgs>();
            collection.CollectionChanged += (s, e) => actions.Add(e);

            collection.AddRange(new[] { 3, 1, 2 });
            collection.Sort(x => x, SortDirection.Descending);
            collection.RemoveRange(new[] { 1, 3 }, true);
            collection.RemoveRange(new[] { 2, 9 });

            Assert.Empty(collection);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Remove }, actions.Select(x => x.Action));
            Assert.Equal(3, actions[0].NewItems.Count);
            Assert.Equal(actions.Select(x => x.Action), forwarded);

            var list = new ConcurrentObservableList<int>(new DefaultDispatcherResolver());
            var readOnly = new ReadOnlyBindableCollection<int>(list);
            var changes = 0;
            readOnly.CollectionChanged += (s, e) => changes++;
            list.Add(4);
            Assert.Equal(new[] { 4 }, readOnly);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void DelegateCommandsRunOnlyWhenTheyCan()
        {
            var runs = new List<string>();
            var typed = new DelegateCommand<string>(runs.Add, x => x != "no");
            typed.Execute("no");
            typed.Execute("yes");
            typed.Execute(42);
            Assert.Equal(new[] { "yes", null }, runs);

            var plain = new DelegateCommand(() => runs.Add("plain")) { IsEnabled = false };
            Assert.False(plain.CanExecute(null));
            plain.Execute(null);
            plain.IsEnabled = true;
            plain.Execute(null);
            Assert.Equal("plain", runs.Last());
        }

        [Fact]
        public void ListConvertersRoundTripAndDataContractsAreListed()
        {
            var days = new EnumListStringConverter<DayOfWeek>(new EnumStringValueConverter<DayOfWeek>());
            Assert.Equal("1;6", days.ToString(new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Saturday }));
            Assert.True(days.TryParse("1;6", out List<DayOfWeek> parsedDays));
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Saturday }, parsedDays);
            Assert.True(days.TryParse("", out List<DayOfWeek> none));
            Assert.Empty(none);
            Assert.False(days.TryParse("1;x", out List<DayOfWeek> _));

            var sorts = new SortTypeListStringConverter();
            Assert.Equal("Ascending;Descending", sorts.ToString(new List<SortDirection> { SortDirection.Ascending, SortDirection.Descending }));
            Assert.True(sorts.TryParse("Descending;Ascending", out List<SortDirection> parsedSorts));
            Assert.Equal(new[] { SortDirection.Descending, SortDirection.Ascending }, parsedSorts);
            Assert.False(sorts.TryParse("Sideways", out List<SortDirection> _));

            var toType = new ValueConverters.MultiPurposeConverter { ConversionType = ValueConverters.MultiPurposeConverter.ConversionKind.ObjectToType };
            Assert.Equal(typeof(int), toType.Convert(1, typeof(Type), null, null));
            Assert.Null(toType.Convert(null, typeof(Type), null, null));

            var contracts = new DataContractCache().LoadItems(new List<Type> { typeof(Contract), typeof(CoreTests) });
            var members = contracts[typeof(Contract)];
            Assert.Equal(new[] { "id", "Name" }, members.Select(x => x.DataMemberName));
            Assert.True(members[0].IsRequired);
            Assert.Equal(new[] { "ArticleGroupName", "ArticleHeaders", "Status" }, contracts[typeof(ArticleGroup)].Select(x => x.DataMemberName));
            Assert.False(contracts.ContainsKey(typeof(CoreTests)));
        }

        [Fact]
        public void NewsgroupFilterMatchesNameOrDescription()
        {
            var filter = new NewsgroupFilter();
            var group = new Newsgroup { NewsgroupName = "alt.binaries.sounds", Description = "Music and Audio" };
            Assert.True(filter.Filter(group));
            filter.SearchText = "SOUNDS";
            Assert.True(filter.Filter(group));
            filter.SearchText = "audio";
            Assert.True(filter.Filter(group));
            filter.SearchText = "movies";
            Assert.False(filter.Filter(group));
            Assert.False(filter.Filter("alt.binaries.sounds"));
            Assert.Equal("Active", new ArticleGroup { Status = true }.ArticleGroupStatus);
        }

        [Fact]
        public void HelpersExtractNamesCompareWaitAndLock()
        {
            var names = new FieldNameExtractor<ArticleGroup>();
            Assert.Equal("ArticleHeaders.Count", names.GetPropertyName(x => x.ArticleHeaders.Count));
            Assert.Equal("Status", names.GetPropertyName(x => (object)x.Status));
            Assert.Equal("ArticleHeaders/Count", new FieldNameExtractor<ArticleGroup>("/").GetPropertyName(x => x.ArticleHeaders.Count));
            Assert.Equal(new[] { "ArticleHeaders", "Count" }, names.GetPropertyNames(x => x.ArticleHeaders.Count));

            NetworkPath path = "Norviren.Typhon.NorneDor.Person";
            Assert.True(path == new NetworkPath("Norviren.Typhon.NorneDor.Person"));
            Assert.True(path.CompareTo(new NetworkPath("Norviren.Typhon.NorneDor.Place")) < 0);
            Assert.True(path.CompareTo(null) > 0);
            Assert.Equal("Norviren.Typhon.NorneDor.Person", (string)path);

            Assert.Equal(5, Task.Run(async () => { await Task.Delay(10); return 5; }).WrapTaskToSynchronous());
            Assert.Throws<AggregateException>(() => Task.Run(new Func<int>(() => throw new InvalidOperationException())).WrapTaskToSynchronous());
            Assert.Throws<TaskCanceledException>(() => Task.FromCanceled<int>(new CancellationToken(true)).WrapTaskToSynchronous());
            Assert.Throws<TaskCanceledException>(() => Task.FromCanceled(new CancellationToken(true)).WrapTaskToSynchronous());

            var asyncLock = new AsyncLock();
            var held = asyncLock.LockAsync(CancellationToken.None).Result;
            var waiting = asyncLock.LockAsync(CancellationToken.None);
            Assert.False(waiting.IsCompleted);
            held.Dispose();
            Assert.True(waiting.Wait(TimeSpan.FromSeconds(5)));
        }

        private class RecordingInitializer : IInstanceInitializer
        {
            private readonly List<object> initialized;

            public RecordingInitializer(List<object> initialized) => this.initialized = initialized;

            public bool CanHandleType(Type serviceType) => typeof(IInitializable).IsAssignableFrom(serviceType);

            public void InitializeInstance(object instance) => initialized.Add(instance);
        }

        private class Factory : IAuditionFactory
        {
            public bool Declines { get; set; }

            public Audition Created { get; private set; }

            public IAudition TryCreateAudition(object value) => Declines ? null : Created = new Audition();
        }

        private class Audition : IAudition
        {
            public AuditInfo Info { get; private set; }

            public void StartAudit(AuditInfo auditInfo) => Info = auditInfo;

            public void Dispose()
            {
            }
        }

        private class Loader : IAllItemLoader<int, string>, IAsyncAllItemLoader<int, string>
        {
            public string Prefix { get; set; } = "a";

            public Dictionary<int, string> LoadAllItems() => new Dictionary<int, string> { { 1, Prefix + 1 }, { 2, Prefix + 2 } };

            public Task<Dictionary<int, string>> LoadAllItemsAsync(CancellationToken cancellationToken) => Task.FromResult(LoadAllItems());
        }

        private class WorkItem : IWorkingQueueItem
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public string Name => "work";

            public WorkingQueueState State { get; set; } = WorkingQueueState.Waiting;

            public void Start() => State = WorkingQueueState.Running;

            public void Pause() => State = WorkingQueueState.Paused;
        }

        [DataContract]
        public class Contract
        {
            [DataMember(Name = "id", IsRequired = true)]
            public int Id { get; set; }

            [DataMember]
            public string Name { get; set; }

            public string NotAMember { get; set; }
        }
    }
}
