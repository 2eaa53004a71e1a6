using System;

namespace Norviren.Typhon.PluginHost.Services
{
  /// <summary>
  /// Logging service with six levels. Each level has the same three overloads: a plain message, a
  /// format string, and an exception followed by a format string.
  /// </summary>
  public interface IHostLogger
  {
    Type Type { get; }

    string Name { get; }

    /// <summary>
    /// Check these flags before building costly messages. The params array and any string work at
    /// the call site are spent even when the level is off.
    /// </summary>
    bool IsDebugEnabled { get; }


    bool IsInfoEnabled { get; }


    bool IsTraceEnabled { get; }

   
    bool IsWarnEnabled { get; }

    
    bool IsErrorEnabled { get; }

    
    /// <summary>
    /// In every level below, a call with a single string argument binds to the format overload, not
    /// to the object overload, because string converts better to string than to object. For
    /// example, Info("Loaded {0} groups") goes to Info(string format, params object[] args) with an
    /// empty array, so the text is treated as a format string. To log an exception with formatted
    /// text, pass the exception first; the (object, Exception) overload takes no format arguments.
    /// </summary>
    bool IsFatalEnabled { get; }

    #region Debug Methods

    /// <summary>
    /// Writes a Debug message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Debug(object message, Exception exception = null);

    /// <summary>
    /// Writes Debug messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Debug message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Debug(string format, params object[] args);


    /// <summary>
    /// Writes Debug messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Debug message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Debug(Exception exception, string format, params object[] args);

    #endregion

    #region Info Methods

    /// <summary>
    /// Writes an Info message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Info(object message, Exception exception = null);

    /// <summary>
    /// Writes Info messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Info message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Info(string format, params object[] args);

    /// <summary>
    /// Writes Info messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Info message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Info(Exception exception, string format, params object[] args);

    #endregion

    #region Trace Methods

    /// <summary>
    /// Writes a Trace message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Trace(object message, Exception exception = null);

    /// <summary>
    /// Writes Trace messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Trace message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Trace(string format, params object[] args);

    /// <summary>
    /// Writes Trace messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Trace message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Trace(Exception exception, string format, params object[] args);

    #endregion

    #region Warn Methods

    /// <summary>
    /// Writes a Warn message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Warn(object message, Exception exception = null);

    /// <summary>
    /// Writes Warn messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Warn message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Warn(string format, params object[] args);

    /// <summary>
    /// Writes Warn messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Warn message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Warn(Exception exception, string format, params object[] args);

    #endregion

    #region Error Methods

    /// <summary>
    /// Writes an Error message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Error(object message, Exception exception = null);

    /// <summary>
    /// Writes Error messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Error message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Error(string format, params object[] args);

    /// <summary>
    /// Writes Error messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Error message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Error(Exception exception, string format, params object[] args);

    #endregion

    #region Fatal Methods

    /// <summary>
    /// Writes an Fatal message without exception
    /// </summary>
    /// <param name="message">Message to log</param>
    void Fatal(object message, Exception exception = null);

    /// <summary>
    /// Writes Fatal messages with String.Format formatting
    /// </summary>
    /// <param name="format">String format for Fatal message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Fatal(string format, params object[] args);

    /// <summary>
    /// Writes Fatal messages with String.Format formatting with optional exception
    /// </summary>
    /// <param name="format">String format for Fatal message</param>
    /// <param name="args">Arguments for placeholders in the string format</param>
    void Fatal(Exception exception, string format, params object[] args);

    #endregion
  }
}
