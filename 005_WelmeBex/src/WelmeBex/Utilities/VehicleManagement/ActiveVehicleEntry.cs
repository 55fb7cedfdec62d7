/*
 * Row naming the active vehicle: LocalId keys the row, VehicleLocalId and VehicleId point at the
 * vehicle, and Id is kept only in JSON, not as a column.
 */
using Newtonsoft.Json;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	public class ActiveVehicleEntry
	{
		private const int FixedIdValue = 1;

		[PrimaryKey]
		[Preserve(Conditional = true)]
		[JsonIgnore]
		public int LocalId { get; set; }

		[Preserve(Conditional = true)]
		[JsonIgnore]
		public int VehicleLocalId { get; set; }

		[Ignore]
		[Preserve(Conditional = true)]
		public string Id { get; set; }

		[Preserve(Conditional = true)]
		public string VehicleId { get; set; }
	}
}
