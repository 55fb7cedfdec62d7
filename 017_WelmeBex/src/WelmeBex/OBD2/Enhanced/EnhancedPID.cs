using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// An enhanced parameter a vehicle module answered to in a scan; stored with the vehicle as a
    /// VehicleEnhancedPid.
    /// </summary>
    public class EnhancedPID
    {
        public int ModuleAddress { get; set; }

        public int ModuleExtendedAddress { get; set; }

        public string ModuleName { get; set; }

        public int Protocol { get; set; }

        public string ModuleFunctionalIdentifier { get; set; }

        public string PhysicalHeader { get; set; }

        public string DataIdentifier { get; set; }

        public int BytesToReturn { get; set; }

        public VehicleEnhancedPid ToVehicleEnhancedPid()
        {
            return new VehicleEnhancedPid
            {
                ModuleAddress = ModuleAddress,
                ModuleExtendedAddress = ModuleExtendedAddress,
                ModuleName = ModuleName,
                Protocol = Protocol,
                ModuleFunctionalIdentifier = ModuleFunctionalIdentifier,
                PhysicalHeader = PhysicalHeader,
                DataIdentifier = DataIdentifier,
                BytesToReturn = BytesToReturn
            };
        }
    }
}
