using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Communication;
using WelmeBex.OBD2.Elm327;
using WelmeBex.OBD2.Interfaces;
using WelmeBex.OBD2.Logging;
using WelmeBex.Utilities.Logging;
using ConnectionState = Bluetooth.ConnectionState;
using ConnectionStatus = WelmeBex.Interfaces.ConnectionStatus;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The OBD-II scan tool: an ELM327-style adapter reached over a serial port, Wi-Fi (TCP) or
    /// USB, and the vehicle behind it. Connect sets the adapter up with AT commands (ATZ reset,
    /// ATE0 echo off, ATL0 line feeds off, ATH1 headers on, ATSP protocol), asks the vehicle for
    /// its supported PIDs (0100, the reply may start with SEARCHING...), reads the protocol found
    /// (ATDPN) and the VIN (0902). The read methods send SAE J1979 requests and decode the
    /// replies (see ElmResponseParser for the reply formats). Every exchange is reported through
    /// DataTransactionOccurred and written to the debug log.
    /// </summary>
    public partial class ScanTool
    {
        #region Constants

        private const int ConnectTimeout = 5000;
        private const int ResetTimeout = 3000;
        private const int ShortTimeout = 1000;
        private const int RequestTimeout = 5000;

        /// <summary>
        /// The first request after a reset can take several seconds while the adapter searches
        /// for the protocol.
        /// </summary>
        private const int SearchTimeout = 20000;

        /// <summary>
        /// A keep-alive request is sent when nothing was sent for this long.
        /// </summary>
        private const int KeepAliveIdleTime = 2000;

        #endregion

        #region Fields

        private readonly DebugLogger debugLogger;
        private readonly object commandLock = new object();
        private readonly object connectLock = new object();
        private ElmConnection elm;
        private ConnectionStatus connectionStatus = ConnectionStatus.NotConnected;
        private bool connecting;
        private CommunicationProtocol protocol = CommunicationProtocol.Automatic;
        private string activeHeader = string.Empty;
        private DateTime lastRequestTime = DateTime.MinValue;
        private UnitSystem unitSystem = UnitSystem.Metric;
        private VehicleIdentifier? vehicleIdentification;
        private List<SupportedPIDs> supportedPIDsByECU = new List<SupportedPIDs>();
        private readonly HashSet<string> disabledRequests = new HashSet<string>();
        private string batteryVoltageReply;
        private RecordedData recordedData;
        private bool recordData;

        #endregion

        #region Construction

        public ScanTool(DebugLogger debugLogger)
        {
            this.debugLogger = debugLogger;
            CommunicationSettings = new CommunicationSettings();
            WifiSettings = WifiSettings.Default;
            ActiveECU = string.Empty;
            AttemptReadingUnsupportedPids = true;
            PIDPool = new PIDPool(this);
        }

        #endregion

        #region Events

        /// <summary>
        /// The adapter answered, the vehicle answered, or the connection ended.
        /// </summary>
        public event EventHandler<ConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Messages about a connection in progress; a handler may cancel it.
        /// </summary>
        public event EventHandler<ConnectingEventArgs> ConnectionDebugMessageAvailable;

        /// <summary>
        /// Every exchange with the adapter.
        /// </summary>
        public event EventHandler<DataTransactionEventArgs> DataTransactionOccurred;

        public event EventHandler<UnitSystemChangedEventArgs> UnitSystemChanged;

        /// <summary>
        /// Raised while connecting when several ECUs answer and ActiveECU names none of them (or
        /// PromptForECU is set).
        /// </summary>
        public event EventHandler<SelectedECUEventArgs> ECUSelectionRequired;

        #endregion

        #region Properties

        /// <summary>
        /// True while the vehicle is connected.
        /// </summary>
        public bool Connected
        {
            get { return connectionStatus == ConnectionStatus.ConnectedToECU; }
        }

        public ConnectionStatus ConnectionStatus
        {
            get { return connectionStatus; }
        }

        public ConnectionState ConnectionState
        {
            get
            {
                switch (connectionStatus)
                {
                    case ConnectionStatus.ConnectedToECU: return ConnectionState.Connected;
                    case ConnectionStatus.NotConnected: return ConnectionState.Disconnected;
                    default: return ConnectionState.Connecting;
                }
            }
        }

        /// <summary>
        /// The simulator flag of the licensed edition: recordings and trips made while it is set
        /// count as test data.
        /// </summary>
        public bool IsTestMode { get; set; }

        /// <summary>
        /// The protocol the vehicle was found on (Automatic while not connected).
        /// </summary>
        public CommunicationProtocol CommunicationProtocol
        {
            get { return protocol; }
        }

        /// <summary>
        /// True on the ISO 15765-4 (CAN) protocols.
        /// </summary>
        public bool IsCANCommunication
        {
            get { return IsCANProtocol(protocol); }
        }

        /// <summary>
        /// The connected vehicle's VIN, ECU name and protocol; null while not connected.
        /// </summary>
        public VehicleIdentifier? VehicleIdentification
        {
            get { return vehicleIdentification; }
        }

        public UnitSystem UnitSystem
        {
            get { return unitSystem; }
            set
            {
                if (unitSystem != value)
                {
                    unitSystem = value;
                    OnUnitSystemChanged(new UnitSystemChangedEventArgs(value));
                }
            }
        }

        /// <summary>
        /// The advanced communication settings (initialization commands, blacklist...).
        /// </summary>
        public CommunicationSettings CommunicationSettings { get; set; }

        /// <summary>
        /// The Wi-Fi adapter an automatic detection tries first.
        /// </summary>
        public WifiSettings WifiSettings { get; set; }

        /// <summary>
        /// The ECU (its reply address) requests go to; empty for all.
        /// </summary>
        public string ActiveECU { get; set; }

        /// <summary>
        /// Ask (ECUSelectionRequired) which ECU to use whenever several answer.
        /// </summary>
        public bool PromptForECU { get; set; }

        /// <summary>
        /// Append the number of ECUs that support a PID to its request, so the adapter returns as
        /// soon as they have all answered.
        /// </summary>
        public bool SendExpectedNumberOfResponses { get; set; }

        /// <summary>
        /// Request PIDs the vehicle did not list as supported.
        /// </summary>
        public bool AttemptReadingUnsupportedPids { get; set; }

        /// <summary>
        /// The user's corrections of PID values; applied while CalibrationEnabled.
        /// </summary>
        public PIDCalibrationTable CalibrationTable { get; set; }

        public bool CalibrationEnabled { get; set; }

        /// <summary>
        /// The vehicle's supported PIDs, by number.
        /// </summary>
        public PIDPool PIDPool { get; private set; }

        /// <summary>
        /// True when the adapter reports the battery voltage (ATRV).
        /// </summary>
        public bool SupportsBatteryVoltage
        {
            get { return connectionStatus != ConnectionStatus.NotConnected && batteryVoltageReply != null; }
        }

        /// <summary>
        /// While set, every PID response read is kept for SaveRecordedData.
        /// </summary>
        public bool RecordData
        {
            get { return recordData; }
            set
            {
                if (value && !recordData)
                {
                    recordedData = new RecordedData(vehicleIdentification.HasValue ? vehicleIdentification.Value.VIN : string.Empty);
                }
                recordData = value;
            }
        }

        #endregion

        #region Connection

        /// <summary>
        /// Connects to the adapter and the vehicle. A serial, Wi-Fi or USB connection is supported.
        /// Throws when the adapter or the vehicle does not answer, or a ConnectionDebugMessage
        /// handler cancels (OperationCanceledException); the scan tool is then disconnected.
        /// </summary>
        public void Connect(ConnectionSettings settings, CommunicationProtocol defaultProtocol)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            lock (connectLock)
            {
                Disconnect();
                connecting = true;
                try
                {
                    SetConnectionStatus(ConnectionStatus.Connecting);
                    Comment(WelmeBex.Resources.General.Strings.ConnectingText + " " + settings.Describe());
                    elm = new ElmConnection(CreateLink(settings));
                    elm.Transaction = OnTransaction;
                    try
                    {
                        elm.Open(ConnectTimeout);
                    }
                    catch (AggregateException ex)
                    {
                        throw ex.InnerException;
                    }

                    InitializeInterface(defaultProtocol);
                    SetConnectionStatus(ConnectionStatus.ConnectedToInterface);

                    Comment(WelmeBex.Resources.General.Strings.ConnectingToECUText);
                    ConnectToVehicle();
                    connecting = false;
                    SetConnectionStatus(ConnectionStatus.ConnectedToECU);
                }
                catch
                {
                    CloseConnection();
                    throw;
                }
                finally
                {
                    connecting = false;
                }
            }
        }

        /// <summary>
        /// Ends the connection (nothing happens when not connected). The listeners hear of it
        /// after the command lock is released, as they may wait on the UI thread.
        /// </summary>
        public void Disconnect()
        {
            lock (commandLock)
            {
                if (elm == null && connectionStatus == ConnectionStatus.NotConnected)
                {
                    return;
                }
            }
            CloseConnection();
        }

        private void CloseConnection()
        {
            lock (commandLock)
            {
                if (elm != null)
                {
                    try
                    {
                        elm.Dispose();
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                    elm = null;
                }
                protocol = CommunicationProtocol.Automatic;
                activeHeader = string.Empty;
                vehicleIdentification = null;
                supportedPIDsByECU = new List<SupportedPIDs>();
                disabledRequests.Clear();
                batteryVoltageReply = null;
                foreach (PID pid in CustomPIDs.Instance.All)
                {
                    ((CalculatedPID)pid).Reset();
                }
            }
            SetConnectionStatus(ConnectionStatus.NotConnected);
        }

        private static DeviceConnection CreateLink(ConnectionSettings settings)
        {
            Events.EventSource events = new Events.EventSource(new SessionLogging.Session());
            CommSettings serial = settings as CommSettings;
            if (serial != null)
            {
                Serial.Ports.SerialPortConnection link = new Serial.Ports.SerialPortConnection(events);
                link.PrepareTarget(new Serial.Ports.SerialPortSettings(serial.ComPort, serial.BaudRate));
                return link;
            }
            WifiSettings wifi = settings as WifiSettings;
            if (wifi != null)
            {
                Discovery.DeviceScanner link = new Discovery.DeviceScanner(events);
                link.PrepareTarget(new Discovery.IpEndpoint(wifi.IPAddress, wifi.Port));
                return link;
            }
            UsbConnectionSettings usb = settings as UsbConnectionSettings;
            if (usb != null)
            {
                return new FtdiComm.FtdiConnection(events, usb.Device.SerialNumber, CommSettings.DefaultBaudRate);
            }
            throw new NotSupportedException(settings.Describe());
        }

        /// <summary>
        /// ATZ resets the adapter to its defaults (echo, line feeds and spaces on, headers off);
        /// then echo and line feeds go off, headers on, the protocol is chosen and the user's own
        /// initialization commands are sent.
        /// </summary>
        private void InitializeInterface(CommunicationProtocol defaultProtocol)
        {
            string identity = string.Join(" ", ElmResponseParser.GetLines(Send("ATZ", ResetTimeout), "ATZ"));
            if (identity.Length == 0)
            {
                throw new IOException(WelmeBex.Resources.General.Strings.NoDeviceText);
            }
            Comment(identity);
            SendCommand("ATE0");
            SendCommand("ATL0");
            SendCommand("ATH1");
            SendCommand("ATSP" + ToElmProtocolNumber(defaultProtocol));
            if (CommunicationSettings.ResponseWaitTime != ResponseWaitTime.Default)
            {
                SendCommand("ATST" + ((int)CommunicationSettings.ResponseWaitTime / 4).ToString("X2", CultureInfo.InvariantCulture));
            }
            foreach (string command in CommunicationSettings.InterfaceInitializationCommands)
            {
                if (!string.IsNullOrEmpty(command.Trim()))
                {
                    Comment(command);
                    Send(command.Trim(), RequestTimeout);
                }
            }
            string voltage = ElmResponseParser.GetLines(Send("ATRV", ShortTimeout), "ATRV").FirstOrDefault();
            batteryVoltageReply = voltage != null && voltage.EndsWith("V", StringComparison.OrdinalIgnoreCase) ? voltage : null;
        }

        /// <summary>
        /// 0100 wakes the vehicle's bus (the adapter searches when the protocol is automatic) and
        /// lists the PIDs 01-20 each ECU supports; ATDPN then names the protocol found.
        /// </summary>
        private void ConnectToVehicle()
        {
            string reply = Send("0100", SearchTimeout);
            protocol = ReadProtocol();
            List<ObdMessage> messages = ElmResponseParser.Parse(reply, "0100", IsCANCommunication, true);
            if (!messages.Any(message => IsReply(message, 0x01, 0x00)))
            {
                throw new IOException(WelmeBex.Resources.General.Strings.ConnectionFailedText);
            }
            Comment(GetCommunicationProtocolDescription(protocol));
            supportedPIDsByECU = ScanSupportedPIDs(messages);
            SelectECU();
            string vin = CommunicationSettings.DisableMode09 ? string.Empty : SafeRead(ReadVIN);
            vehicleIdentification = new VehicleIdentifier(vin, string.Empty, GetCommunicationProtocolDescription(protocol), null, null);
            if (recordData)
            {
                recordedData = new RecordedData(vin);
            }
        }

        /// <summary>
        /// When several ECUs answer, requests go to the chosen one: ActiveECU when it answered,
        /// else the one an ECUSelectionRequired handler picks (the ECUs are named by their mode 09
        /// ECU name, else by their address). When one answers, it is the active one.
        /// </summary>
        private void SelectECU()
        {
            if (supportedPIDsByECU.Count < 2)
            {
                ActiveECU = supportedPIDsByECU.Select(item => item.ECU).FirstOrDefault() ?? string.Empty;
                return;
            }
            string ecu = supportedPIDsByECU.Any(item => item.ECU == ActiveECU) ? ActiveECU : string.Empty;
            if (ecu.Length == 0 || PromptForECU)
            {
                ActiveECU = string.Empty;
                IEnumerable<ECUValueString> names = CommunicationSettings.DisableMode09 ? new ECUValueString[0] : ReadInfoValues(0x0A, data => new List<string> { VehicleInformation.DecodeText(data) });
                foreach (ECUValueString name in names)
                {
                    SupportedPIDs list = supportedPIDsByECU.FirstOrDefault(item => item.ECU == name.ECU);
                    if (list != null)
                    {
                        list.ECUName = name.Value;
                    }
                }
                SelectedECUEventArgs args = new SelectedECUEventArgs(supportedPIDsByECU, ecu);
                EventHandler<SelectedECUEventArgs> handler = ECUSelectionRequired;
                if (handler != null)
                {
                    handler(this, args);
                    ecu = args.ActiveECU ?? string.Empty;
                }
            }
            ActiveECU = ecu;
            if (ecu.Length > 0 && IsCANCommunication)
            {
                SetHeader(GetRequestHeader(ecu));
            }
        }

        private CommunicationProtocol ReadProtocol()
        {
            string number = ElmResponseParser.GetLines(Send("ATDPN", ShortTimeout), "ATDPN").FirstOrDefault() ?? string.Empty;
            number = number.TrimStart('A', 'a');
            int value;
            if (!int.TryParse(number, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) || !Enum.IsDefined(typeof(CommunicationProtocol), value))
            {
                return CommunicationProtocol.Automatic;
            }
            return (CommunicationProtocol)value;
        }

        /// <summary>
        /// The PIDs each ECU supports: the bitmaps of PID 00, then of 20, 40... as long as the
        /// last PID of a bitmap (which stands for the next one) is set.
        /// </summary>
        private List<SupportedPIDs> ScanSupportedPIDs(List<ObdMessage> firstReplies)
        {
            Dictionary<string, SupportedPIDs> byECU = new Dictionary<string, SupportedPIDs>();
            List<ObdMessage> replies = firstReplies;
            for (int range = 0x00; range <= 0xE0; range += 0x20)
            {
                if (range > 0)
                {
                    bool anyWantsMore = byECU.Values.Any(list => list.Any(pid => pid.Number == range));
                    if (!anyWantsMore)
                    {
                        break;
                    }
                    replies = SafeRead(() => Request("01" + range.ToString("X2", CultureInfo.InvariantCulture))) ?? new List<ObdMessage>();
                }
                foreach (ObdMessage message in replies.Where(m => IsReply(m, 0x01, range)))
                {
                    SupportedPIDs list;
                    if (!byECU.TryGetValue(message.Ecu, out list))
                    {
                        list = new SupportedPIDs(message.Ecu, message.Ecu);
                        byECU[message.Ecu] = list;
                    }
                    foreach (int number in SupportedPIDsDecoder.Decode(message.Data.Skip(2).ToArray(), range))
                    {
                        SAEPID pid = PID.SAE.Find(number);
                        if (pid != null && !list.Contains(pid))
                        {
                            list.Add(pid);
                        }
                    }
                }
            }
            return byECU.Values.ToList();
        }

        /// <summary>
        /// Reads the PIDs each ECU supports again.
        /// </summary>
        public void ScanForSupportedPids()
        {
            lock (commandLock)
            {
                EnsureConnected();
                supportedPIDsByECU = ScanSupportedPIDs(Request("0100"));
            }
        }

        /// <summary>
        /// The header a request to the ECU with this reply address goes out with: an 11-bit CAN
        /// ECU answering on 7E8-7EF listens on 7E0-7E7; a 29-bit one (18DAF1xx) on 18DAxxF1.
        /// </summary>
        internal static string GetRequestHeader(string ecu)
        {
            if (ecu.Length == 3)
            {
                return (int.Parse(ecu, NumberStyles.HexNumber, CultureInfo.InvariantCulture) - 8).ToString("X3", CultureInfo.InvariantCulture);
            }
            if (ecu.Length == 8)
            {
                return "DA" + ecu.Substring(6, 2) + "F1";
            }
            return ecu;
        }

        private void SetHeader(string header)
        {
            header = header ?? string.Empty;
            if (header == activeHeader)
            {
                return;
            }
            SendCommand(header.Length == 0 ? "ATD" : "ATSH" + header);
            if (header.Length == 0)
            {
                SendCommand("ATE0");
                SendCommand("ATL0");
                SendCommand("ATH1");
                SendCommand("ATSP" + ToElmProtocolNumber(protocol));
            }
            activeHeader = header;
        }

        /// <summary>
        /// The ELM327 protocol number of a protocol ("0" automatic, "1"-"9", "A"-"C").
        /// </summary>
        internal static string ToElmProtocolNumber(CommunicationProtocol protocol)
        {
            int number = (int)protocol;
            return number <= 0x0C ? number.ToString("X", CultureInfo.InvariantCulture) : "0";
        }

        internal static bool IsCANProtocol(CommunicationProtocol protocol)
        {
            return protocol >= CommunicationProtocol.ISO15765_4CAN_11_500 && protocol <= CommunicationProtocol.USER2_CAN
                || protocol == CommunicationProtocol.MS_CAN_11 || protocol == CommunicationProtocol.MS_CAN_29;
        }

        /// <summary>
        /// Sends a request now and then while connected, so the vehicle's bus and the adapter do
        /// not fall asleep. Without force only after KeepAliveIdleTime of silence.
        /// </summary>
        public void KeepAlive(bool force)
        {
            if (!Monitor.TryEnter(commandLock))
            {
                return;
            }
            try
            {
                // Also while the connection waits for the user's ECU choice.
                bool vehicleAnswered = Connected || connecting && protocol != CommunicationProtocol.Automatic;
                if (elm != null && vehicleAnswered && (force || (DateTime.Now - lastRequestTime).TotalMilliseconds >= KeepAliveIdleTime))
                {
                    SafeRead(() => Request("0100"));
                }
            }
            finally
            {
                Monitor.Exit(commandLock);
            }
        }

        #endregion

        #region Adapter

        /// <summary>
        /// Sends a request typed by the user (an AT command or OBD request) and returns the
        /// adapter's reply lines. Blacklisted requests are not sent.
        /// </summary>
        public string ReadData(string request)
        {
            return ReadData(request, null);
        }

        /// <summary>
        /// As ReadData(request), sent with the given header (module) instead of the current one.
        /// </summary>
        public string ReadData(string request, string module)
        {
            lock (commandLock)
            {
                if (elm == null)
                {
                    throw new InvalidOperationException(WelmeBex.Resources.General.Strings.NotConnectedText);
                }
                if (CommunicationSettings.IsBlacklisted(request))
                {
                    return string.Empty;
                }
                string previousHeader = activeHeader;
                if (!string.IsNullOrEmpty(module))
                {
                    SetHeader(module);
                }
                try
                {
                    string reply = Send(request.Trim(), SearchTimeout);
                    return string.Join(Environment.NewLine, ElmResponseParser.GetLines(reply, request));
                }
                finally
                {
                    if (!string.IsNullOrEmpty(module) && !CommunicationSettings.FreezeHeaders)
                    {
                        SetHeader(previousHeader);
                    }
                }
            }
        }

        /// <summary>
        /// The adapter's name and firmware (ATI), description (AT@1) and identifier (AT@2).
        /// </summary>
        public DeviceInformation ReadDeviceInformation()
        {
            lock (commandLock)
            {
                if (elm == null)
                {
                    throw new InvalidOperationException(WelmeBex.Resources.General.Strings.NotConnectedText);
                }
                string identity = ReadAdapterLine("ATI");
                int space = identity.LastIndexOf(' ');
                string name = space > 0 ? identity.Substring(0, space) : identity;
                string firmware = space > 0 ? identity.Substring(space + 1) : string.Empty;
                return new DeviceInformation(name, firmware, ReadAdapterLine("AT@1"), ReadAdapterLine("AT@2"), ReadAdapterLine("STMFR"));
            }
        }

        /// <summary>
        /// The battery voltage the adapter measures (ATRV), or NaN.
        /// </summary>
        public double ReadBatteryVoltage()
        {
            lock (commandLock)
            {
                string reply = elm == null ? string.Empty : ReadAdapterLine("ATRV");
                double voltage;
                return double.TryParse(reply.TrimEnd('V', 'v'), NumberStyles.Float, CultureInfo.InvariantCulture, out voltage) ? voltage : double.NaN;
            }
        }

        /// <summary>
        /// The ELM327 power options as the adapter holds them (parameter 0E of the ATPPS summary;
        /// the default when the adapter does not list it).
        /// </summary>
        public ELMPowerSaveSettings ReadELMPowerSaveSettings()
        {
            lock (commandLock)
            {
                string summary = string.Join(" ", ElmResponseParser.GetLines(Send("ATPPS", ShortTimeout), "ATPPS"));
                int index = summary.IndexOf("0E:", StringComparison.OrdinalIgnoreCase);
                byte register;
                if (index < 0 || index + 5 > summary.Length
                    || !byte.TryParse(summary.Substring(index + 3, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out register))
                {
                    register = ELMPowerSaveSettings.DefaultRegister;
                }
                return new ELMPowerSaveSettings(register);
            }
        }

        /// <summary>
        /// Stores power options in the adapter; they take effect when it next resets.
        /// </summary>
        public void WritePowerSaveSettings(ELMPowerSaveSettings settings)
        {
            WriteAdapterCommands(settings.GetCommands());
        }

        public void WritePowerSaveSettings(STNPowerSaveSettings settings)
        {
            WriteAdapterCommands(settings.GetCommands());
        }

        private void WriteAdapterCommands(string[] commands)
        {
            lock (commandLock)
            {
                foreach (string command in commands)
                {
                    SendCommand(command);
                }
            }
        }

        private string ReadAdapterLine(string command)
        {
            string line = ElmResponseParser.GetLines(Send(command, ShortTimeout), command).FirstOrDefault() ?? string.Empty;
            return line == "?" ? string.Empty : line;
        }

        public CommunicationProtocol GetCommunicationProtocol()
        {
            return protocol;
        }

        public static string GetCommunicationProtocolDescription(CommunicationProtocol protocol)
        {
            return WelmeBex.Resources.ResourceUtilities.GetDescription(protocol);
        }

        /// <summary>
        /// Sends an AT command that answers OK.
        /// </summary>
        private void SendCommand(string command)
        {
            string reply = Send(command, ShortTimeout);
            if (ElmResponseParser.GetLines(reply, command).Any(line => line == "?"))
            {
                throw new ElmException(command + ": ?");
            }
        }

        private string Send(string command, int timeout)
        {
            ElmConnection connection = elm;
            if (connection == null)
            {
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.NotConnectedText);
            }
            lastRequestTime = DateTime.Now;
            try
            {
                return connection.Send(command, timeout);
            }
            catch (IOException)
            {
                if (!connecting)
                {
                    ThreadPool.QueueUserWorkItem(state => Disconnect());
                }
                throw;
            }
        }

        /// <summary>
        /// Sends an OBD request and returns the messages of the reply. The reply "NO DATA" gives
        /// none.
        /// </summary>
        private List<ObdMessage> Request(string request)
        {
            string reply = Send(request, connecting ? SearchTimeout : RequestTimeout);
            return ElmResponseParser.Parse(reply, request, IsCANCommunication, true);
        }

        /// <summary>
        /// Runs a read and gives null (the default) when the vehicle rejects it.
        /// </summary>
        private static T SafeRead<T>(Func<T> read)
        {
            try
            {
                return read();
            }
            catch (ElmException)
            {
                return default(T);
            }
            catch (TimeoutException)
            {
                return default(T);
            }
        }

        private void EnsureConnected()
        {
            if (!Connected && !connecting)
            {
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.NotConnectedText);
            }
        }

        /// <summary>
        /// True for a positive reply to the service (mode + 0x40) whose next byte is the given PID
        /// (or info type, MID...).
        /// </summary>
        private static bool IsReply(ObdMessage message, int service, int pid)
        {
            return message.Data.Length >= 2 && message.Data[0] == service + 0x40 && message.Data[1] == pid;
        }

        private static bool IsReply(ObdMessage message, int service)
        {
            return message.Data.Length >= 1 && message.Data[0] == service + 0x40;
        }

        /// <summary>
        /// Only the chosen ECU's replies count when one is chosen.
        /// </summary>
        private IEnumerable<ObdMessage> FromActiveECU(IEnumerable<ObdMessage> messages)
        {
            return string.IsNullOrEmpty(ActiveECU) ? messages : messages.Where(message => message.Ecu == ActiveECU || message.Ecu.Length == 0);
        }

        #endregion

        #region Event raising

        private void SetConnectionStatus(ConnectionStatus status)
        {
            if (connectionStatus == status)
            {
                return;
            }
            connectionStatus = status;
            EventHandler<ConnectionStatusChangedEventArgs> handler = ConnectionStatusChanged;
            if (handler != null)
            {
                handler(this, new ConnectionStatusChangedEventArgs(status));
            }
        }

        /// <summary>
        /// Tells the connection's listeners what happens; throws OperationCanceledException when
        /// one of them cancels.
        /// </summary>
        private void Comment(string message)
        {
            LogMessage(message);
            ConnectingEventArgs args = new ConnectingEventArgs(message, MessageDebugLevel.Comment);
            EventHandler<ConnectingEventArgs> handler = ConnectionDebugMessageAvailable;
            if (handler != null)
            {
                handler(this, args);
            }
            if (args.Cancel)
            {
                throw new OperationCanceledException();
            }
        }

        private void OnTransaction(string sent, string received, DateTime sentTime)
        {
            string reply = received == null ? null : string.Join(" | ", ElmResponseParser.GetLines(received, null));
            if (debugLogger != null)
            {
                debugLogger.AddDebugMessage(new CommunicationDebugMessage(sent, reply, received != null, sentTime, DateTime.Now));
            }
            EventHandler<DataTransactionEventArgs> handler = DataTransactionOccurred;
            if (handler != null)
            {
                handler(this, new DataTransactionEventArgs(sent, reply, sentTime, sent.StartsWith("AT", StringComparison.OrdinalIgnoreCase) ? MessageDebugLevel.Detailed : MessageDebugLevel.Normal, connecting));
            }
        }

        protected void OnUnitSystemChanged(UnitSystemChangedEventArgs e)
        {
            EventHandler<UnitSystemChangedEventArgs> handler = UnitSystemChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void LogMessage(string message)
        {
            if (debugLogger != null)
            {
                debugLogger.AddDebugMessage(message);
            }
        }

        private void LogException(Exception ex)
        {
            if (debugLogger != null)
            {
                debugLogger.AddDebugException(ex);
            }
        }

        #endregion
    }
}
