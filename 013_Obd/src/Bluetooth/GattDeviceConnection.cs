/*
 * Manages a GATT link to one BLE device: it connects within a timeout, tracks State, and raises
 * ConnectionEstablished when the link is up. AcquireHandle lists the primary services and has
 * MapDevice match them against the profiles GattCatalog gives for the device's name. On a match it
 * subscribes to value changes of the read characteristic. Dispose disconnects and drops the
 * device.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using InTheHand.Bluetooth;
using Events;

namespace Bluetooth
{
    internal partial class GattDeviceConnection : IConnection, IDisposable
    {
        private BluetoothDevice _device;
        private readonly EventSource _logger;
        /// <summary>
        /// Set only by MapDevice, to the UUIDs of the first profile whose read and write
        /// characteristics were both found.
        /// </summary>
        public ServiceKey Mapping { get; private set; }
        /// <summary>
        /// Filled only after ConnectAsync sees a live link.
        /// </summary>
        public string DeviceId { get; private set; }
        public ConnectionState State { get; private set; }

        /// <summary>
        /// Rely on these only after AcquireHandle has returned true.
        /// </summary>
        private GattCharacteristic _writeCharacteristic;
        private GattCharacteristic _readCharacteristic;

        public event EventHandler ConnectionEstablished;
        public event EventHandler ConnectionLost;
        public event EventHandler<DataReceivedEventArgs> DataReceived;

        public GattDeviceConnection(BluetoothDevice device, EventSource logger)
        {
            this._device = device;
            this._logger = logger;

            // The starting State mirrors the device's current GATT link, so an already connected
            // device reports Connected without a call to ConnectAsync.
            if (_device.Gatt.IsConnected)
                this.State = ConnectionState.Connected;
            else
                this.State = ConnectionState.Disconnected;
        }

        public void Dispose()
        {
            this.Disconnect();
            this._device = null;
        }

        public async Task ConnectAsync(int timeout, CancellationToken cancellationToken)
        {
            this.State = ConnectionState.Connecting;
            // The finally block sets State from the real link status whether the wait completes or
            // throws, and any exception still propagates to the caller.
            try
            {
                await ModuleCommands.TaskExtensions.WaitAsync(this._device.Gatt.ConnectAsync(), TimeSpan.FromMilliseconds(timeout), cancellationToken, false, false).ConfigureAwait(false);
            }
            finally
            {
                if (this._device.Gatt.IsConnected)
                {
                    this.DeviceId = this._device.Id;
                    this.State = ConnectionState.Connected;
                    // Raised inside finally, so an exception thrown by a handler replaces any
                    // exception from the connect wait.
                    this.ConnectionEstablished?.Invoke(this, EventArgs.Empty);
                }
                else
                    this.State = ConnectionState.Disconnected;
            }
        }

        private async Task<bool> AcquireHandle()
        {
            var services = await this._device.Gatt.GetPrimaryServicesAsync(null);
            // With no services there is nothing to map, so no handler is attached.
            if (services == null || services.Count == 0)
            {
                return false;
            }
            if (await this.MapDevice(services))
            {
                // Subscribed only after a full match, so the handler sits on the matched profile's
                // read characteristic.
                this._readCharacteristic.CharacteristicValueChanged += this.OnCharacteristicValueChanged;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries each profile known for this device name in order, and keeps the first one whose
        /// read and write channels are both found. Characteristic fields assigned during an
        /// unmatched profile may remain set, but Mapping changes only on a match. A fresh
        /// ConnectionOptions instance is used for each profile, so flags set by an earlier profile
        /// do not carry over.
        /// </summary>
        private async Task<bool> MapDevice(IReadOnlyList<GattService> services)
        {
            var mappings = GattCatalog.FromDeviceName(this._device.Name);
            // Initialised here so the final return has a value even when GattCatalog yields no
            // profiles.
            var mappingCheck = new ConnectionOptions();
            foreach (var mapping in mappings)
            {
                mappingCheck = new ConnectionOptions();
                foreach (var s in services)
                {
                    // UUIDs are compared as text, ignoring case, so the catalog may store either
                    // letter case.
                    var serviceUuid = s.Uuid.Value.ToString();
                    // Both checks run for each service, so a single service can supply both the
                    // read and the write characteristic of a profile.
                    if (serviceUuid.Equals(mapping.ReadServiceUuid, StringComparison.OrdinalIgnoreCase))
                    {
                        mappingCheck.ReadServiceFound = true;
                        var characteristics = await s.GetCharacteristicsAsync();
                        foreach (var c in characteristics)
                        {
                            if (c.Uuid.Value.ToString().Equals(mapping.ReadCharacteristicUuid, StringComparison.OrdinalIgnoreCase))
                            {
                                this._readCharacteristic = c;
                                this._logger.Log($"Read characteristic properties: {c.Properties}", SessionLogging.LogLevel.Info);
                                mappingCheck.ReadFound = true;
                                // The service UUID is stored as the device reports it, while the
                                // characteristic UUID is the catalog's text.
                                mappingCheck.Mapping.ReadServiceUuid = serviceUuid;
                                mappingCheck.Mapping.ReadCharacteristicUuid = mapping.ReadCharacteristicUuid;
                                try
                                {
                                    // Value changes reach OnCharacteristicValueChanged only once
                                    // notifications have started. A failure here aborts the whole
                                    // mapping with an exception instead of trying the next
                                    // profile.
                                    await c.StartNotificationsAsync();
                                    // Stops at the first matching characteristic in this service.
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    this._logger.Log("GattCharacteristicStartNotificationException thrown, Message = " + ex.Message, SessionLogging.LogLevel.Info);
                                    throw new Exception("Couldn't subscribe to GattCharacteristicEventHandler");
                                }
                            }
                        }
                    }
                    if (serviceUuid.Equals(mapping.WriteServiceUuid, StringComparison.OrdinalIgnoreCase))
                    {
                        mappingCheck.WriteServiceFound = true;
                        var characteristics = await s.GetCharacteristicsAsync();
                        foreach (var c in characteristics)
                        {
                            if (c.Uuid.Value.ToString().Equals(mapping.WriteCharacteristicUuid, StringComparison.OrdinalIgnoreCase))
                            {
                                this._writeCharacteristic = c;
                                this._logger.Log($"Write characteristic properties: {c.Properties}", SessionLogging.LogLevel.Info);
                                mappingCheck.WriteFound = true;
                                mappingCheck.Mapping.WriteServiceUuid = serviceUuid;
                                mappingCheck.Mapping.WriteCharacteristicUuid = mapping.WriteCharacteristicUuid;
                                break;
                            }
                        }
                    }
                }
                // The first profile that matches wins; later profiles are never examined.
                if (mappingCheck.IsMatch)
                {
                    this.Mapping = mappingCheck.Mapping;
                    break;
                }
            }
            // After a loop with no match, this reports the last profile tried.
            return mappingCheck.IsMatch;
        }
    }
}
