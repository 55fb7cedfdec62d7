/*
 * These helpers support the connect sequence in DeviceConnectorBase. One check confirms that
 * Bluetooth is enabled and another that Bluetooth LE is available, and each turns a false answer
 * into a coded connection error. The candidate builder turns the paired-device scan into a list of
 * configured connections for the caller to try in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Adapters;
using App.StringDecoding;
using aw;
using Obd;

namespace Bluetooth
{
    internal abstract partial class DeviceConnectorBase
    {
        /// <summary>
        /// Finds the paired devices and returns connections to them, known devices are preferred over unknown ones
        /// </summary>
        /// <param name="connection">Session with the bluetooth adapter</param>
        /// <param name="token">Request cancellation</param>
        /// <returns>List of possible adapter devices</returns>
        private async Task<List<IConnection>> GetPossibleConnectionsAsync(IAdapterSession connection, CancellationToken token)
        {
            // The scan is narrowed to the selected address only on a first-time connection. A null
            // or empty result is treated as finding no devices.
            var _paired = await TryFindPairedDevicesAsync(connection, token).ConfigureAwait(false);

            if (_paired == null || _paired.Count == 0)
            {
                Context.Log((string)StringDecoder.BluetoothDeviceSearch_NoKnownSupportedDevicesFound(), SessionLogging.LogLevel.Debug);
                // On a first-time connection the message is the filter description followed by a
                // "selected device not found" text. Otherwise it is the generic
                // no-compatible-devices code.
                throw new CodedConnectionException(_bluetoothFilters.IsFirstTimeConnecting ? _bluetoothFilters.Describe() + (string)StringDecoder.SelectedDeviceNotFound() : ErrorCodes.BluetoothDeviceSearch_NoCompatibleDevicesFound, ErrorSource, ConnectionType.BluetoothLE, ConnectionError.BluetoothLENoCompatibleDevicesFound);
            }

            // Known devices are sorted by ConnectionProbability, highest first, so 0.9 is tried
            // before 0.2. ToList builds every connection at once through the derived
            // ConfigureBluetoothDevice.
            var _knownDevice = _paired.Where(d => d.IsKnownDevice).OrderByDescending(d => d.ConnectionProbability).Select(d => ConfigureBluetoothDevice(d, connection)).ToList();

            if (_knownDevice.Count > 0)
                return _knownDevice;

            Context.Log((string)StringDecoder.BluetoothDeviceSearch_NoKnownSupportedDevicesFoundTryUnknown(), SessionLogging.LogLevel.Debug);
            // Unknown devices are used only when no known device was found, and they are ranked
            // the same way.
            var _unknownDevice = _paired.Where(d => d.IsKnownDevice == false).OrderByDescending(d => d.ConnectionProbability).Select(d => ConfigureBluetoothDevice(d, connection)).ToList();

            foreach (var dev in _unknownDevice)
            {
                Context.Log((string)StringDecoder.FoundPossibleBluetoothDevice() + dev.AdapterName + (string)StringDecoder.WithId() + dev.FirmwareVersion, SessionLogging.LogLevel.Debug);
            }

            return _unknownDevice;
        }

        /// <summary>
        /// Verifies that bluetooth is enabled
        /// </summary>
        /// <param name="connection">Session with the bluetooth adapter</param>
        /// <returns>Task</returns>
        private static async Task EnsureBluetoothEnabledAsync(IAdapterSession connection)
        {
            // A false result from the session's VerifyAsync means Bluetooth is switched off.
            var _enabled = await connection.VerifyAsync().ConfigureAwait(false);

            if (!_enabled)
            {
                throw new CodedConnectionException(ErrorCodes.PleaseEnableBluetoothOnYourDevice, ErrorCodes.BluetoothSource, ConnectionType.BluetoothLE, ConnectionError.BluetoothNotEnabled);
            }
        }

        /// <summary>
        /// Verifies that bluetooth low energy is supported
        /// </summary>
        /// <param name="connection">Session with the bluetooth adapter</param>
        /// <returns>Task</returns>
        private static async Task EnsureBluetoothLESupportedAsync(IAdapterSession connection)
        {
            // The boolean from the session's ConnectAsync is taken as whether Bluetooth LE is
            // available on this machine.
            var _bleAvailable = await connection.ConnectAsync().ConfigureAwait(false);

            if (!_bleAvailable)
            {
                throw new CodedConnectionException(ErrorCodes.BluetoothLE_NotAvailableOrNotSupported, ErrorCodes.BluetoothLESource, ConnectionType.BluetoothLE, ConnectionError.BluetoothLENotSupportedByThisDevice);
            }
        }
    }
}
