using System;
using System.Collections.Generic;
using ConnectionState = Bluetooth.ConnectionState;
using ConnectionStatus = WelmeBex.Interfaces.ConnectionStatus;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The state of the link to the adapter and vehicle.
    /// </summary>
    public class ConnectionStateEventArgs : EventArgs
    {
        public ConnectionStateEventArgs(ConnectionState connectionState, bool enhancedProtocol)
        {
            ConnectionState = connectionState;
            EnhancedProtocol = enhancedProtocol;
        }

        public ConnectionState ConnectionState { get; private set; }

        public ConnectionState State
        {
            get { return ConnectionState; }
        }

        /// <summary>
        /// True when the protocol found is a manufacturer's (enhanced) protocol rather than an
        /// SAE one. The scan tool speaks SAE protocols only.
        /// </summary>
        public bool EnhancedProtocol { get; private set; }
    }

    /// <summary>
    /// Raised by ScanTool.ConnectionStatusChanged: the adapter answered (ConnectedToInterface),
    /// the vehicle answered (ConnectedToECU, Connected true), or the connection ended.
    /// </summary>
    public class ConnectionStatusChangedEventArgs : ConnectionStateEventArgs
    {
        public ConnectionStatusChangedEventArgs(ConnectionStatus connectionStatus)
            : base(ToState(connectionStatus), false)
        {
            ConnectionStatus = connectionStatus;
        }

        public ConnectionStatus ConnectionStatus { get; private set; }

        /// <summary>
        /// True once the vehicle answers.
        /// </summary>
        public bool Connected
        {
            get { return ConnectionStatus == ConnectionStatus.ConnectedToECU; }
        }

        private static ConnectionState ToState(ConnectionStatus status)
        {
            switch (status)
            {
                case ConnectionStatus.ConnectedToECU: return ConnectionState.Connected;
                case ConnectionStatus.NotConnected: return ConnectionState.Disconnected;
                default: return ConnectionState.Connecting;
            }
        }
    }

    public class UnitSystemChangedEventArgs : EventArgs
    {
        public UnitSystemChangedEventArgs(UnitSystem unitSystem)
        {
            UnitSystem = unitSystem;
        }

        public UnitSystem UnitSystem { get; private set; }
    }

    /// <summary>
    /// Raised while connecting when several ECUs answer and none is chosen yet: a handler sets
    /// ActiveECU to one of them (or leaves it empty to talk to all).
    /// </summary>
    public class SelectedECUEventArgs : EventArgs
    {
        public SelectedECUEventArgs(IList<SupportedPIDs> ecus, string activeECU)
        {
            ECUs = ecus;
            ActiveECU = activeECU;
        }

        /// <summary>
        /// The supported PIDs of each ECU that answered.
        /// </summary>
        public IList<SupportedPIDs> ECUs { get; private set; }

        public string ActiveECU { get; set; }
    }

    /// <summary>
    /// What the adapter says about itself.
    /// </summary>
    public class DeviceInformation
    {
        public DeviceInformation(string deviceName, string firmwareID, string hardwareID, string serialNumber, string vendor)
        {
            DeviceName = deviceName ?? string.Empty;
            FirmwareID = firmwareID ?? string.Empty;
            HardwareID = hardwareID ?? string.Empty;
            SerialNumber = serialNumber ?? string.Empty;
            Vendor = vendor ?? string.Empty;
        }

        public string DeviceName { get; private set; }
        public string FirmwareID { get; private set; }
        public string HardwareID { get; private set; }
        public string SerialNumber { get; private set; }
        public string Vendor { get; private set; }
    }
}

namespace WelmeBex.OBD2.Interfaces
{
    /// <summary>
    /// How much a message about the adapter traffic matters: comments are shown to the user while
    /// connecting, detailed ones only logged.
    /// </summary>
    public enum MessageDebugLevel
    {
        Comment,
        Normal,
        Detailed
    }

    /// <summary>
    /// A message about the connection in progress. A handler sets Cancel to stop connecting.
    /// </summary>
    public class ConnectingEventArgs : EventArgs
    {
        public ConnectingEventArgs(string message, MessageDebugLevel debugLevel)
        {
            Message = message;
            DebugLevel = debugLevel;
        }

        public string Message { get; private set; }
        public MessageDebugLevel DebugLevel { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// One exchange with the adapter: what was sent and what came back.
    /// </summary>
    public class DataTransactionEventArgs : EventArgs
    {
        public DataTransactionEventArgs(string dataSent, string dataReceived, DateTime timeStamp, MessageDebugLevel debugLevel, bool connecting)
        {
            DataSent = dataSent;
            DataReceived = dataReceived;
            TimeStamp = timeStamp;
            DebugLevel = debugLevel;
            Connecting = connecting;
        }

        public string DataSent { get; private set; }
        public string DataReceived { get; private set; }

        /// <summary>
        /// True when nothing came back (the request was written only).
        /// </summary>
        public bool DataSentOnly
        {
            get { return DataReceived == null; }
        }

        public DateTime TimeStamp { get; private set; }
        public MessageDebugLevel DebugLevel { get; private set; }

        /// <summary>
        /// True for the exchanges of the connection set-up.
        /// </summary>
        public bool Connecting { get; private set; }
    }
}
