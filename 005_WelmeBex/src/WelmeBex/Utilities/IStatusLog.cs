/*
 * Contract for a status log taking three kinds of entry: errors as exceptions, plain messages and
 * debug messages.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities
{
    public interface IStatusLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void LogError(Exception ex);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddMessage(string message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddDebugMessage(string message);  
    }
}
