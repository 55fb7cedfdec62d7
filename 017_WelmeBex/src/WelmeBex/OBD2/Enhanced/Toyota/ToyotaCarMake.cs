using System;

namespace WelmeBex.OBD2.Enhanced.Toyota
{
    public static class ToyotaCarMake
    {
        /// <summary>
        /// Loads the Toyota enhanced diagnostics for the vehicle with this VIN and model year into
        /// the manager and tells whether any were loaded. They come from the enhanced definition
        /// database; the program ships none, so the manager keeps no modules or parameters.
        /// </summary>
        public static bool SetupDiagnostics(EnhancedDiagnosticManager manager, bool vehicleChanged, string vin, int year, Action<SupportedPidsProgress> progressReporter)
        {
            if (vehicleChanged)
            {
                // The diagnostics of the previous vehicle are not this vehicle's.
                manager.ModuleData.AllModuleVersions.Clear();
                manager.EnhancedParameters.Clear();
            }

            return manager.ModuleData.AllModuleVersions.Count > 0;
        }
    }
}
