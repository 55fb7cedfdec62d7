/*
 * Stored enhanced parameter, adding to VehiclePid the module it is read from (address, extended
 * address, name, functional identifier), the protocol as an int, the physical header, the data
 * identifier and the number of bytes it returns.
 */
using WelmeBex.OBD2.Enhanced;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	public class VehicleEnhancedPid : VehiclePid
	{
		[Preserve(Conditional = true)]
		public int ModuleAddress { get; set; }

		[Preserve(Conditional = true)]
		public int ModuleExtendedAddress { get; set; }

		[Preserve(Conditional = true)]
		public string ModuleName { get; set; }

		[Preserve(Conditional = true)]
		public int Protocol { get; set; }

		[Preserve(Conditional = true)]
		public string ModuleFunctionalIdentifier { get; set; }

		[Preserve(Conditional = true)]
		public string PhysicalHeader { get; set; }

		[Preserve(Conditional = true)]
		public string DataIdentifier { get; set; }

		[Preserve(Conditional = true)]
		public int BytesToReturn { get; set; }
	}
}
