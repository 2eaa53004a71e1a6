using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Elnolin;
using Elnolin.Audit;
using Elnolin.Collections;
using Elnolin.Commands;
using Elnolin.ErrorDescriptions;
using Elnolin.Logging;
using Xunit;

namespace Typhon.Tests.Elnolin
{
    public class ServicesTests
    {
        [Fact]
        public void AuditorStartsTheFirstAuditionAFactoryOffers()
        {
            var ioc = ElnolinContainer.Create();
            var info = new AuditInfo { Originator = "user" };
            info.SetProcess<ServicesTests>();
            Assert.Equal("Typhon.Tests.Elnolin.ServicesTests." + nameof(AuditorStartsTheFirstAuditionAFactoryOffers), info.Process);

            Assert.IsType<DummyAudition>(ioc.Get<IAuditor>().BeginAudition("anything", info));

            var factories = ioc.Get<IAuditionFactoryCollection>();
            factories.Register(new StringAuditionFactory());
            using (var audition = (StringAudition)ioc.Get<IAuditor>().BeginAudition("text", info))
            {
                Assert.Same(info, audition.Started);
            }
            Assert.IsType<DummyAudition>(ioc.Get<IAuditor>().BeginAudition(42, info));
            Assert.Throws<ArgumentNullException>(() => ioc.Get<IAuditor>().BeginAudition("text", null));
        }

        [Fact]
        public void ErrorDescriptionsCarryTheirUserMessagesAndThrowTogether()
        {
            var error = NullReferenceErrorDescriptionProvider.CreateErrorDescription("Name", "Validators".AppendErrorDescriptionIdFragment("User"));
            Assert.Equal("VALIDATORS/USER/NAME", error.Id.Value);
            Assert.Equal("An internal application error occurred.", error.UserMessage.GetLocalizedMessage(CultureInfo.InvariantCulture));
            error.AddProperty("Other");
            Assert.Equal(new[] { "Name", "Other" }, error.Properties);

            new List<ErrorDescription>().ThrowOnExistingErrorDescriptions();
            var thrown = Assert.Throws<ErrorDescriptionException>(() => new[] { error, new ErrorDescription() }.ThrowOnExistingErrorDescriptions());
            Assert.Equal(2, thrown.ErrorDescriptions.Count);
        }

        [Fact]
        public void ConcurrentObservableListRaisesItsChangesThroughTheReadOnlyView()
        {
            var list = new ConcurrentObservableList<string>(ElnolinContainer.Create().Get<IDispatcherResolver>());
            var view = new ReadOnlyConcurrentObservableList<string>(list);
            var actions = new List<NotifyCollectionChangedAction>();
            var properties = new List<string>();
            view.CollectionChanged += (s, e) => actions.Add(e.Action);
            view.PropertyChanged += (s, e) => properties.Add(e.PropertyName);

            list.Add("a");
            list.AddRange(new[] { "b", "c" });
            list.MoveItem(2, 0);
            list[1] = "x";
            Assert.True(list.Remove("b"));
            Assert.False(list.Remove("missing"));

            Assert.Equal(new[] { "c", "x" }, view);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add, NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Move, NotifyCollectionChangedAction.Replace, NotifyCollectionChangedAction.Remove }, actions);
            Assert.Contains("Count", properties);
        }

        [Fact]
        public void MessageHubRelayCommandAndAsyncLock()
        {
            var hub = new MessageHub<int>();
            var received = new List<int>();
            MessageHubSubscription<int> once = null;
            once = hub.Subscribe((sender, message) => hub.Unsubscribe(once));
            var subscription = hub.Subscribe((sender, message) => received.Add(message));
            hub.Broadcast(this, 1);
            hub.Unsubscribe(subscription);
            hub.Broadcast(this, 2);
            Assert.Equal(new[] { 1 }, received);
            Assert.False(hub.HasSubscriptions);

            var executed = new List<string>();
            var command = new RelayCommand<string>(executed.Add, x => x != "no");
            var changes = 0;
            command.CanExecuteChanged += (s, e) => changes++;
            command.Execute("yes");
            Assert.False(command.CanExecute("no"));
            Assert.True(command.CanExecute("yes"));
            Assert.Equal(new[] { "yes" }, executed);
            Assert.Equal(2, changes);

            var asyncLock = new AsyncLock();
            var first = asyncLock.LockAsync().Result;
            var second = asyncLock.LockAsync();
            Assert.False(second.IsCompleted);
            first.Dispose();
            Assert.True(second.Wait(TimeSpan.FromSeconds(5)));
            Assert.ThrowsAny<OperationCanceledException>(() => asyncLock.LockAsync(new CancellationToken(true)).GetAwaiter().GetResult());
        }

        [Fact]
        public void LoggersRecordFormatAndCheckTheirMessages()
        {
            var logger = new StringFormatCheckLogger();
            var logged = new List<LogEventArgs>();
            logger.OnLog += logged.Add;

            logger.Warn("{0} of {1}", 1, 2);
            logger.Error(new InvalidOperationException(), "failed");
            Assert.Throws<FormatException>(() => logger.Info("{0} {1}", "only one"));

            Assert.Equal(new[] { LogLevel.Warn, LogLevel.Error, LogLevel.Info }, logger.CalledLogLevels);
            Assert.Equal("1 of 2", logged[0].Message);
            Assert.IsType<InvalidOperationException>(logged[1].Exception);

            var entry = new RequestLogEntry { Protocol = "HTTP/1.1", Method = "GET", Url = "/a", DurationInMilliseconds = 5, Statuscode = 200 };
            Assert.StartsWith("HTTP/1.1 GET /a, duration: 5ms", entry.ToString());
        }

        private class StringAuditionFactory : IAuditionFactory
        {
            public IAudition TryCreateAudition(object value) => value is string ? new StringAudition() : null;
        }

        private class StringAudition : IAudition
        {
            public AuditInfo Started { get; private set; }

            public void StartAudit(AuditInfo auditInfo) => Started = auditInfo;

            public void Dispose()
            {
            }
        }
    }
}
