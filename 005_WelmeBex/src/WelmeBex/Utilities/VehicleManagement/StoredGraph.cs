namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// A graph stored with a vehicle.
    /// </summary>
    public class StoredGraph : VehicleChildOneToMany
    {
    }
}
