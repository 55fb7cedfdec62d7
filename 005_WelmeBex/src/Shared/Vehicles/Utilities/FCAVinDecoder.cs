using System.Linq;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// fca vin decoder.
	/// </summary>
	public partial class FCAVinDecoder : ManufacturerVinDecoder
	{
		/// <summary>
		/// Value stored in Class by the constructor; it names this decoder, so keep it in step with
		/// the type name.
		/// </summary>
		internal static readonly string DecodingClass = "FCAVinDecoder";

		private static FCAVinDecoder instance;

		public static FCAVinDecoder Instance
		{
			get
			{
				// Lazy creation with no lock: two threads reaching this check together can each
				// build an instance, and the last write wins.
				if (instance == null)
				{
					instance = new FCAVinDecoder(DecodingClass);
				}

				return instance;
			}
		}

		protected FCAVinDecoder(string decodingClass)
		{
			Class = decodingClass;
		}

		/// <summary>
		/// Fills year, make and model from the matched model code, and uses the family code as the
		/// option when no option code is decoded.
		/// </summary>
		private void SetVinPropertiesWithoutOptionDecoding(VehicleMakeDatabase database, VINProperties vinProperties, FCAModelVinCode modelVinCode, VehicleModel vehicleModel)
		{

			VehicleMake vehicleMake = database.GetTable<VehicleMake>().FirstOrDefault(t => t.Id == modelVinCode.VehicleMakeId);

			// set in decoder specific class
			vinProperties.Year = modelVinCode.VehicleYear;
			// Throws NullReferenceException when no make row has the model code's VehicleMakeId,
			// since FirstOrDefault returns null.
			vinProperties.Make = vehicleMake.Make;
			vinProperties.Model = vehicleModel.Model;
			// The family code stands in for the option text here; the Lanromex, Mazda and Nissan
			// versions leave Option unset.
			vinProperties.Option = modelVinCode.FamilyCode;
		}
	}
}
