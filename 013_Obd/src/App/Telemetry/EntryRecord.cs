/*
 * A mapped row with id, code, start, end, count and text. ToString formats the id, code and text
 * through a decoded format string.
 */
using App.StringDecoding;

namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry42)]
  public partial class EntryRecord
  {
    private int id;
    private int code;
    private long start;
    private long end;
    private int count;
    private string text;

    public override string ToString() => string.Format((string) StringDecoder.DecodeAt97016Len22(), Id, Code, Text);
  }
}
