/*
 * Event arguments carrying one boolean, the value something changed to. It is fixed at
 * construction and read back through NewValue.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    [Obfuscation(ApplyToMembers = true, Exclude = false)]
    public class BoolChangedEventArgs : EventArgs
    {
        private readonly bool newValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoolChangedEventArgs(bool newValue)
        {
            this.newValue = newValue;
        }

        public bool NewValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => newValue;
        }
    }
}
