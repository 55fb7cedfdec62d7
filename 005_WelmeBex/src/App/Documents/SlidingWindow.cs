namespace App.Documents
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Class for doing decimation of values in a time window.
    /// </summary>
    internal partial class SlidingWindow
    {
        /// <summary>
        /// The span is fixed at construction; samples older than this relative to the newest are
        /// meant to fall outside the window.
        /// </summary>
        private readonly TimeSpan windowSpan;

        /// <summary>
        /// Constructor that takes a window timespan as the window to do decimation of values.
        /// </summary>
        /// <param name="window">The window time span to do decimation of values.</param>
        internal SlidingWindow(TimeSpan window)
        {
            // A queue keeps samples in arrival order, so the oldest sample is always at the front.
            biw = new Queue<TimedSample>();
            windowSpan = window;
        }
    }
}
