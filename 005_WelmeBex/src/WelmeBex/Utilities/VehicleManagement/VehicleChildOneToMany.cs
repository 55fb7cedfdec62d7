/*
 * Base for rows a vehicle can own many of: each row has its own auto-increment LocalId and stores
 * its vehicle's keys in VehicleLocalId and VehicleId, while Parent is only an in-memory link. The
 * constructor that takes a vehicle sets only Parent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Newtonsoft.Json;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	public abstract class VehicleChildOneToMany : GlobalDataObject, IVehicleItem
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public VehicleChildOneToMany(Vehicle parentVehicle)
		{
			Parent = parentVehicle;
		}

		public VehicleChildOneToMany()
		{
		}

		[PrimaryKey]
		[AutoIncrement]
		[Preserve(Conditional = true)]
		[Obfuscation(Exclude = true)]
		[JsonIgnore]
		public int LocalId { get; set; }

		[Preserve(Conditional = true)]
		[Obfuscation(Exclude = true)]
		[JsonIgnore]
		public int VehicleLocalId { get; set; }

		[Preserve(Conditional = true)]
		[Obfuscation(Exclude = true)]
		public string VehicleId { get; set; }

		[Ignore]
		[JsonIgnore]
		public Vehicle Parent { get; set; }
	}
}
