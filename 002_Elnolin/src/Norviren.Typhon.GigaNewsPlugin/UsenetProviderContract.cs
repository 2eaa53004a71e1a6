/*
 * Usenet provider plugin that supplies provider details, validation rules and the remaining
 * account quota to the host. Initialize must run first: it builds the IoC container, registers the
 * host's service provider, may replace the account site from IPluginConfig, and resolves the
 * logger. GetRadius logs into the account site, reads the account page, logs out, then parses the
 * remaining terabytes from a table and converts them to bytes. The login cookies are kept in
 * _cookies and passed to the diagnostic step that GetDiagnosticSteps creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Norviren.Typhon.GigaNewsPlugin.HtmlParser;
using Norviren.Typhon.GigaNewsPlugin.Validation;
using Norviren.Typhon.PluginHost;
using Norviren.Typhon.PluginHost.Services;
using Elnolin;
using Elnolin.IO;
using Elnolin.InversionOfControl;
using Elnolin.Logging;
using Image = System.Windows.Controls.Image;

namespace Norviren.Typhon.GigaNewsPlugin
{
    public partial class UsenetProviderContract : IUsenetProviderContract, IPlugin, INotifyPropertyChanged
    {
        private UserControl _pluginSettingsControl;
        private bool _isActive;
        private VeryVerySimpleIoC _ioc;
        private ILogger _logger;
        /// <summary>
        /// Holds the cookies from the latest login in GetHtmlFromAccount and stays null until
        /// GetRadius has run.
        /// </summary>
        private CookieContainer _cookies;

        /// <summary>
        /// Setting (in the host's <see cref="IPluginConfig"/>) that holds the address of the account site.
        /// </summary>
        public const string AccountSiteSetting = "AccountSite";
        /// <summary>
        /// Default base address, replaced by Initialize when the host config contains
        /// AccountSiteSetting; the login, account and logout paths are appended to it.
        /// </summary>
        private string _accountSite = "https://ssl.gigahost.dk";

        public string PluginName => Properties.Resources.PluginName;
        public string Description => Properties.Resources.Description;
        public string Version => Assembly.GetExecutingAssembly().GetName().Version.ToString();
        public string Website => "https://www.gigahost.dk/gigaanvendelsen";

        public UserControl PluginSettingsControl
        {
            get { return _pluginSettingsControl; }
            private set
            {
                if (_pluginSettingsControl == value)
                    return;

                _pluginSettingsControl = value;
                OnPropertyChanged("PluginSettingsControl");
                // HasChildSettings is computed from this property, so bindings need its own
                // notification as well.
                OnPropertyChanged("HasChildSettings");
            }
        }

        public bool HasChildSettings => PluginSettingsControl != null;

        /// <inheritdoc />
        /// <summary>
        ///     Returns basic information for the provider.
        /// </summary>
        public IProviderInfo ProviderInfo =>
            new ProviderInfo
            {
                ProviderName = PluginName,
                ProviderWebsite = Website,
                Hostname = "ssl.gigahost.dk",
                IconSourcePath = CreateImageSource(Properties.Resources.logo_32x32),
                PluginLogoSourcePath = CreateImageSource(Properties.Resources.top_logo),
                Port = 119,
                SslAvailable = true,
                SslFlags = "-ssl",
                SslPort = 563
            };

        public ValidationRule UsernameValidation => new UsernameValidation();
        public ValidationRule PasswordValidation => new PasswordValidation();

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // The equality check stops PropertyChanged from being raised when the value has
                // not changed.
                if (_isActive == value)
                    return;

                _isActive = value;
                OnPropertyChanged("IsActive");
            }
        }

        /// <inheritdoc />
        public void Initialize(IServiceProvider serviceProvider)
        {
            // Each call builds a new container, so calling Initialize again discards earlier
            // registrations.
            _ioc = new VeryVerySimpleIoC();
            new IoCModule().Initialize(_ioc);
            _ioc.Register(serviceProvider);

            // When serviceProvider is null or has no config entry, the default account site stays
            // in place.
            var pluginConfig = serviceProvider?.GetService(typeof(IPluginConfig)) as IPluginConfig;
            if (pluginConfig != null && pluginConfig.Contains(AccountSiteSetting))
                _accountSite = pluginConfig.Get(AccountSiteSetting);

            // The logger is resolved after both the module and the host service provider are
            // registered.
            _logger = _ioc.Get<ILogger>();
        }

        public List<IDiagnosticsStep> GetDiagnosticSteps()
        {
            // The step receives the current _cookies, which is null if GetRadius has not run yet.
            return new List<IDiagnosticsStep>
            {
                new GigaNewsRadiusDiagnosticsStep(_logger, _cookies, _accountSite)
            };
        }

        public long GetRadius(string username, string password)
        {
            // Stays -1 when the account page returns null or empty HTML.
            long bytesWithCost = -1;

            // The outer .Result gives the inner Task<string>, and the second .Result blocks until
            // the HTML arrives; any failure surfaces as an AggregateException.
            string html = Task.Factory.StartNew(() => GetHtmlFromAccount(username, password)).Result.Result;

            if (string.IsNullOrEmpty(html))
                return bytesWithCost;

            var parser = new HtmlParser.HtmlParser();
            // Narrows the page to the table with class tablesorter under the page-content div,
            // then to its rows.
            string sectionHtml = parser.GetSearchedElementHtmlFromFullHtml(
                html,
                "//div[@class='page-content']/table",
                "class",
                "tablesorter",
                "tr");
            var elements = parser.GetElements(sectionHtml, "tr");
            var remainingTb = parser.GetRadius(elements);
            // For example, a remainingTb of 0.5 gives half of ByteSize.TeraByteFactor, and the
            // cast to long drops any fractional byte.
            bytesWithCost = (long) (remainingTb*ByteSize.TeraByteFactor);

            return bytesWithCost;
        }

        private async Task<string> GetHtmlFromAccount(string username, string password)
        {
            var manager = new RequestResponseManager();

            string loginUrl = _accountSite + GigaNewsRadiusDiagnosticsStep.LoginPath;
            string targetUrl = _accountSite + GigaNewsRadiusDiagnosticsStep.AccountPath;

            // The login request sends no cookies; the cookies from its response authenticate the
            // account request.
            HttpResponseMessage loginResponse =
                await manager.GetHttpResponseMessageWithCookies(loginUrl, null, username, password, GigaNewsRadiusDiagnosticsStep.TIMEOUT);

            // Overwrites the shared field, so diagnostic steps created later get this session's
            // cookies.
            _cookies = manager.GetCookies(loginResponse);

            HttpResponseMessage response =
                await manager.GetHttpResponseMessageWithCookies(targetUrl, _cookies, username, password, GigaNewsRadiusDiagnosticsStep.TIMEOUT);

            string sourceCode = await manager.GetHtml(response);

            string logoutUrl = _accountSite + GigaNewsRadiusDiagnosticsStep.LogoutPath;
            // Logout comes only after the HTML has been read, so the session is still valid for
            // the account request.
            manager.CloseAccount(logoutUrl);

            return sourceCode;
        }

        private ImageSource CreateImageSource(Bitmap bitmap)
        {
            try
            {
                var memoryStream = new MemoryStream();
                // Re-encodes the GDI+ bitmap as BMP in memory so that a WPF BitmapImage can decode
                // it.
                bitmap.Save(memoryStream, ImageFormat.Bmp);
                var image = new BitmapImage();
                image.BeginInit();
                // Save leaves the stream at its end, so it is rewound before decoding; without
                // this the decoder would read no data.
                memoryStream.Seek(0, SeekOrigin.Begin);
                image.StreamSource = memoryStream;
                image.EndInit();
                // Freezing makes the image read-only, so it can be used across threads.
                image.Freeze();
                return image;
            }
            catch (Exception exception)
            {
                // _logger is set only by Initialize, so this path depends on Initialize having run
                // before ProviderInfo is read.
                _logger.Error(exception.ToString());
            }

            // Fallback is the Source of a new Image control, which is null by default.
            return new Image().Source;
        }

        #region NotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed after the check cannot cause
            // a null invocation.
            var propertyChanged = PropertyChanged;
            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
