/*
 * One tab in a property view: its name, a header resource name and a WPF content control.
 */
using System.Windows.Controls;

namespace Norviren.Typhon.PluginHost.Services
{
  public class PropertyTab
  {
    public string TabName { get; set; }
    public string TabHeaderRessourceName { get; set; }

    public UserControl TabContentControl { get; set; }
  }
}
