using System;
using System.Threading.Tasks;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Communication;
using Events;
using WelmeBex.Resources;

namespace Bluetooth.Addressing
{
    internal class SocketConnection : DeviceConnection
    {
        private ConnectionLink _pairedDevice;
        private BluetoothClient _bluetoothClient;

        public SocketConnection(EventSource logger) : base(logger)
        {
        }

        /// <summary>
        /// Only the client is released, so the same object can open again afterwards.
        /// </summary>
        public override void Dispose()
        {
            var cl = this._bluetoothClient;
            this._bluetoothClient = null;
            if (cl != null)
            {
                cl.Dispose();
            }
        }

        /// <summary>
        /// A paired target with an address is required, and the link must not already be open.
        /// </summary>
        internal override async Task OpenAsync()
        {
            if (this._pairedDevice == null)
            {
                throw new Exception(Strings.DEVICE_NO_BT_DEVICE_PAIRED);
            }

            if (DeviceAddress.AreEqual(this._pairedDevice.Entry?.Address, null))
            {
                throw new Exception(Strings.DEVICE_MAC_ADDRESS_MISSING);
            }

            if (this.IsConnected)
                throw new Exception(Strings.DEVICE_MAC_ADDRESS_MISSING);

            // Releases any leftover client before a fresh one is created.
            this.Dispose();

            this._bluetoothClient = new BluetoothClient();
            var ba = new BluetoothAddress(this._pairedDevice.Entry.Address.AddressAsUlong);
            // Connects over the Serial Port Profile, which carries the adapter's byte stream.
            await this._bluetoothClient.ConnectAsync(ba, BluetoothService.SerialPort);

            if (this.IsConnected)
            {
                // A successful connect marks the entry as paired, so lists show it as known.
                this._pairedDevice.Entry.IsPaired = true;
            }
        }
    }
}
