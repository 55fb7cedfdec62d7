/*
 * Checks that the Bluetooth adapter is usable and opens GATT connections to devices looked up by
 * id. Connection creation logs and swallows any failure and returns null, so callers must test the
 * result rather than catch an exception.
 */
using System;
using System.Threading.Tasks;
using InTheHand.Bluetooth;
using Events;
using Obd;

namespace Bluetooth
{
    internal class DeviceLocator : DeviceConnectorBase
    {
        internal DeviceLocator(EventSource logger) : base(logger)
        {
        }

        internal static async Task EnsureAdapterReadyAsync(IAdapterSession owner)
        {
            if (!await owner.IsAvailableAsync())
            {
                // The code and message come from aw.ErrorCodes.
                throw new BluetoothLEUnauthorizedException(aw.ErrorCodes.BluetoothUnauthorizedCode, aw.ErrorCodes.BluetoothUnauthorizedMessage);
            }
        }

        internal override async Task<IConnection> CreateConnectionAsync(string deviceId)
        {
            // A null or empty id returns null without a lookup.
            if (string.IsNullOrEmpty(deviceId))
                return null;

            try
            {
                // With ConfigureAwait(false), the rest of the method may continue on a thread-pool
                // thread.
                var dev = await BluetoothDevice.FromIdAsync(deviceId).ConfigureAwait(false);
                if (dev != null)
                {
                    this.Context.Log("Connected to device " + dev.Name, SessionLogging.LogLevel.Info);
                    return new GattDeviceConnection(dev, this.Context);
                }
            }
            catch (Exception ex)
            {
                this.Context.LogException(ex);
            }
            return null;
        }
    }
}
