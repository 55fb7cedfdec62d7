using System.Globalization;

using System.Runtime.CompilerServices;
using System.Xml;

namespace WelmeBex.Core.Xml
{
    public static class XmlHelper
    {
        /// <summary>
        /// Attribute names shared by readers and writers; changing them breaks existing files.
        /// </summary>
        private const string CultureAttributeName = "culture";
        private const string VersionAttributeName = "version";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteCultureInfoAttribute(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Writes the culture name, which is an empty string for the invariant culture.
            writer.WriteAttributeString(CultureAttributeName, cultureInfo.Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteVersionAttribute(XmlWriter writer, string version)
        {
            writer.WriteAttributeString(VersionAttributeName, version);
        }

        /// <summary>
        /// The culture WriteCultureInfoAttribute wrote on the element; the invariant culture when
        /// the element has none or names an unknown one.
        /// </summary>
        public static CultureInfo ReadCultureInfoAttribute(XmlNode node)
        {
            string name = node?.Attributes?[CultureAttributeName]?.Value;
            if (name == null)
                return CultureInfo.InvariantCulture;
            try
            {
                return CultureInfo.GetCultureInfo(name);
            }
            catch (CultureNotFoundException)
            {
                return CultureInfo.InvariantCulture;
            }
        }

        /// <summary>
        /// Writes one element holding the value as text; a null value gives an empty element.
        /// </summary>
        public static void WriteElement(XmlWriter writer, string name, string value)
        {
            writer.WriteElementString(name, value ?? string.Empty);
        }
    }
}
