using Obd;
using Records;

namespace Readiness
{
    /// <summary>
    /// Represents the result of reading the DTCs of a parameter.
    /// </summary>
    public class MonitorResult
    {
        /// <summary>
        /// Parameter whose DTCs were being read.
        /// </summary>
        private readonly DtcCollection parameter;

        /// <summary>
        /// Number of codes the vehicle is reporting.
        /// </summary>
        private readonly ReportGroupList count;

        /// <summary>
        /// The DTC these results belong to.
        /// </summary>
        private readonly ReadinessMonitor perCycleStuff;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitorResult"/> class.
        /// </summary>
        /// <param name="count">Number of codes the vehicle is reporting.</param>
        /// <param name="parameter">Parameter whose DTCs were being read.</param>
        /// <param name="monitor">The DTC these results belong to.</param>
        internal MonitorResult(ReportGroupList count, DtcCollection parameter, ReadinessMonitor monitor)
        {
            // A null count is replaced by an empty list so the field is never null; the parameter
            // and monitor may still be null.
            this.count = (count ?? new ReportGroupList(0));
            this.parameter = parameter;
            this.perCycleStuff = monitor;
        }
    }
}
