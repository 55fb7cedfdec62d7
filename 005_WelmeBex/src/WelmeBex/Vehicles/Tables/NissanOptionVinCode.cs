/*
 * SQLite row type giving a build id for a year, model id and option VIN code, with the same
 * columns as MazdaOptionVinCode.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class NissanOptionVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VehicleYear          { get; set; }

		[Indexed]
		public int VehicleModelId     { get; set; }

		[Indexed]
		public string OptionVinCode     { get; set; }

		[Preserve( Conditional = true )]
		public int VehicleBuildId     { get; set; }
	}
}
