/*
 * Lists twenty-eight performance-tracker counters numbered 0 to 27 without gaps, each with an
 * EcuDescription key prefixed InPerformanceTracker_. Members 0 and 1 share their keys with the
 * first two CompressionPerformanceCounter members, but the enums diverge from 2 on, so a value
 * such as 4 names a different counter in each. After the first two members, every monitor takes an
 * even completion value followed by an odd conditions-encountered value.
 */
namespace Obd
{
    public enum PerformanceTrackerCounter
    {
        /// <summary>
        /// This member is 0 and therefore the default value of the enum.
        /// </summary>
        [EcuDescription("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
        OBDMonitoringConditionsEncounteredCounts = 0,
        [EcuDescription("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 1,
        /// <summary>
        /// Monitors split by bank take four consecutive values, the bank 1 pair and then the bank 2
        /// pair. Catalyst bank 2 completion is therefore 2 + 2 = 4.
        /// </summary>
        [EcuDescription("InPerformanceTracker_CatalystMonitorCompletionCountsBank1")]
        CatalystMonitorCompletionCountsBank1 = 2,
        [EcuDescription("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank1")]
        CatalystMonitorConditionsEncounteredCountsBank1 = 3,
        [EcuDescription("InPerformanceTracker_CatalystMonitorCompletionCountsBank2")]
        CatalystMonitorCompletionCountsBank2 = 4,
        [EcuDescription("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank2")]
        CatalystMonitorConditionsEncounteredCountsBank2 = 5,
        /// <summary>
        /// O2 sensor monitors occupy 6 to 9, in the same bank 1 then bank 2 order.
        /// </summary>
        [EcuDescription("InPerformanceTracker_O2SensorMonitorCompletionCountsBank1")]
        O2SensorMonitorCompletionCountsBank1 = 6,
        [EcuDescription("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank1")]
        O2SensorMonitorConditionsEncounteredCountsBank1 = 7,
        [EcuDescription("InPerformanceTracker_O2SensorMonitorCompletionCountsBank2")]
        O2SensorMonitorCompletionCountsBank2 = 8,
        [EcuDescription("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank2")]
        O2SensorMonitorConditionsEncounteredCountsBank2 = 9,
        /// <summary>
        /// EGR/VVT, secondary air and EVAP have no bank split, so each takes a single pair: 10 and
        /// 11, 12 and 13, and 14 and 15.
        /// </summary>
        [EcuDescription("InPerformanceTracker_EGRAndOrVVTMonitorCompletionConditionCounts")]
        EGRAndOrVVTMonitorCompletionConditionCounts = 10,
        [EcuDescription("InPerformanceTracker_EGRAndOrVVTMonitorConditionsEncounteredCounts")]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 11,
        [EcuDescription("InPerformanceTracker_AIRMonitorCompletionConditionCountsSecondaryAir")]
        AIRMonitorCompletionConditionCountsSecondaryAir = 12,
        [EcuDescription("InPerformanceTracker_AIRMonitorConditionsEncounteredCountsSecondaryAir")]
        AIRMonitorConditionsEncounteredCountsSecondaryAir = 13,
        [EcuDescription("InPerformanceTracker_EVAPMonitorCompletionConditionCounts")]
        EVAPMonitorCompletionConditionCounts = 14,
        [EcuDescription("InPerformanceTracker_EVAPMonitorConditionsEncounteredCounts")]
        EVAPMonitorConditionsEncounteredCounts = 15,
        /// <summary>
        /// Secondary O2 sensors return to the four-value bank layout at 16 to 19.
        /// </summary>
        [EcuDescription("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank1")]
        SecondaryO2SensorMonitorCompletionCountsBank1 = 16,
        [EcuDescription("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank1")]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank1 = 17,
        [EcuDescription("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank2")]
        SecondaryO2SensorMonitorCompletionCountsBank2 = 18,
        [EcuDescription("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank2")]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank2 = 19,
        /// <summary>
        /// Air-fuel ratio imbalance counters take 20 to 23, with bank 1 completion at 20 and bank 2
        /// encountered at 23.
        /// </summary>
        [EcuDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank1")]
        AirFuelRatioImbalanceMonitorCompletionCountsBank1 = 20,
        [EcuDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1")]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1 = 21,
        [EcuDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank2")]
        AirFuelRatioImbalanceMonitorCompletionCountsBank2 = 22,
        [EcuDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2")]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2 = 23,
        /// <summary>
        /// Particulate filter counters end the enum at 24 to 27, so 27 is the highest defined
        /// value.
        /// </summary>
        [EcuDescription("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank1")]
        ParticulateFilterMonitorCompletionCountsBank1 = 24,
        [EcuDescription("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank1")]
        ParticulateFilterMonitorConditionsEncounteredCountsBank1 = 25,
        [EcuDescription("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank2")]
        ParticulateFilterMonitorCompletionCountsBank2 = 26,
        [EcuDescription("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank2")]
        ParticulateFilterMonitorConditionsEncounteredCountsBank2 = 27,
    }
}
