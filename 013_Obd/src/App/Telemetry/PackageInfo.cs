/*
 * A mapped package row with id, name, source, level, status, channel, an enabled flag and an array
 * of product versions. It prints as its name.
 */
namespace App.Telemetry
{
  [TableMapping(ResourceKeys.ResourceSlot.SlotEntry14)]
  public partial class PackageInfo
  {
    private int id;
    private string name;
    private SourceInfo source;
    private TelemetryLevel level;
    private TelemetryStatus status;
    private TelemetryChannel channel;
    private bool enabled;
    private ProductVersion[] versions;

    public override string ToString() => Name;
  }
}
