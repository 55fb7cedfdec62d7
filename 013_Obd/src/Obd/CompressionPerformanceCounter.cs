/*
 * Lists eighteen performance-tracker counters numbered 0 to 17 without gaps, each carrying an
 * EcuDescription key. Members 0 and 1 use exactly the same keys as members 0 and 1 of
 * PerformanceTrackerCounter, while the rest use keys prefixed InPerformanceTrackerCompression_.
 * From 2 on, members come in pairs per monitor: the even value is the completion count and the
 * next odd value is the conditions-encountered count.
 */
namespace Obd
{
    public enum CompressionPerformanceCounter
    {
        /// <summary>
        /// OBDMonitoringConditionsEncounteredCounts is 0, so it is also the default value of this
        /// enum.
        /// </summary>
        [EcuDescription("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
        OBDMonitoringConditionsEncounteredCounts = 0,
        [EcuDescription("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 1,
        /// <summary>
        /// The NMHC catalyst pair takes 2 for completion and 3 for encountered. Pair k, counted
        /// from 0, starts at 2 + 2k.
        /// </summary>
        [EcuDescription("InPerformanceTrackerCompression_NMHCCatalystMonitorCompletionConditionCounts")]
        NMHCCatalystMonitorCompletionConditionCounts = 2,
        [EcuDescription("InPerformanceTrackerCompression_NMHCCatalystMonitorConditionsEncounteredCounts")]
        NMHCCatalystMonitorConditionsEncounteredCounts = 3,
        /// <summary>
        /// The NOx catalyst pair is k = 1, so 2 + 2 * 1 gives 4, and 5 follows.
        /// </summary>
        [EcuDescription("InPerformanceTrackerCompression_NOxCatalystMonitorCompletionConditionCounts")]
        NOxCatalystMonitorCompletionConditionCounts = 4,
        [EcuDescription("InPerformanceTrackerCompression_NOxCatalystMonitorConditionsEncounteredCounts")]
        NOxCatalystMonitorConditionsEncounteredCounts = 5,
        [EcuDescription("InPerformanceTrackerCompression_NOxAdsorberMonitorCompletionConditionCounts")]
        NOxAdsorberMonitorCompletionConditionCounts = 6,
        [EcuDescription("InPerformanceTrackerCompression_NOxAdsorberMonitorConditionsEncounteredCounts")]
        NOxAdsorberMonitorConditionsEncounteredCounts = 7,
        /// <summary>
        /// The PM filter pair is k = 3, giving 8 and 9.
        /// </summary>
        [EcuDescription("InPerformanceTrackerCompression_PMFilterMonitorCompletionConditionCounts")]
        PMFilterMonitorCompletionConditionCounts = 8,
        [EcuDescription("InPerformanceTrackerCompression_PMFilterMonitorConditionsEncounteredCounts")]
        PMFilterMonitorConditionsEncounteredCounts = 9,
        [EcuDescription("InPerformanceTrackerCompression_ExhaustGasSensorMonitorCompletionConditionCounts")]
        ExhaustGasSensorMonitorCompletionConditionCounts = 10,
        [EcuDescription("InPerformanceTrackerCompression_ExhaustGasSensorMonitorConditionsEncounteredCounts")]
        ExhaustGasSensorMonitorConditionsEncounteredCounts = 11,
        [EcuDescription("InPerformanceTrackerCompression_EGRAndOrVVTMonitorCompletionConditionCounts")]
        EGRAndOrVVTMonitorCompletionConditionCounts = 12,
        [EcuDescription("InPerformanceTrackerCompression_EGRAndOrVVTMonitorConditionsEncounteredCounts")]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 13,
        [EcuDescription("InPerformanceTrackerCompression_BoostPressureMonitorCompletionConditionCounts")]
        BoostPressureMonitorCompletionConditionCounts = 14,
        [EcuDescription("InPerformanceTrackerCompression_BoostPressureMonitorConditionsEncounteredCounts")]
        BoostPressureMonitorConditionsEncounteredCounts = 15,
        /// <summary>
        /// The fuel monitor is the last pair, k = 7: 2 + 14 = 16, followed by 17, the highest
        /// value.
        /// </summary>
        [EcuDescription("InPerformanceTrackerCompression_FuelMonitorCompletionConditionCounts")]
        FuelMonitorCompletionConditionCounts = 16,
        [EcuDescription("InPerformanceTrackerCompression_FuelMonitorConditionsEncounteredCounts")]
        FuelMonitorConditionsEncounteredCounts = 17,
    }
}
