namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// A fuel log stored with a vehicle.
    /// </summary>
    public class StoredFuelLog : VehicleChildOneToMany
    {
    }
}
