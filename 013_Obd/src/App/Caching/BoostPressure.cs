/*
 * Derived boost value on a −255 to 255 boost scale, tracking a current value, an optional
 * baseline, limits and a level.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
  public partial class BoostPressure : DerivedValue
  {
    private double value;
    /// <summary>
    /// Null until a baseline is assigned.
    /// </summary>
    private double? baseline;
    private BoostLimits limits;
    private BoostLevel level;

    internal BoostPressure(int number)
      : base(Strings.BoostText, number, MeasurementUnit.Boost, new Scale(new ValueRange(-255d, 255d), MeasurementUnit.Boost), new UniqueId((string)StringDecoder.akrc()))
    {
    }

    private static readonly double ReferencePressure = 100d;

    /// <summary>
    /// Optional low and high bounds, each paired with its own set flag.
    /// </summary>
    private class BoostLimits
    {
      private bool isLowSet;
      private bool isHighSet;
      private double? low;
      private double? high;

      public BoostLimits()
      {
      }
    }

    /// <summary>
    /// Five ordered levels, Level0 through Level4, with the values 0 to 4.
    /// </summary>
    public enum BoostLevel
    {
      Level0 = 0,
      Level1 = 1,
      Level2 = 2,
      Level3 = 3,
      Level4 = 4,
    }
  }
}
