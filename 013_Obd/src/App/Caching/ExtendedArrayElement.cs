/*
 * Array element that adds an offset, a text and an on/off state; it is never optional, and the
 * state starts Off through acjo.
 */
using Commands;
using Obd;
using Units;

namespace App.Caching
{
  public partial class ExtendedArrayElement : ArrayElement
  {
    private readonly int offset;
    private readonly string text;
    private OnOffState state;

    internal ExtendedArrayElement(string name, int number, int index, bool enabled, RecordSizeBase command, FuelQuality quality, MeasurementUnit unit, Scale scale, int offset, string text)
      : base(name, number, index, enabled, command, quality, unit, scale, false)
    {
      this.offset = offset;
      this.text = text;
      acjo = OnOffState.Off;
    }
  }
}
