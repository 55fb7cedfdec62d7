/*
 * SQLite row type recording a body VIN code for each year and model id; all three lookup columns
 * are indexed.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class NissanBodyVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VehicleYear        { get; set; }

		[Indexed]
		public int VehicleModelId     { get; set; }

		[Indexed]
		public string BodyVinCode     { get; set; }
	}
}
