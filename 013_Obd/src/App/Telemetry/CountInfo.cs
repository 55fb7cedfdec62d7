/*
 * A mapped row with an id, a name and a description, which prints as its name.
 */
#nullable disable
namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry21)]
  public partial class CountInfo
  {
    private int id;
    private string name;
    private string description;

    public override string ToString() => Name;
  }
}
