/*
 * Static helpers for dashboard items. XmlClone copies one item's state into another: it serializes
 * the source into an in-memory XML document, then reads that document back into the target. The
 * font helpers convert a Font to and from text through the Font type converter for a given
 * culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App.Options;

namespace WelmeBex.OBD2.Applications {
    public static class DashboardItem {
        public static void XmlClone(IDashboardItem oldItem, IDashboardItem newItem) {
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
                // The same invariant culture is used for writing and for reading, so numbers that
                // WriteSettings formats are parsed back the same way by ReadSettings.
                CultureInfo xmlCI = CultureInfo.InvariantCulture;

                XmlWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                                
                xw.WriteStartDocument();
                xw.WriteStartElement(XmlSectionTags.Item);
                
                oldItem.WriteSettings(xw, xmlCI);

                xw.WriteEndElement();
                // Flush moves the buffered output into the stream before it is rewound; without
                // it, Load could read an incomplete document.
                xw.Flush();

                ms.Seek(0, System.IO.SeekOrigin.Begin);

                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(ms);
                // ReadSettings receives the Item root element that wraps everything WriteSettings wrote.
                newItem.ReadSettings(xdoc[XmlSectionTags.Item], xmlCI);
            }
        }

        public static String FontToString(System.Drawing.Font font, System.Globalization.CultureInfo cultureInfo) {
            TypeConverter tc = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            return tc.ConvertToString(null, cultureInfo, font);
        }

        public static System.Drawing.Font StringToFont(String value, System.Globalization.CultureInfo cultureInfo) {
            TypeConverter tc = TypeDescriptor.GetConverter(typeof(System.Drawing.Font));
            return (System.Drawing.Font)(tc.ConvertFromString(null, cultureInfo, value));
        }
    }
}
