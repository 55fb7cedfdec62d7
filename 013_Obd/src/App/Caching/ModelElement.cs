/*
 * Abstract base for model items. It stores a name, number, enabled flag, optional command,
 * quality, unit catalog, scale and identifier, and subclasses supply Label and Key. The
 * constructors differ in how the unit catalog is obtained, and static fields hold shared
 * registries and factory maps.
 */
using System;
using System.Collections.Generic;
using Commands;
using Obd;
using Units;

namespace App.Caching
{
  public abstract partial class ModelElement
  {
    private string name;
    private int number;
    private readonly bool enabled;
    private readonly RecordSizeBase command;
    private FuelQuality quality;
    private UnitCatalog units;
    private Scale scale;
    private UniqueId uniqueId;

    public abstract string Label { get; }

    public abstract ReadingKind Key { get; }

    /// <summary>
    /// Used by elements with no command, such as group and scalar items; the command is passed as
    /// null.
    /// </summary>
    protected ModelElement(string name, int number, bool enabled, FuelQuality quality, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
      : this(name, number, true, null, quality, unit, scale, uniqueId)
    {
    }

    /// <summary>
    /// Looks up the unit catalog from the MeasurementUnit through UnitCatalogs.ForMeasurement.
    /// </summary>
    internal ModelElement(string name, int number, bool enabled, RecordSizeBase command, FuelQuality quality, MeasurementUnit unit, Scale scale, UniqueId uniqueId)
    {
      achy = name;
      achz = number;
      this.enabled = enabled;
      this.command = command;
      acie = quality;
      acig = scale;
      this.uniqueId = uniqueId;
      acif = UnitCatalogs.ForMeasurement(unit);
    }

    /// <summary>
    /// Takes a ready-made unit catalog, for callers that already have one.
    /// </summary>
    internal ModelElement(string name, int number, bool enabled, RecordSizeBase command, FuelQuality quality, UnitCatalog units, Scale scale, UniqueId uniqueId)
    {
      achy = name;
      achz = number;
      this.enabled = enabled;
      this.command = command;
      acie = quality;
      acig = scale;
      this.uniqueId = uniqueId;
      acif = units;
    }

    /// <summary>
    /// Sets no unit catalog and leaves the command null; subclasses that use it, such as
    /// ExpressionItem and MeasuredValue, assign the catalog afterwards.
    /// </summary>
    internal ModelElement(string name, int number, bool enabled, FuelQuality quality, Scale scale, UniqueId uniqueId)
    {
      achy = name;
      achz = number;
      this.enabled = enabled;
      acie = quality;
      acig = scale;
      this.uniqueId = uniqueId;
    }

    public override string ToString()
    {
      return achy;
    }

    /// <summary>
    /// Created eagerly when the type initializes, unlike the Lazy fields below.
    /// </summary>
    private static readonly ItemSource itemSource = new ItemSource();
    private static readonly SensorConfig sensorConfig = new SensorConfig();
    /// <summary>
    /// Thread-safe Lazy instances build each shared object once, on the first Value access.
    /// </summary>
    private static readonly Lazy<ModelCatalog> modelCatalog = new Lazy<ModelCatalog>(() => new ModelCatalog(), true);
    private static readonly IndexedItemList indexedItems = new IndexedItemList();
    private static readonly Lazy<GroupItemList> groupItems = new Lazy<GroupItemList>(() => new GroupItemList(), true);
    private static readonly Lazy<ScalarItemList> scalarItems = new Lazy<ScalarItemList>(() => new ScalarItemList(), true);
    private static readonly Lazy<RegistryRoot> registryRoot = new Lazy<RegistryRoot>(() => new RegistryRoot(), true);
    /// <summary>
    /// Factory lookups by reading kind and by name; both start empty.
    /// </summary>
    private static readonly Dictionary<ReadingKind, ElementFactory> factoriesByKind = new Dictionary<ReadingKind, ElementFactory>();
    private static readonly Dictionary<string, ElementFactory> factoriesByName = new Dictionary<string, ElementFactory>();

    public delegate ModelElement ElementFactory(UniqueId uniqueId);
  }
}
