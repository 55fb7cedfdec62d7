/*
 * Data classes for license-related xml. ExportDocument writes a fixed sequence of elements and
 * returns the bytes, and ImportedProfile reads a profile only when its count and limit are whole
 * numbers. LicenseInfo decodes a base64 license, parses its fields and checks that it belongs to a
 * given key. Element names come from nested static classes filled when each type is initialised.
 * LicenseInfo parses leniently: missing or malformed fields become null, false or the default date
 * instead of failing. LicenseTierMapper translates between the application's two tiers and the
 * licensing library's types and throws for any other value.
 */
using App.Text;
using Standard.Licensing;
using System;
using System.IO;
using System.Text;
using System.Xml;
using WelmeBex.Core.Xml;

namespace Licensing
{
    /// <summary>
    /// Export document data
    /// </summary>
    public class ExportDocument
    {
        private string name;
        private Customer section;
        private string comment;
        private string owner;
        private ScanToolKind level;
        private PlatformType mode;
        private string notes;
        private string version;

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Section
        /// </summary>
        public Customer Section { get => section; set => section = value; }

        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get => comment; set => comment = value; }

        /// <summary>
        /// Owner
        /// </summary>
        public string Owner { get => owner; set => owner = value; }

        /// <summary>
        /// Level
        /// </summary>
        public ScanToolKind Level { get => level; set => level = value; }

        /// <summary>
        /// Mode
        /// </summary>
        public PlatformType Mode { get => mode; set => mode = value; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes { get => notes; set => notes = value; }

        /// <summary>
        /// Version
        /// </summary>
        public string Version { get => version; set => version = value; }

        /// <summary>
        /// Saves the document as xml and returns its bytes.
        /// </summary>
        public byte[] ToXmlBytes()
        {
            using (MemoryStream output = new MemoryStream())
            {
                // Writer settings come from LicenseSigner instead of being built here.
                XmlWriterSettings settings = LicenseSigner.IndentedSettings();

                using (XmlWriter xmlWriter = XmlWriter.Create(output, settings))
                {
                    xmlWriter.WriteStartDocument();

                    // Elements are written in a fixed order: name, section, comment, owner, level,
                    // mode, notes, version.
                    xmlWriter.WriteStartElement(ExportNames.RootElement);

                    XmlHelper.WriteElement(xmlWriter, ExportNames.NameElement, Name);
                    xmlWriter.WriteStartElement(ExportNames.SectionElement);
                    // The section writes its own content inside the element opened just above; a
                    // null Section throws here.
                    Section.WriteTo(xmlWriter);
                    xmlWriter.WriteEndElement();

                    XmlHelper.WriteElement(xmlWriter, ExportNames.CommentElement, Comment);
                    XmlHelper.WriteElement(xmlWriter, ExportNames.OwnerElement, Owner);
                    // Enum values are written as member names through ToString, not as numbers.
                    XmlHelper.WriteElement(xmlWriter, ExportNames.LevelElement, Level.ToString());
                    XmlHelper.WriteElement(xmlWriter, ExportNames.ModeElement, Mode.ToString());
                    XmlHelper.WriteElement(xmlWriter, ExportNames.NotesElement, Notes);
                    XmlHelper.WriteElement(xmlWriter, ExportNames.VersionElement, Version);

                    xmlWriter.WriteEndElement();

                    xmlWriter.Close();
                }

                // Runs after the writer has been closed, so the array holds the complete document.
                return output.ToArray();
            }
        }

        private static class ExportNames
        {
            internal static readonly string RootElement = (string)StringDecoder.fln();

            internal static readonly string NameElement = (string)StringDecoder.fhd();

            /// <summary>
            /// Uses the same source as Presentation.OrderName, so both carry the same element name.
            /// </summary>
            internal static readonly string SectionElement = (string)StringDecoder.fgr();

            internal static readonly string CommentElement = (string)StringDecoder.flo();

            internal static readonly string OwnerElement = (string)StringDecoder.fhf();

            internal static readonly string LevelElement = (string)StringDecoder.fgq();

            internal static readonly string ModeElement = (string)StringDecoder.fhe();

            internal static readonly string NotesElement = (string)StringDecoder.flp();

            internal static readonly string VersionElement = (string)StringDecoder.flq();
        }
    }


    /// <summary>
    /// Imported profile data
    /// </summary>
    public class ImportedProfile
    {
        private string name;
        private int count;
        private int limit;
        private string tag;

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get => name; set => name = value; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get => count; set => count = value; }

        /// <summary>
        /// Limit
        /// </summary>
        public int Limit { get => limit; set => limit = value; }

        /// <summary>
        /// Tag
        /// </summary>
        public string Tag { get => tag; set => tag = value; }

        /// <summary>
        /// Reads profile data from the specified xml stream
        /// </summary>
        public static ImportedProfile ReadFrom(Stream inputStream)
        {
            XmlDocument document = new XmlDocument();
            // Load throws on malformed xml; only missing or non-numeric elements are handled
            // quietly below.
            document.Load(inputStream);

            XmlElement rootElement = document[ImportNames.RootElement];

            // A missing root element, or a count or limit that is absent or not an integer, gives
            // null instead of an exception. For example, count 12 with limit abc returns null.
            // Name and Tag are optional and become null when absent.
            if (rootElement != null)
            {
                XmlElement countElement = rootElement[ImportNames.CountElement];
                XmlElement limitElement = rootElement[ImportNames.LimitElement];
                int countValue;
                int limitValue;

                if (countElement != null && int.TryParse(countElement.InnerText, out countValue)
                    && limitElement != null && int.TryParse(limitElement.InnerText, out limitValue))
                {
                    ImportedProfile profile = new ImportedProfile()
                    {
                        Name = rootElement[ImportNames.NameElement]?.InnerText,
                        Count = countValue,
                        Limit = limitValue,
                        Tag = rootElement[ImportNames.TagElement]?.InnerText
                    };
                    return profile;
                }
            }
            return null;
        }

        private static class ImportNames
        {
            internal static readonly string RootElement = (string)StringDecoder.flk();

            internal static readonly string NameElement = (string)StringDecoder.dwt();

            internal static readonly string CountElement = (string)StringDecoder.fll();

            internal static readonly string LimitElement = (string)StringDecoder.flm();

            internal static readonly string TagElement = (string)StringDecoder.dxl();
        }
    }

    internal static class ProfileNames
    {
        internal static readonly string RootElement = (string)StringDecoder.fhd();

        internal static readonly string NameElement = (string)StringDecoder.fgq();

        internal static readonly string ModeElement = (string)StringDecoder.fhe();

        internal static readonly string CommentElement = (string)StringDecoder.fhf();

        internal static readonly string OwnerElement = (string)StringDecoder.fhg();

        internal static readonly string LevelElement = (string)StringDecoder.fhh();

        internal static readonly string VersionElement = (string)StringDecoder.fhi();
    }


    /// <summary>
    /// Defines the construct of a license for the application.
    /// </summary>
    public class LicenseInfo
    {
        private string key;
        private string owner;
        private bool active;
        private bool trial;
        private bool valid;
        private DateTime expiry;

        /// <summary>
        /// Key
        /// </summary>
        public string Key { get => key; set => key = value; }

        /// <summary>
        /// Owner
        /// </summary>
        public string Owner { get => owner; set => owner = value; }

        /// <summary>
        /// Active
        /// </summary>
        public bool Active { get => active; set => active = value; }

        /// <summary>
        /// Trial
        /// </summary>
        public bool Trial { get => trial; set => trial = value; }

        /// <summary>
        /// Valid
        /// </summary>
        public bool Valid { get => valid; set => valid = value; }

        /// <summary>
        /// Expiry date (UTC)
        /// </summary>
        public DateTime Expiry { get => expiry; set => expiry = value; }

        /// <summary>
        /// True when the license is active and, for a trial, not expired.
        /// </summary>
        public bool IsUsable
        {
            // Example: Active true, Trial true and an Expiry before the current UTC time gives
            // false. For a license that is not a trial, Expiry is ignored.
            get
            {
                if (!Active)
                {
                    return false;
                }
                if (Trial && DateTime.UtcNow > Expiry)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Compares the key case-insensitively.
        /// </summary>
        public bool MatchesKey(string value)
        {
            // Ordinal comparison that ignores case; two null keys count as a match.
            return string.Equals(Key, value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads a base64 encoded license and checks that it belongs to the given key.
        /// </summary>
        public static LicenseInfo Verify(string licenseKey, string encodedLicense)
        {
            LicenseInfo license = null;
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        // The base64 text is decoded to bytes, read as UTF-8 text and written back
                        // through a StreamWriter, whose default encoding is UTF-8, before the xml
                        // is parsed.
                        writer.Write(Encoding.UTF8.GetString(Convert.FromBase64String(encodedLicense)));
                        writer.Flush();
                        // Rewinding is needed because the write left the position at the end.
                        // Parse runs inside the writer's block because disposing the writer also
                        // closes the stream.
                        stream.Seek(0L, SeekOrigin.Begin);
                        license = Parse(stream);
                    }
                }
                // A parsed license whose key differs gives null. A match returns the license as
                // parsed without checking Active, Trial or Expiry, so callers still need IsUsable.
                if (!license.MatchesKey(licenseKey))
                {
                    return null;
                }
            }
            catch
            {
            }
            // Any exception before assignment, such as bad base64 or malformed xml, is swallowed
            // and leaves this null.
            return license;
        }

        private static LicenseInfo Parse(Stream inputStream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(inputStream);

            XmlElement rootElement = document[LicenseNames.RootElement];
            DateTime expiryDate;
            // A missing or unparsable expiry leaves DateTime.MinValue; the text is parsed with the
            // current culture.
            DateTime.TryParse(rootElement?[LicenseNames.ExpiryElement]?.InnerText, out expiryDate);

            // Every field tolerates a missing root or element. The expiry is converted to UTC, so
            // a trial license without a readable expiry counts as expired in IsUsable.
            return new LicenseInfo()
            {
                Key = rootElement?[LicenseNames.KeyElement]?.InnerText,
                Owner = rootElement?[LicenseNames.OwnerElement]?.InnerText,
                Active = ReadBool(rootElement?[LicenseNames.ActiveElement]),
                Trial = ReadBool(rootElement?[LicenseNames.TrialElement]),
                Valid = ReadBool(rootElement?[LicenseNames.ValidElement]),
                Expiry = expiryDate.ToUniversalTime()
            };
        }

        private static bool ReadBool(XmlNode node)
        {
            bool value;
            // An absent node, or text other than true or false, leaves the default false.
            bool.TryParse(node?.InnerText, out value);
            return value;
        }

        private static class LicenseNames
        {
            internal static readonly string RootElement = (string)StringDecoder.flf();

            internal static readonly string KeyElement = (string)StringDecoder.flg();

            internal static readonly string OwnerElement = (string)StringDecoder.DecodeText113();

            internal static readonly string ActiveElement = (string)StringDecoder.ebu();

            internal static readonly string TrialElement = (string)StringDecoder.flh();

            internal static readonly string ValidElement = (string)StringDecoder.fli();

            internal static readonly string ExpiryElement = (string)StringDecoder.flj();
        }
    }

    /// <summary>
    /// Report element names
    /// </summary>
    public static class ReportNames
    {
        public static readonly string RootName = (string)StringDecoder.fgt();
        public static readonly string TitleName = (string)StringDecoder.fgu();
        public static readonly string SectionName = (string)StringDecoder.fgv();
        public static readonly string CommentName = (string)StringDecoder.fgw();
        public static readonly string OwnerName = (string)StringDecoder.fgx();
        public static readonly string LevelName = (string)StringDecoder.fgy();
        public static readonly string ModeName = (string)StringDecoder.fgz();
        public static readonly string NotesName = (string)StringDecoder.fha();
        public static readonly string VersionName = (string)StringDecoder.fhb();
        public static readonly string CreatedName = (string)StringDecoder.fhc();
    }

    /// <summary>
    /// Converts between the application license tiers and the licensing library types.
    /// </summary>
    public static class LicenseTierMapper
    {
        /// <summary>
        /// Only Trial and Standard are mapped; any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public static LicenseType ToLicenseType(LicenseType2 tier)
        {
            if (tier == LicenseType2.Trial)
            {
                return LicenseType.Trial;
            }
            if (tier == LicenseType2.Standard)
            {
                return LicenseType.Standard;
            }
            throw new ArgumentOutOfRangeException((string)StringDecoder.fgs());
        }

        public static LicenseType2 ToLicenseTier(LicenseType type)
        {
            if (type == LicenseType.Trial)
            {
                return LicenseType2.Trial;
            }
            if (type == LicenseType.Standard)
            {
                return LicenseType2.Standard;
            }
            throw new ArgumentOutOfRangeException((string)StringDecoder.fgs());
        }
    }

}
