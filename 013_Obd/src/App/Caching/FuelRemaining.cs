/*
 * Derived fluid-volume value on a 0 to 100 scale, keeping a moving average of doubles alongside
 * its name and identifier.
 */
using App.StringDecoding;
using Averaging;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
  public partial class FuelRemaining : DerivedValue
  {
    private DoubleMovingAverage average;

    internal FuelRemaining(int number)
      : base(Strings.FuelRemainingText, number, MeasurementUnit.FluidVolume, new Scale(new ValueRange(0d, 100d), MeasurementUnit.FluidVolume), new UniqueId((string)StringDecoder.akqu()))
    {
    }
  }
}
