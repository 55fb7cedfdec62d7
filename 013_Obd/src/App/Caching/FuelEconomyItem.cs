/*
 * Lists six fuel readings numbered 0 to 5, each tagged with a GeneralResourcefulDescription key.
 * InstantFuelEconomy is 0, so it is the default, and items 3 to 5 concern CO2.
 */
using WelmeBex.Resources.General;

namespace App.Caching
{
    public enum FuelEconomyItem
    {
        [GeneralResourcefulDescription("InstantFuelEconomyCaption")]
        InstantFuelEconomy = 0,
        [GeneralResourcefulDescription("TotalFuelEconomyCaption")]
        TotalFuelEconomy = 1,
        [GeneralResourcefulDescription("FuelRateText")]
        FuelRate = 2,
        [GeneralResourcefulDescription("InstantCO2RateText")]
        InstantCO2Rate = 3,
        [GeneralResourcefulDescription("TotalCO2Text")]
        TotalCO2 = 4,
        [GeneralResourcefulDescription("CO2FlowText")]
        CO2Flow = 5,
    }
}
