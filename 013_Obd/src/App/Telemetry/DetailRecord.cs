/*
 * A mapped table row pairing an integer id with a text value.
 */
namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry41)]
  public class DetailRecord
  {
    private int id;
    private string text;
  }
}
