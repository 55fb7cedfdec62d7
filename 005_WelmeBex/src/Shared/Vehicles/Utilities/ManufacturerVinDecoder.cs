using System.Collections.Generic;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// vin decoder base class for all manufacturer vin decoders
	/// </summary>
	public abstract class ManufacturerVinDecoder
	{
		//===================================================== Class Vars



		protected string Class;

		/// <summary>
		/// Decode the specified vin using the specified database and fallbackMake.
		/// </summary>
		/// <returns>The decode.</returns>
		/// <param name="vin">Vin.</param>
		/// <param name="database">Database.</param>
		/// <param name="fallbackMake">Fallback make.</param>
		public abstract List<VINProperties> Decode(string vin, VehicleMakeDatabase database, string fallbackMake = null);
	}
}
