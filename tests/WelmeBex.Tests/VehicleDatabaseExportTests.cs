using System;
using System.IO;
using System.Linq;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Utilities.VehicleManagement.Repository;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The vehicle manager's export and import of the vehicle database (VehicleRepositoryImporter).
    /// </summary>
    public class VehicleDatabaseExportTests
    {
        static VehicleDatabaseExportTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VehicleDatabaseTests).TypeHandle);
        }

        [Fact]
        public void ExportedDatabaseHoldsTheVehiclesWithTheirDataAndImportAddsNoneTwice()
        {
            Vehicle vehicle = new Vehicle();
            vehicle.General.VIN = "5YJ3E1EA7JF000316";
            VehicleDatabase.Store(vehicle);
            VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.Graph, "speed", new MemoryStream(new byte[] { 1, 2, 3 }));
            string file = Path.Combine(Path.GetTempPath(), "welmebex-export-" + Guid.NewGuid().ToString("N") + ".db3");
            int vehicleCount = VehicleDatabase.GetAllVehicles().Count;

            VehicleDatabase.ExportDatabase(file);
            VehicleDatabase.ImportDatabase(file);

            using (VehicleContext exported = new VehicleContext(Path.GetDirectoryName(file), Path.GetFileName(file)))
            {
                exported.Initialize();
                Vehicle read = exported.GetAllVehicles().Single(v => v.Vin == "5YJ3E1EA7JF000316");
                Assert.Equal(new byte[] { 1, 2, 3 }, exported.ListData(read, VehicleDatabaseCategory.Graph).Single().Data);
            }
            Assert.Equal(vehicleCount, VehicleDatabase.GetAllVehicles().Count);
        }
    }
}
