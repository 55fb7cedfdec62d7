using System.Resources;

using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// Represents the measuring units for Metric fuel efficiency.
    /// </summary>
    public enum MetricFuelEfficiencyUnits
    {
        /// <summary>
        /// Value represents Kilometers-Per-Liter.
        /// </summary>
        KmPerLiter,
        /// <summary>
        /// Value represents Liters-Per-100-Kilometers.
        /// </summary>
        LitersPer100Km,
    }
}
