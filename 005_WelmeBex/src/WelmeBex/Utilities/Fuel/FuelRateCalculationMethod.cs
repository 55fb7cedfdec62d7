using System.Reflection;
using WelmeBex.OBD2.Properties.PID;
using WelmeBex.Resources.General;

namespace WelmeBex.Utilities.Fuel
{
    /// <summary>
    /// How fuel rate is worked out: from mass air flow, from manifold pressure, read directly, or
    /// not at all.
    /// </summary>
    [ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
    public enum FuelRateCalculationMethod
    {
        [GeneralResourcefulDescription(StringsKeys.Common_None)]
        None,

        [PIDResourcefulDescription(ResourcesPIDKeys.MassAirFlow)]
        MassAirFlow,

        [PIDResourcefulDescription(ResourcesPIDKeys.IntakeManifoldPressure)]
        IntakeManifoldPressure,

        [GeneralResourcefulDescription(StringsKeys.DirectFuelRate)]
        DirectFuelRate
    }
}
