/*
 * Read-only device details: model and version text, an int speed and connection state.
 */
namespace Bluetooth
{
    public interface IDeviceInfo
    {
        string Model { get; }

        string Version { get; }

        int Speed { get; }

        bool IsConnected { get; }
    }
}
