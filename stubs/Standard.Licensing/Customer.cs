/*
 * Stand-in for the Standard.Licensing library: the customer a licence is issued to, read from and
 * written to its XML element.
 */
using System.IO;
using System.Xml;

namespace Standard.Licensing
{
    public class Customer
    {
        private const string RootElement = "Customer";

        public string Name { get; set; }

        public string Company { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Writes the customer's values as child elements of the element the writer is in.
        /// </summary>
        public void WriteTo(XmlWriter writer)
        {
            writer.WriteElementString("Name", Name ?? string.Empty);
            writer.WriteElementString("Company", Company ?? string.Empty);
            writer.WriteElementString("Email", Email ?? string.Empty);
        }

        public void SaveToFile(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartElement(RootElement);
                WriteTo(writer);
                writer.WriteEndElement();
            }
        }

        public static Customer LoadFromFile(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            if (document.DocumentElement == null || document.DocumentElement.Name != RootElement)
                throw new InvalidDataException("The file holds no customer.");
            return ReadFrom(document.DocumentElement);
        }

        internal static Customer ReadFrom(XmlElement element)
        {
            return new Customer
            {
                Name = element["Name"]?.InnerText,
                Company = element["Company"]?.InnerText,
                Email = element["Email"]?.InnerText
            };
        }
    }
}
