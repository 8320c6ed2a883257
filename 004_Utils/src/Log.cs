using System;
using log4net;

/// <summary>
/// The one logger of all parts, over log4net; each source is a log4net logger of its own, so the
/// host's log4net configuration decides what is written where.
/// </summary>
public static class Log
{
  /// <summary>
  /// From least to most verbose; SettingsPreferences.LogLevel stores the member name.
  /// </summary>
  public enum Level
  {
    Error, Info, Debug, Debug2
  }

  private static readonly log4net.Core.Level[] levels = { log4net.Core.Level.Error, log4net.Core.Level.Info, log4net.Core.Level.Debug, log4net.Core.Level.Trace };

  public static void LogEvent(string source, Level level, string message)
  {
    LogManager.GetLogger(source).Logger.Log(typeof(Log), levels[(int)level], message, null);
  }

  public static void Info(string message)
  {
    LogEvent("Log", Level.Info, message);
  }

  public static void Error(string message)
  {
    LogEvent("Log", Level.Error, message);
  }
}
