/*
 * A mapped table row pairing an integer id with a name.
 */
namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry12)]
  public class ResourceInfo
  {
    private int id;
    private string name;
  }
}
