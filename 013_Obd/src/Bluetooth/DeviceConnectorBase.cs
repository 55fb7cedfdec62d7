/*
 * Connects to a Bluetooth LE adapter device in stages. It opens or reuses an adapter session,
 * checks that Bluetooth is enabled and LE is supported, and tries the user's selected device. If
 * that fails, it tries paired devices one by one until one connects and its services match.
 * Derived classes create the session, prepare it, and look up and configure devices.
 * _bluetoothFilters must be set before ConnectAsync. WaitForConnectedAsync always acts on whatever
 * _bluetoothLEDevice currently holds, so ConnectAsync assigns that field before each wait. Success
 * ends with a DeviceStream built over the chosen connection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Adapters;
using App.StringDecoding;
using aw;
using Communication;
using Events;
using Obd;

namespace Bluetooth
{
    internal abstract partial class DeviceConnectorBase : DeviceConnection
    {
        #region Private Fields

        /// <summary>
        /// The user supplied device info
        /// </summary>
        private DeviceDescriptor _bluetoothFilters;

        /// <summary>
        /// Connection to the device currently being used
        /// </summary>
        private IConnection _bluetoothLEDevice;

        /// <summary>
        /// Session with the bluetooth adapter of this computer
        /// </summary>
        private IAdapterSession _bleAdapterController;

        /// <summary>
        /// Character reader streams
        /// </summary>
        private DeviceStream _readWrite;

        private string _deviceKey;

        #endregion Private Fields

        #region Protected Properties

        /// <summary>
        /// Returns the name of this adapter type, used in error messages
        /// </summary>
        protected abstract string ErrorSource { get; }

        #endregion Protected Properties

        #region Protected Methods

        /// <summary>
        /// Called only when no session is held. ConnectAsync opens the result and keeps it for
        /// later calls.
        /// </summary>
        protected abstract IAdapterSession CreateConnection();
        /// <summary>
        /// Runs after the enabled check and before the LE support check.
        /// </summary>
        protected abstract Task PrepareBluetoothDevice(IAdapterSession device);
        /// <summary>
        /// Receives the filter's DeviceAddress. A null result skips straight to the paired-device
        /// search.
        /// </summary>
        protected abstract Task<IConnection> FindDeviceAsync(string deviceId, IAdapterSession bluetoothDevice);
        /// <summary>
        /// Turns each scanned DeviceIdentity into a connection for the candidate list.
        /// </summary>
        protected abstract IConnection ConfigureBluetoothDevice(DeviceIdentity bluetoothDevice, IAdapterSession device);

        protected DeviceConnectorBase(EventSource eventSource) : base(eventSource)
        {
        }

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Each field is copied to a local and cleared before disposal, so a repeated call, or one
        /// made before ConnectAsync, finds nulls and disposes nothing twice. The device is released
        /// before the adapter session.
        /// </summary>
        public override void Dispose()
        {
            CompleteScan();

            var _device = _bluetoothLEDevice;
            _bluetoothLEDevice = null;
            _readWrite = null;
            _device?.Dispose();

            var _session = _bleAdapterController;
            _bleAdapterController = null;

            _session?.Dispose();
        }

        /// <summary>
        /// Connects to the user supplied device, if that fails tries the paired devices
        /// until one connects and offers the expected services.
        /// </summary>
        /// <param name="cancellationToken">Request cancellation</param>
        /// <returns>Task</returns>
        public override async Task ConnectAsync(CancellationToken cancellationToken)
        {
            // The device descriptor is a precondition, and a null one fails at once.
            if (_bluetoothFilters == null)
            {
                throw new Exception((string)StringDecoder.DeviceDescriptorMissing());
            }

            // A first-time connection is refused unless bonding was also requested.
            if (_bluetoothFilters.IsFirstTimeConnecting && !_bluetoothFilters.FirstTimeBonding)
            {
                throw new Exception((string)StringDecoder.FirstTimeConnectDeviceRequiredNotRequested());
            }

            // The name is cleared here and set again only after a device's services initialize, so
            // a failed attempt leaves it empty.
            ConnectedDeviceName = string.Empty;

            if (_bleAdapterController == null)
            {
                // If OpenAsync throws, the new session is disposed and the field stays null, so
                // the next call starts with a fresh session.
                var _newSession = CreateConnection();
                try
                {
                    await _newSession.OpenAsync().ConfigureAwait(false);
                }
                catch
                {
                    _newSession.Dispose();
                    throw;
                }
                _bleAdapterController = _newSession;
            }

            // The order is: check that Bluetooth is enabled, then the derived preparation, then
            // the LE support check.
            await EnsureBluetoothEnabledAsync(_bleAdapterController).ConfigureAwait(false);
            await PrepareBluetoothDevice(_bleAdapterController).ConfigureAwait(false);
            await EnsureBluetoothLESupportedAsync(_bleAdapterController).ConfigureAwait(false);

            Context.Log(_bluetoothFilters.ToLogString(), SessionLogging.LogLevel.Debug);

            // The selected device is tried first.
            var _specified = await FindDeviceAsync(_bluetoothFilters.DeviceAddress, _bleAdapterController).ConfigureAwait(false);

            if (_specified != null)
            {
                _bluetoothLEDevice = _specified;
                Context.Log((string)StringDecoder.ConnectingToSelectedDevice() + _specified.AdapterName, SessionLogging.LogLevel.Debug);

                // The selected device gets 5 seconds, while each paired candidate later gets 8.
                if (await WaitForConnectedAsync(5000, cancellationToken).ConfigureAwait(false))
                {
                    Context.Log((string)StringDecoder.ConnectedToSelectedDevice(), SessionLogging.LogLevel.Debug);
                    Context.SetStatus((string)StringDecoder.DiscoveringServices());

                    // InitializeAsync reports whether the device offers the expected services.
                    // Only then are the filter name and ConnectedDeviceName updated.
                    if (await _bluetoothLEDevice.InitializeAsync().ConfigureAwait(false))
                    {
                        _bluetoothFilters.DeviceName = _bluetoothLEDevice.AdapterName;
                        ConnectedDeviceName = _bluetoothLEDevice.AdapterName;
                    }
                    else
                    {
                        Context.Log((string)StringDecoder.SelectedDeviceServicesDoNotMatch(), SessionLogging.LogLevel.Debug);
                        // On failure the selected device is reset and released, so the check below
                        // falls through to the paired-device search.
                        _bluetoothLEDevice.Reset();
                        _bluetoothLEDevice.Dispose();
                        _bluetoothLEDevice = null;
                        CompleteScan();
                    }
                }
                else
                {
                    // On timeout the device is disposed and cleared, so the search below runs.
                    Context.Log((string)StringDecoder.SelectedDeviceConnectionTimedOut(), SessionLogging.LogLevel.Debug);
                    _bluetoothLEDevice.Dispose();
                    _bluetoothLEDevice = null;
                    CompleteScan();
                }
            }

            // The search runs when no device was selected, or when the selected device timed out,
            // failed the service check, or no longer reports Connected.
            if (_bluetoothLEDevice == null || _bluetoothLEDevice.State != ConnectionState.Connected)
            {
                Context.Log((string)StringDecoder.SearchingForDevices(), SessionLogging.LogLevel.Debug);

                // Throws a coded error when no paired devices are found.
                var _candidates = await GetPossibleConnectionsAsync(_bleAdapterController, cancellationToken).ConfigureAwait(false);

                var _anyConnected = false;
                var _servicesMatched = false;

                // Candidates are tried in ranked order. The loop stops at the first one that both
                // connects and matches services.
                foreach (var _candidate in _candidates)
                {
                    ThrowIfCancelled(cancellationToken);

                    var _connected = false;
                    // Reset for each candidate, so after the loop it reflects only the last
                    // candidate tried.
                    _servicesMatched = false;

                    _bluetoothLEDevice = _candidate;
                    Context.Log((string)StringDecoder.TryingDevice() + _candidate.AdapterName, SessionLogging.LogLevel.Debug);

                    if (await WaitForConnectedAsync(8000, cancellationToken).ConfigureAwait(false))
                    {
                        _connected = true;

                        // These are written as soon as a candidate connects, before its services
                        // are checked. The candidate's FirmwareVersion is stored as the filter's
                        // DeviceAddress.
                        _bluetoothFilters.DeviceAddress = _bluetoothLEDevice.FirmwareVersion;
                        _bluetoothFilters.DeviceName = _bluetoothLEDevice.AdapterName;
                        ConnectedDeviceName = _bluetoothLEDevice.AdapterName;

                        Context.Log((string)StringDecoder.ConnectedToDevice(), SessionLogging.LogLevel.Debug);
                        Context.SetStatus((string)StringDecoder.DiscoveringServices());

                        _servicesMatched = await _bluetoothLEDevice.InitializeAsync().ConfigureAwait(false);
                    }
                    else
                    {
                        _bluetoothLEDevice.Dispose();
                        _bluetoothLEDevice = null;
                    }

                    // Records whether any candidate connected at all, which decides which error is
                    // raised below.
                    _anyConnected |= _connected;

                    // A connected device with the wrong services is reset, disposed and cleared
                    // before the next candidate.
                    if (!_servicesMatched && _connected)
                    {
                        _bluetoothLEDevice.Reset();
                        _bluetoothLEDevice.Dispose();
                        _bluetoothLEDevice = null;
                    }
                    else if (_connected && _servicesMatched)
                    {
                        break;
                    }
                }

                // Example: three candidates that all time out produce the timeout error, and the
                // whole candidate list is disposed.
                if (!_anyConnected)
                {
                    DisposeCandidates(_candidates);
                    throw new CodedConnectionException(ErrorCodes.BluetoothLETimeoutConnectingToDevice, ErrorSource, ConnectionType.BluetoothLE, ConnectionError.BluetoothLETimeoutConnectingToDevice);
                }

                // Reached when at least one candidate connected but none matched services.
                if (!_servicesMatched)
                {
                    throw new CodedConnectionException(ErrorCodes.BluetoothLEDiscoverServicesDoNotMatch, ErrorSource, ConnectionType.BluetoothLE, ConnectionError.BluetoothLEDiscoverServicesDoNotMatchForDevice);
                }

                // Only a device found by the search is remembered here, not the selected device.
                GattCatalog.Remember(_bluetoothLEDevice);
            }

            // The stream wraps whichever device ended up connected, from either path.
            _readWrite = new DeviceStream(_bluetoothLEDevice);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Waits for the current device to report that it is connected
        /// </summary>
        /// <param name="timeoutMs">Time to wait in milliseconds</param>
        /// <param name="token">Request cancellation</param>
        /// <returns>True when the device is connected</returns>
        private async Task<bool> WaitForConnectedAsync(int timeoutMs, CancellationToken token)
        {
            // Acts on the device currently stored in the field, so callers assign it before
            // waiting.
            var _device = _bluetoothLEDevice;

            if (_device == null)
            {
                throw new InvalidOperationException((string)StringDecoder.ConnectionNotCreated());
            }

            Context.Log(string.Format((string)StringDecoder.ConnectionStateFormat(), _device.AdapterName, _device.State), SessionLogging.LogLevel.Debug);

            // A device that is already connected returns true without sending anything.
            if (_device.State == ConnectionState.Connected)
            {
                return true;
            }

            // Only when CanConnect allows it, SendCommandAsync is given the timeout, and
            // cancellation is checked once it returns.
            if (CanConnect(_device))
            {
                await _device.SendCommandAsync(timeoutMs, token).ConfigureAwait(false);
                ThrowIfCancelled(token);
            }

            // The result depends only on the state after the attempt, so a finished call that left
            // the device disconnected gives false.
            return _device.State == ConnectionState.Connected;
        }

        /// <summary>
        /// Tries to find the paired devices, limited to the user supplied device when one was given.
        /// </summary>
        /// <param name="connection">Session with the bluetooth adapter</param>
        /// <param name="token">Task cancellation</param>
        /// <returns>List of found devices</returns>
        private async Task<List<DeviceIdentity>> TryFindPairedDevicesAsync(IAdapterSession connection, CancellationToken token)
        {
            ScanOptions _request;

            // On a first-time connection the scan is limited to the selected address. Otherwise
            // the default scan options are used.
            if (_bluetoothFilters.IsFirstTimeConnecting)
            {
                _request = new ScanOptions() { DeviceAddress = _bluetoothFilters.DeviceAddress };
            }
            else
            {
                _request = ScanOptions.Default;
            }

            var _paired = await connection.ExecuteAsync(_request, token).ConfigureAwait(false);

            // The caller treats a null or empty list as no devices found.
            return _paired.DevicesFound;
        }

        #endregion Private Methods
    }
}
