/*
 * A diagnostics step that also carries a username and password for its check.
 */
namespace Norviren.Typhon.PluginHost
{
  public interface IRadiusDiagnosticsStep : IDiagnosticsStep
  {
    string Username { get; set; }
    string Password { get; set; }
  }
}
