/*
 * Derived value with per-element doubles and the same gas constant and air molar mass as
 * AirDensity.
 */
using System.Collections.Generic;

namespace App.Caching
{
  public partial class AirFlow : DerivedValue
  {
    private Dictionary<ModelElement, double> values;
    private static readonly double GasConstant = 8.314;
    private static readonly double MolarMassOfAir = 28.97;
  }
}
