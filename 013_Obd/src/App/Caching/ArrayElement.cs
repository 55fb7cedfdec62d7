/*
 * Model element bound to a command and a position index, with an identifier computed from number
 * and index by lvm.
 */
using Commands;
using Obd;
using Units;

namespace App.Caching
{
  public partial class ArrayElement : ModelElement
  {
    private readonly int index;
    private readonly bool isOptional;

    /// <summary>
    /// Stores the index and the optional flag after the base constructor runs; isOptional defaults
    /// to false.
    /// </summary>
    internal ArrayElement(string name, int number, int index, bool isMultiByte, RecordSizeBase command, FuelQuality quality, MeasurementUnit unit, Scale scale, bool isOptional = false)
      : base(name, number, isMultiByte, command, quality, unit, scale, lvm(number, index))
    {
      this.index = index;
      this.isOptional = isOptional;
    }

    /// <summary>
    /// Shorthand with no scale: passes null for the scale and leaves isOptional false.
    /// </summary>
    internal ArrayElement(string name, int number, int index, bool isMultiByte, RecordSizeBase command, FuelQuality quality, MeasurementUnit unit)
      : this(name, number, index, isMultiByte, command, quality, unit, null)
    {
    }
  }
}
