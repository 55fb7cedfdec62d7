using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// An enhanced module found in a scan; stored with the vehicle as a VehicleEnhancedModule.
    /// </summary>
    public class EnhancedModule
    {
        public int Address { get; set; }

        public int ExtendedAddress { get; set; }

        public int Protocol { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public CANBusPins CANBusPins { get; set; }

        public int BaudRate { get; set; }

        public bool ScannedForPids { get; set; }

        public VehicleEnhancedModule ToVehicleEnhancedModule()
        {
            return new VehicleEnhancedModule
            {
                Address = Address,
                ExtendedAddress = ExtendedAddress,
                Protocol = Protocol,
                Name = Name,
                ShortNameAfterResponseParsing = ShortName ?? string.Empty,
                CANBusPins = CANBusPins,
                BaudRate = BaudRate,
                ScannedForPids = ScannedForPids
            };
        }
    }
}
