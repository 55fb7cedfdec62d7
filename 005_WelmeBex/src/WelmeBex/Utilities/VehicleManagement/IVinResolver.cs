namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// Marks what resolves the VIN of the connected vehicle (the vehicle management).
    /// </summary>
    public interface IVinResolver
    {
    }
}
