/*
 * SQLite row type mapping a model VIN code and year to make, model and option ids, with the same
 * columns as MazdaModelVinCode.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class NissanModelVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VehicleYear        { get; set; }

		[Preserve( Conditional = true )]
		public int VehicleMakeId      { get; set; }

		[Indexed]
		public string ModelVinCode    { get; set; }

		[Preserve(Conditional = true)]
		public int VehicleModelId     { get; set; }

		[Preserve(Conditional = true)]
		public int VehicleOptionId    { get; set; }
	}
}
