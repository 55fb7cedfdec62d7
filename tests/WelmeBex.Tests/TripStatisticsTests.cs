using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using WelmeBex.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// Trip statistics: a connected drive is one trip, saved when the connection ends and read
    /// back grouped by time frame.
    /// </summary>
    public class TripStatisticsTests
    {
        [Fact]
        public void ConnectedDriveIsSavedAsATripOfToday()
        {
            using (var car = new CarStandIn())
            {
                FuelCalculator calculator = new FuelCalculator(car.Monitor, car.ScanTool);
                TripManager.Initialize(car.ScanTool, car.Monitor, calculator, car.Folder);
                int speeds = 0;
                car.Monitor.NewPIDResponseArrived += (sender, e) => { if (e.PIDResponse.PID == PID.SAE.VehicleSpeed) Interlocked.Increment(ref speeds); };

                car.Connect();
                Assert.True(TripManager.ActiveTrip.IsInProgress);
                CarStandIn.WaitFor(() => speeds >= 4 && TripManager.ActiveTrip.Distance > 0);
                Assert.True(TripManager.ActiveTrip.AverageSpeed > 0);
                car.ScanTool.Disconnect();

                TripStatisticsCollection days = TripManager.GetTripStatistics(TimeFrame.Day, 1, "JTDKB20U293123456");
                Assert.Equal(2, days.Count);
                TripStatistics trip = days.Last().Single();
                Assert.False(trip.IsInProgress);
                Assert.True(trip.Distance > 0);
                Assert.True(trip.CanDelete);
                Assert.Equal(DateTime.Today, days.Last().StartTime);
                Assert.Empty(TripManager.GetTripStatistics(TimeFrame.Day, 0, "OTHERVIN").Single());

                trip.Delete();
                Assert.Empty(TripManager.GetTripStatistics(TimeFrame.Day, 0, "JTDKB20U293123456").Single());
            }
        }

        private static TripStatistics Trip(int startHour, double hours, double miles, double maxMph, double gallons)
        {
            DateTime start = DateTime.Today.AddHours(startHour);
            string xml = "<doc culture=\"\"><Trip><VIN>V</VIN><StartTime>" + start.Ticks + "</StartTime><EndTime>" + start.AddHours(hours).Ticks
                + "</EndTime><Distance>" + miles + "</Distance><MaxSpeed>" + maxMph + "</MaxSpeed><FuelConsumed>" + gallons + "</FuelConsumed></Trip></doc>";
            return TripStatistics.Load(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        }

        [Fact]
        public void GroupAverageAveragesTheTripsAndKeepsTheTopSpeed()
        {
            TripStatisticsGroup group = new TripStatisticsGroup(TimeFrame.Day, DateTime.Today);
            group.Add(Trip(8, 1, 30, 50, 1));
            group.Add(Trip(17, 2, 90, 70, 3));

            TripStatistics average = group.GetAverageStatistics();

            Assert.Equal(60, average.Distance);
            Assert.Equal(TimeSpan.FromHours(1.5), average.Duration);
            Assert.Equal(2, average.FuelConsumed);
            Assert.Equal(70, average.MaxSpeed);
            Assert.Equal(30, average.FuelEconomy);
            Assert.Equal(DateTime.Today, average.StartTime);
            Assert.Equal(0, new TripStatisticsGroup(TimeFrame.Day, DateTime.Today).GetAverageStatistics().Distance);
        }

        [Fact]
        public void FuelCostIsNamedAsACostAndNotAsFuelEconomy()
        {
            NameUnits economy = TripStatistics.GetNameUnits(TripDisplayItem.FuelEconomy, UnitSystem.English);
            NameUnits cost = TripStatistics.GetNameUnits(TripDisplayItem.FuelCost, UnitSystem.English);

            Assert.NotEqual(economy.Name, cost.Name);
            Assert.NotEqual(economy.UnitName, cost.UnitName);
        }
    }
}
