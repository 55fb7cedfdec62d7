/*
 * Creates an empty queue of timed recorder values and fixes its age limit.
 */
using System;
using System.Collections.Generic;
using DataRecording;

namespace Telemetry
{
    internal partial class CircularQueue
    {
        /// <summary>
        /// Readonly, so it is set once per instance.
        /// </summary>
        readonly TimeSpan maxTimeSpan;

        internal CircularQueue(TimeSpan timeSpan)
        {
            q = new Queue<DataRecorder.TimedValue>();
            maxTimeSpan = timeSpan;
        }
    }
}
