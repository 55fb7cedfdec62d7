using System.Collections.Generic;
using System.Linq;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Elm327;
using WelmeBex.OBD2.Metadata;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The decoding rules of the OBD2 core: PID values from their data bytes (SAE J1979 scales
    /// and offsets, user formulas), trouble codes from two bytes, readiness from mode 01 PID 01,
    /// the adapter's reply formats and the supported-PID bitmaps.
    /// </summary>
    public class Obd2DecodingTests
    {
        [Fact]
        public void SaePidValuesAreTheirBytesTimesTheirScalesPlusTheOffset()
        {
            // Engine speed (256A + B) / 4, coolant A - 40, fuel trim (A - 128) * 100 / 128.
            Assert.Equal(1726.0, PID.SAE.EngineRPM.CalculateValue(new byte[] { 0x1A, 0xF8 }), 6);
            Assert.Equal(83.0, PID.SAE.EngineCoolantTemperature.CalculateValue(new byte[] { 0x7B }), 6);
            Assert.Equal(-25.0, PID.SAE.ShortTermFuelTrimBank1.CalculateValue(new byte[] { 0x60 }), 6);
            Assert.Equal(6.5, PID.SAE.MassAirFlow.CalculateValue(new byte[] { 0x02, 0x8A }), 6);
        }

        [Fact]
        public void EnglishValuesUseTheUnitsScaleAndOffset()
        {
            PIDResponse temperature = PID.SAE.EngineCoolantTemperature.CreateResponse(new byte[] { 0x8C }, "7E8", System.DateTime.Now);
            Assert.Equal(100.0, temperature.Value, 6);
            Assert.Equal(212.0, temperature.ValueEnglish, 6);

            PIDResponse speed = PID.SAE.VehicleSpeed.CreateResponse(new byte[] { 100 }, "7E8", System.DateTime.Now);
            speed.UnitSystem = UnitSystem.English;
            Assert.Equal(62.137, speed.GetResolvedValue(), 3);
            Assert.Equal(PID.SAE.VehicleSpeed.Units.EnglishName, speed.Unit);
        }

        [Fact]
        public void AdvancedUserPidsApplyTheFormulaAfterTheReceiveOffsetThenScaleAndOffset()
        {
            AdvancedUserPID pid = new AdvancedUserPID("Boost", "Boost", "Engine", "Maker", 1, new WelmeBex.OBD2.Units("kPa", "psi"),
                new App.Caching.ValueRange(0, 300), 0.5, -10, "7E0", "22", "1234", OBDFormula.Parse("(A*256+B)/4"), 1,
                string.Empty, App.Caching.UniqueId.CreateId(), UpdatePriority.Normal);

            Assert.Equal("221234", pid.RequestData);
            // The byte after the echoed PID is skipped; (0x0190 / 4) * 0.5 - 10 = 40.
            Assert.Equal(40.0, pid.CalculateValue(new byte[] { 0xFF, 0x01, 0x90 }), 6);
            Assert.Throws<System.FormatException>(() => OBDFormula.Parse("(A*2"));
            Assert.True(AdvancedUserPID.IsValidOBDHeader("7E0"));
            Assert.False(AdvancedUserPID.IsValidOBDHeader("7E"));
        }

        [Fact]
        public void TroubleCodesDecodeFromTwoBytesAndSkipThePadding()
        {
            List<TroubleCode> codes = TroubleCode.FromBytes(new byte[] { 0x01, 0x33, 0xC1, 0x00, 0x00, 0x00, 0x42, 0x35, 0x9A, 0xBC },
                Readiness.TroubleCodeStatus.Stored, "7E8");

            Assert.Equal(new[] { "P0133", "U0100", "C0235", "B1ABC" }, codes.Select(code => code.Code));
            Assert.Equal(Readiness.TroubleCodeType.Network, codes[1].CodeType);
            Assert.All(codes, code => Assert.Equal("7E8", code.ECU));

            TroubleCodes all = new TroubleCodes(codes.Concat(TroubleCode.FromBytes(new byte[] { 0x04, 0x20 }, Readiness.TroubleCodeStatus.Pending, "7E8")));
            Assert.Equal(4, all.StoredCodes);
            Assert.Equal(1, all.PendingCodes);
            Assert.Equal(5, all.TotalCodes);
        }

        [Fact]
        public void MonitorStatusReadsTheMilTheCodeCountAndTheSparkMonitors()
        {
            // A: MIL on, 3 codes. B: the three continuous monitors supported and complete, spark.
            // C: catalyst, evaporative system, O2 sensor, O2 heater supported. D: catalyst and O2
            // sensor not complete.
            MonitorStatusInfo status = new MonitorStatusInfo(new byte[] { 0x83, 0x07, 0x65, 0x21 });

            Assert.True(status.MILOn);
            Assert.Equal(3, status.NumberOfTroubleCodes);
            Assert.False(status.IsCompressionIgnition);
            List<TestStatus> supported = status.SupportedMonitors;
            Assert.Equal(new[] { Monitor.Misfire, Monitor.FuelSystem, Monitor.Components, Monitor.Catalyst, Monitor.EvaporativeSystem, Monitor.OxygenSensor, Monitor.OxygenSensorHeater },
                supported.Select(test => test.Monitor).ToArray());
            Assert.Equal(new[] { Monitor.Catalyst, Monitor.OxygenSensor }, supported.Where(test => !test.IsComplete).Select(test => test.Monitor).ToArray());
            Assert.All(supported.Take(3), test => Assert.True(test.IsContinuous));
        }

        [Fact]
        public void CompressionEnginesReportTheirOwnMonitors()
        {
            // B bit 3 set: compression ignition; C bit 1 is then the NOx aftertreatment, D bit 1 says
            // it is not complete.
            MonitorStatusInfo status = new MonitorStatusInfo(new byte[] { 0x00, 0x08, 0x02, 0x02 });

            Assert.True(status.IsCompressionIgnition);
            TestStatus nox = status.SupportedMonitors.Single();
            Assert.Equal(Monitor.NOxAftertreatment, nox.Monitor);
            Assert.False(nox.IsComplete);
        }

        [Fact]
        public void ReadinessFailsOnARequiredOrOneIncompleteMonitorTooMany()
        {
            MonitorStatusInfo status = new MonitorStatusInfo(new byte[] { 0x00, 0x07, 0x65, 0x21 });
            List<string> reasons;

            Assert.True(status.IsReady(new ReadinessStandard("State", "", "", false, false, false, false, false, false, 2), out reasons));
            Assert.Empty(reasons);
            Assert.False(status.IsReady(new ReadinessStandard("State", "", "", true, false, false, false, false, false, 2), out reasons));
            Assert.Single(reasons);
            Assert.False(status.IsReady(new ReadinessStandard("State", "", "", false, false, false, false, false, false, 1), out reasons));
        }

        [Fact]
        public void CanFramesWithHeadersAreJoinedPerEcu()
        {
            const string reply = "7E8 10 14 49 02 01 31 44 34\r7E9 03 41 0D 32 00 00 00 00\r7E8 21 47 50 30 30 52 35 35\r7E8 22 42 31 32 33 34 35 36\r\r";

            List<ObdMessage> messages = ElmResponseParser.Parse(reply, "0902", true, true);

            ObdMessage vin = messages.Single(message => message.Ecu == "7E8");
            Assert.Equal(0x14, vin.Data.Length);
            Assert.Equal("1D4GP00R55B123456", VehicleInformation.DecodeText(vin.Data.Skip(3).ToArray()));
            Assert.Equal(new byte[] { 0x41, 0x0D, 0x32 }, messages.Single(message => message.Ecu == "7E9").Data);
        }

        [Fact]
        public void CanFramesWithoutHeadersAreJoinedFromTheirNumberedLines()
        {
            const string reply = "0902\rSEARCHING...\r014\r0: 49 02 01 31 44 34\r1: 47 50 30 30 52 35 35\r2: 42 31 32 33 34 35 36\r\r";

            ObdMessage vin = ElmResponseParser.Parse(reply, "0902", true, false).Single();

            Assert.Equal(0x14, vin.Data.Length);
            Assert.Equal(new byte[] { 0x49, 0x02, 0x01, 0x31 }, vin.Data.Take(4));
            Assert.Equal(0x36, vin.Data.Last());
        }

        [Fact]
        public void OlderProtocolMessagesLoseTheirHeaderAndChecksum()
        {
            ObdMessage message = ElmResponseParser.Parse("48 6B 10 41 0C 1A F8 C6\r\r", "010C", false, true).Single();

            Assert.Equal("10", message.Ecu);
            Assert.Equal(new byte[] { 0x41, 0x0C, 0x1A, 0xF8 }, message.Data);
        }

        [Fact]
        public void ErrorRepliesThrowAndNoDataGivesNoMessage()
        {
            Assert.Empty(ElmResponseParser.Parse("NO DATA\r\r", "0105", true, true));
            Assert.Throws<ElmException>(() => ElmResponseParser.Parse("SEARCHING...\rUNABLE TO CONNECT\r\r", "0100", true, true));
            Assert.Throws<ElmException>(() => ElmResponseParser.Parse("?\r\r", "01ZZ", true, true));
        }

        [Fact]
        public void SupportedPidBitmapsListThePidsOfTheirRange()
        {
            Assert.Equal(new[] { 0x01, 0x03, 0x04, 0x05, 0x06, 0x07, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x13, 0x15, 0x1C, 0x1F, 0x20 },
                SupportedPIDsDecoder.Decode(new byte[] { 0xBE, 0x1F, 0xA8, 0x13 }, 0x00));
            Assert.Equal(new[] { 0x21, 0x40 }, SupportedPIDsDecoder.Decode(new byte[] { 0x80, 0x00, 0x00, 0x01 }, 0x20));
        }

        [Fact]
        public void OnBoardMonitoringResultsAreScaledByTheirUnitAndScalingId()
        {
            // MID 01, TID 01, scaling 0B (0.001 V): value 0320, minimum 01F4, maximum 0258; the
            // record of MID 00 lists the supported MIDs and is no result.
            Service06Results results = new Service06Results();
            results.AddCANResult(new byte[] { 0x01, 0x01, 0x0B, 0x03, 0x20, 0x01, 0xF4, 0x02, 0x58, 0x00, 0x80, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00 }, "7E8");

            GlobalResultItem result = results.Single();
            Assert.Equal(0.8, result.Value, 6);
            Assert.Equal(0.5, result.Minimum.Value, 6);
            Assert.Equal(0.6, result.Maximum.Value, 6);
            Assert.False(result.Passed);
        }
    }
}
