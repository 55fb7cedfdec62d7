using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Newtonsoft.Json;
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// Base for records with exactly one row per vehicle, keyed through the unique VehicleId.
	/// </summary>
	public abstract class VehicleChildOneToOne : GlobalDataObject, IVehicleItem
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public VehicleChildOneToOne(Vehicle parentVehicle)
		{
			SetParent(parentVehicle);
		}

		public VehicleChildOneToOne()
		{
		}

		/// <summary>
		/// Not auto-incremented, so the key must be assigned before insert.
		/// </summary>
		[PrimaryKey]
		[Preserve(Conditional = true)]
		[Obfuscation(Exclude = true)]
		[JsonIgnore]
		public int LocalId { get; set; }

		[Unique]
		[Preserve(Conditional = true)]
		[Obfuscation(Exclude = true)]
		public string VehicleId { get; set; }

		[Ignore]
		[JsonIgnore]
		internal Vehicle Parent { get; private set; }

		/// <summary>
		/// Keeps Parent, VehicleId and the key (the vehicle's own key) in step; the parent must be
		/// non-null and should already have its Id.
		/// </summary>
		internal void SetParent(Vehicle parentVehicle)
		{
			Parent = parentVehicle;
			VehicleId = parentVehicle.Id;
			LocalId = parentVehicle.LocalId;
		}
	}
}
