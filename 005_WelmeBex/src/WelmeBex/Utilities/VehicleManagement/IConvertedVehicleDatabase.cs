namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// A vehicle repository whose stored scanned modules and parameters can be cleared.
    /// </summary>
    public interface IConvertedVehicleDatabase
    {
        void ClearScannedModulesAndParameters(Vehicle vehicle);
    }
}
