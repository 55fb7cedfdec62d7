/*
 * Pairs a vehicle with an enhanced-diagnostics flag; both properties can only be set, never read.
 */
namespace WelmeBex.Utilities.VehicleManagement
{
    public class VehicleWithEnhancedSupportFlag
    {
        private Vehicle vehicle;
        private bool supported;

        public Vehicle Vehicle { set {vehicle=value;} }
        
        public bool HasEnhancedDiagnosticsAvailable { set { supported = value; } }
    }
}
