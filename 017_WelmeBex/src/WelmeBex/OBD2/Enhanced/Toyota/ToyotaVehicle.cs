using System.Collections.Generic;
using System.Linq;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Enhanced.Toyota
{
    /// <summary>
    /// A vehicle that uses the Toyota enhanced diagnostics.
    /// </summary>
    public class ToyotaVehicle : Vehicle
    {
        private IList<VehicleEnhancedModule> supportedModules = new List<VehicleEnhancedModule>();

        public ToyotaVehicle()
        {
            SupportedCarMakeType = CarMakeType.Toyota;
        }

        /// <summary>
        /// Reads the enhanced modules (with their protocols) stored for this vehicle.
        /// </summary>
        public void LoadSupportedProtocols()
        {
            supportedModules = VehicleDatabase.Repository.GetEnhancedModules(this);
        }

        /// <summary>
        /// Takes the stored parameters of the supported modules as the vehicle's enhanced
        /// parameters.
        /// </summary>
        public void SetSupportedEnhancedDiagnosticsInformation()
        {
            EnhancedPids.Clear();
            EnhancedPids.AddRange(VehicleDatabase.Repository.GetEnhancedPids(this)
                .Where(p => supportedModules.Any(m => m.Address == p.ModuleAddress && m.Protocol == p.Protocol)));
        }
    }
}
