using System;
using System.Collections.Generic;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Enhanced;
using WelmeBex.OBD2.Enhanced.Toyota;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.VehicleManagement;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The vehicle management the host hands to the pages: the active vehicle of the vehicle
    /// database (opened once per process by VehicleDatabaseTests).
    /// </summary>
    public class VehicleManagerTests
    {
        private sealed class Management : VehicleManagementBase
        {
            public Management(ScanTool scanTool, PIDMonitor monitor)
                : base(scanTool, monitor, new FuelCalculator(monitor, scanTool), new WelmeBex.OBD2.Enhanced.EnhancedDiagnosticManager(), null)
            {
            }

            protected override void HandleException(Exception ex)
            {
                throw ex;
            }
        }

        static VehicleManagerTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VehicleDatabaseTests).TypeHandle);
        }

        [Fact]
        public void ActivatedVehicleIsMarkedAnnouncedAndReloadedFromTheDatabase()
        {
            ScanTool scanTool = new ScanTool(null);
            Management management = new Management(scanTool, new PIDMonitor(scanTool, null));
            Vehicle vehicle = new Vehicle();
            vehicle.General.VIN = "1FTFW1ET5DFC10312";
            vehicle.General.Model = "F-150";
            VehicleDatabase.Store(vehicle);
            var changes = new List<Vehicle>();
            var loading = new List<bool>();
            management.ActiveVehicleChanged += (sender, e) => changes.Add(e.Vehicle);
            management.IsLoadingVehicleDataChanged += (sender, e) => loading.Add(management.IsLoadingVehicleData);

            management.SetActiveVehicle(vehicle);

            Assert.Same(vehicle, management.ActiveVehicle);
            Assert.True(vehicle.IsActive());
            Assert.Equal(new[] { vehicle }, changes);
            Assert.Contains(true, loading);
            Assert.False(management.IsLoadingVehicleData);

            vehicle.General.Model = "unsaved";
            management.ReloadActiveVehicleFromDatabase();
            Assert.Equal("F-150", vehicle.General.Model);

            // With a vehicle active, choosing the last connected one changes nothing.
            management.SelectLastConnectedVehicle();
            Assert.Same(vehicle, management.ActiveVehicle);
        }

        [Fact]
        public void SwitchingToAnotherToyotaMarksTheNewOneAsHavingItsVehicleInfo()
        {
            ScanTool scanTool = new ScanTool(null);
            Management management = new Management(scanTool, new PIDMonitor(scanTool, null));
            var first = new EnhancedToyotaVehicle();
            var second = new EnhancedToyotaVehicle();

            management.SetActiveVehicle(first);
            management.SetActiveVehicle(second);

            Assert.True(second.PreEnhancedDiagnosticsPerformed.IsFlagSet(EnhancedDiagnosticModeType.GetVehicleInfo));
        }
    }
}
