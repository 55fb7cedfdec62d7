/*
 * Names the ways a fuel rate can be obtained (none, mass air flow, intake manifold pressure or a
 * direct fuel-rate value), each tagged with a resource key for its display text.
 */
using System.Reflection;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Fuel
{
    [ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
    public enum FuelRateCalculationMethod
    {
        [GeneralResourcefulDescription(StringsKeys.NoneText)]
        None,

        [GeneralResourcefulDescription(StringsKeys.MassAirFlowRate)]
        MassAirFlow,

        [GeneralResourcefulDescription(StringsKeys.IntakeManifoldPressure)]
        IntakeManifoldPressure,

        [GeneralResourcefulDescription(StringsKeys.DirectFuelRateText)]
        DirectFuelRate
    }
}
