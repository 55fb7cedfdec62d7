/*
 * Logging contract for errors, plain messages and typed debug messages, plus a flag reporting
 * whether debug logging is on.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core.Logging
{
    public interface IMessageLogService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LogError(Exception ex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LogErrorDebug(Exception ex, string context = null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddMessage(string message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddDebugMessage(string message, DebugMessageType messageType = DebugMessageType.Information);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddDebugMessage(DebugMessage message);

        bool IsDebugLoggingEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
