using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// Where the adapter is reached: a serial port (CommSettings), a Wi-Fi address (WifiSettings)
    /// or a USB device (UsbConnectionSettings).
    /// </summary>
    public abstract class ConnectionSettings
    {
        /// <summary>
        /// Whether the scan tool may raise the serial rate after connecting.
        /// </summary>
        public bool ChangeCommunicationRateOnConnect { get; set; }

        /// <summary>
        /// Text for the connection log, e.g. "COM3 (38400)".
        /// </summary>
        public abstract string Describe();
    }

    /// <summary>
    /// A serial port and its rate. Its elements are written into the element the caller opened.
    /// </summary>
    public class CommSettings : ConnectionSettings
    {
        public const int DefaultBaudRate = 38400;

        public CommSettings(string comPort, int baudRate)
        {
            ComPort = comPort ?? string.Empty;
            BaudRate = baudRate;
        }

        public string ComPort { get; set; }
        public int BaudRate { get; set; }

        /// <summary>
        /// No port chosen yet, at the ELM327's default rate.
        /// </summary>
        public static CommSettings Default
        {
            get { return new CommSettings(string.Empty, DefaultBaudRate); }
        }

        public override string Describe()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} ({1})", ComPort, BaudRate);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("ComPort", ComPort);
            writer.WriteElementString("BaudRate", BaudRate.ToString(cultureInfo));
            writer.WriteElementString("ChangeCommunicationRateOnConnect", ChangeCommunicationRateOnConnect.ToString());
        }

        /// <summary>
        /// Reads the elements ToXml wrote from the given parent; missing ones keep the defaults.
        /// </summary>
        public static CommSettings FromXml(XmlNode parent, CultureInfo cultureInfo)
        {
            CommSettings settings = Default;
            if (parent["ComPort"] != null)
            {
                settings.ComPort = parent["ComPort"].InnerText;
            }
            if (parent["BaudRate"] != null)
            {
                settings.BaudRate = int.Parse(parent["BaudRate"].InnerText, cultureInfo);
            }
            if (parent["ChangeCommunicationRateOnConnect"] != null)
            {
                settings.ChangeCommunicationRateOnConnect = bool.Parse(parent["ChangeCommunicationRateOnConnect"].InnerText);
            }
            return settings;
        }
    }

    /// <summary>
    /// The address and port of a Wi-Fi adapter. The default is this machine at the adapters'
    /// usual port; the user sets the adapter's address.
    /// </summary>
    public class WifiSettings : ConnectionSettings
    {
        public WifiSettings(IPAddress ipAddress, int port)
        {
            IPAddress = ipAddress;
            Port = port;
        }

        public IPAddress IPAddress { get; set; }
        public int Port { get; set; }

        public static WifiSettings Default
        {
            get { return new WifiSettings(IPAddress.Loopback, Discovery.ScanDefaults.DiscoveryPort); }
        }

        public override string Describe()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1}", IPAddress, Port);
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("IPAddress", IPAddress.ToString());
            writer.WriteElementString("Port", Port.ToString(cultureInfo));
        }

        public static WifiSettings FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            WifiSettings settings = Default;
            IPAddress address;
            if (node["IPAddress"] != null && IPAddress.TryParse(node["IPAddress"].InnerText, out address))
            {
                settings.IPAddress = address;
            }
            if (node["Port"] != null)
            {
                settings.Port = int.Parse(node["Port"].InnerText, cultureInfo);
            }
            return settings;
        }
    }

    /// <summary>
    /// A USB adapter, known by its serial number.
    /// </summary>
    public class UsbDevice
    {
        public UsbDevice(string serialNumber, string deviceID, string displayName)
        {
            SerialNumber = serialNumber ?? string.Empty;
            DeviceID = deviceID ?? string.Empty;
            DisplayName = displayName ?? string.Empty;
        }

        public string SerialNumber { get; private set; }
        public string DeviceID { get; private set; }
        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return DisplayName.Length == 0 ? SerialNumber : DisplayName + " (" + SerialNumber + ")";
        }
    }

    /// <summary>
    /// The USB adapter to connect to.
    /// </summary>
    public class UsbConnectionSettings : ConnectionSettings
    {
        public UsbConnectionSettings(UsbDevice device)
        {
            Device = device ?? new UsbDevice(string.Empty, string.Empty, string.Empty);
        }

        public UsbDevice Device { get; private set; }

        public static UsbConnectionSettings Default
        {
            get { return new UsbConnectionSettings(null); }
        }

        public override string Describe()
        {
            return Device.ToString();
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteElementString("SerialNumber", Device.SerialNumber);
            writer.WriteElementString("DeviceID", Device.DeviceID);
            writer.WriteElementString("DisplayName", Device.DisplayName);
        }

        public static UsbConnectionSettings FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            Func<string, string> text = name => node[name] == null ? string.Empty : node[name].InnerText;
            return new UsbConnectionSettings(new UsbDevice(text("SerialNumber"), text("DeviceID"), text("DisplayName")));
        }
    }

    /// <summary>
    /// Advanced settings of the adapter session: commands sent to the adapter after it is set
    /// up, requests never to send, whether requests the vehicle rejects are dropped for the rest
    /// of the session, and whether the request header stays fixed.
    /// </summary>
    public class CommunicationSettings
    {
        public CommunicationSettings()
        {
            InterfaceInitializationCommands = new List<string>();
            CommandBlacklist = new List<string>();
            AutomaticallyDisableUnsupportedRequests = true;
        }

        public List<string> InterfaceInitializationCommands { get; private set; }
        public List<string> CommandBlacklist { get; private set; }
        public bool AutomaticallyDisableUnsupportedRequests { get; set; }
        public bool FreezeHeaders { get; set; }

        /// <summary>
        /// No service 09 request (VIN, ECU names) is sent while connecting.
        /// </summary>
        public bool DisableMode09 { get; set; }
        public bool DisableJ1850SafeMode { get; set; }
        public bool TryNonObd2Protocols { get; set; }

        /// <summary>
        /// Service 01 PIDs due in the same frame are asked for together, up to six in one request
        /// (CAN only).
        /// </summary>
        public bool CombineSAEPidRequests { get; set; }

        /// <summary>
        /// How long the adapter waits for an ECU's reply (ELM327 ATST); Default leaves the
        /// adapter's own time.
        /// </summary>
        public ResponseWaitTime ResponseWaitTime { get; set; }

        /// <summary>
        /// True when the request (spaces ignored, any case) is on the blacklist.
        /// </summary>
        public bool IsBlacklisted(string request)
        {
            string command = Normalize(request);
            return CommandBlacklist.Exists(item => Normalize(item) == command);
        }

        internal static string Normalize(string command)
        {
            return (command ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            foreach (string command in InterfaceInitializationCommands)
            {
                writer.WriteElementString("InitializationCommand", command);
            }
            foreach (string command in CommandBlacklist)
            {
                writer.WriteElementString("BlacklistedCommand", command);
            }
            writer.WriteElementString("AutomaticallyDisableUnsupportedRequests", AutomaticallyDisableUnsupportedRequests.ToString());
            writer.WriteElementString("FreezeHeaders", FreezeHeaders.ToString());
            writer.WriteElementString("DisableMode09", DisableMode09.ToString());
            writer.WriteElementString("DisableJ1850SafeMode", DisableJ1850SafeMode.ToString());
            writer.WriteElementString("TryNonObd2Protocols", TryNonObd2Protocols.ToString());
            writer.WriteElementString("CombineSAEPidRequests", CombineSAEPidRequests.ToString());
            writer.WriteElementString("ResponseWaitTime", ResponseWaitTime.ToString());
        }

        public static CommunicationSettings FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            CommunicationSettings settings = new CommunicationSettings();
            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name)
                {
                    case "InitializationCommand":
                        settings.InterfaceInitializationCommands.Add(child.InnerText);
                        break;
                    case "BlacklistedCommand":
                        settings.CommandBlacklist.Add(child.InnerText);
                        break;
                    case "AutomaticallyDisableUnsupportedRequests":
                        settings.AutomaticallyDisableUnsupportedRequests = bool.Parse(child.InnerText);
                        break;
                    case "FreezeHeaders":
                        settings.FreezeHeaders = bool.Parse(child.InnerText);
                        break;
                    case "DisableMode09":
                        settings.DisableMode09 = bool.Parse(child.InnerText);
                        break;
                    case "DisableJ1850SafeMode":
                        settings.DisableJ1850SafeMode = bool.Parse(child.InnerText);
                        break;
                    case "TryNonObd2Protocols":
                        settings.TryNonObd2Protocols = bool.Parse(child.InnerText);
                        break;
                    case "CombineSAEPidRequests":
                        settings.CombineSAEPidRequests = bool.Parse(child.InnerText);
                        break;
                    case "ResponseWaitTime":
                        settings.ResponseWaitTime = (ResponseWaitTime)Enum.Parse(typeof(ResponseWaitTime), child.InnerText);
                        break;
                }
            }
            return settings;
        }
    }
}
