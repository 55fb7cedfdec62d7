/*
 * Derived distance value on a 0 to 1000 distance scale; the last distance is nullable and starts
 * as null.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
  public partial class DistanceToEmpty : DerivedValue
  {
    private double? lastDistance;

    internal DistanceToEmpty(int number)
      : base(Strings.DistanceToEmptyText, number, MeasurementUnit.Distance, new Scale(new ValueRange(0d, 1000d), MeasurementUnit.Distance), new UniqueId((string)StringDecoder.akqt()))
    {
    }
  }
}
