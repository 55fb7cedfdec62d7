using System;
using System.Diagnostics.CodeAnalysis;

namespace WelmeBex.Utilities.VehicleManagement
{
	public class StoredVehicleDataItem : VehicleChildOneToMany
	{
		[Preserve(Conditional = true)]
		public string Category { get; set; }

		[Preserve(Conditional = true)]
		public string Name { get; set; }

		[Preserve(Conditional = true)]
		public DateTime Time { get; set; }

		[Preserve(Conditional = true)]
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		public byte[] Data { get; set; }

		[Preserve(Conditional = true)]
		public bool IsCompressed { get; set; }

		/// <summary>
		/// Parameterless constructor for SQLite-net and JSON materialisation.
		/// </summary>
		public StoredVehicleDataItem()
		{
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		internal StoredVehicleDataItem(Vehicle vehicle, string category, string name, DateTime time, byte[] data)
		{
			Parent = vehicle;
			Category = category;
			Name = name;
			Time = time;
			Data = data;
		}
	}
}
