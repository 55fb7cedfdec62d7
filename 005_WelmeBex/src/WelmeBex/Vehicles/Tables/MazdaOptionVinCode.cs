/*
 * SQLite row type keyed by year, model id and option VIN code, giving a build id; its table is
 * created with the connection.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class MazdaOptionVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VehicleYear        { get; set; }

		[Indexed]
		public int VehicleModelId     { get; set; }

		[Indexed]
		public string OptionVinCode   { get; set; }

		/// <summary>
		/// Not indexed, so a query filtering on it scans the table.
		/// </summary>
		[Preserve(Conditional = true)]
		public int VehicleBuildId     { get; set; }
	}
}
