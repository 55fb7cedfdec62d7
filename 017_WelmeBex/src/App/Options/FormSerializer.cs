/*
 * Transfers one dashboard item's settings to another by writing them to an in-memory xml document
 * and reading them back. The invariant culture is used in both directions, so numbers and fonts
 * are written and read the same way. The font helpers convert a Font to and from text through the
 * Font type converter for the culture given.
 */
using App.Text;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace App.Options
{
    /// <summary>
    /// Xml and font helpers for dashboard items.
    /// </summary>
    public static class FormSerializer
    {
        /// <summary>
        /// Copies the state of one dashboard item to another through xml.
        /// </summary>
        public static void CopyState(IDashboardItem source, IDashboardItem target)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                CultureInfo culture = CultureInfo.InvariantCulture;
                XmlWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
                writer.WriteStartDocument();
                // The same root element name is written here and looked up on read-back, so the
                // target reads exactly the element the source filled.
                writer.WriteStartElement((string)StringDecoder.fgh());
                source.WriteSettings(writer, culture);
                writer.WriteEndElement();
                writer.Flush();
                // The writer is flushed and the stream rewound before loading; otherwise the
                // document would load from the end of the stream with nothing to read.
                stream.Seek(0L, SeekOrigin.Begin);
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                target.ReadSettings(document[(string)StringDecoder.fgh()], culture);
            }
        }

        public static string FontToString(Font font, CultureInfo culture)
        {
            return TypeDescriptor.GetConverter(typeof(Font)).ConvertToString(null, culture, font);
        }

        public static Font FontFromString(string text, CultureInfo culture)
        {
            return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromString(null, culture, text);
        }
    }
}
