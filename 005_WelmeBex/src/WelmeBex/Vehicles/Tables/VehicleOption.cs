/*
 * SQLite row type for one option name.
 */
using SQLite;

namespace WelmeBex.Vehicles.Tables
{
	public class VehicleOption
	{
		[PrimaryKey, AutoIncrement]
		[Preserve(Conditional = true)]
		public int Id           { get; set; }

		/// <summary>
		/// NOCASE makes comparisons on Option ignore ASCII letter case.
		/// </summary>
		[Collation("NOCASE")]
		[Preserve(Conditional = true)]
		public string Option    { get; set; }
	}
}
