/*
 * Model element that links a name and key to a target and a path, always with number 0 and VeryLow
 * quality.
 */
using Commands;
using Obd;
using Units;

namespace App.Caching
{
  public partial class NamedLink : ModelElement
  {
    private string text;
    private readonly string target;
    private readonly string path;
    private readonly ReadingKind kind;
    /// <summary>
    /// False until set; no constructor changes it.
    /// </summary>
    private bool isResolved;

    /// <summary>
    /// Both constructors store the key through the ModelElement base and differ only in taking a
    /// MeasurementUnit or a ready UnitCatalog.
    /// </summary>
    internal NamedLink(string name, string key, string path, string target, RecordSizeBase command, MeasurementUnit unit, Scale scale, UniqueId uniqueId, ReadingKind kind)
      : base(name, 0, true, command, FuelQuality.VeryLow, unit, scale, uniqueId)
    {
      this.target = target;
      this.path = path;
      ((ModelElement)this).acib = key;
      this.kind = kind;
    }

    internal NamedLink(string name, string key, string path, string target, RecordSizeBase command, UnitCatalog units, Scale scale, UniqueId uniqueId, ReadingKind kind)
      : base(name, 0, true, command, FuelQuality.VeryLow, units, scale, uniqueId)
    {
      this.target = target;
      this.path = path;
      ((ModelElement)this).acib = key;
      this.kind = kind;
    }
  }
}
