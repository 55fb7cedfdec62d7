/*
 * Decodes Lanromex VINs through one lazily created instance. Both helpers write into the caller's
 * VINProperties. SetVinPropertiesWithoutOptionDecoding copies year, make and model from a matched
 * model code. DecodeOptionCode then reads RegexString and RepeatedCharacterIndex from that same
 * object, so those must already hold the model code's values before it runs.
 */
using System.Linq;
using NineRays.Obfuscator;
using WelmeBex.Vehicles.Database;
using WelmeBex.Vehicles.Tables;

namespace Shared.Vehicles.Utilities
{
	public partial class LanromexVinDecoder : ManufacturerVinDecoder
	{
		internal static readonly string DecodingClass = "LanromexVinDecoder";

		private static LanromexVinDecoder instance;

		public static LanromexVinDecoder Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LanromexVinDecoder(DecodingClass);
				}

				return instance;
			}
		}

		protected LanromexVinDecoder(string decodingClass)
		{
			Class = decodingClass;
		}

		protected void SetVinPropertiesWithoutOptionDecoding(VehicleMakeDatabase database, VINProperties vinProperties, LanromexModelVinCode modelVinCode, VehicleModel vehicleModel)
		{

			VehicleMake vehicleMake = database.GetTable<VehicleMake>().FirstOrDefault(t => t.Id == modelVinCode.VehicleMakeId);

			// set in decoder specific class
			vinProperties.Year = modelVinCode.VehicleYear;
			// If no VehicleMake row has the code's make id, FirstOrDefault returns null and this
			// line throws.
			vinProperties.Make = vehicleMake.Make;
			vinProperties.Model = vehicleModel.Model;
		}

		protected void DecodeOptionCode(string vin, VehicleMakeDatabase database, VINProperties vinProperties, LanromexModelVinCode modelVinCode, VehicleModel vehicleModel)
		{
			var lanromexOptionVinCodes = GetRepeatedCharacterVinCodes(vin, database, typeof(LanromexOptionVinCode));
			if (!lanromexOptionVinCodes.Any())
			{
				return;
			}

			var lanromexOptionVinCodesCount = lanromexOptionVinCodes.Count;
			// Option is set only when the number of matched codes equals the regex count for the
			// VIN character at RepeatedCharacterIndex. For example, a count of 2 with 2 matched
			// codes proceeds, while a count of 2 with 3 matched codes changes nothing.
			if (VinDecodingUtilities.CountRegexRepeatedCharacters(VinDecodingUtilities.FindRegexString(vinProperties.RegexString), vin[vinProperties.RepeatedCharacterIndex]) == lanromexOptionVinCodesCount)
			{
				VehicleBuild vehicleBuild = database.GetTable<VehicleBuild>().FirstOrDefault(t => t.Id == lanromexOptionVinCodes[0].VehicleBuildId);
				VehicleOption vehicleOption = database.GetTable<VehicleOption>().FirstOrDefault(t => t.Id == vehicleBuild.OptionId);
				vinProperties.Option = vehicleOption.Option;
				if (vehicleBuild.EnhancedAvailable)
				{
					SetEnhancedDiagnosticsDecoding(database, vehicleBuild, vinProperties);
				}
			}
		}
	}
}
