/*
 * Abstract base for computed values with no command and Unknown quality; subclasses supply
 * Initialize, GetChildren and Evaluate, and one static snapshot is shared by every derived value.
 */
using Obd;
using Records;
using Units;

namespace App.Caching
{
  public abstract class DerivedValue : ModelElement
  {
    private static IVehicleSnapshot snapshot;

    protected abstract void Initialize();

    public abstract ModelElement[] GetChildren();

    protected abstract ReportEntry Evaluate(ReportEntry entry);

    private int lastIndex = -1;

    internal DerivedValue(string name, int number, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
      : base(name, number, true, null, FuelQuality.Unknown, unit, scale, uniqueId)
    {
    }
  }
}
