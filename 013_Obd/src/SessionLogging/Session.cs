using System;
using System.Diagnostics;

namespace SessionLogging
{
    /// <summary>
    /// How much a logged message matters.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info
    }

    /// <summary>
    /// The kinds of entries a session log holds.
    /// </summary>
    public enum EntryKind
    {
        Message,
        Channel
    }

    /// <summary>
    /// One timed entry of a session log; the kind is fixed at construction.
    /// </summary>
    public class LogEntry
    {
        private readonly EntryKind kind;
        private readonly DateTime timestamp;

        protected LogEntry(EntryKind kind, DateTime timestamp)
        {
            this.kind = kind;
            this.timestamp = timestamp;
        }
    }

    /// <summary>
    /// The log of a communication session. Messages and exceptions go to the trace listeners, so
    /// they are written only where a listener has been added.
    /// </summary>
    public class Session
    {
        public bool IsLogEnabled()
        {
            return Trace.Listeners.Count > 0;
        }

        public void Log(string message, LogLevel level)
        {
            Trace.WriteLine(message, level.ToString());
        }

        public void LogException(Exception exception)
        {
            Trace.WriteLine(exception.ToString(), LogLevel.Info.ToString());
        }
    }
}
