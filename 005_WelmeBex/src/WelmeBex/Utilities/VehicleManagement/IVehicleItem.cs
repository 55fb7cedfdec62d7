namespace WelmeBex.Utilities.VehicleManagement
{
	/// <summary>
	/// A stored row that belongs to one vehicle, linked through the vehicle's Id.
	/// </summary>
	public interface IVehicleItem
	{
		string VehicleId { get; set; }
	}
}
