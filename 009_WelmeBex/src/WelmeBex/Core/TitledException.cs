/*
 * Exception subclass exposing an ErrorTitle string through a get-only property.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public class TitledException : Exception
    {
        private readonly string errorTitle;

        public string ErrorTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => errorTitle;
        }
    }
}
