/*
 * Derived acceleration value on a fixed −10 to 10 acceleration scale.
 */
using App.StringDecoding;
using Averaging;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
  public partial class Acceleration : DerivedValue
  {
    private DoubleMovingAverage average;

    internal Acceleration(int number)
      : this(Strings.AccelerationText, number, new UniqueId((string)StringDecoder.akra()))
    {
    }

    /// <summary>
    /// Lets subclasses such as AccelerationAverage keep this scale and unit while supplying their
    /// own name and identifier.
    /// </summary>
    internal Acceleration(string name, int number, UniqueId uniqueId)
      : base(name, number, MeasurementUnit.Acceleration, new Scale(new ValueRange(-10d, 10d), MeasurementUnit.Acceleration), uniqueId)
    {
    }
  }
}
