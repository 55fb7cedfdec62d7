/*
 * Decodes Nissan VINs through one lazily created instance, in two steps that share the caller's
 * VINProperties. A helper copies year, make and model from a matched model code, and option
 * decoding then reads RegexString and RepeatedCharacterIndex back from that object. The index must
 * fall inside the VIN, or the character lookup throws.
 */
using System.Linq;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	/// <summary>
	/// nissan vin decoder.
	/// </summary>
	public partial class NissanVinDecoder : ManufacturerVinDecoder
	{
		internal static readonly string DecodingClass = "NissanVinDecoder";

		private static NissanVinDecoder instance;

		public static NissanVinDecoder Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new NissanVinDecoder(DecodingClass);
				}

				return instance;
			}
		}

		protected NissanVinDecoder(string decodingClass)
		{
			Class = decodingClass;
		}

		private void SetVinPropertiesWithoutOptionDecoding(VehicleMakeDatabase database, VINProperties vinProperties, NissanModelVinCode modelVinCode, VehicleModel vehicleModel)
		{

			VehicleMake vehicleMake = database.GetTable<VehicleMake>().FirstOrDefault(t => t.Id == modelVinCode.VehicleMakeId);

			// set in decoder specific class
			vinProperties.Year = modelVinCode.VehicleYear;
			// Throws if no VehicleMake row matches the code's make id, because FirstOrDefault then
			// yields null.
			vinProperties.Make = vehicleMake.Make;
			vinProperties.Model = vehicleModel.Model;
		}

		/// <summary>
		/// Same rule as the Lanromex decoder: the option is taken only when the number of matched
		/// option codes equals the count of repeated regex characters.
		/// </summary>
		private void DecodeOptionCode(string vin, VehicleMakeDatabase database, VINProperties vinProperties, NissanModelVinCode modelVinCode, VehicleModel vehicleModel)
		{
			var nissanOptionVinCodes = GetRepeatedCharacterVinCodes(vin, database, typeof(NissanOptionVinCode));
			// An empty result returns early and leaves Option as it was.
			if (!nissanOptionVinCodes.Any())
			{
				return;
			}

			var nissanOptionVinCodesCount = nissanOptionVinCodes.Count;
			if (VinDecodingUtilities.CountRegexRepeatedCharacters(VinDecodingUtilities.FindRegexString(vinProperties.RegexString), vin[vinProperties.RepeatedCharacterIndex]) == nissanOptionVinCodesCount)
			{
				// Only the first matched code's build is read; the other matches count only toward
				// the check above.
				VehicleBuild vehicleBuild = database.GetTable<VehicleBuild>().FirstOrDefault(t => t.Id == nissanOptionVinCodes[0].VehicleBuildId);
				VehicleOption vehicleOption = database.GetTable<VehicleOption>().FirstOrDefault(t => t.Id == vehicleBuild.OptionId);
				vinProperties.Option = vehicleOption.Option;
				// Enhanced diagnostics decoding runs only for builds flagged EnhancedAvailable,
				// after Option has been set.
				if (vehicleBuild.EnhancedAvailable)
				{
					SetEnhancedDiagnosticsDecoding(database, vehicleBuild, vinProperties);
				}
			}
		}
	}
}
