/*
 * Stored enhanced module, adding to VehicleModule whether it was scanned for parameters and how it
 * is reached: extended address, CAN bus pins and baud rate.
 */
using WelmeBex.OBD2.Enhanced;
using Newtonsoft.Json;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	public class VehicleEnhancedModule : VehicleModule
	{
		[Preserve(Conditional = true)]
		public bool ScannedForPids { get; set; }

		[Preserve(Conditional = true)]
		public int ExtendedAddress { get; set; }

		[Preserve(Conditional = true)]
		public CANBusPins CANBusPins { get; set; }

		[Preserve(Conditional = true)]
		public int BaudRate { get; set; }

		[Preserve(Conditional = true)]
		public string ShortNameAfterResponseParsing { get; set; }
	}
}
