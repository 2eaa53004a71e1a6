using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using AccountSite;
using Elnolin.InversionOfControl;
using Norviren.Typhon.GigaNewsPlugin;
using Norviren.Typhon.GigaNewsPlugin.HtmlParser;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.PluginHost.Services;
using Xunit;

namespace Typhon.Tests.GigaNews
{
    /// <summary>The account-site stand-in on a free loopback port, for the whole class.</summary>
    public sealed class AccountSiteFixture : IDisposable
    {
        public AccountSiteFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new AccountSiteServer(Path.Combine(AppContext.BaseDirectory, "accounts.txt"), port);
            Server.Start();
        }

        public AccountSiteServer Server { get; }

        public void Dispose() => Server.Dispose();
    }

    public class GigaNewsPluginTests : IClassFixture<AccountSiteFixture>
    {
        private readonly string site;

        public GigaNewsPluginTests(AccountSiteFixture fixture)
        {
            site = fixture.Server.Address;
        }

        /// <summary>The host's part: the plug-in gets a service provider holding the host's plug-in settings.</summary>
        private UsenetProviderContract StartPlugin()
        {
            var services = new VeryVerySimpleIoC();
            services.Register<IPluginConfig>(new Settings { { UsenetProviderContract.AccountSiteSetting, site } });
            var plugin = new UsenetProviderContract();
            plugin.Initialize(services);
            return plugin;
        }

        private static IRadiusDiagnosticsStep Step(UsenetProviderContract plugin, string user, string password)
        {
            var step = (IRadiusDiagnosticsStep)Assert.Single(plugin.GetDiagnosticSteps());
            step.Username = user;
            step.Password = password;
            return step;
        }

        [Fact]
        public void IdentityComesFromTheResources()
        {
            var plugin = StartPlugin();
            Assert.Equal("Giga Naujienos", plugin.PluginName);
            Assert.Equal("Plugin for tjenesten", plugin.Description);
            Assert.Equal(typeof(UsenetProviderContract).Assembly.GetName().Version.ToString(), plugin.Version);
            Assert.Equal("https://www.gigahost.dk/gigaanvendelsen", plugin.Website);
        }

        [Fact]
        public void RadiusIsEachAccountsRemainingVolumeInBytes()
        {
            var plugin = StartPlugin();
            Assert.Equal(-1, plugin.GetRadius("alice", "builder"));
            Assert.Equal((long)(750.25 * 1024 * 1024 * 1024 * 1024), plugin.GetRadius("alice", "wonderland"));
            Assert.Equal(50L * 1024 * 1024 * 1024 * 1024, plugin.GetRadius("bob", "builder"));
            Assert.Equal(-1, plugin.GetRadius("bob", "wonderland"));
            Assert.Equal(-1, plugin.GetRadius(null, null));
        }

        [Fact]
        public void DiagnosticsStepChecksTheAccount()
        {
            var plugin = StartPlugin();
            plugin.GetRadius("bob", "builder");
            var good = Step(plugin, "bob", "builder");
            Assert.Equal(DiagnosticsStepReply.StateEnum.Waiting, good.CurrentReply.State);
            Assert.Equal("Validere tilkobling", good.StepName);
            var changed = new List<string>();
            ((System.ComponentModel.INotifyPropertyChanged)good).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            Assert.Same(DiagnosticsStepReply.Ok, good.Execute().Result);
            Assert.Equal(new[] { "CurrentReply", "CurrentReply" }, changed);

            var empty = Step(plugin, "", "builder");
            Assert.Same(DiagnosticsStepReply.Error, empty.Execute().Result);
            Assert.Equal("Debes fylles", empty.Message);

            var wrong = Step(plugin, "bob", "wonderland");
            Assert.Same(DiagnosticsStepReply.Error, wrong.Execute().Result);
            Assert.Equal("Error 400 (Bad Request)!!1", wrong.Message);
        }

        private class Settings : Dictionary<string, string>, IPluginConfig
        {
            public void Set(string key, string value) => this[key] = value;

            public string Get(string key) => this[key];

            public bool Contains(string key) => ContainsKey(key);
        }
    }

    public class HtmlParserTests
    {
        private const string Page = "<html><body><div class=\"page-content\"><h1>Account</h1>" +
            "<table class=\"other\"><tr><td>Başlangıç 1</td><td>Bitiş 1</td></tr></table>" +
            "<table class=\"tablesorter\"><tr><td>Başlangıç 1000.5</td><td>Bitiş 250.25</td></tr></table>" +
            "</div></body></html>";

        private static double Radius(string page)
        {
            var parser = new Norviren.Typhon.GigaNewsPlugin.HtmlParser.HtmlParser();
            var section = parser.GetSearchedElementHtmlFromFullHtml(page, "//div[@class='page-content']/table", "class", "tablesorter", "tr");
            return parser.GetRadius(parser.GetElements(section, "tr"));
        }

        [Fact]
        public void ReadsStartAndEndOfTheAccountTable()
        {
            Assert.Equal(750.25, Radius(Page));
            Assert.Equal(0, Radius(Page.Replace("Account", "ESITIKLER")));
            Assert.Equal(0, Radius(Page.Replace("Bitiş 250.25", "Bitiş")));
            Assert.Equal(0, Radius(string.Empty));
        }

        [Fact]
        public void CookieIsItsFirstPairAndKeptForTheRespondingHost()
        {
            var response = new HttpResponseMessage { RequestMessage = new HttpRequestMessage(HttpMethod.Post, "http://news.example/folder/anvendelsen") };
            response.Headers.Add("Set-Cookie", "sid=abc; path=/; SameSite=Lax");
            var cookies = new RequestResponseManager().GetCookies(response).GetCookies(new Uri("http://news.example/folder/main"));
            Assert.Equal("sid=abc", Assert.Single(cookies).ToString());

            response.Headers.Add("Set-Cookie", "token=YWI=; path=/");
            cookies = new RequestResponseManager().GetCookies(response).GetCookies(new Uri("http://news.example/folder/main"));
            Assert.Equal("YWI=", cookies["token"].Value);
        }
    }
}
