/*
 * Defines what a diagnostics step reports: a state, plus a flag saying whether later steps may
 * still run. The setters are private, so only this class sets the properties, and the five static
 * presets supply each combination it uses.
 */
namespace Norviren.Typhon.PluginHost
{
  public class DiagnosticsStepReply
  {
    public enum StateEnum
    {
      Waiting, Running, Ok, Error, Warning
    };

    public StateEnum State { get; private set; }

    public bool CanContinueAfter { get; private set; }

    public static DiagnosticsStepReply Waiting = new DiagnosticsStepReply { State = StateEnum.Waiting, CanContinueAfter = true };
    public static DiagnosticsStepReply Running = new DiagnosticsStepReply { State = StateEnum.Running, CanContinueAfter = true };
    public static DiagnosticsStepReply Ok = new DiagnosticsStepReply { State = StateEnum.Ok, CanContinueAfter = true };
    /// <summary>
    /// Error is the only preset whose CanContinueAfter is false.
    /// </summary>
    public static DiagnosticsStepReply Error = new DiagnosticsStepReply { State = StateEnum.Error, CanContinueAfter = false };
    public static DiagnosticsStepReply Warning = new DiagnosticsStepReply { State = StateEnum.Warning, CanContinueAfter = true };
  }
}
