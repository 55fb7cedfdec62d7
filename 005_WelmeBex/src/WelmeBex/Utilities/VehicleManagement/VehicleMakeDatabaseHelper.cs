/*
 * Gives one shared helper instance that records where the vehicle make database file lives and
 * marks a database closed by clearing its initialized property. Initialize must run before
 * DatabasePath is anything but null.
 */
using WelmeBex.Vehicles.Database;

namespace WelmeBex.Utilities.VehicleManagement
{
  public class VehicleMakeDatabaseHelper : IVehicleMakeDatabaseHelper
  {
    static string CommonApplicationDataDirectory = null;
    static VehicleMakeDatabaseHelper instance;

    public static VehicleMakeDatabaseHelper Instance
    {
      get
      {
        // Lazily creates the single instance on first access and hands back the same one
        // afterwards.
        if (instance == null)
        {
          instance = new VehicleMakeDatabaseHelper();
        }

        return instance;
      }
    }

    public string DatabasePath { get; private set; }

    private VehicleMakeDatabaseHelper()
    {
    }

    public void CloseDatabase(VehicleMakeDatabase database)
    {
      // A null database is ignored; otherwise only the initialized property is set to false.
      database?.SetProperty(VehicleMakeDatabase.InitializedProperty, false);
    }

    public void Initialize(string commonApplicationDataDirectory)
    {
      // The file name is joined to the directory with a forward slash, so a directory of "C:/Data"
      // gives "C:/Data/VehicleMakeDatabase.db".
      this.DatabasePath = $"{commonApplicationDataDirectory}/VehicleMakeDatabase.db";
    }
  }
}
