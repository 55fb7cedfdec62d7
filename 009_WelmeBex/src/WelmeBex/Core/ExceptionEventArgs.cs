/*
 * Event arguments that hand an Exception to subscribers. The constructor stores it as given,
 * including null.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public class ExceptionEventArgs : EventArgs
    {
        private readonly Exception exception;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExceptionEventArgs(Exception exception)
        {
            this.exception = exception;
        }

        public Exception Exception
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => exception;
        }
    }
}
