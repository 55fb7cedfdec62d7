/*
 * Event arguments carrying a single boolean. It is set once in the constructor and read through
 * Value.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    public class BoolEventArgs : EventArgs
    {
        private readonly bool value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoolEventArgs(bool value)
        {
            this.value = value;
        }

        public bool Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => value;
        }
    }
}
