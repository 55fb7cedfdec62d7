using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using WelmeBex.OBD2.Elm327;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The reads of the SAE J1979 services.
    /// </summary>
    public partial class ScanTool
    {
        #region PIDs

        /// <summary>
        /// Reads a PID: one response for each ECU that answered (only the chosen ECU's when one is
        /// chosen). Calculated values, PIDs the vehicle does not support (unless
        /// AttemptReadingUnsupportedPids), blacklisted and disabled requests give no response.
        /// </summary>
        public PIDResult ReadPID(PID pid)
        {
            if (pid == null)
            {
                throw new ArgumentNullException("pid");
            }
            PIDResult result = new PIDResult(pid);
            if (pid.IsCalculated || string.IsNullOrEmpty(pid.RequestData))
            {
                return result;
            }
            lock (commandLock)
            {
                EnsureConnected();
                if (!AttemptReadingUnsupportedPids && pid is SAEPID && !GetSupportedPIDs().Contains(pid))
                {
                    return result;
                }
                string request = pid.RequestData;
                if (CommunicationSettings.IsBlacklisted(request) || disabledRequests.Contains(request))
                {
                    return result;
                }
                if (SendExpectedNumberOfResponses && pid is SAEPID)
                {
                    int expected = supportedPIDsByECU.Count(list => list.Contains(pid));
                    if (expected > 0 && expected < 10 && string.IsNullOrEmpty(ActiveECU))
                    {
                        request += expected.ToString(CultureInfo.InvariantCulture);
                    }
                }

                string previousHeader = activeHeader;
                bool ownHeader = !string.IsNullOrEmpty(pid.Module) && !CommunicationSettings.FreezeHeaders;
                if (ownHeader)
                {
                    SetHeader(pid.Module);
                }
                DateTime started = DateTime.Now;
                List<ObdMessage> messages;
                try
                {
                    messages = Request(request);
                }
                finally
                {
                    if (ownHeader)
                    {
                        SetHeader(previousHeader);
                    }
                }
                double responseTime = (DateTime.Now - started).TotalMilliseconds;

                int service = PID.ParseHex(pid.Mode);
                byte[] echo = ElmResponseParser.ParseHexBytes(pid.Identifier);
                foreach (ObdMessage message in FromActiveECU(messages))
                {
                    if (!IsReply(message, service) || message.Data.Length < 1 + echo.Length || !message.Data.Skip(1).Take(echo.Length).SequenceEqual(echo))
                    {
                        continue;
                    }
                    result.Add(CreateResponse(pid, message.Data.Skip(1 + echo.Length).ToArray(), message.Ecu, responseTime));
                }
                if (result.Count == 0 && CommunicationSettings.AutomaticallyDisableUnsupportedRequests && !(pid is SAEPID))
                {
                    disabledRequests.Add(pid.RequestData);
                }
            }
            return result;
        }

        private PIDResponse CreateResponse(PID pid, byte[] data, string ecu, double responseTime)
        {
            PIDResponse response = pid.CreateResponse(data, ecu, DateTime.Now);
            PIDCalibrationTable table = CalibrationTable;
            if (CalibrationEnabled && table != null)
            {
                response.Calibrate(table.Apply(pid, response.Value));
            }
            response.UnitSystem = unitSystem;
            response.ResponseTime = responseTime;
            if (recordData && recordedData != null)
            {
                recordedData.Add(response);
            }
            return response;
        }

        /// <summary>
        /// The SAE PIDs the vehicle supports (of every ECU, or of the chosen one).
        /// </summary>
        public PID[] GetSupportedPIDs()
        {
            IEnumerable<SupportedPIDs> lists = supportedPIDsByECU;
            if (!string.IsNullOrEmpty(ActiveECU) && lists.Any(list => list.ECU == ActiveECU))
            {
                lists = lists.Where(list => list.ECU == ActiveECU);
            }
            return lists.SelectMany(list => list).Distinct().OrderBy(pid => pid.Number).ToArray();
        }

        public PID[] GetSupportedNumericPIDs()
        {
            return GetSupportedPIDs().Where(pid => pid.IsNumeric).ToArray();
        }

        /// <summary>
        /// Every known PID whose value is a number.
        /// </summary>
        public PID[] GetNumericPIDs()
        {
            return PID.AllPIDs.Where(pid => pid.IsNumeric).ToArray();
        }

        public PID[] GetAllPIDs()
        {
            return PID.AllPIDs;
        }

        /// <summary>
        /// The supported PIDs of each ECU that answered.
        /// </summary>
        public IList<SupportedPIDs> GetSupportedPIDsByECU()
        {
            return supportedPIDsByECU.ToArray();
        }

        public Units GetUnits(PID pid)
        {
            return pid == null ? Units.Empty : pid.Units;
        }

        /// <summary>
        /// True for the PIDs that list supported PIDs (00, 20, 40... of mode 01).
        /// </summary>
        public static bool IsSupportedParameterPID(PID pid)
        {
            return pid is SAEPID && pid.Number % 0x20 == 0;
        }

        /// <summary>
        /// True when the engine turns (engine speed above 0).
        /// </summary>
        public bool IsEngineRunning()
        {
            if (!Connected)
            {
                return false;
            }
            PIDResponse response = ReadPID(PID.SAE.EngineRPM).Response;
            return response != null && response.Value > 0;
        }

        #endregion

        #region Diagnostics

        /// <summary>
        /// The readiness of the emission monitors (mode 01 PID 01). With several ECUs the MIL is on
        /// when any ECU has it on, the code counts add up, and a monitor is supported (or
        /// incomplete) when any ECU says so.
        /// </summary>
        public MonitorStatusInfo ReadMonitorStatus()
        {
            PIDResult result = ReadPID(PID.SAE.MonitorStatus);
            if (result.Count == 0)
            {
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.MonitorStatusNotAvailableErrorMessage);
            }
            byte[] combined = new byte[4];
            int codes = 0;
            foreach (PIDResponse response in result)
            {
                byte[] data = response.Data;
                if (data.Length < 4)
                {
                    continue;
                }
                combined[0] |= (byte)(data[0] & 0x80);
                codes += data[0] & 0x7F;
                for (int index = 1; index < 4; index++)
                {
                    combined[index] |= data[index];
                }
            }
            combined[0] |= (byte)Math.Min(codes, 0x7F);
            return new MonitorStatusInfo(combined);
        }

        /// <summary>
        /// The stored (mode 03), pending (mode 07) and permanent (mode 0A) trouble codes. On CAN
        /// each reply starts with the number of codes; on the older protocols each message holds
        /// three codes, padded with 00 00.
        /// </summary>
        public TroubleCodes ReadTroubleCodes()
        {
            lock (commandLock)
            {
                EnsureConnected();
                List<TroubleCode> codes = new List<TroubleCode>();
                codes.AddRange(ReadCodes(0x03, TroubleCodeStatus.Stored, false));
                codes.AddRange(ReadCodes(0x07, TroubleCodeStatus.Pending, true));
                codes.AddRange(ReadCodes(0x0A, TroubleCodeStatus.Permanent, true));
                return new TroubleCodes(codes);
            }
        }

        private IEnumerable<TroubleCode> ReadCodes(int service, TroubleCodeStatus status, bool optional)
        {
            string request = service.ToString("X2", CultureInfo.InvariantCulture);
            List<ObdMessage> messages = optional ? SafeRead(() => Request(request)) : Request(request);
            List<TroubleCode> codes = new List<TroubleCode>();
            foreach (ObdMessage message in FromActiveECU(messages ?? new List<ObdMessage>()).Where(m => IsReply(m, service)))
            {
                byte[] data = message.Data.Skip(IsCANCommunication ? 2 : 1).ToArray();
                foreach (TroubleCode code in TroubleCode.FromBytes(data, status, message.Ecu))
                {
                    if (!codes.Any(known => known.Code == code.Code && known.ECU == code.ECU))
                    {
                        codes.Add(code);
                    }
                }
            }
            return codes;
        }

        /// <summary>
        /// Clears the trouble codes, freeze frames and monitor results (mode 04).
        /// </summary>
        public void ClearTroubleCodes()
        {
            lock (commandLock)
            {
                EnsureConnected();
                List<ObdMessage> messages = Request("04");
                if (!messages.Any(message => IsReply(message, 0x04)))
                {
                    throw new InvalidOperationException(WelmeBex.Resources.General.Strings.ConnectionFailedText);
                }
            }
        }

        /// <summary>
        /// Freeze frame 0 (mode 02): the code that caused it (PID 02) and every PID the frame
        /// lists as supported (PIDs 00, 20, 40...). Empty when the ECU stored no frame.
        /// </summary>
        public FreezeFrame ReadFreezeFrame()
        {
            lock (commandLock)
            {
                EnsureConnected();
                List<PIDResponse> data = new List<PIDResponse>();
                List<int> supported = new List<int>();
                for (int range = 0x00; range <= 0xE0; range += 0x20)
                {
                    if (range > 0 && !supported.Contains(range))
                    {
                        break;
                    }
                    List<ObdMessage> bitmap = SafeRead(() => Request("02" + range.ToString("X2", CultureInfo.InvariantCulture) + "00")) ?? new List<ObdMessage>();
                    ObdMessage reply = FromActiveECU(bitmap).FirstOrDefault(message => IsReply(message, 0x02, range) && message.Data.Length >= 7);
                    if (reply == null)
                    {
                        break;
                    }
                    supported.AddRange(SupportedPIDsDecoder.Decode(reply.Data.Skip(3).ToArray(), range));
                }
                foreach (int number in new[] { 0x02 }.Concat(supported.Where(n => n != 0x02 && n % 0x20 != 0)))
                {
                    SAEPID pid = PID.SAE.Find(number);
                    if (pid == null)
                    {
                        continue;
                    }
                    string request = "02" + pid.Identifier + "00";
                    List<ObdMessage> messages = SafeRead(() => Request(request)) ?? new List<ObdMessage>();
                    ObdMessage message = FromActiveECU(messages).FirstOrDefault(m => IsReply(m, 0x02, number) && m.Data.Length > 3);
                    if (message == null)
                    {
                        continue;
                    }
                    byte[] bytes = message.Data.Skip(3).ToArray();
                    if (number == 0x02 && bytes.All(b => b == 0))
                    {
                        return new FreezeFrame(null);
                    }
                    data.Add(CreateResponse(pid, bytes, message.Ecu, 0));
                }
                return new FreezeFrame(data);
            }
        }

        /// <summary>
        /// Oxygen sensor monitoring (mode 05): for each sensor of PID 13 and each test 01-0A,
        /// "05 TID sensor". Not offered on CAN, where the results come with mode 06.
        /// </summary>
        public Service05Results ReadService05Results()
        {
            lock (commandLock)
            {
                EnsureConnected();
                PIDResponse present = IsCANCommunication ? null : ReadPID(PID.SAE.OxygenSensorsPresent).Response;
                Service05Results results = new Service05Results(present == null || present.Data.Length == 0
                    ? new List<OxygenSensorLocation>() : OxygenSensorLocation.FromSensorsPresent(present.Data[0]));
                foreach (OxygenSensorLocation sensor in results.AvailableSensors)
                {
                    for (int tid = 1; tid <= Service05Results.TestCount; tid++)
                    {
                        string request = string.Format(CultureInfo.InvariantCulture, "05{0:X2}{1:X2}", tid, sensor.Number);
                        List<ObdMessage> messages = SafeRead(() => Request(request)) ?? new List<ObdMessage>();
                        foreach (ObdMessage message in FromActiveECU(messages).Where(m => IsReply(m, 0x05, tid)))
                        {
                            results.AddResult(message.Data.Skip(1).ToArray(), message.Ecu);
                        }
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// On-board monitoring test results (mode 06): the supported MIDs (CAN) or TIDs are read
        /// from the bitmaps 00, 20, 40..., then each one.
        /// </summary>
        public Service06Results ReadService06Results()
        {
            lock (commandLock)
            {
                EnsureConnected();
                Service06Results results = new Service06Results();
                Dictionary<string, List<int>> supported = new Dictionary<string, List<int>>();
                for (int range = 0x00; range <= 0xE0; range += 0x20)
                {
                    if (range > 0 && !supported.Values.Any(list => list.Contains(range)))
                    {
                        break;
                    }
                    List<ObdMessage> messages = SafeRead(() => Request("06" + range.ToString("X2", CultureInfo.InvariantCulture))) ?? new List<ObdMessage>();
                    foreach (ObdMessage message in FromActiveECU(messages).Where(m => IsReply(m, 0x06, range) && m.Data.Length >= 6))
                    {
                        List<int> list;
                        if (!supported.TryGetValue(message.Ecu, out list))
                        {
                            supported[message.Ecu] = list = new List<int>();
                        }
                        list.AddRange(SupportedPIDsDecoder.Decode(message.Data.Skip(2).ToArray(), range));
                    }
                }
                foreach (int id in supported.Values.SelectMany(list => list).Where(n => n % 0x20 != 0).Distinct().OrderBy(n => n))
                {
                    List<ObdMessage> messages = SafeRead(() => Request("06" + id.ToString("X2", CultureInfo.InvariantCulture))) ?? new List<ObdMessage>();
                    foreach (ObdMessage message in FromActiveECU(messages).Where(m => IsReply(m, 0x06, id)))
                    {
                        if (IsCANCommunication)
                        {
                            results.AddCANResult(message.Data.Skip(1).ToArray(), message.Ecu);
                        }
                        else
                        {
                            results.AddResult(message.Data.Skip(1).ToArray(), message.Ecu);
                        }
                    }
                }
                return results;
            }
        }

        /// <summary>
        /// The vehicle information (mode 09: VIN, calibration IDs and verification numbers, ECU
        /// names) and the in-use performance tracking counters.
        /// </summary>
        public Service09Results ReadService09Results()
        {
            lock (commandLock)
            {
                EnsureConnected();
                VehicleInformation information = new VehicleInformation(
                    SafeRead(ReadVIN),
                    ReadInfoValues(0x04, data => VehicleInformation.DecodeTexts(data, 16)),
                    ReadInfoValues(0x06, VehicleInformation.DecodeVerificationNumbers),
                    ReadInfoValues(0x0A, data => new List<string> { VehicleInformation.DecodeText(data) }));
                InPerformanceTrackingCounters counters = new InPerformanceTrackingCounters();
                foreach (KeyValuePair<string, byte[]> item in ReadInfoType(0x08))
                {
                    counters.Add(item.Value, item.Key, false);
                }
                if (counters.Count == 0)
                {
                    foreach (KeyValuePair<string, byte[]> item in ReadInfoType(0x0B))
                    {
                        counters.Add(item.Value, item.Key, true);
                    }
                }
                return new Service09Results(information, counters);
            }
        }

        /// <summary>
        /// The vehicle identification number (mode 09 info type 02).
        /// </summary>
        public string ReadVINNumber()
        {
            lock (commandLock)
            {
                EnsureConnected();
                return ReadVIN();
            }
        }

        private string ReadVIN()
        {
            foreach (KeyValuePair<string, byte[]> item in ReadInfoType(0x02))
            {
                string vin = VehicleInformation.DecodeText(item.Value);
                if (vin.Length > 0)
                {
                    return vin;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// What identifies the connected vehicle, with its ECU name, calibration IDs and
        /// verification numbers read now; null while not connected.
        /// </summary>
        public VehicleIdentifier? GetFingerPrint()
        {
            if (!Connected)
            {
                return null;
            }
            lock (commandLock)
            {
                string vin = vehicleIdentification.HasValue ? vehicleIdentification.Value.VIN : SafeRead(ReadVIN);
                List<ECUValueString> names = ReadInfoValues(0x0A, data => new List<string> { VehicleInformation.DecodeText(data) });
                return new VehicleIdentifier(vin, names.Select(name => name.Value).FirstOrDefault() ?? string.Empty,
                    GetCommunicationProtocolDescription(protocol),
                    ReadInfoValues(0x04, data => VehicleInformation.DecodeTexts(data, 16)).Select(value => value.Value),
                    ReadInfoValues(0x06, VehicleInformation.DecodeVerificationNumbers).Select(value => value.Value));
            }
        }

        private List<ECUValueString> ReadInfoValues(int infoType, Func<byte[], List<string>> decode)
        {
            List<ECUValueString> values = new List<ECUValueString>();
            foreach (KeyValuePair<string, byte[]> item in ReadInfoType(infoType))
            {
                values.AddRange(decode(item.Value).Where(value => value.Length > 0).Select(value => new ECUValueString(item.Key, value)));
            }
            return values;
        }

        /// <summary>
        /// The data of one info type for each ECU. On CAN the reply is "49 type count data"; on
        /// the older protocols each message is "49 type number" and four data bytes, and the
        /// messages are joined in order.
        /// </summary>
        private List<KeyValuePair<string, byte[]>> ReadInfoType(int infoType)
        {
            string request = "09" + infoType.ToString("X2", CultureInfo.InvariantCulture);
            List<ObdMessage> messages = SafeRead(() => Request(request)) ?? new List<ObdMessage>();
            List<KeyValuePair<string, byte[]>> result = new List<KeyValuePair<string, byte[]>>();
            foreach (IGrouping<string, ObdMessage> ecu in FromActiveECU(messages).Where(m => IsReply(m, 0x09, infoType) && m.Data.Length > 2).GroupBy(m => m.Ecu))
            {
                byte[] data = IsCANCommunication
                    ? ecu.First().Data.Skip(3).ToArray()
                    : ecu.OrderBy(m => m.Data[2]).SelectMany(m => m.Data.Skip(3)).ToArray();
                result.Add(new KeyValuePair<string, byte[]>(ecu.Key, data));
            }
            return result;
        }

        #endregion

        #region Adapter search and recording

        /// <summary>
        /// Looks for the adapter: first on the serial ports (each opened in turn and asked ATI),
        /// then at the Wi-Fi address of WifiSettings. Returns the settings of the first adapter
        /// found, or null. The log receives each step (true for debug details); it may throw to
        /// stop the search.
        /// </summary>
        public ConnectionSettings AutoDetectComSettings(Action<string, bool> log)
        {
            if (Connected || elm != null)
            {
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.YouMustDisconnectBeforeConnectingNewAdapterText);
            }
            Adapters.StatusMessageHandler handler = (status, isDebug) => log(status, isDebug);
            Events.EventSource events = new Events.EventSource(new SessionLogging.Session());

            using (Serial.Ports.SerialPortConnection serial = new Serial.Ports.SerialPortConnection(events))
            {
                Serial.Ports.SerialPortSettings port = serial.Scan(handler, () => ProbeAdapter(serial), CancellationToken.None);
                if (port != null)
                {
                    return new CommSettings(port.PortName, port.BaudRate);
                }
            }

            WifiSettings wifi = WifiSettings ?? WifiSettings.Default;
            Discovery.IpEndpoint.Default = new Discovery.IpEndpoint(wifi.IPAddress, wifi.Port);
            using (Discovery.DeviceScanner scanner = new Discovery.DeviceScanner(events))
            {
                Discovery.IpEndpoint endpoint = scanner.ScanAsync(handler, () => ProbeAdapter(scanner)).GetAwaiter().GetResult();
                if (endpoint != null)
                {
                    return new WifiSettings(endpoint.Address, endpoint.Port);
                }
            }
            return null;
        }

        /// <summary>
        /// True when an ELM327-style adapter answers ATI on the open link.
        /// </summary>
        private static bool ProbeAdapter(Communication.DeviceConnection link)
        {
            try
            {
                link.SetTimeouts(ShortTimeout, ShortTimeout);
                System.IO.Stream write = link.GetWriteStream();
                System.IO.Stream read = link.GetReadStream();
                byte[] request = System.Text.Encoding.ASCII.GetBytes("ATI\r");
                write.Write(request, 0, request.Length);
                System.Text.StringBuilder reply = new System.Text.StringBuilder();
                byte[] buffer = new byte[64];
                DateTime deadline = DateTime.UtcNow.AddMilliseconds(ResetTimeout);
                while (DateTime.UtcNow < deadline && reply.ToString().IndexOf('>') < 0)
                {
                    int count = read.Read(buffer, 0, buffer.Length);
                    if (count <= 0)
                    {
                        break;
                    }
                    reply.Append(System.Text.Encoding.ASCII.GetString(buffer, 0, count));
                }
                return reply.ToString().IndexOf("ELM", StringComparison.OrdinalIgnoreCase) >= 0
                    || reply.ToString().IndexOf("STN", StringComparison.OrdinalIgnoreCase) >= 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the responses recorded since RecordData was set (a .tdl file, compressed when
        /// asked).
        /// </summary>
        public void SaveRecordedData(string fileName, bool compress)
        {
            RecordedData data = recordedData;
            if (data == null)
            {
                data = new RecordedData(vehicleIdentification.HasValue ? vehicleIdentification.Value.VIN : string.Empty);
            }
            data.Save(fileName, compress);
        }

        /// <summary>
        /// The USB (FTDI D2XX) adapters attached.
        /// </summary>
        public IList<UsbDevice> GetUsbDevices()
        {
            FtdiComm.FTDI ftdi = new FtdiComm.FTDI();
            uint count = 0;
            ftdi.GetNumberOfDevices(ref count);
            FtdiComm.FTDI.FT_DEVICE_INFO_NODE[] devices = new FtdiComm.FTDI.FT_DEVICE_INFO_NODE[count];
            if (count > 0)
            {
                ftdi.GetDeviceList(devices);
            }
            return devices.Select(device => new UsbDevice(device.SerialNumber, device.ID.ToString("X8", CultureInfo.InvariantCulture), device.Description)).ToList();
        }

        #endregion
    }
}
