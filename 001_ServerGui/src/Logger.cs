using System.Diagnostics;

/// <summary>
/// Kinds of entries of the registration ("OWC") log.
/// </summary>
public enum DebugEntryType
{
    ErrorEntry,
    ProgramInfo
}

/// <summary>
/// Writes the registration ("OWC") log into the program's log (Log).
/// </summary>
public class Logger
{
    public void OWCwriteEntry(string message, DebugEntryType type, int level)
    {
        Log.LogEvent("OWC", type == DebugEntryType.ErrorEntry ? Log.Level.Error : Log.Level.Info, message);
    }
}

/// <summary>
/// The debug protocol, written into the program's log (Log) only when it is enabled.
/// </summary>
public static class Protocol
{
    public static void WriteEntry(bool enabled, string entry, bool detailed)
    {
        if (enabled)
            Log.LogEvent("Protocol", Log.Level.Debug, entry);
    }
}

public static class DebugError
{
    /// <summary>
    /// When the condition (an error) holds, logs the message and, in a debug build, shows it as a
    /// failed assertion.
    /// </summary>
    public static void ShowAssert(bool condition, string message)
    {
        if (condition)
        {
            Log.LogEvent("DebugError", Log.Level.Error, message);
            Debug.Fail(message);
        }
    }
}
