/*
 * Holds the emissions readiness standard name and round-trips it through a single
 * ReadinessStandard element. That element is written inside an element the caller opens and is
 * read back from that parent's children.
 */
namespace WelmeBex.OBD2.Applications
{
    using System.Globalization;
    using System.Xml;

    public class Configuration
    {
        private string _readinessStandard = string.Empty;

        internal Configuration()
        {
        }

        public string ReadinessStandard
        {
            get { return this._readinessStandard; }
            set { this._readinessStandard = value; }
        }

        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("ReadinessStandard");
            writer.WriteString(this._readinessStandard);
            writer.WriteEndElement();
        }

        /// <summary>
        /// With no ReadinessStandard child the value stays an empty string, and with several
        /// children the last one is kept.
        /// </summary>
        public static Configuration FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            var result = new Configuration();

            foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
            {
                switch (xmlChildNode.Name)
                {
                    case "ReadinessStandard":
                        result.ReadinessStandard = xmlChildNode.InnerText;
                        break;
                }
            }

            return result;
        }
    }
}
