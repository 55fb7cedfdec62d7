using System;
using System.Globalization;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// How long the serial line must be quiet before an ELM327 v2 adapter sleeps.
    /// </summary>
    public enum ELMLowerPowerTimeout
    {
        OneMinute,
        FourMinutes
    }

    /// <summary>
    /// The low power options of an ELM327 v2 adapter, kept in its programmable parameter 0E:
    /// bit 7 enables low power mode, bit 5 lets a quiet serial line start it, bit 4 chooses the
    /// longer timeout. The other bits keep the adapter's current value.
    /// </summary>
    public class ELMPowerSaveSettings
    {
        /// <summary>
        /// Parameter 0E's value before the user changed it.
        /// </summary>
        public const byte DefaultRegister = 0x9A;

        private const byte MasterEnableBit = 0x80;
        private const byte UartSleepTriggerBit = 0x20;
        private const byte LongTimeoutBit = 0x10;

        public ELMPowerSaveSettings(byte register)
        {
            Register = register;
        }

        public ELMPowerSaveSettings(bool uartSleepTriggerOn, bool masterEnableOn, ELMLowerPowerTimeout uartSleepTimeout, ELMPowerSaveSettings current)
        {
            byte register = current == null ? DefaultRegister : current.Register;
            register = Set(register, MasterEnableBit, masterEnableOn);
            register = Set(register, UartSleepTriggerBit, uartSleepTriggerOn);
            Register = Set(register, LongTimeoutBit, uartSleepTimeout == ELMLowerPowerTimeout.FourMinutes);
        }

        public byte Register { get; private set; }

        public bool MasterEnableOn
        {
            get { return (Register & MasterEnableBit) != 0; }
        }

        public bool UartSleepTriggerOn
        {
            get { return (Register & UartSleepTriggerBit) != 0; }
        }

        public ELMLowerPowerTimeout UartSleepTimeout
        {
            get { return (Register & LongTimeoutBit) != 0 ? ELMLowerPowerTimeout.FourMinutes : ELMLowerPowerTimeout.OneMinute; }
        }

        /// <summary>
        /// The AT commands that store the settings: set parameter 0E's value and switch it on.
        /// </summary>
        public string[] GetCommands()
        {
            return new[] { "ATPP0ESV" + Register.ToString("X2", CultureInfo.InvariantCulture), "ATPP0EON" };
        }

        private static byte Set(byte register, byte bit, bool on)
        {
            return (byte)(on ? register | bit : register & ~bit);
        }
    }

    /// <summary>
    /// The sleep and wake triggers of an STN (OBDLink) adapter: a quiet serial line (with its
    /// timeout in seconds) or an external input put it to sleep; a pulse on the serial line
    /// (with its minimum and maximum length in microseconds) or the external input wake it.
    /// </summary>
    public class STNPowerSaveSettings
    {
        public STNPowerSaveSettings()
            : this(false, 1200, false, 0, 30000, false, 3000, false, 1000)
        {
        }

        public STNPowerSaveSettings(bool uartSleepTriggerOn, UInt16 uartSleepTimeout, bool uartWakeTriggerOn,
            UInt32 uartWakeupPulseMin, UInt32 uartWakeupPulseMax, bool externalSleepTriggerOn, UInt32 externalSleepMinActiveTime,
            bool externalWakeTriggerOn, UInt32 externalWakeMinInactiveTime)
        {
            UartSleepTriggerOn = uartSleepTriggerOn;
            UartSleepTimeout = uartSleepTimeout;
            UartWakeTriggerOn = uartWakeTriggerOn;
            UartWakeupPulseMin = uartWakeupPulseMin;
            UartWakeupPulseMax = uartWakeupPulseMax;
            ExternalSleepTriggerOn = externalSleepTriggerOn;
            ExternalSleepMinActiveTime = externalSleepMinActiveTime;
            ExternalWakeTriggerOn = externalWakeTriggerOn;
            ExternalWakeMinInactiveTime = externalWakeMinInactiveTime;
        }

        public bool UartSleepTriggerOn { get; private set; }
        public UInt16 UartSleepTimeout { get; private set; }
        public bool UartWakeTriggerOn { get; private set; }
        public UInt32 UartWakeupPulseMin { get; private set; }
        public UInt32 UartWakeupPulseMax { get; private set; }
        public bool ExternalSleepTriggerOn { get; private set; }
        public UInt32 ExternalSleepMinActiveTime { get; private set; }
        public bool ExternalWakeTriggerOn { get; private set; }
        public UInt32 ExternalWakeMinInactiveTime { get; private set; }

        /// <summary>
        /// The ST commands that store the settings.
        /// </summary>
        public string[] GetCommands()
        {
            return new[]
            {
                string.Format(CultureInfo.InvariantCulture, "STSLU {0}, {1}", OnOff(UartSleepTriggerOn), OnOff(UartWakeTriggerOn)),
                string.Format(CultureInfo.InvariantCulture, "STSLUIT {0}", UartSleepTimeout),
                string.Format(CultureInfo.InvariantCulture, "STSLUWP {0}, {1}", UartWakeupPulseMin, UartWakeupPulseMax),
                string.Format(CultureInfo.InvariantCulture, "STSLX {0}, {1}", OnOff(ExternalSleepTriggerOn), OnOff(ExternalWakeTriggerOn)),
                string.Format(CultureInfo.InvariantCulture, "STSLXS {0}", ExternalSleepMinActiveTime),
                string.Format(CultureInfo.InvariantCulture, "STSLXW {0}", ExternalWakeMinInactiveTime)
            };
        }

        private static string OnOff(bool on)
        {
            return on ? "ON" : "OFF";
        }
    }
}
