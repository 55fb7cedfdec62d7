using System;
using System.Collections.Generic;

namespace Telemetry
{
    /// <summary>
    /// A simple class that wraps a list of measurements and the time that they were captured.
    /// </summary>
    public class JobSnapshot
    {
        /// <summary>
        /// The measurements held by this snapshot.
        /// </summary>
        private readonly IList<IMeasurementInfo> _measurements;

        /// <summary>
        /// The date and time that the measurements were captured.
        /// </summary>
        private readonly DateTime _captureTime;

        /// <summary>
        /// Normal constructor for a snapshot that sets the capture time to the current time.
        /// </summary>
        /// <param name="measurements"></param>
        public JobSnapshot(IList<IMeasurementInfo> measurements)
            : this(measurements, DateTime.Now)
        {
        }

        /// <summary>
        /// Advanced constructor that sets the capture time to a specified time.
        /// </summary>
        /// <param name="measurements"></param>
        /// <param name="captureTime"></param>
        internal JobSnapshot(IList<IMeasurementInfo> measurements, DateTime captureTime)
        {
            // The list is stored by reference, not copied, so later changes by the caller show up
            // in this snapshot.
            this._measurements = measurements;
            // The public constructor passes DateTime.Now, which is local time; this overload lets
            // a caller supply an exact time instead.
            this._captureTime = captureTime;
        }
    }
}
