/*
 * Event data for a vehicle with new-vehicle and enhanced-diagnostics flags.
 */
using System;

namespace WelmeBex.Utilities.VehicleManagement
{
    public class VehicleEventArgs : EventArgs
    {
        /// <summary>
        /// Both flags default to false, so a caller passing only the vehicle reports an existing
        /// vehicle without enhanced diagnostics.
        /// </summary>
        public VehicleEventArgs(Vehicle vehicle, bool isNewVehicle = false, bool hasEnhancedDiagnosticsAvailable = false)
        {
            Vehicle = vehicle;
            HasEnhancedDiagnosticsAvailable = hasEnhancedDiagnosticsAvailable;
            IsNewVehicle = isNewVehicle;
        }

        public Vehicle Vehicle { get; private set; }
        public bool HasEnhancedDiagnosticsAvailable { get; private set; }
        public bool IsNewVehicle { get; private set; }
    }
}
