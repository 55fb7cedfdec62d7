/*
 * SQLite row type storing one year value with an auto-assigned id.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	public class VehicleYear
	{
		[PrimaryKey, AutoIncrement]
		[Preserve(Conditional = true)]
		public int Id      { get; set; }

		[Indexed]
		[Preserve(Conditional = true)]
		public int Year    { get; set; }
	}
}
