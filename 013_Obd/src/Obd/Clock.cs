/*
 * Holds the single shared poll timer, which is built when the type loads with a fixed rate of 10
 * Hz. It pairs a Stopwatch with the next scheduled poll time.
 */
using System;
using System.Diagnostics;

namespace Obd
{
    public partial class Clock
    {
        private const long TicksInSecond = TimeSpan.TicksPerSecond;
        private readonly double _PollRateInHz;
        private readonly Stopwatch _Stopwatch;
        private DateTimeOffset _NextPollTime;

        private Clock(int pollRateInHz)
        {
            _PollRateInHz = pollRateInHz;
            _Stopwatch = new Stopwatch();
            InitializeVariables();
        }

        /// <summary>
        /// The constructor is private, so this is the only instance.
        /// </summary>
        private static readonly Clock _Instance = new Clock(10);
    }
}
