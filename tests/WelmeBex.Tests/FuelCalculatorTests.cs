using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Tests.Applications;
using static WelmeBex.Tests.Applications.DiagnosticsScreensTests;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// Fuel analysis: the fuel calculator turns the speed and air flow the PID monitor dispatches
    /// into distance, fuel, rate and economy, in the units the pages show.
    /// </summary>
    public class FuelCalculatorTests
    {
        private static readonly DateTime Start = new DateTime(2024, 5, 1, 8, 0, 0);

        private static PIDResponse Speed(byte kilometersPerHour, double hours)
        {
            return PID.SAE.VehicleSpeed.CreateResponse(new byte[] { kilometersPerHour }, "7E8", Start.AddHours(hours));
        }

        private static PIDResponse AirFlow(double gramsPerSecond, double hours)
        {
            int raw = (int)Math.Round(gramsPerSecond * 100);
            return PID.SAE.MassAirFlow.CreateResponse(new byte[] { (byte)(raw >> 8), (byte)raw }, "7E8", Start.AddHours(hours));
        }

        [Fact]
        public void SpeedAndAirFlowGiveDistanceFuelRateAndEconomy()
        {
            ScanTool scanTool = new ScanTool(null);
            PIDMonitor monitor = new PIDMonitor(scanTool, null);
            FuelCalculator calculator = new FuelCalculator(monitor, scanTool);
            var rates = new List<double>();
            var efficiencies = new List<FuelEfficiencyEventArgs>();
            calculator.NewFuelRateArrived += (sender, e) => rates.Add(e.NewValue);
            calculator.NewFuelEfficiencyArrived += (sender, e) => efficiencies.Add(e);

            // Polled while connected: the speed and the air flow of the default method.
            Assert.Equal(new[] { PID.SAE.VehicleSpeed, PID.SAE.MassAirFlow }, calculator.RequiredPIDs);

            monitor.DispatchPIDResponse(Speed(97, 0), AirFlow(20, 0));
            monitor.DispatchPIDResponse(Speed(97, 1), AirFlow(20, 1));

            double miles = 97 * UnitConverter.MilesPerKilometer;
            double gallonsPerHour = 20 / CustomPIDs.GasolineAirFuelRatio / CustomPIDs.GasolineDensity * 3600 * UnitConverter.GallonsPerLiter;
            Assert.Equal(gallonsPerHour, rates.Last(), 6);
            Assert.Equal(miles, calculator.TripMeters.ActiveTripMeter.TotalDistance, 6);
            Assert.Equal(gallonsPerHour, calculator.TripMeters.ActiveTripMeter.TotalFuel, 6);
            Assert.Equal(miles / gallonsPerHour, efficiencies.Single().InstantMPG, 6);
            Assert.Equal(miles / gallonsPerHour, calculator.AverageTotalMPG, 6);

            // Only the active trip meter counts; the next one starts empty.
            calculator.TripMeters.NextTrip();
            Assert.Equal(0, calculator.TripMeters.ActiveTripMeter.TotalDistance);

            calculator.ResetTotalMPG();
            Assert.Equal(0, calculator.AverageTotalMPG);
        }

        [Fact]
        public void MethodChoiceNamesThePidsItNeedsAndNoneCalculatesNothing()
        {
            ScanTool scanTool = new ScanTool(null);
            PIDMonitor monitor = new PIDMonitor(scanTool, null);
            FuelCalculator calculator = new FuelCalculator(monitor, scanTool);
            int rates = 0;
            calculator.NewFuelRateArrived += (sender, e) => rates++;

            calculator.FuelRateCalculationMethod = FuelRateCalculationMethod.IntakeManifoldPressure;
            Assert.Equal(new[] { PID.SAE.VehicleSpeed, PID.SAE.EngineRPM, PID.SAE.IntakeAirTemperature, PID.SAE.IntakeManifoldPressure }, calculator.RequiredPIDs);

            // 2 L at 85 %, 3000 rpm, 100 kPa and 20 degC fill 2 * 0.85 * 25 L a second.
            monitor.DispatchPIDResponse(PID.SAE.EngineRPM.CreateResponse(new byte[] { 0x2E, 0xE0 }, "7E8", Start),
                PID.SAE.IntakeAirTemperature.CreateResponse(new byte[] { 60 }, "7E8", Start),
                PID.SAE.IntakeManifoldPressure.CreateResponse(new byte[] { 100 }, "7E8", Start));
            Assert.Equal(1, rates);

            calculator.FuelRateCalculationMethod = FuelRateCalculationMethod.None;
            Assert.Equal(new[] { PID.SAE.VehicleSpeed }, calculator.RequiredPIDs);
            monitor.DispatchPIDResponse(AirFlow(20, 0), PID.SAE.IntakeManifoldPressure.CreateResponse(new byte[] { 100 }, "7E8", Start));
            Assert.Equal(1, rates);
        }

        [Fact]
        public void UnitsFollowTheUnitSystemAndTheMetricEfficiencyUnits()
        {
            MetricFuelEfficiencyUnits saved = FuelCalculator.MetricFuelEfficiencyUnits;
            try
            {
                Assert.Equal(30, FuelCalculator.ConvertFuelEfficiencyUnits(30, UnitSystem.English));
                FuelCalculator.MetricFuelEfficiencyUnits = MetricFuelEfficiencyUnits.KmPerLiter;
                Assert.Equal(30 * UnitConverter.KilometersPerMile / UnitConverter.LitersPerGallon, FuelCalculator.ConvertFuelEfficiencyUnits(30, UnitSystem.Metric), 9);
                FuelCalculator.MetricFuelEfficiencyUnits = MetricFuelEfficiencyUnits.LitersPer100Km;
                Assert.Equal(100 / (30 * UnitConverter.KilometersPerMile / UnitConverter.LitersPerGallon), FuelCalculator.ConvertFuelEfficiencyUnits(30, UnitSystem.Metric), 9);
                Assert.Equal(0, FuelCalculator.ConvertFuelEfficiencyUnits(0, UnitSystem.Metric));
                Assert.Equal(FuelCalculator.GetMetricFuelEfficiencyUnitsName(MetricFuelEfficiencyUnits.LitersPer100Km), FuelCalculator.GetFuelEfficiencyUnitsName(UnitSystem.Metric));
                Assert.Equal(2 * UnitConverter.LitersPerGallon, FuelCalculator.ConvertFuelRateUnits(2, UnitSystem.Metric), 9);
                Assert.Equal(2 * UnitConverter.KilometersPerMile, FuelCalculator.ConvertDistanceUnits(2, UnitSystem.Metric), 9);
                Assert.Equal(2, FuelCalculator.ConvertFuelVolumeUnits(2, UnitSystem.English));
            }
            finally
            {
                FuelCalculator.MetricFuelEfficiencyUnits = saved;
            }
        }

        [Fact]
        public void TheSettingsTabsChoicesAreKeptForTheNextStart()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, nameof(FuelCalculator));
            MetricFuelEfficiencyUnits saved = FuelCalculator.MetricFuelEfficiencyUnits;
            try
            {
                // Settings page, fuel calculator tab: manual, L/100km, Diesel; then Exit saves.
                using (CarScreens car = new CarScreens(folder))
                using (FuelCalculatorSetup tab = new FuelCalculatorSetup())
                {
                    tab.Initialize(car.Context);
                    Field<RadioButton>(tab, "_ManualCalculateMethodRadioButton").Checked = true;
                    Field<RadioButton>(tab, "_LPer100kmRadioButton").Checked = true;
                    Field<ComboBox>(tab, "_EngineTypeComboBox").SelectedIndex = 1;
                    car.Context.FuelCalculator.Save(file);
                }
                FuelCalculator.MetricFuelEfficiencyUnits = MetricFuelEfficiencyUnits.KmPerLiter;

                // The next start reads them before the tab shows them.
                using (CarScreens car = new CarScreens(folder))
                using (FuelCalculatorSetup tab = new FuelCalculatorSetup())
                {
                    car.Context.FuelCalculator.Load(file);
                    tab.Initialize(car.Context);
                    Assert.True(Field<RadioButton>(tab, "_ManualCalculateMethodRadioButton").Checked);
                    Assert.True(Field<RadioButton>(tab, "_LPer100kmRadioButton").Checked);
                    Assert.Equal(1, Field<ComboBox>(tab, "_EngineTypeComboBox").SelectedIndex);
                    Assert.Equal(FuelRateCalculationMethod.IntakeManifoldPressure, car.Context.FuelCalculator.FuelRateCalculationMethod);
                    Assert.Equal(FuelType.Diesel, car.Context.FuelCalculator.FuelType);
                    Assert.Empty(car.Errors);
                }
            }
            finally
            {
                FuelCalculator.MetricFuelEfficiencyUnits = saved;
                Directory.Delete(folder, true);
            }
        }
    }
}
