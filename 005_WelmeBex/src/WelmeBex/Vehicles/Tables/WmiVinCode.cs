/*
 * SQLite row type tying a WMI string to a decoding class id and a make id.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class WmiVinCode
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		[Indexed]
		public int VinDecodingClassId { get; set; }

		[Indexed]
		public string Wmi             { get; set; }

		/// <summary>
		/// Unindexed, unlike the two lookup columns above.
		/// </summary>
		public int VehicleMakeId      { get; set; }
	}
}
