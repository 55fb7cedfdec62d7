using WelmeBex.Utilities.Fuel;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The trip meters the fuel calculator keeps: increments add up, efficiency is distance over
    /// fuel, and a reset starts the trip again.
    /// </summary>
    public class TripMeterTests
    {
        private double distance;
        private double fuel;

        private TripMeter NewMeter()
        {
            return new TripMeter(() => distance, d => distance = d, () => fuel, f => fuel = f);
        }

        [Fact]
        public void IncrementsAddUpAndResetClearsTheTrip()
        {
            TripMeter meter = NewMeter();
            meter.AddDistanceIncrement(200);
            meter.AddDistanceIncrement(100);
            meter.AddFuelIncrement(10);
            meter.AddFuelIncrement(-4);

            Assert.Equal(30, meter.TripFuelEfficiency);

            meter.Reset();

            Assert.Equal(0, distance);
            Assert.Equal(0, fuel);
            Assert.Equal(0, meter.TripFuelEfficiency);
        }
    }
}
