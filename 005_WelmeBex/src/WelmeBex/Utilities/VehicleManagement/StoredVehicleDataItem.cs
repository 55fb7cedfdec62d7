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
		/// The version of the diagnostic schema the stored data was written in.
		/// </summary>
		[Preserve(Conditional = true)]
		public int SchemaMajor { get; set; }

		[Preserve(Conditional = true)]
		public int SchemaMinor { get; set; }

		/// <summary>
		/// Marks data that is a zip or gzip archive (a diagnostic report file is a zip); reads Data,
		/// so it runs once the bytes are in.
		/// </summary>
		internal void LoadDetails()
		{
			IsCompressed = Data.Length > 1 && ((Data[0] == 'P' && Data[1] == 'K') || (Data[0] == 0x1f && Data[1] == 0x8b));
		}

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
