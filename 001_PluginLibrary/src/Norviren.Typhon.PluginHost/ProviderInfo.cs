/*
 * Plain settable implementation of IProviderInfo with no logic of its own. A new instance has null
 * strings and images, zero ports and SslAvailable false.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace Norviren.Typhon.PluginHost
{
  public class ProviderInfo : IProviderInfo
  {
    public string ProviderName { get; set; }
    public string ProviderWebsite { get; set; }
    public string Hostname { get; set; }
    public int Port { get; set; }
    public ImageSource PluginLogoSourcePath { get; set; }
    public ImageSource IconSourcePath { get; set; }

    public bool SslAvailable { get; set; }
    public int SslPort { get; set; }
    public string SslFlags { get; set; }
  }
}
