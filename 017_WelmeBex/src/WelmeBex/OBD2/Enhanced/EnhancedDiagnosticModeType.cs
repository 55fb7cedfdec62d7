using System;

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The enhanced diagnostic steps performed for a vehicle.
    /// </summary>
    [Flags]
    public enum EnhancedDiagnosticModeType
    {
        GetVehicleInfo = 1
    }

    public static class EnhancedDiagnosticModeTypeExtensions
    {
        public static bool IsFlagSet(this EnhancedDiagnosticModeType value, EnhancedDiagnosticModeType flag)
        {
            return (value & flag) == flag;
        }
    }
}
