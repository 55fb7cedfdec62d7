using System;
using Telemetry;

namespace Logging
{
    /// <summary>Defines a mechanism for logging exceptions and messages.</summary>
    internal interface ILogger
    {
        /// <summary>Returns true if logging is enabled.</summary>
        bool IsEnabled { get; }

        /// <summary>Logs the exception.</summary>
        /// <param name="exception">The exception to log.</param>
        void LogException(Exception exception);

        /// <summary>Logs the exception.</summary>
        /// <param name="exception">The exception to log.</param>
        /// <param name="optionalUserMessage">Optional message that provides more context to the exception.</param>
        void LogExceptionWithMessage(Exception exception, string optionalUserMessage = null);

        /// <summary>Logs a message.</summary>
        /// <param name="message">The message to log.</param>
        void LogMessage(string message);

        /// <summary>Sends a record with a message and a specific category.</summary>
        /// <param name="message">The message to send.</param>
        /// <param name="level">The category to set.</param>
        void SendMessage(string message, LogCategory level = LogCategory.Information);

        /// <summary>Sends a record for a predefined item.</summary>
        /// <param name="item">The item to send.</param>
        void SendMessage(ScheduledItem item);
    }
}
