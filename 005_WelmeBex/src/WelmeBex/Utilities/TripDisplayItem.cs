/*
 * Lists the values a trip display can show: fuel economy, fuel consumed, fuel rate, maximum and
 * average speed, distance and fuel cost. Each value carries a resource key for its display text.
 */
using System.Resources;

namespace WelmeBex.Utilities
{
    public enum TripDisplayItem
    {
        [UtilitiesResourcefulDescription("FuelDisplayType_TotalFuelEconomy")]
        FuelEconomy,
        [UtilitiesResourcefulDescription("FuelText")]
        FuelConsumed,
        [UtilitiesResourcefulDescription("FuelDisplayType_FuelRate")]
        FuelRate,
        [UtilitiesResourcefulDescription("MaxSpeedText")]
        MaxSpeed,
        [UtilitiesResourcefulDescription("AverageSpeedText")]
        AverageSpeed,
        [UtilitiesResourcefulDescription("DistanceText")]
        Distance,
        [UtilitiesResourcefulDescription("FuelDisplayType_FuelCost")]
        FuelCost,
        [UtilitiesResourcefulDescription("MaxRpmText")]
        MaxRpm,
        [UtilitiesResourcefulDescription("IdleTimeText")]
        Idle,
    }
}
