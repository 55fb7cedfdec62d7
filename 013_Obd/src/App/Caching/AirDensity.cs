/*
 * Derived value holding per-element doubles and the constants R = 8.314 and air molar mass 28.97.
 */
using System.Collections.Generic;

namespace App.Caching
{
  public partial class AirDensity : DerivedValue
  {
    private Dictionary<ModelElement, double> values;
    private static readonly double GasConstant = 8.314;
    private static readonly double MolarMassOfAir = 28.97;
  }
}
