/*
 * Contract that opens a new vehicle make database and closes one passed back to it.
 */
using System.Security.Cryptography;

namespace WelmeBex.Vehicles.Database
{
    public interface IVehicleMakeDatabaseHelper
    {
        VehicleMakeDatabase OpenNewDatabase();
        void CloseDatabase(VehicleMakeDatabase database);
    }
}
