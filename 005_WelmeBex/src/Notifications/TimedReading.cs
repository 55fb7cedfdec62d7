using System;

namespace Notifications {
    /// <summary>
    /// Represents a single <see cref="SessionMonitor"/> sample.
    /// </summary>
    public class TimedReading : TimedSample {
        private readonly double gForce;

        /// <summary>
        /// Timestamp and duration go to TimedSample; the g-force value is stored unchanged, with no
        /// range check.
        /// </summary>
        public TimedReading(DateTime timestamp, double durationInSeconds, double gforce) : base(timestamp, durationInSeconds) {
            gForce = gforce;
        }
    }
}
