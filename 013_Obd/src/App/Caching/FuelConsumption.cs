/*
 * Derived value with per-element doubles and a shared factor of 1000.
 */
using System.Collections.Generic;

namespace App.Caching
{
  public partial class FuelConsumption : DerivedValue
  {
    private Dictionary<ModelElement, double> values;
    private static readonly double UnitFactor = 1000d;
  }
}
