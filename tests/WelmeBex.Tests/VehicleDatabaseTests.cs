using System;
using System.IO;
using System.Linq;
using System.Reflection;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Utilities.VehicleManagement.Repository;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The vehicle database as the vehicle manager uses it: VehicleDatabase is initialized once per
    /// process, on a file in a folder of its own.
    /// </summary>
    public class VehicleDatabaseTests
    {
        private static string Folder => Path.GetDirectoryName(VehicleDatabase.DatabasePath);

        static VehicleDatabaseTests()
        {
            // The program that MainWindowTests starts may have initialized it already.
            if (!VehicleDatabase.IsInitialized)
            {
                string folder = Path.Combine(Path.GetTempPath(), "welmebex-vehicles-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                VehicleDatabase.Initialize(folder);
            }
        }

        private static Vehicle StoreNew(string vin)
        {
            Vehicle vehicle = new Vehicle();
            vehicle.General.VIN = vin;
            vehicle.General.Make = "Make of " + vin;
            VehicleDatabase.Store(vehicle);
            return vehicle;
        }

        [Fact]
        public void StoredVehicleIsFoundByVinAndReadBackFromTheFile()
        {
            Vehicle vehicle = new Vehicle();
            vehicle.General.VIN = "2G1WB5E37D1157819";
            vehicle.General.Model = "Impala";
            vehicle.OwnerInformation.LastName = "Owner";
            vehicle.Wheel.WidthMM = 225;
            vehicle.Transmission.TransmissionType = TransmissionType.Manual;
            vehicle.Dimensions.Mass.SetValue(WelmeBex.OBD2.UnitSystem.Metric, 1500);
            VehicleDatabase.Store(vehicle);

            Assert.True(VehicleDatabase.Exists("2G1WB5E37D1157819"));
            Assert.Same(vehicle, VehicleDatabase.Load("2G1WB5E37D1157819"));

            using (VehicleContext file = new VehicleContext(Folder, VehicleContext.DatabasePath))
            {
                file.Initialize();
                Vehicle read = file.GetAllVehicles().Single(v => v.Vin == "2G1WB5E37D1157819");
                Assert.Equal("Impala", read.General.Model);
                Assert.Equal("Owner", read.OwnerInformation.LastName);
                Assert.Equal(225, read.Wheel.WidthMM);
                Assert.Equal(TransmissionType.Manual, read.Transmission.TransmissionType);
                Assert.Equal(5, read.Transmission.Gears.Count);
                Assert.Equal(1500, read.Dimensions.Mass.ValueMKS, 6);
            }
        }

        [Fact]
        public void SetActiveVehicleLeavesOnlyTheNewOneActive()
        {
            Vehicle first = StoreNew("1FTFW1ET5DFC10312");
            Vehicle second = StoreNew("JTDKB20U093123456");

            VehicleDatabase.SetActiveVehicle(first);
            VehicleDatabase.SetActiveVehicle(second);

            Assert.False(first.IsActive());
            Assert.True(second.IsActive());
            Assert.Single(VehicleDatabase.GetAllVehicles().Where(v => v.IsActive()));

            // Storing with overwrite makes the vehicle the active one in the same way.
            Vehicle third = new Vehicle();
            third.General.VIN = "5YJSA1E26HF000337";
            typeof(VehicleDatabase).GetMethod("Store", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { third, true });
            Assert.False(second.IsActive());
            Assert.True(third.IsActive());
            Assert.Single(VehicleDatabase.GetAllVehicles().Where(v => v.IsActive()));
            VehicleDatabase.SetActiveVehicle(first);
        }

        [Fact]
        public void StoredDataIsListedByCategoryAndReadBack()
        {
            Vehicle vehicle = StoreNew("WBA3A5C51CF256651");
            byte[] report = { (byte)'P', (byte)'K', 3, 4, 5 };

            VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.DiagnosticReport, "scan", new MemoryStream(report));
            VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.Graph, "graph", new MemoryStream(new byte[] { 1 }));

            StoredVehicleDataItem item = VehicleDatabase.ListData(vehicle, VehicleDatabaseCategory.DiagnosticReport).Single();
            Assert.Equal("scan", item.Name);
            Assert.True(item.IsCompressed);
            using (Stream stream = VehicleDatabase.RetrieveData(item))
            {
                MemoryStream copy = new MemoryStream();
                stream.CopyTo(copy);
                Assert.Equal(report, copy.ToArray());
            }
        }

        [Fact]
        public void DeletedVehicleTakesItsDataWithIt()
        {
            Vehicle vehicle = StoreNew("1HGCM82633A004352");
            VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.Graph, "graph", new MemoryStream(new byte[] { 1 }));

            VehicleDatabase.Delete(vehicle);

            Assert.False(VehicleDatabase.Exists("1HGCM82633A004352"));
            Assert.Empty(VehicleDatabase.Repository.Items<StoredVehicleDataItem>(vehicle.Id));
        }

        [Fact]
        public void ReloadDropsUnsavedEdits()
        {
            Vehicle vehicle = StoreNew("3VWFE21C04M000001");
            vehicle.General.Notes = "edited but not stored";

            VehicleDatabase.Reload("3VWFE21C04M000001");

            Assert.NotEqual("edited but not stored", vehicle.General.Notes);
        }

        [Fact]
        public void RescannedModulesKeepTheOnesStoredBefore()
        {
            Vehicle vehicle = StoreNew("1G1ZT53826F109149");
            var engine = new WelmeBex.OBD2.Enhanced.EnhancedModule { Address = 0x7E0, Protocol = 6, Name = "Engine" };
            var transmission = new WelmeBex.OBD2.Enhanced.EnhancedModule { Address = 0x7E1, Protocol = 6, Name = "Transmission" };

            VehicleDatabase.SaveScannedEnhancedModules(vehicle, new[] { engine });
            VehicleDatabase.SaveScannedEnhancedModules(vehicle, new[] { engine, transmission });

            Assert.Equal(new[] { 0x7E0, 0x7E1 }, VehicleDatabase.Repository.Items<VehicleEnhancedModule>(vehicle.Id).Select(m => m.Address).OrderBy(a => a));
        }

        [Fact]
        public void RescannedPidsKeepTheOnesStoredBefore()
        {
            // Its enhanced rows are stored under its id.
            var vehicle = new WelmeBex.OBD2.Enhanced.Toyota.ToyotaVehicle { VehicleId = Guid.NewGuid().ToString() };
            var rpm = new WelmeBex.OBD2.Enhanced.EnhancedPID { ModuleAddress = 0x7E0, Protocol = 6, PhysicalHeader = "7E0", DataIdentifier = "0C", BytesToReturn = 2 };
            VehicleDatabase.SaveSupportedEnhancedPids(vehicle, new[] { rpm });
            VehicleDatabase.SaveScannedEnhancedModules(vehicle, new[] { new WelmeBex.OBD2.Enhanced.EnhancedModule { Address = 0x7E0, Protocol = 6 } }, false);
            vehicle.LoadSupportedProtocols();
            vehicle.SetSupportedEnhancedDiagnosticsInformation();

            VehicleDatabase.SaveSupportedEnhancedPids(vehicle, new[] { rpm });

            Assert.Single(VehicleDatabase.Repository.GetEnhancedPids(vehicle));
        }
    }
}
