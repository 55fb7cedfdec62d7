using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;
using TroubleCodeType = Readiness.TroubleCodeType;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// One diagnostic trouble code as the vehicle reported it: its five-character code (a letter
    /// for the system and four hex digits), whether it is stored, pending or permanent, and its
    /// description when one is known.
    /// </summary>
    public class TroubleCode
    {
        private static readonly char[] SystemLetters = { 'P', 'C', 'B', 'U' };

        /// <summary>
        /// Stands for "no trouble codes" in the lists that show codes.
        /// </summary>
        public static readonly TroubleCode None = new TroubleCode(string.Empty, TroubleCodeStatus.None, string.Empty, string.Empty);

        public TroubleCode(string code, TroubleCodeStatus status, string description, string ecu)
        {
            Code = code ?? string.Empty;
            Status = status;
            Description = description ?? string.Empty;
            ECU = ecu ?? string.Empty;
        }

        public string Code { get; private set; }
        public TroubleCodeStatus Status { get; private set; }
        public string Description { get; private set; }

        /// <summary>
        /// The address of the ECU that reported the code; empty when headers were off.
        /// </summary>
        public string ECU { get; private set; }

        /// <summary>
        /// The system the code's letter names: P powertrain, C chassis, B body, U network.
        /// </summary>
        public TroubleCodeType CodeType
        {
            get
            {
                if (Code.Length == 0)
                {
                    return TroubleCodeType.None;
                }
                switch (char.ToUpperInvariant(Code[0]))
                {
                    case 'P': return TroubleCodeType.Powertrain;
                    case 'C': return TroubleCodeType.Chassis;
                    case 'B': return TroubleCodeType.Body;
                    case 'U': return TroubleCodeType.Network;
                    default: return TroubleCodeType.None;
                }
            }
        }

        /// <summary>
        /// The code two DTC bytes stand for (SAE J2012): the top two bits of the first byte choose
        /// the letter P, C, B or U, the next two bits the first digit (0-3), and the remaining
        /// twelve bits the other three hex digits. 0x01 0x33 is P0133, 0xC1 0x00 is U0100.
        /// </summary>
        public static string DecodeCode(byte first, byte second)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2:X1}{3:X2}",
                SystemLetters[first >> 6], (first >> 4) & 0x03, first & 0x0F, second);
        }

        /// <summary>
        /// The codes in the data bytes of a mode 03, 07 or 0A reply: pairs of bytes, where 00 00
        /// pads the reply and stands for no code.
        /// </summary>
        public static List<TroubleCode> FromBytes(byte[] data, TroubleCodeStatus status, string ecu)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            for (int index = 0; index + 1 < data.Length; index += 2)
            {
                if (data[index] == 0 && data[index + 1] == 0)
                {
                    continue;
                }
                string code = DecodeCode(data[index], data[index + 1]);
                codes.Add(new TroubleCode(code, status, DTCDecoder.GetDescription(code), ecu));
            }
            return codes;
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("TroubleCode");
            writer.WriteAttributeString("Code", Code);
            writer.WriteAttributeString("Status", Status.ToString());
            writer.WriteAttributeString("ECU", ECU);
            writer.WriteString(Description);
            writer.WriteEndElement();
        }

        public static TroubleCode FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            TroubleCodeStatus status;
            XmlAttribute statusAttribute = node.Attributes["Status"];
            if (statusAttribute == null || !Enum.TryParse(statusAttribute.Value, out status))
            {
                status = TroubleCodeStatus.Stored;
            }
            XmlAttribute code = node.Attributes["Code"];
            XmlAttribute ecu = node.Attributes["ECU"];
            return new TroubleCode(code == null ? string.Empty : code.Value, status, node.InnerText, ecu == null ? string.Empty : ecu.Value);
        }

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>
    /// The trouble codes of one read: stored (mode 03), pending (mode 07) and permanent (mode 0A),
    /// in that order.
    /// </summary>
    public class TroubleCodes
    {
        private readonly TroubleCode[] codes;

        public TroubleCodes(IEnumerable<TroubleCode> codes)
        {
            this.codes = (codes ?? Enumerable.Empty<TroubleCode>()).ToArray();
        }

        public TroubleCode[] Codes
        {
            get { return codes; }
        }

        public int StoredCodes
        {
            get { return codes.Count(code => code.Status == TroubleCodeStatus.Stored); }
        }

        public int PendingCodes
        {
            get { return codes.Count(code => code.Status == TroubleCodeStatus.Pending); }
        }

        public int PermanentCodes
        {
            get { return codes.Count(code => code.Status == TroubleCodeStatus.Permanent); }
        }

        public int TotalCodes
        {
            get { return codes.Length; }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("Codes");
            foreach (TroubleCode code in codes)
            {
                code.ToXml(writer, cultureInfo);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the codes ToXml wrote beneath the given node.
        /// </summary>
        public static TroubleCodes FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            XmlNode codesNode = node["Codes"] ?? node;
            foreach (XmlNode child in codesNode.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && child.Name == "TroubleCode")
                {
                    codes.Add(TroubleCode.FromXml(child, cultureInfo));
                }
            }
            return new TroubleCodes(codes);
        }
    }

    /// <summary>
    /// Descriptions of trouble codes. In the pro edition the user's own file of codes (one
    /// "code,description" line each) is read; codes it does not list have no description.
    /// </summary>
    public static class DTCDecoder
    {
        private static readonly object descriptionsLock = new object();
        private static string customTroubleCodeFileName;
        private static Dictionary<string, string> customDescriptions;

        public static string CustomTroubleCodeFileName
        {
            get { return customTroubleCodeFileName; }
            set
            {
                lock (descriptionsLock)
                {
                    customTroubleCodeFileName = value;
                    customDescriptions = null;
                }
            }
        }

        public static string GetDescription(string code)
        {
            lock (descriptionsLock)
            {
                if (customDescriptions == null)
                {
                    customDescriptions = TroubleCodesLoader.Load(customTroubleCodeFileName);
                }
                string description;
                return customDescriptions.TryGetValue(code, out description) ? description : string.Empty;
            }
        }
    }

    /// <summary>
    /// Reads a file of trouble code descriptions: one code per line, then a comma, tab or '=' and
    /// the description. Blank lines and lines starting with '#' are skipped.
    /// </summary>
    public static class TroubleCodesLoader
    {
        public const string TroubleCodesFileName = "TroubleCodes.txt";

        public static Dictionary<string, string> Load(string fileName)
        {
            Dictionary<string, string> descriptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return descriptions;
            }
            foreach (string line in File.ReadAllLines(fileName))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                int separator = text.IndexOfAny(new[] { ',', '\t', '=' });
                if (separator > 0)
                {
                    descriptions[text.Substring(0, separator).Trim()] = text.Substring(separator + 1).Trim();
                }
            }
            return descriptions;
        }
    }
}
