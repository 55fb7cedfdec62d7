/*
 * SQLite row type storing one decoding class string with an auto-assigned id.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	[Preserve( AllMembers = true )]
	public class VinDecodingClass
	{
		[PrimaryKey, AutoIncrement]
		public int Id                 { get; set; }

		public string DecodingClass    { get; set; }
	}
}
