/*
 * Describes a Usenet provider's server: its name and website, host and plain port, an optional SSL
 * port with flags, and logo and icon images held as WPF ImageSources.
 */
using System.Windows.Media;

namespace Norviren.Typhon.PluginHost
{
  public interface IProviderInfo
  {
    string ProviderName { get; set; }
    string ProviderWebsite { get; set; }
    string Hostname { get; set; }
    int Port { get; set; }
    ImageSource PluginLogoSourcePath { get; set; }
    ImageSource IconSourcePath { get; set; }
    bool SslAvailable { get; set; }
    int SslPort { get; set; }
    string SslFlags { get; set; }
  }
}
