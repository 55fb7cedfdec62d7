/*
 * Row holding a table name, keyed by an Id that SQLite assigns on insert.
 */
using SQLite;

namespace WelmeBex.Utilities.VehicleManagement
{
	public class MigrationHistory
	{
		[PrimaryKey]
		[AutoIncrement]
		[Preserve(Conditional = true)]
		public int Id { get; set; }

		[Preserve(Conditional = true)]
		public string Table { get; set; }
	}
}
