using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Articles;
using Elnolin.Caching;
using Elnolin.InversionOfControl;
using Elnolin.Validation;
using Elnolin.Validation.DataAnnotations;
using NorneDor.Net;
using Norviren.Typhon.GigaNewsPlugin;
using Norviren.Typhon.NorneDor;
using Norviren.Typhon.NorneDor.Radius;
using Norviren.Typhon.Plugin.DataAccessLayer.DomainTransfer.Caching;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.PluginHost.Services;
using Typhon.Neutron.Processing;
using Typhon.Neutron.Validation;
using Typhon.NorneDor;
using Typhon.NorneDor.Common;
using Typhon.NorneDor.CustomAttributes;
using Typhon.NorneDor.Formatting;
using Typhon.Tests.GigaNews;
using Typhon.Tests.Nzb;
using Xunit;
using ZalradorParser = Norviren.Typhon.Plugins.Zalrador.Services.Nntp.NzbParser;

namespace Typhon.Tests.PluginCore
{
    public class ServicesTests : IClassFixture<AccountSiteFixture>
    {
        private readonly string site;

        public ServicesTests(AccountSiteFixture fixture)
        {
            site = fixture.Server.Address;
        }

        [Fact]
        public void ZalradorParserReadsAStandardNzb()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("da-DK");
            var parser = new ZalradorParser(NzbParserTests.ToStream(NzbParserTests.TwoFiles));
            CultureInfo.CurrentCulture = culture;

            Assert.True(parser.NzbLoaded);
            Assert.Equal(2, parser.NzbFiles.Count);
            var file = parser.NzbFiles[0];
            Assert.Equal("Here's your file!  abc-mr2a.r01 (1/2)", file.Subject);
            Assert.Equal(new DateTime(2003, 12, 17, 15, 28, 2, 500, DateTimeKind.Utc), file.Date);
            Assert.Equal(new[] { "alt.binaries.newzbin", "alt.binaries.mojo" }, file.Newsgroups.Select(x => x.NewsgroupName));
            Assert.Equal(106895, file.TotalBytes);
            Assert.Throws<Exception>(() => new ZalradorParser(NzbParserTests.ToStream("not xml")));
        }

        [Fact]
        public void SubjectsBecomeCleanTitles()
        {
            const string subject = "[REQ] Some.Great.Movie.2004.DVDRip.XviD-GRP - \"sgm-xvid.part01.rar\" yEnc (1/50)";
            Assert.Equal("some great movie grp sgm", StringUtil.ConvertToNiceTitle(subject));
            Assert.Equal("journey don't stop believin'", StringUtil.ConvertToNiceTitle("Journey - Don't Stop Believin' (1981) [mp3 320kbps] 01/12"));
        }

        [Fact]
        public void SettingsAreValidatedByTheirAttributesIncludingListItems()
        {
            var valid = new Settings { Count = 10, Ratio = 0.5, Name = "news", Limit = 3, Servers = new List<Server> { new Server { Host = "a" } } };
            Assert.Empty(new PluginConfigurationValidation().Validate(valid));

            var invalid = new Settings { Count = 11, Ratio = 1.5, Name = "", Limit = -1, Servers = new List<Server> { new Server { Host = "a" }, new Server() } };
            var results = new PluginConfigurationValidation().Validate(invalid);
            Assert.Equal(new[] { "Count", "Limit", "Name", "Ratio", "Servers[1].Host" }, results.Select(x => x.Property).OrderBy(x => x));
            Assert.Equal(11, results.Single(x => x.Property == "Count").Value);

            Assert.Single(new PluginConfigurationValidation().Validate(new Settings { Count = 5, Ratio = 0.5, Name = "n", Limit = 0, Servers = new List<Server>() }));
        }

        [Fact]
        public void ParsersRoundTripThroughTheProvider()
        {
            var provider = new StringValueConverterProvider();
            provider.Initialize();
            Assert.Null(provider.Get(typeof(DateTime)));
            foreach (var value in new object[] { true, false, 42, 5000000000L, 2.5, "text" })
            {
                var converter = provider.Get(value.GetType());
                Assert.True(converter.TryParse(converter.ToString(value), out object parsed));
                Assert.Equal(value, parsed);
            }
            Assert.Equal("Yes", provider.Get(typeof(bool)).ToString(true));
            Assert.False(provider.Get(typeof(int)).TryParse("many", out object _));
        }

        [Fact]
        public void AccountDiagnosticsStepAsksTheProviderPlugin()
        {
            var plugin = new UsenetProviderContract();
            plugin.Initialize(new HostServices(site));
            var good = Step(plugin, "alice", "wonderland");
            Assert.Same(DiagnosticsStepReply.Ok, good.Execute().Result);
            Assert.Equal("Connection test succeeded.", good.Message);

            var wrong = Step(plugin, "alice", "builder");
            Assert.Same(DiagnosticsStepReply.Error, wrong.Execute().Result);
            Assert.Equal("The username or password was not accepted.", wrong.Message);
            Assert.Same(DiagnosticsStepReply.Error, Step(plugin, "", "wonderland").Execute().Result);
        }

        /// <summary>The step over the GigaNews plug-in that the host started with its setting pointing at the stand-in.</summary>
        private static DiagnosticsStepAccountTest Step(UsenetProviderContract plugin, string user, string password)
        {
            return new DiagnosticsStepAccountTest(null, new UsenetProviderRadiusApi(plugin)) { Username = user, Password = password };
        }

        [Fact]
        public void ConnectorConnectsOrTimesOut()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start(1);
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var clients = new List<TcpClient>();
            try
            {
                clients.Add(new UsenetConnector("127.0.0.1", port, 2000).Connect());
                Assert.True(clients[0].Connected);
                clients.Add(new UsenetConnector("127.0.0.1", port, 2000).Connect());

                var error = Assert.Throws<SocketException>(() => new UsenetConnector("127.0.0.1", port, 300).Connect());
                Assert.Equal(SocketError.TimedOut, error.SocketErrorCode);
            }
            finally
            {
                clients.ForEach(x => x.Dispose());
                listener.Stop();
            }
        }

        [Fact]
        public void ArticleStatusesAreSavedAndReadBack()
        {
            var folder = Path.Combine(Path.GetTempPath(), "typhon-articles-" + Guid.NewGuid().ToString("N"));
            try
            {
                var store = new ArticleStatusStore(folder, true);
                Assert.Same(store, ArticleStatusStore.Instance);
                Assert.Null(store.Get("<a@b>", false));
                var changes = 0;
                store.StatusChanged += (s, e) => changes++;
                store.Set("<a@b>", new ArticleStatusStore.StatusEntry { PrimaryStatus = ArticleStatus.Downloaded, SecondaryStatus = ArticleStatus.FilegroupSeen });
                store.Set("<c@d>", new ArticleStatusStore.StatusEntry { PrimaryStatus = ArticleStatus.Seen });
                store.ClearFilegroupSeenFlag();
                Assert.Equal(3, changes);

                var reread = new ArticleStatusStore(folder, true);
                Assert.Equal(ArticleStatus.Downloaded, reread.Get("<a@b>", false).PrimaryStatus);
                Assert.Equal(ArticleStatus.None, reread.Get("<a@b>", false).SecondaryStatus);
                Assert.Equal(ArticleStatus.None, reread.Get("<new@x>", true).PrimaryStatus);
                Assert.True(File.Exists(Path.Combine(folder, "ArticleStatus.dat.bak")));

                reread.Delete();
                Assert.Null(new ArticleStatusStore(folder, false).Get("<a@b>", false));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ArticleHeaderEntryKeepsItsHeadersInXml()
        {
            var headers = new Norviren.Typhon.NorneDor.Nntp.ArticleHeader();
            headers.AddHeader("Subject: x");
            headers.AddHeader("Newsgroups", "alt.a");
            headers.AddHeader("Newsgroups", "alt.b");
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(NewsgroupReading.ArticleHeaderEntry));
            var xml = new StringWriter();
            serializer.Serialize(xml, new NewsgroupReading.ArticleHeaderEntry { ArticleHeaderID = 7, ArticleHeaderCollection = headers });

            var read = (NewsgroupReading.ArticleHeaderEntry)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal(new[] { "x" }, read.ArticleHeaderCollection["subject"]);
            Assert.Equal(new[] { "alt.a", "alt.b" }, read.ArticleHeaderCollection["Newsgroups"]);
        }

        [Fact]
        public void DataMemberDeclaredOnAnInterfaceIsFound()
        {
            var attribute = ExtensionMethodsForMemberInfo.GetCustomAttributeMayFromInterface<System.Runtime.Serialization.DataMemberAttribute>(typeof(Member).GetProperty(nameof(Member.Name)));
            Assert.Equal("name", attribute.Name);
        }

        [Fact]
        public void MultipartArticlesCountPartsAndSerialize()
        {
            var article = new MultipartArticle();
            article.Add(new Part { Text = "two" }, 2);
            Assert.False(article.IsComplete());
            article.Add(new Part { Text = "one" }, 1);
            Assert.True(article.IsComplete());
            Assert.Equal(2, article.CountParts());
            Assert.Equal("one", ((Part)article.GetFirstPart()).Text);
            Assert.Null(article.GetPart(3));

            var stream = new MemoryStream();
            article.Serialize(new BinaryWriter(stream));
            stream.Position = 0;
            var copy = new MultipartArticle();
            copy.Deserialize(new BinaryReader(stream), 1);
            Assert.Equal("two", ((Part)copy.GetPart(2)).Text);
            Assert.True(copy.IsComplete());

            var byNameThenSize = new NameThenSize();
            var sorted = new List<(string, int?)> { ("b", 1), (null, 5), ("a", 2), ("a", null) };
            sorted.Sort(byNameThenSize);
            Assert.Equal(new (string, int?)[] { (null, 5), ("a", null), ("a", 2), ("b", 1) }, sorted);
        }

        [Fact]
        public void NeutronValidationAndItemProcessing()
        {
            var results = new ObjectValidator().Validate(new Account());
            Assert.Equal(7, Assert.Single(results).ErrorCode.Id);
            Assert.Equal(new[] { "Name" }, results[0].Properties);

            var ioc = new VeryVerySimpleIoC();
            IoC.Current = ioc;
            ioc.Register<IValidator<INamed>, NamedValidator>();
            var direct = DirectValidation.ValidateDirectInterfaces(new Account());
            Assert.Equal(9, Assert.Single(direct).ErrorCode.Id);
            Assert.True(new Account { ValidationResults = direct }.HasValidationErrors());
            Assert.False(new Account { ValidationResults = new List<Typhon.Neutron.Validation.ValidationResult>() }.HasValidationErrors());

            var items = new ObservableCollection<IItem>(Enumerable.Range(0, 4).Select(i => (IItem)new Item { Sources = { "source " + i } }));
            items[0].Status = ItemStatus.Working;
            var processor = new BaseItemProcessor(null);
            processor.ProceedItems(items, 2, false);
            Assert.Equal(1, items.Count(x => x.Status == ItemStatus.Working));
            CoreBridge.Plugins.Add(new Retriever());
            try
            {
                processor.ProceedItems(items, 2, true);
            }
            finally
            {
                CoreBridge.Plugins.Clear();
            }
            Assert.Equal(new[] { ItemStatus.Working, ItemStatus.Working, ItemStatus.Pending, ItemStatus.Pending }, items.Select(x => x.Status));
        }

        [Fact]
        public void ValueTypesFormatAndCompare()
        {
            Identifier id = "abc";
            Assert.True(id == new Identifier("abc"));
            Assert.True(id.CompareTo("abd") < 0);
            Assert.Null((string)(Identifier)null);

            var date = new DateTime(2001, 9, 9, 1, 46, 40, DateTimeKind.Utc);
            Assert.Equal(1000000000, UnixTime.ToUnixTimeStamp(date));
            Assert.True(UnixTime.TryParseTimeStamp("1000000000", out var parsed));
            Assert.Equal(date, parsed);
            Assert.False(UnixTime.TryParseTimeStamp("", out _));

            Typhon.NorneDor.Data.ByteSize size = "1.5 MB";
            Assert.Equal(1572864, size.Size);
            Assert.Equal("1.5 MB", size.ToString(CultureInfo.InvariantCulture, 1, false));
            Assert.False(Typhon.NorneDor.Data.ByteSize.TryParse("big", out _));
            var converter = new ByteSizeStringConverter();
            foreach (var bytes in new long[] { 2048, 1023, 1048576000 })
            {
                Assert.True(converter.TryParse(converter.ToString(bytes), out Typhon.NorneDor.Data.ByteSize read));
                Assert.Equal(bytes, read.Size);
            }

            var shortener = new TextShortener();
            Assert.Equal("one two", shortener.Shorten("one two three", 2));
            Assert.Equal("abc...", shortener.Shorten("abcdef", 3));
            Assert.Equal("abcdef", shortener.Shorten("abcdef", 0));
            Assert.Equal(2, shortener.GetMaxLevel("one two three"));
        }

        [Fact]
        public void IocHelpersAndTheBatchedCache()
        {
            var ioc = new VeryVerySimpleIoC();
            var initializer = new GreetingInitializer();
            ioc.RegisterInitializer(initializer);
            ioc.Register<IGreeting, Greeting>();
            ioc.Register<IRadiusApi>(new FixedRadius());
            Assert.IsType<Greeting>(Assert.Single(Typhon.NorneDor.Ioc.IocExtensions.GetAll<IGreeting>(ioc)));
            Assert.Equal(2, Typhon.NorneDor.Ioc.IocExtensions.GetAll(ioc, typeof(object)).Count);
            Assert.Equal(2, initializer.Count);

            var target = new RefreshTarget();
            using (var command = new Typhon.NorneDor.Commands.RefreshCommand<RefreshTarget>(target))
            {
                command.ExecuteAsync(CancellationToken.None).Wait();
            }
            Assert.Equal(1, target.Refreshed);
            Assert.True(target.Disposed);

            var loader = new Loader();
            var lookup = new DataContractJsonSerializerPropertyLookup<int, string>(new InMemoryCache<int, CacheItem<string>>(), loader) { AutoLoadChunkSize = 2 };
            Assert.Equal("v1", lookup.Get(1));
            Assert.Equal(new[] { "v1", "v2", "v3", "v4" }, lookup.Get(new List<int> { 1, 2, 3, 4 }).Values);
            Assert.Equal(new[] { 1, 2, 1 }, loader.Requests);
            lookup.Set(5, "five");
            lookup.Remove(1);
            Assert.True(lookup.Contains(5));
            Assert.False(lookup.Contains(1));
        }

        private class Settings : PluginConfiguration
        {
            [ValidationRange(ContextProperty = nameof(Count), PropertyName = nameof(Count), Minimum = 1, Maximum = 10, MinimumIsPartOfTheRange = true, MaxiumIsPartOfTheRange = true)]
            public int Count { get; set; }

            [ValidationMaximum(ContextProperty = nameof(Ratio), PropertyName = nameof(Ratio), Maximum = 1)]
            public double Ratio { get; set; }

            [ValidationMinLength(ContextProperty = nameof(Name), PropertyName = nameof(Name))]
            public string Name { get; set; }

            [ValidationMinimum(ContextProperty = nameof(Limit), PropertyName = nameof(Limit), Minimum = 0, MinimumIsPartOfTheRange = true)]
            public long Limit { get; set; }

            [ValidationListNotEmpty(ContextProperty = nameof(Servers), PropertyName = nameof(Servers))]
            public List<Server> Servers { get; set; }
        }

        private interface IMember
        {
            [System.Runtime.Serialization.DataMember(Name = "name")]
            string Name { get; }
        }

        private class Member : IMember
        {
            public string Name { get; set; }
        }

        private class Server : PluginConfiguration
        {
            [ValidationCustomNonEmpty(ContextProperty = nameof(Host), PropertyName = nameof(Host))]
            public string Host { get; set; }
        }

        private class HostServices : IServiceProvider, IPluginConfig
        {
            private readonly string site;

            public HostServices(string site) => this.site = site;

            public object GetService(Type serviceType) => serviceType == typeof(IPluginConfig) ? this : null;

            public void Set(string key, string value) => throw new NotSupportedException();

            public string Get(string key) => site;

            public bool Contains(string key) => key == UsenetProviderContract.AccountSiteSetting;
        }

        public class Part : Article
        {
            public string Text { get; set; }

            public override bool IsComplete() => true;

            public override bool IsMultipart() => false;

            public override int CountParts() => 1;

            public override Article GetPart(int number) => number == 1 ? this : null;

            public override void Serialize(BinaryWriter w) => w.Write(Text);

            public override void Deserialize(BinaryReader r, int version) => Text = r.ReadString();

            public override void SerializeClear() => Text = null;
        }

        private class NameThenSize : KeyComparer<(string Name, int? Size)>
        {
            public override IComparable Get((string Name, int? Size) obj) => obj.Name;

            public override IComparable Get2((string Name, int? Size) obj) => obj.Size;
        }

        public interface INamed
        {
            string Name { get; }
        }

        private class Account : IValidateByValidationAttributes, INamed, IDirectValidatable
        {
            [Required(7)]
            public string Name { get; set; }

            public List<Typhon.Neutron.Validation.ValidationResult> ValidationResults { get; set; }
        }

        private class NamedValidator : ValidatorBase<INamed>
        {
            public override List<global::Elnolin.Validation.ValidationResult> Validate(INamed data) =>
                data.Name == null ? new List<global::Elnolin.Validation.ValidationResult> { new global::Elnolin.Validation.ValidationResult(new global::Elnolin.Validation.ErrorCode(9), "Name") } : new List<global::Elnolin.Validation.ValidationResult>();
        }

        private class Item : IItem
        {
            public ItemStatus Status { get; set; }

            public List<string> Sources { get; } = new List<string>();
        }

        private class Retriever : IRetriever, IReference
        {
            public IEnumerable<IReference> References => new[] { this };

            public bool Match(string text) => text == "source 3";
        }

        private class GreetingInitializer : Typhon.NorneDor.Ioc.InstanceInitializer<IGreeting, Greeting>
        {
            public int Count { get; private set; }

            protected override void InitializeInstance(Greeting instance) => Count++;
        }

        private class FixedRadius : IRadiusApi
        {
            public long GetRadius(string username, string password) => 0;
        }

        public class RefreshTarget : global::Elnolin.IAsyncRefreshable, IDisposable
        {
            public int Refreshed { get; private set; }

            public bool Disposed { get; private set; }

            public Task RefreshAsync(CancellationToken cancellationToken)
            {
                Refreshed++;
                return Task.CompletedTask;
            }

            public void Dispose() => Disposed = true;
        }

        private class Loader : IItemLoader<int, string>
        {
            public List<int> Requests { get; } = new List<int>();

            public Dictionary<int, string> LoadItems(List<int> keys)
            {
                Requests.Add(keys.Count);
                return keys.ToDictionary(x => x, x => "v" + x);
            }
        }
    }
}
