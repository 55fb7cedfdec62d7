/*
 * A mapped row for a name with an optional qualifier and suffix, plus a display name, an order and
 * a description.
 */
using App.StringDecoding;

namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry06)]
  public partial class QualifiedName
  {
    private string name;
    private string qualifier;
    private string displayName;
    private string suffix;
    private int order;
    private string description;

    public override string ToString()
    {
      // The qualifier is joined on only when it isn't null. A null suffix then returns this text
      // unchanged, so both null gives just Name.
      string text = Qualifier != null ? Name + (string) StringDecoder.DecodeAt8832Len2() + Qualifier : Name;
      if (Suffix != null)
      {
        return text + (string) StringDecoder.DecodeAt716Len4() + Suffix;
      }
      return text;
    }
  }
}
