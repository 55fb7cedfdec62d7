/*
 * Holds a sample's timestamp and duration in seconds, set once by the constructor; TimedReading
 * extends it.
 */
using System;

namespace Notifications {
    public class TimedSample {
        private readonly DateTime timestamp;
        private readonly double durationInSeconds;

        public TimedSample(DateTime timestamp, double durationInSeconds) {
            this.timestamp = timestamp;
            this.durationInSeconds = durationInSeconds;
        }
    }
}
