using System;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.AppConfiguration;
using Elnolin.Audit;
using Elnolin.InversionOfControl;
using Elnolin.Logging;
using Elnolin.WorkingQueue;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class ContainerAndStartUpTests
    {
        [Fact]
        public void ModuleRegistrationsResolveWithInjectionScopesAndInitializers()
        {
            var ioc = ElnolinContainer.Create();

            var queue = ioc.Get<IWorkingQueue>();
            Assert.IsType<global::Elnolin.WorkingQueue.WorkingQueue>(queue);
            Assert.Same(queue, ioc.Get<IWorkingQueue>());
            Assert.NotSame(ioc.Get<ILogger>(), ioc.Get<ILogger>());
            Assert.Same(ioc, ioc.GetService(typeof(IServiceProvider)));
            Assert.Contains(typeof(IAuditor), ioc.GetRegisteredServiceTypes());
            Assert.Equal(5, ioc.GetAll<IWorkingQueueExecuter>().Count);

            var started = new StartedOnCreation();
            ioc.Register<StartedOnCreation>(() => started);
            ioc.Get<StartedOnCreation>();
            Assert.Equal(ioc.Get<IAppLifecycle>().CancellationToken, started.Token);

            var host = new HostServices();
            ioc.Register<IServiceProvider>(host);
            Assert.Same(host, ioc.GetService(typeof(IServiceProvider)));
        }

        [Fact]
        public void UnregisteredServicesAreNullForTheServiceProviderAndAnErrorForGet()
        {
            var ioc = new VeryVerySimpleIoC();
            Assert.Null(ioc.GetService(typeof(IAuditor)));
            Assert.False(ioc.IsRegistered<IAuditor>());
            Assert.Throws<InvalidOperationException>(() => ioc.Get<IAuditor>());

            ioc.Register<IAuditor, Auditor>();
            Assert.Throws<InvalidOperationException>(() => ioc.Get<IAuditor>());
        }

        [Fact]
        public void AppLoaderInitializesTheModulesOfAnAssemblyOnTheCurrentContainer()
        {
            var ioc = new VeryVerySimpleIoC();
            new AppLoader(ioc).Load(new[] { typeof(TestModule).Assembly });

            Assert.Same(ioc, IoC.Current);
            Assert.Equal("hello", ioc.Get<IGreeting>().Text);
        }

        [Fact]
        public void AppConfigureRunsScriptsAndShutDownWaitsForPendingInitializations()
        {
            var ioc = new VeryVerySimpleIoC();
            var builder = App.Configure(ioc, app => app
                .UseIoCModules(new IoCModule())
                .UseAppLifecycle()
                .UseWorkingQueue()
                .UseLogLevel(LogLevel.Warn));
            ioc.Register<SlowStartingService, SlowStartingService>(Scope.Singleton);
            var service = ioc.Get<SlowStartingService>();

            Assert.Same(ioc, IoC.Current);
            Assert.True(ioc.Get<IWorkingQueue>().IsRunning);
            Assert.False(service.IsInitialized);

            ((IDisposable)builder).Dispose();

            Assert.False(ioc.Get<IWorkingQueue>().IsRunning);
            Assert.True(ioc.Get<IAppLifecycle>().CancellationToken.IsCancellationRequested);
            Assert.True(service.IsInitialized);

            var configured = new VeryVerySimpleIoC();
            ((IDisposable)App.Configure<QueueApp>(configured)).Dispose();
            Assert.False(configured.Get<IWorkingQueue>().IsRunning);
        }

        private class QueueApp : IAppBuilderConfiguration
        {
            public void Configure(IAppBuilder appBuilder) => appBuilder.UseIoCModules(new IoCModule()).UseWorkingQueue();
        }

        private class HostServices : IServiceProvider
        {
            public object GetService(Type serviceType) => null;
        }

        private class StartedOnCreation : IAsyncInitializable
        {
            public CancellationToken Token { get; private set; }

            public Task InitializeAsync(CancellationToken cancellationToken)
            {
                Token = cancellationToken;
                return Task.CompletedTask;
            }
        }

        private class SlowStartingService : IObservableAsyncInitializable
        {
            private Task initialization;

            public bool IsInitialized { get; private set; }

            public event Action<IObservableAsyncInitializable> Initialized;

            public Task InitializeAsync(CancellationToken cancellationToken) => initialization = Task.Delay(300);

            public async Task Wait(CancellationToken cancellationToken)
            {
                await initialization;
                IsInitialized = true;
                Initialized?.Invoke(this);
            }
        }
    }
}
