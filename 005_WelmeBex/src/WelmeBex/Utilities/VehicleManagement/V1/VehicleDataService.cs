namespace WelmeBex.Utilities.VehicleManagement.V1
{
	/// <summary>
	/// The first vehicle store: one XML file of vehicle descriptions, which the SQLite database
	/// replaced. Only its file name is still needed, to find such a file for import.
	/// </summary>
	public static class VehicleDataService
	{
		public static class Database
		{
			public static readonly string DatabaseFileName = "Vehicles.xml";
		}
	}
}
