/*
 * Holds the fields of one mapped catalog row. They cover ids for itself, its group and its parent,
 * then offset, length, sign, bit count and mask, scaling bounds, limit, range, priority, unit and
 * formula. It also holds child entry records and its component bindings, and it prints as its
 * Name.
 */
#nullable disable
using System.Collections.Generic;

namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry22)]
  public partial class CatalogItem : Channels.IPacketHeader
  {
    private int id;
    private int groupId;
    private int parentId;
    private string name;
    private string description;
    private byte mode;
    private ushort header;
    private int offset;
    private int length;
    private bool isSigned;
    private int bitCount;
    private byte[] mask;
    private bool isScaled;
    private double minimum;
    private double maximum;
    private LimitInfo limit;
    private RangeInfo range;
    private TelemetryPriority priority;
    private string unit;
    private string formula;
    private EntryRecord[] entries;
    /// <summary>
    /// The list reference is fixed and starts with room for one binding, but its contents can still
    /// change.
    /// </summary>
    private readonly List<ComponentBinding> bindings = new List<ComponentBinding>(1);

    public override string ToString() => Name;
  }
}
