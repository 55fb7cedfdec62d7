/*
 * Provides one lazily created MazdaVinDecoder tagged with its class name. Its helper copies year,
 * make and model from a matched Mazda model code and its VehicleModel into VINProperties and
 * leaves Option alone.
 */
using System.Linq;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// mazda vin decoder.
	/// </summary>
	public partial class MazdaVinDecoder : ManufacturerVinDecoder
	{
		internal static readonly string DecodingClass = "MazdaVinDecoder";

		private static MazdaVinDecoder instance;

		public static MazdaVinDecoder Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new MazdaVinDecoder(DecodingClass);
				}

				return instance;
			}
		}

		protected MazdaVinDecoder(string decodingClass)
		{
			Class = decodingClass;
		}

		private void SetVinPropertiesWithoutOptionDecoding(VehicleMakeDatabase database, VINProperties vinProperties, MazdaModelVinCode modelVinCode, VehicleModel vehicleModel)
		{

			VehicleMake vehicleMake = database.GetTable<VehicleMake>().FirstOrDefault(t => t.Id == modelVinCode.VehicleMakeId);

			// set in decoder specific class
			vinProperties.Year = modelVinCode.VehicleYear;
			// Throws if no VehicleMake row has the code's make id, because FirstOrDefault then
			// returns null.
			vinProperties.Make = vehicleMake.Make;
			vinProperties.Model = vehicleModel.Model;
		}
	}
}
