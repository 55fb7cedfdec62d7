/*
 * Connection lifecycle states numbered 0 to 3 in order, plus a two-value gear selection mode with
 * localized descriptions.
 */
namespace Bluetooth
{
    public enum ConnectionState
    {
        Disconnected = 0,
        Connecting,
        Connected,
        Disconnecting,
    }
}
namespace Bluetooth
{
    public enum GearSelectionMode
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescription("AutomaticText")]
        Automatic = 0,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("ManualText")]
        Manual = 1
    }
}
