namespace Readiness
{
    /// <summary>
    /// Represents a set of DTCs read from the vehicle along with their counts.
    /// </summary>
    public partial class ReadinessSummary
    {
        /// <summary>
        /// The <see cref="ReadinessMonitor" /> objects contained in this response.
        /// </summary>
        private readonly ReadinessMonitor[] dtcs;

        /// <summary>
        /// Counter for pending DTCs
        /// </summary>
        private readonly int pendingCount;

        /// <summary>
        /// Counter for stored DTCs
        /// </summary>
        private readonly int storedCount;

        /// <summary>
        /// Counter for permanent DTCs
        /// </summary>
        private readonly int permanentCount;

        /// <summary>
        /// Counter for historical DTCs
        /// </summary>
        private readonly int historicalCount;

        /// <summary>
        /// Counter for current DTCs
        /// </summary>
        private readonly int currentCount;

        /// <summary>
        /// Holds the constructed DTC counters
        /// </summary>
        private readonly MonitorResult returnData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadinessSummary"/> class.
        /// </summary>
        /// <param name="dtcs">The DTCs that were read.</param>
        /// <param name="result">The result of the read.</param>
        internal ReadinessSummary(ReadinessMonitor[] dtcs, MonitorResult result)
        {
            // A null array is allowed and simply leaves every counter at zero.
            this.dtcs = dtcs;
            returnData = result;

            // Counting runs through the stored array; a status not matched below is left out of
            // every counter.
            if (acea != null)
            {
                foreach (ReadinessMonitor dtc in acea)
                {
                    // Set the counter for this DTC.
                    int count;
                    if (dtc.acdm == TroubleCodeStatus.Pending)
                    {
                        // This is a pending DTC. Update the count of pending DTCs.
                        count = aceh;
                        // Each match adds one to the current value of its counter, so the pending
                        // count for three pending codes goes 0, 1, 2, 3.
                        pendingCount = count + 1;
                    }
                    else if (dtc.acdm == TroubleCodeStatus.Stored)
                    {
                        // This is a stored DTC. Update the count of stored DTCs.
                        count = acei;
                        storedCount = count + 1;
                    }
                    else if (dtc.acdm == TroubleCodeStatus.Permanent)
                    {
                        // This is a permanent DTC. Update the count of permanent DTCs.
                        count = acej;
                        permanentCount = count + 1;
                    }
                    else if (dtc.acdm == TroubleCodeStatus.Historical)
                    {
                        // This is a historical DTC. Update the count of historical DTCs.
                        count = acek;
                        historicalCount = count + 1;
                    }
                    else if (dtc.acdm == TroubleCodeStatus.Current)
                    {
                        // This is a current DTC. Update the count of current DTCs.
                        count = acel;
                        currentCount = count + 1;
                    }
                }
            }
        }
    }
}
