/*
 * Air-fuel ratio under its commanded-value name and identifier, sharing the base 0–30 scale.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;

namespace App.Caching
{
  public partial class AirFuelCommanded : AirFuelRatio
  {
    internal AirFuelCommanded(int number)
      : base(Strings.AFCommandedText, number, new UniqueId((string)StringDecoder.akqw()))
    {
    }
  }
}
