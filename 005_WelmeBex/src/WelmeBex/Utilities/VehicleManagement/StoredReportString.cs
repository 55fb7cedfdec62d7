namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// A report text stored with a vehicle.
    /// </summary>
    public class StoredReportString : VehicleChildOneToMany
    {
    }
}
