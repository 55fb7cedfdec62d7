/*
 * Acceleration subclass that keeps the base scale and unit but uses its own display name and
 * identifier.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;

namespace App.Caching
{
  public class AccelerationAverage : Acceleration
  {
    internal AccelerationAverage(int number)
      : base(Strings.AccelerationAverageText, number, new UniqueId((string)StringDecoder.akqz()))
    {
    }
  }
}
