/*
 * Lists the three fuel readings a display can show, instant economy, total economy and rate, each
 * tagged with a resource key.
 */
using WelmeBex.Utilities;

namespace WelmeBex.Utilities.Fuel {
    public enum FuelDisplayType
    {
        [UtilitiesResourcefulDescription("FuelDisplayType_InstantFuelEconomy")]
        InstantFuelEconomy,
        [UtilitiesResourcefulDescription("FuelDisplayType_TotalFuelEconomy")]
        TotalFuelEconomy,
        [UtilitiesResourcefulDescription("FuelDisplayType_FuelRate")]
        FuelRate,
    }
}
