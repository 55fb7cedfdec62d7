/*
 * A mapped table row holding only an integer id and a text value.
 */
namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry47)]
  public class MarkerRecord
  {
    private int id;
    private string text;
  }
}
