/*
 * Derived power value whose scale runs from 0 up to 1000 converted by UnitConversions.jjc; the
 * constructor calls Initialize last.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;
using Units;

namespace App.Caching
{
  public partial class EnginePower : DerivedValue
  {
    internal EnginePower(int number)
      : base(Strings.EnginePowerText, number, MeasurementUnit.Power, new Scale(new ValueRange(0d, UnitConversions.jjc(1000d)), MeasurementUnit.Power), new UniqueId((string)StringDecoder.akqy()))
    {
      Initialize();
    }
  }
}
