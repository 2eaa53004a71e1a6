/*
 * Base contract for every plugin: descriptive text, a WPF settings control, an active flag, an
 * Initialize call that receives the host's IServiceProvider, and a list of diagnostics steps.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Norviren.Typhon.PluginHost
{
  public interface IPlugin
  {
    string PluginName { get; }

    string Description { get; }

    string Version { get; }

    string Website { get; }

    UserControl PluginSettingsControl { get; }

    bool IsActive { get; set; }

    void Initialize(System.IServiceProvider serviceProvider);

    List<IDiagnosticsStep> GetDiagnosticSteps();
  }
}
