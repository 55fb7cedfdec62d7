using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// A PID's value as one ECU sent it: the data bytes after the reply's mode and PID bytes, and
    /// the value its PID decodes from them.
    /// </summary>
    public class PIDResponse : GenericPIDResponse
    {
        private const string XmlElementName = "PIDResponse";

        private readonly byte[] data;
        private readonly string ecu;

        public PIDResponse(PID pid, byte[] data, string ecu, DateTime time)
            : base(pid, pid.CalculateValue(data ?? new byte[0]), time)
        {
            this.data = data ?? new byte[0];
            this.ecu = ecu ?? string.Empty;
        }

        /// <summary>
        /// The data bytes of the reply.
        /// </summary>
        public byte[] Data
        {
            get { return (byte[])data.Clone(); }
        }

        /// <summary>
        /// The address (header) of the ECU that answered; empty when headers were off.
        /// </summary>
        public string ECU
        {
            get { return ecu; }
        }

        public string ResponseHexWithPrefix
        {
            get { return ToHexWithPrefix(data); }
        }

        public override string ValueAsString
        {
            get { return PID.FormatValue(GetResolvedValue(), data); }
        }

        /// <summary>
        /// "0x1A 0xF8" for the bytes 1A F8.
        /// </summary>
        public static string ToHexWithPrefix(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
            {
                return string.Empty;
            }
            return string.Join(" ", bytes.Select(b => "0x" + b.ToString("X2", CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Writes the PID, the ECU, the time and the data bytes, from which FromXml decodes the
        /// value again.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(XmlElementName);
            writer.WriteStartElement("PID");
            PID.ToXmlShort(writer, cultureInfo);
            writer.WriteEndElement();
            writer.WriteElementString("ECU", ecu);
            writer.WriteElementString("Time", Time.ToString("o", CultureInfo.InvariantCulture));
            writer.WriteElementString("Data", ToHex(data));
            writer.WriteEndElement();
        }

        public static PIDResponse FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            if (node == null || node["PID"] == null)
            {
                return null;
            }
            PID pid = PID.FromXml(node["PID"], cultureInfo);
            DateTime time;
            if (node["Time"] == null || !DateTime.TryParse(node["Time"].InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
            {
                time = DateTime.MinValue;
            }
            byte[] bytes = node["Data"] == null ? new byte[0] : FromHex(node["Data"].InnerText);
            return pid.CreateResponse(bytes, node["ECU"] == null ? string.Empty : node["ECU"].InnerText, time);
        }

        internal static string ToHex(byte[] bytes)
        {
            StringBuilder text = new StringBuilder();
            foreach (byte b in bytes)
            {
                text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }

        internal static byte[] FromHex(string text)
        {
            string hex = new string((text ?? string.Empty).Where(Uri.IsHexDigit).ToArray());
            byte[] bytes = new byte[hex.Length / 2];
            for (int index = 0; index < bytes.Length; index++)
            {
                bytes[index] = byte.Parse(hex.Substring(index * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }
    }

    /// <summary>
    /// PID 03: the fuel system's loop state (the first byte, bank 1).
    /// </summary>
    public class FuelSystemStatusPIDResponse : PIDResponse
    {
        public FuelSystemStatusPIDResponse(PID pid, byte[] data, string ecu, DateTime time)
            : base(pid, data, ecu, time)
        {
        }

        public App.Caching.FuelSystemStatus FuelSystemStatus
        {
            get
            {
                byte[] bytes = Data;
                return bytes.Length == 0 ? App.Caching.FuelSystemStatus.Unknown : (App.Caching.FuelSystemStatus)bytes[0];
            }
        }

        public override string ValueAsString
        {
            get { return FuelSystemStatus.ToString(); }
        }
    }

    /// <summary>
    /// PID 1C: the OBD standard the vehicle conforms to.
    /// </summary>
    public class OBDStandardPIDResponse : PIDResponse
    {
        public OBDStandardPIDResponse(PID pid, byte[] data, string ecu, DateTime time)
            : base(pid, data, ecu, time)
        {
        }

        public Definitions.ObdStandard OBDStandard
        {
            get
            {
                byte[] bytes = Data;
                return bytes.Length == 0 ? Definitions.ObdStandard.Unknown : (Definitions.ObdStandard)bytes[0];
            }
        }

        public override string ValueAsString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// The standard's description, or its number when the program does not know it.
        /// </summary>
        public override string ToString()
        {
            Definitions.ObdStandard standard = OBDStandard;
            if (!Enum.IsDefined(typeof(Definitions.ObdStandard), standard))
            {
                return ((int)standard).ToString(CultureInfo.InvariantCulture);
            }
            var field = typeof(Definitions.ObdStandard).GetField(standard.ToString());
            var description = (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return description == null ? standard.ToString() : description.Description;
        }
    }
}
