/*
 * Export choices: Datalog, Csv, or All, valued 0 to 2.
 */
namespace App.Options
{
	public enum ExportFormat
	{
		Datalog = 0,
		Csv = 1,
		All = 2
	}
}
