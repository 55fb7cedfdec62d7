/*
 * A mapped version row with id, major, minor and two 16-bit low and high values. ToString formats
 * the id, major and minor through a decoded format string.
 */
#nullable disable
using App.StringDecoding;

namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry00)]
  public partial class ProductVersion
  {
    private int id;
    private int major;
    private int minor;
    private ushort lowValue;
    private ushort highValue;

    public override string ToString() => string.Format((string) StringDecoder.DecodeAt99956Len50(), Id, Major, Minor);
  }
}
