namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// A vehicle read through the standard OBD-II services only.
    /// </summary>
    public class VehicleOBDII : Vehicle
    {
    }
}
