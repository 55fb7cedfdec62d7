using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// The SAE J1979 mode 01 PIDs the program reads, one instance each, so they can be compared by
    /// reference. Formulas: value = A*Byte0ScaleFactor + B*Byte1ScaleFactor + ... + ValueOffset.
    /// </summary>
    public class SAEPIDs
    {
        private static readonly object instanceLock = new object();
        private static SAEPIDs instance;

        private readonly List<PID> all = new List<PID>();
        private readonly Dictionary<int, SAEPID> byNumber = new Dictionary<int, SAEPID>();

        internal static SAEPIDs Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new SAEPIDs();
                    }
                    return instance;
                }
            }
        }

        private SAEPIDs()
        {
            const double Percent = 100.0 / 255.0;
            const double Trim = 100.0 / 128.0;

            SupportedPIDs01To20 = AddBitmap(0x00, "PIDsSupported01To20", "PIDs supported [01 - 20]", 4);
            MonitorStatus = AddBitmap(0x01, "MonitorStatus", "Monitor status since DTCs cleared", 4);
            FreezeFrameDTC = Add(new SAEPID(0x02, "FreezeFrameDTC", "DTC that caused the freeze frame", Units.Empty, 0, 0, 1, 0, 0, 0, 0,
                PIDResponseEncoding.Text, 2, null));
            FuelSystemStatus = Add(new SAEPID(0x03, "FuelSystemStatus", "Fuel system status", Units.Empty, 0, 0, 1, 0, 0, 0, 0,
                PIDResponseEncoding.Bitmapped, 2, (pid, data, ecu, time) => new FuelSystemStatusPIDResponse(pid, data, ecu, time)));
            CalculatedEngineLoad = AddNumeric(0x04, "CalculatedEngineLoad", "Calculated engine load", Units.Percent, 0, 100, Percent, 0, 0);
            EngineCoolantTemperature = AddNumeric(0x05, "EngineCoolantTemperature", "Engine coolant temperature", Units.Temperature, -40, 215, 1, 0, -40);
            ShortTermFuelTrimBank1 = AddNumeric(0x06, "ShortTermFuelTrimBank1", "Short term fuel trim - Bank 1", Units.Percent, -100, 99.2, Trim, 0, -100);
            LongTermFuelTrimBank1 = AddNumeric(0x07, "LongTermFuelTrimBank1", "Long term fuel trim - Bank 1", Units.Percent, -100, 99.2, Trim, 0, -100);
            ShortTermFuelTrimBank2 = AddNumeric(0x08, "ShortTermFuelTrimBank2", "Short term fuel trim - Bank 2", Units.Percent, -100, 99.2, Trim, 0, -100);
            LongTermFuelTrimBank2 = AddNumeric(0x09, "LongTermFuelTrimBank2", "Long term fuel trim - Bank 2", Units.Percent, -100, 99.2, Trim, 0, -100);
            FuelPressure = AddNumeric(0x0A, "FuelPressure", "Fuel pressure (gauge)", Units.Pressure, 0, 765, 3, 0, 0);
            IntakeManifoldPressure = AddNumeric(0x0B, "IntakeManifoldPressure", "Intake manifold absolute pressure", Units.Pressure, 0, 255, 1, 0, 0);
            EngineRPM = AddNumeric(0x0C, "EngineRPM", "Engine speed", Units.Rpm, 0, 16383.75, 64, 0.25, 0);
            VehicleSpeed = AddNumeric(0x0D, "VehicleSpeed", "Vehicle speed", Units.Speed, 0, 255, 1, 0, 0);
            TimingAdvance = AddNumeric(0x0E, "TimingAdvance", "Timing advance", Units.Degrees, -64, 63.5, 0.5, 0, -64);
            IntakeAirTemperature = AddNumeric(0x0F, "IntakeAirTemperature", "Intake air temperature", Units.Temperature, -40, 215, 1, 0, -40);
            MassAirFlow = AddNumeric(0x10, "MassAirFlow", "Mass air flow sensor air flow rate", Units.AirFlow, 0, 655.35, 2.56, 0.01, 0);
            ThrottlePosition = AddNumeric(0x11, "ThrottlePosition", "Throttle position", Units.Percent, 0, 100, Percent, 0, 0);
            AddBitmap(0x12, "CommandedSecondaryAirStatus", "Commanded secondary air status", 1);
            OxygenSensorsPresent = AddBitmap(0x13, "OxygenSensorsPresent", "Oxygen sensors present (2 banks)", 1);
            for (int sensor = 0; sensor < 8; sensor++)
            {
                string location = string.Format("Bank {0}, Sensor {1}", sensor / 4 + 1, sensor % 4 + 1);
                Add(new SAEPID(0x14 + sensor, "OxygenSensorVoltage" + (sensor + 1), "Oxygen sensor voltage - " + location,
                    Units.Volts, 0, 1.275, 0.005, 0, 0, 0, 0, PIDResponseEncoding.Numeric, 2, null));
            }
            OBDStandard = Add(new SAEPID(0x1C, "OBDStandard", "OBD standards this vehicle conforms to", Units.Empty, 0, 0, 1, 0, 0, 0, 0,
                PIDResponseEncoding.Enumerated, 1, (pid, data, ecu, time) => new OBDStandardPIDResponse(pid, data, ecu, time)));
            AddBitmap(0x1D, "OxygenSensorsPresent4Banks", "Oxygen sensors present (4 banks)", 1);
            AddBitmap(0x1E, "AuxiliaryInputStatus", "Auxiliary input status", 1);
            RunTimeSinceEngineStart = AddNumeric(0x1F, "RunTimeSinceEngineStart", "Run time since engine start", Units.Seconds, 0, 65535, 256, 1, 0);
            AddBitmap(0x20, "PIDsSupported21To40", "PIDs supported [21 - 40]", 4);
            DistanceWithMIL = AddNumeric(0x21, "DistanceWithMIL", "Distance traveled with malfunction indicator lamp (MIL) on", Units.Distance, 0, 65535, 256, 1, 0);
            AddNumeric(0x22, "FuelRailPressure", "Fuel rail pressure (relative to manifold vacuum)", Units.Pressure, 0, 5177.265, 256 * 0.079, 0.079, 0);
            AddNumeric(0x23, "FuelRailGaugePressure", "Fuel rail gauge pressure (diesel, or gasoline direct injection)", Units.Pressure, 0, 655350, 2560, 10, 0);
            for (int sensor = 0; sensor < 8; sensor++)
            {
                Add(new SAEPID(0x24 + sensor, "OxygenSensorEquivalenceRatio" + (sensor + 1), "Oxygen sensor " + (sensor + 1) + " equivalence ratio",
                    Units.Ratio, 0, 2, 2.0 / 256, 2.0 / 65536, 0, 0, 0, PIDResponseEncoding.Numeric, 4, null));
            }
            AddNumeric(0x2C, "CommandedEGR", "Commanded EGR", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x2D, "EGRError", "EGR error", Units.Percent, -100, 99.2, Trim, 0, -100);
            AddNumeric(0x2E, "CommandedEvaporativePurge", "Commanded evaporative purge", Units.Percent, 0, 100, Percent, 0, 0);
            FuelTankLevel = AddNumeric(0x2F, "FuelTankLevel", "Fuel tank level input", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x30, "WarmUpsSinceCodesCleared", "Warm-ups since codes cleared", Units.Count, 0, 255, 1, 0, 0);
            DistanceSinceCodesCleared = AddNumeric(0x31, "DistanceSinceCodesCleared", "Distance traveled since codes cleared", Units.Distance, 0, 65535, 256, 1, 0);
            AddNumeric(0x32, "EvaporativeSystemVaporPressure", "Evaporative system vapor pressure", Units.SmallPressure, 0, 16383.75, 64, 0.25, 0);
            BarometricPressure = AddNumeric(0x33, "BarometricPressure", "Absolute barometric pressure", Units.Pressure, 0, 255, 1, 0, 0);
            for (int sensor = 0; sensor < 8; sensor++)
            {
                Add(new SAEPID(0x34 + sensor, "OxygenSensorCurrentRatio" + (sensor + 1), "Oxygen sensor " + (sensor + 1) + " equivalence ratio (current)",
                    Units.Ratio, 0, 2, 2.0 / 256, 2.0 / 65536, 0, 0, 0, PIDResponseEncoding.Numeric, 4, null));
            }
            AddNumeric(0x3C, "CatalystTemperatureBank1Sensor1", "Catalyst temperature - Bank 1, Sensor 1", Units.Temperature, -40, 6513.5, 25.6, 0.1, -40);
            AddNumeric(0x3D, "CatalystTemperatureBank2Sensor1", "Catalyst temperature - Bank 2, Sensor 1", Units.Temperature, -40, 6513.5, 25.6, 0.1, -40);
            AddNumeric(0x3E, "CatalystTemperatureBank1Sensor2", "Catalyst temperature - Bank 1, Sensor 2", Units.Temperature, -40, 6513.5, 25.6, 0.1, -40);
            AddNumeric(0x3F, "CatalystTemperatureBank2Sensor2", "Catalyst temperature - Bank 2, Sensor 2", Units.Temperature, -40, 6513.5, 25.6, 0.1, -40);
            AddBitmap(0x40, "PIDsSupported41To60", "PIDs supported [41 - 60]", 4);
            MonitorStatusThisDriveCycle = AddBitmap(0x41, "MonitorStatusThisDriveCycle", "Monitor status this drive cycle", 4);
            ControlModuleVoltage = AddNumeric(0x42, "ControlModuleVoltage", "Control module voltage", Units.Volts, 0, 65.535, 0.256, 0.001, 0);
            AddNumeric(0x43, "AbsoluteLoad", "Absolute load value", Units.Percent, 0, 25700, 256 * Percent, Percent, 0);
            AddNumeric(0x44, "CommandedEquivalenceRatio", "Commanded air-fuel equivalence ratio", Units.Ratio, 0, 2, 2.0 / 256, 2.0 / 65536, 0);
            AddNumeric(0x45, "RelativeThrottlePosition", "Relative throttle position", Units.Percent, 0, 100, Percent, 0, 0);
            AmbientAirTemperature = AddNumeric(0x46, "AmbientAirTemperature", "Ambient air temperature", Units.Temperature, -40, 215, 1, 0, -40);
            AddNumeric(0x47, "AbsoluteThrottlePositionB", "Absolute throttle position B", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x48, "AbsoluteThrottlePositionC", "Absolute throttle position C", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x49, "AcceleratorPedalPositionD", "Accelerator pedal position D", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x4A, "AcceleratorPedalPositionE", "Accelerator pedal position E", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x4B, "AcceleratorPedalPositionF", "Accelerator pedal position F", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x4C, "CommandedThrottleActuator", "Commanded throttle actuator", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x4D, "TimeRunWithMIL", "Time run with MIL on", Units.Minutes, 0, 65535, 256, 1, 0);
            AddNumeric(0x4E, "TimeSinceCodesCleared", "Time since trouble codes cleared", Units.Minutes, 0, 65535, 256, 1, 0);
            Add(new SAEPID(0x51, "FuelType", "Fuel type", Units.Empty, 0, 0, 1, 0, 0, 0, 0, PIDResponseEncoding.Enumerated, 1, null));
            AddNumeric(0x52, "EthanolFuelPercent", "Ethanol fuel %", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x5A, "RelativeAcceleratorPedalPosition", "Relative accelerator pedal position", Units.Percent, 0, 100, Percent, 0, 0);
            AddNumeric(0x5B, "HybridBatteryRemainingLife", "Hybrid battery pack remaining life", Units.Percent, 0, 100, Percent, 0, 0);
            EngineOilTemperature = AddNumeric(0x5C, "EngineOilTemperature", "Engine oil temperature", Units.Temperature, -40, 210, 1, 0, -40);
            AddNumeric(0x5D, "FuelInjectionTiming", "Fuel injection timing", Units.Degrees, -210, 301.992, 2, 1.0 / 128, -210);
            EngineFuelRate = AddNumeric(0x5E, "EngineFuelRate", "Engine fuel rate", Units.FuelRate, 0, 3276.75, 12.8, 0.05, 0);
            AddBitmap(0x60, "PIDsSupported61To80", "PIDs supported [61 - 80]", 4);
            AddNumeric(0x61, "DriverDemandEngineTorque", "Driver's demand engine - percent torque", Units.Percent, -125, 130, 1, 0, -125);
            AddNumeric(0x62, "ActualEngineTorque", "Actual engine - percent torque", Units.Percent, -125, 130, 1, 0, -125);
            AddNumeric(0x63, "EngineReferenceTorque", "Engine reference torque", Units.Torque, 0, 65535, 256, 1, 0);
            AddBitmap(0x80, "PIDsSupported81ToA0", "PIDs supported [81 - A0]", 4);
            AddBitmap(0xA0, "PIDsSupportedA1ToC0", "PIDs supported [A1 - C0]", 4);
            AddBitmap(0xC0, "PIDsSupportedC1ToE0", "PIDs supported [C1 - E0]", 4);
        }

        #region Named PIDs

        public SAEPID SupportedPIDs01To20 { get; private set; }
        public SAEPID MonitorStatus { get; private set; }
        public SAEPID FreezeFrameDTC { get; private set; }
        public SAEPID FuelSystemStatus { get; private set; }
        public SAEPID CalculatedEngineLoad { get; private set; }
        public SAEPID EngineCoolantTemperature { get; private set; }
        public SAEPID ShortTermFuelTrimBank1 { get; private set; }
        public SAEPID LongTermFuelTrimBank1 { get; private set; }
        public SAEPID ShortTermFuelTrimBank2 { get; private set; }
        public SAEPID LongTermFuelTrimBank2 { get; private set; }
        public SAEPID FuelPressure { get; private set; }
        public SAEPID IntakeManifoldPressure { get; private set; }
        public SAEPID EngineRPM { get; private set; }
        public SAEPID VehicleSpeed { get; private set; }
        public SAEPID TimingAdvance { get; private set; }
        public SAEPID IntakeAirTemperature { get; private set; }
        public SAEPID MassAirFlow { get; private set; }
        public SAEPID ThrottlePosition { get; private set; }
        public SAEPID OxygenSensorsPresent { get; private set; }
        public SAEPID OBDStandard { get; private set; }
        public SAEPID RunTimeSinceEngineStart { get; private set; }
        public SAEPID DistanceWithMIL { get; private set; }
        public SAEPID FuelTankLevel { get; private set; }
        public SAEPID DistanceSinceCodesCleared { get; private set; }
        public SAEPID BarometricPressure { get; private set; }
        public SAEPID MonitorStatusThisDriveCycle { get; private set; }
        public SAEPID ControlModuleVoltage { get; private set; }
        public SAEPID AmbientAirTemperature { get; private set; }
        public SAEPID EngineOilTemperature { get; private set; }
        public SAEPID EngineFuelRate { get; private set; }

        /// <summary>
        /// Instant fuel economy, calculated from vehicle speed and the fuel rate (see CustomPIDs).
        /// </summary>
        public CalculatedPID FuelEconomyInstant
        {
            get { return CustomPIDs.Instance.FuelEconomyInstant; }
        }

        #endregion

        /// <summary>
        /// Every SAE PID in number order.
        /// </summary>
        public PID[] All
        {
            get { return all.ToArray(); }
        }

        /// <summary>
        /// The SAE PIDs whose value is a number.
        /// </summary>
        public PID[] Numeric
        {
            get { return all.Where(pid => pid.IsNumeric).ToArray(); }
        }

        /// <summary>
        /// The mode 01 PID with this number, or null when the program does not know it.
        /// </summary>
        public SAEPID Find(int number)
        {
            SAEPID pid;
            return byNumber.TryGetValue(number, out pid) ? pid : null;
        }

        private SAEPID Add(SAEPID pid)
        {
            all.Add(pid);
            byNumber[pid.Number] = pid;
            return pid;
        }

        private SAEPID AddNumeric(int number, string name, string description, Units units, double minimumValue, double maximumValue,
            double byte0ScaleFactor, double byte1ScaleFactor, double valueOffset)
        {
            return Add(new SAEPID(number, name, description, units, minimumValue, maximumValue,
                byte0ScaleFactor, byte1ScaleFactor, 0, 0, valueOffset));
        }

        private SAEPID AddBitmap(int number, string name, string description, int dataLength)
        {
            return Add(new SAEPID(number, name, description, Units.Empty, 0, 0, 1, 0, 0, 0, 0,
                PIDResponseEncoding.Bitmapped, dataLength, null));
        }
    }
}
