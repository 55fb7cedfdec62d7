/*
 * Provides only one lazily created ToyotaVinDecoder. Unlike the other decoders, its class name is
 * passed as a literal rather than through a DecodingClass field.
 */
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// toyota vin decoder.
	/// </summary>
	public partial class ToyotaVinDecoder : ManufacturerVinDecoder
	{
		private static ToyotaVinDecoder instance;

		public static ToyotaVinDecoder Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new ToyotaVinDecoder("ToyotaVinDecoder");
				}

				return instance;
			}
		}

		protected ToyotaVinDecoder(string decodingClass)
		{
			Class = decodingClass;
		}
	}
}
