/*
 * Stores a timeout in milliseconds; lastCheck starts at DateTime.MinValue and timeSinceStart at
 * zero.
 */
using System;

namespace App.Timing
{
    public partial class TimeoutTracker
    {
        private TimeSpan timeSinceStart;
        private DateTime lastCheck = DateTime.MinValue;

        public TimeoutTracker(int timeoutMilliseconds)
        {
            this.TimeoutMilliseconds = timeoutMilliseconds;
        }
    }
}
