/*
 * SQLite row type holding, per year, a VinCodeRegex string with a build id and a repeat count.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class ToyotaVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                     { get; set; }
		[Indexed]
		public int VehicleYear            { get; set; }
		public string VinCodeRegex        { get; set; }
		public int VehicleBuildId         { get; set; }
		public int TotalRepeatedRegexCount { get; set; }
	}
}
