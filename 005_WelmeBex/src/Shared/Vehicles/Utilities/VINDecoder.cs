/*
 * Lists one instance of each manufacturer decoder in an array ordered the same as the
 * ManufacturerDecoders enum.
 */
using System.Reflection;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	public static class VINDecoder
	{
		private static ManufacturerVinDecoder[] VinDecoders = new ManufacturerVinDecoder[] {
				LanromexVinDecoder.Instance,
				MazdaVinDecoder.Instance,
				ToyotaVinDecoder.Instance,
				NissanVinDecoder.Instance,
				FCAVinDecoder.Instance
			};

		/// <summary>
		/// IMPORTANT: up to, but not including
		/// </summary>
		[Obfuscation(Exclude = false)]
		private enum ManufacturerDecoders
		{
			Lanromex = 0,
			Mazda,
			Toyota,
			Nissan,
			FCA,

			/// <summary>
			/// Values count up from Lanromex = 0, so this is 5, the array's length.
			/// </summary>
			NumberOfDecoders
		}
	}
}
