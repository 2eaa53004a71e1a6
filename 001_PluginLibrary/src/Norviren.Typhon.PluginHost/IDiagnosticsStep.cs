/*
 * Contract for one diagnostics step: Initialize prepares it, Execute runs it asynchronously and
 * yields a reply, and CurrentReply holds the latest outcome.
 */
using System.Threading.Tasks;

namespace Norviren.Typhon.PluginHost
{
  public interface IDiagnosticsStep
  {
    string StepName { get; set; }
    string StepDescription { get; set; }
    string Message { get; set; }
    DiagnosticsStepReply CurrentReply { get; set; }
    Task<DiagnosticsStepReply> Execute();
    void Initialize();
  }
}
