/*
 * SQLite row type linking a model VIN code and year to make, model and option ids;
 * EnsureDatabaseConnection creates its table.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class MazdaModelVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VehicleYear        { get; set; }

		[Preserve( Conditional = true)]
		public int VehicleMakeId      { get; set; }

		/// <summary>
		/// Indexed, so lookups by VIN code need not scan every row.
		/// </summary>
		[Indexed]
		public string ModelVinCode    { get; set; }

		[Preserve(Conditional = true)]
		public int VehicleModelId     { get; set; }

		[Preserve(Conditional = true)]
		public int VehicleOptionId    { get; set; }
	}
}
