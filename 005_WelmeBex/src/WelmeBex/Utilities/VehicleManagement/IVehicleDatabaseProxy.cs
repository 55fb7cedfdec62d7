using System.Collections.Generic;

namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary>
    /// Writes vehicle rows to the vehicle database and tells of the change.
    /// </summary>
    public interface IVehicleDatabaseProxy
    {
        void Insert<T>(T item) where T : class, IVehicleItem, new();
        void Insert<T>(IEnumerable<T> items) where T : class, IVehicleItem, new();
        void Delete<T>() where T : class, IVehicleItem, new();
        void Delete<T>(string vehicleId) where T : class, IVehicleItem, new();
    }
}
