using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Metadata;
using Xunit;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The program's ScanTool, connected through its own links to the adapter stand-in
    /// (stubs/adapter, started here on a free port of 127.0.0.1), reading the example car
    /// stubs/adapter/car.txt.
    /// </summary>
    public class AdapterConnectionTests
    {
        const string Vin = "JTDKB20U293123456";

        static ScanTool Connect(AdapterStandIn adapter)
        {
            var tool = new ScanTool(null);
            tool.Connect(new WifiSettings(IPAddress.Loopback, adapter.Port), CommunicationProtocol.Automatic);
            return tool;
        }

        [Fact]
        public void ConnectOverWifiFindsTheProtocolAndReadsTheVin()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                Assert.True(tool.Connected);
                Assert.Equal(CommunicationProtocol.ISO15765_4CAN_11_500, tool.CommunicationProtocol);
                Assert.Equal(Vin, tool.VehicleIdentification.Value.VIN);
                Assert.Equal(Vin, tool.ReadVINNumber());
                // Its listeners hear of the end once the tool takes commands again, as a window's
                // listener waits on the UI thread, which may be sending one.
                bool free = false;
                tool.ConnectionStatusChanged += (sender, e) => free = Task.Run(() => Record.Exception(() => tool.ReadBatteryVoltage())).Wait(5000);
                tool.Disconnect();
                Assert.False(tool.Connected);
                Assert.True(free);
            }
        }

        [Fact]
        public void AWrongPortNameGivesTheConnectionErrorAndLeavesTheToolDisconnected()
        {
            var tool = new ScanTool(null);

            Assert.ThrowsAny<IOException>(() => tool.Connect(new CommSettings("/dev/wbx-no-such-port", CommSettings.DefaultBaudRate), CommunicationProtocol.Automatic));
            Assert.False(tool.Connected);
            Assert.Equal(WelmeBex.Interfaces.ConnectionStatus.NotConnected, tool.ConnectionStatus);
        }

        [Fact]
        public void UsbWithNoAdapterAttachedGivesAnErrorThatSaysSo()
        {
            var tool = new ScanTool(null);

            IOException error = Assert.ThrowsAny<IOException>(() => tool.Connect(UsbConnectionSettings.Default, CommunicationProtocol.Automatic));
            Assert.StartsWith("No USB adapter could be opened", error.Message);
            Assert.False(tool.Connected);
        }

        [Fact]
        public void EcuChoiceSendsTheRequestsToTheChosenModuleOnly()
        {
            using (var adapter = new AdapterStandIn())
            {
                var tool = new ScanTool(null);
                string[] offered = null;
                tool.ECUSelectionRequired += (sender, e) =>
                {
                    offered = e.ECUs.Select(ecu => ecu.ECU).ToArray();
                    e.ActiveECU = "7E9";
                };
                tool.Connect(new WifiSettings(IPAddress.Loopback, adapter.Port), CommunicationProtocol.Automatic);

                Assert.Equal(new[] { "7E8", "7E9" }, offered.OrderBy(ecu => ecu));
                Assert.Equal("7E9", tool.ReadPID(PID.SAE.VehicleSpeed).Single().ECU);
                // The transmission module has no engine speed; the engine module is not asked.
                Assert.Empty(tool.ReadPID(PID.SAE.EngineRPM));
                tool.Disconnect();
            }
        }

        [Fact]
        public void PidValuesAreTheCarsValues()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                Assert.All(tool.ReadPID(PID.SAE.EngineCoolantTemperature), response => Assert.Equal(88, response.Value, 3));
                Assert.Equal(14.2, tool.ReadPID(PID.SAE.ControlModuleVoltage).Response.Value, 3);
                tool.Disconnect();
            }
        }

        [Fact]
        public void TroubleCodesAreReadAndClearingLeavesOnlyThePermanentOnes()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                TroubleCodes codes = tool.ReadTroubleCodes();
                Assert.Equal(new[] { "P0301", "P0420" }, codes.Codes.Where(c => c.Status == TroubleCodeStatus.Stored).Select(c => c.Code));
                Assert.Equal(new[] { "P0171" }, codes.Codes.Where(c => c.Status == TroubleCodeStatus.Pending).Select(c => c.Code));
                Assert.Equal(new[] { "P0420" }, codes.Codes.Where(c => c.Status == TroubleCodeStatus.Permanent).Select(c => c.Code));

                tool.ClearTroubleCodes();
                codes = tool.ReadTroubleCodes();
                Assert.Equal(new[] { "P0420" }, codes.Codes.Select(c => c.Code));
                Assert.Equal(TroubleCodeStatus.Permanent, codes.Codes.Single().Status);
                tool.Disconnect();
            }
        }

        [Fact]
        public void ReadinessGivesTheMilTheCodeCountAndTheIncompleteMonitors()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                MonitorStatusInfo status = tool.ReadMonitorStatus();
                Assert.True(status.MILOn);
                Assert.Equal(2, status.NumberOfTroubleCodes);
                Assert.False(status.SupportedMonitors.Single(m => m.Monitor == Monitor.Catalyst).IsComplete);
                Assert.True(status.SupportedMonitors.Single(m => m.Monitor == Monitor.OxygenSensor).IsComplete);
                Assert.DoesNotContain(status.SupportedMonitors, m => m.Monitor == Monitor.SecondaryAirSystem);
                tool.Disconnect();
            }
        }

        [Fact]
        public void FreezeFrameNamesItsCodeAndHoldsTheFrozenValues()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                FreezeFrame frame = tool.ReadFreezeFrame();
                Assert.Equal("P0301", frame.TroubleCode);
                Assert.Equal(2140, frame.Data.Single(r => ReferenceEquals(r.PID, PID.SAE.EngineRPM)).Value, 3);
                Assert.Equal(84, frame.Data.Single(r => ReferenceEquals(r.PID, PID.SAE.EngineCoolantTemperature)).Value, 3);
                tool.Disconnect();
            }
        }

        [Fact]
        public void OnBoardMonitoringGivesEachTestWithItsLimits()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                Service06Results results = tool.ReadService06Results();
                Assert.Equal(5, results.Count);
                // MID 01 TID 80, scaling 0A (0.122 mV): 0293, limits 0000 and 0384.
                GlobalResultItem sensor = results.Single(r => r.Name.StartsWith("Oxygen sensor monitor bank 1 - sensor 1") && r.Tid == 0x80);
                Assert.Equal(0x293 * 0.122, sensor.Value, 3);
                Assert.Equal(0x384 * 0.122, sensor.Maximum.Value, 3);
                tool.Disconnect();
            }
        }

        [Fact]
        public void VehicleInformationGivesCalibrationsNamesAndCounters()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                Service09Results results = tool.ReadService09Results();
                Assert.Equal(Vin, results.VehicleInformation.VehicleIdentificationNumber);
                Assert.Equal(new[] { "34715300", "A3G2B000", "TCM7715B" }, results.VehicleInformation.CalibrationIds.Select(v => v.Value));
                Assert.Equal(new[] { "1791BC82", "16E062BE", "0A3C5510" }, results.VehicleInformation.CalibrationVerificationNumbers.Select(v => v.Value));
                Assert.Equal(new[] { "ECM-EngineControl", "TCM-TransmisCtrl" }, results.VehicleInformation.ECUNames.Select(v => v.Value));
                Assert.Equal(38, results.TrackingCounters.Single(c => c.Name == "CATCOMP1").Value);
                tool.Disconnect();
            }
        }

        [Fact]
        public void OxygenSensorTestsAreReadOnTheProtocolsBeforeCan()
        {
            string car = Path.Combine(Path.GetTempPath(), "wbx-car-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(car, File.ReadAllText(AdapterStandIn.ExampleCar).Replace("protocol = 6 ", "protocol = 3 "));
            try
            {
                using (var adapter = new AdapterStandIn(car))
                {
                    ScanTool tool = Connect(adapter);

                    Assert.Equal(CommunicationProtocol.ISO9141_2, tool.CommunicationProtocol);
                    Assert.Equal(Vin, tool.ReadVINNumber());
                    Service05Results results = tool.ReadService05Results();
                    GlobalResultItem threshold = results.GlobalResults.Single(r => r.Tid == 0x01 && r.Sensor == "Bank 1 - Sensor 1");
                    Assert.Equal(0.45, threshold.Value, 3);
                    Assert.Equal(0.256, results.GlobalResults.Single(r => r.Tid == 0x05).Maximum.Value, 3);
                    tool.Disconnect();
                }
            }
            finally
            {
                File.Delete(car);
            }
        }

        [Fact]
        public void TerminalCommandsReturnTheAdaptersReplyLines()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                Assert.Equal("12.6V", tool.ReadData("ATRV"));
                Assert.Equal("7E8 03 41 05 80 00 00 00 00", tool.ReadData("01051"));
                tool.Disconnect();
            }
        }

        [Fact]
        public void TheOneEcuThatAnswersTakesThePlaceOfTheEcuKeptFromAnotherCar()
        {
            string car = Path.Combine(Path.GetTempPath(), "wbx-car-" + Guid.NewGuid().ToString("N") + ".txt");
            string example = File.ReadAllText(AdapterStandIn.ExampleCar);
            File.WriteAllText(car, example.Substring(0, example.IndexOf("[7E9]")).Replace("protocol = 6 ", "protocol = 3 "));
            try
            {
                using (var adapter = new AdapterStandIn(car))
                {
                    var tool = new ScanTool(null) { ActiveECU = "7E8" };
                    tool.Connect(new WifiSettings(IPAddress.Loopback, adapter.Port), CommunicationProtocol.Automatic);

                    Assert.Equal("10", tool.ActiveECU);
                    Assert.Equal(88, tool.ReadPID(PID.SAE.EngineCoolantTemperature).Single().Value, 3);
                    tool.Disconnect();
                }
            }
            finally
            {
                File.Delete(car);
            }
        }

        [Fact]
        public void DeviceInformationNamesTheAdapterAndItsFirmware()
        {
            using (var adapter = new AdapterStandIn())
            {
                ScanTool tool = Connect(adapter);

                DeviceInformation device = tool.ReadDeviceInformation();
                Assert.Equal("ELM327", device.DeviceName);
                Assert.Equal("v2.1", device.FirmwareID);
                tool.Disconnect();
            }
        }
    }

    /// <summary>
    /// The adapter stand-in (stubs/adapter, built beside the tests) started on a free port of
    /// 127.0.0.1 with a car file, the example car by default.
    /// </summary>
    internal sealed class AdapterStandIn : IDisposable
    {
        private readonly Process process;

        public AdapterStandIn(string carFile = null)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "adapter.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + (carFile ?? ExampleCar) + "\" 0")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // "ELM327 stand-in listening on 127.0.0.1:PORT"
            string line = process.StandardOutput.ReadLine();
            Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
        }

        public int Port { get; private set; }

        /// <summary>
        /// stubs/adapter/car.txt, found above the test folder.
        /// </summary>
        public static string ExampleCar
        {
            get
            {
                for (DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); folder != null; folder = folder.Parent)
                {
                    string car = Path.Combine(folder.FullName, "stubs", "adapter", "car.txt");
                    if (File.Exists(car))
                        return car;
                }
                throw new FileNotFoundException("stubs/adapter/car.txt");
            }
        }

        /// <summary>
        /// A port of 127.0.0.1 where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
