/*
 * Immutable pair of a DateTime and a double, both set once in the constructor and read through
 * get-only properties.
 */
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Core
{
    /// <summary>
    /// Combine a timestamp with a scalar unit-less value
    /// </summary>
    public class TimeStampedValue
    {
        private readonly DateTime time;
        private readonly double value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeStampedValue(DateTime time, double value)
        {
            this.time = time;
            this.value = value;
        }

        public DateTime Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => time;
        }

        public double Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => value;
        }
    }
}
