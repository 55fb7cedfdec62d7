/*
 * Air-fuel ratio under its actual-value name and identifier, which also keeps one model element as
 * its source.
 */
using App.StringDecoding;
using WelmeBex.Resources.General;

namespace App.Caching
{
  public partial class AirFuelActual : AirFuelRatio
  {
    private ModelElement source;

    internal AirFuelActual(int number)
      : base(Strings.AFActualText, number, new UniqueId((string)StringDecoder.akqv()))
    {
    }
  }
}
