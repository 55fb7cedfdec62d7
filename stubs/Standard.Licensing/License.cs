/*
 * Stand-in for the Standard.Licensing library: a licence is an XML file holding its id, type,
 * expiration, customer, attributes and product features, signed with RSA (PKCS#1, SHA-256) over
 * the UTF-8 bytes of the document without its Signature element. VerifySignature checks that
 * signature against a public key given as an RSA XML key string. No key is made here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Standard.Licensing
{
    public enum LicenseType
    {
        Trial = 1,
        Standard = 2
    }

    /// <summary>
    /// A signed licence. Load reads it; the values are read back from the loaded XML.
    /// </summary>
    public class License
    {
        private const string RootElement = "License";
        private const string SignatureElement = "Signature";
        private readonly XmlElement root;

        private License(XmlElement root)
        {
            this.root = root;
            AdditionalAttributes = new LicenseAttributes(root["LicenseAttributes"], "Attribute");
            ProductFeatures = new LicenseAttributes(root["ProductFeatures"], "Feature");
        }

        public Guid Id
        {
            get
            {
                Guid id;
                Guid.TryParse(root["Id"]?.InnerText, out id);
                return id;
            }
        }

        public LicenseType Type
        {
            get
            {
                LicenseType type;
                Enum.TryParse(root["Type"]?.InnerText, out type);
                return type;
            }
        }

        /// <summary>
        /// UTC; a licence without an expiration never expires.
        /// </summary>
        public DateTime Expiration
        {
            get
            {
                DateTime expiration;
                if (!DateTime.TryParse(root["Expiration"]?.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out expiration))
                    return DateTime.MaxValue;
                return expiration;
            }
        }

        public Customer Customer
        {
            get
            {
                XmlElement element = root["Customer"];
                return element == null ? null : Customer.ReadFrom(element);
            }
        }

        public LicenseAttributes AdditionalAttributes { get; private set; }

        public LicenseAttributes ProductFeatures { get; private set; }

        public string Signature
        {
            get
            {
                return root[SignatureElement]?.InnerText;
            }
        }

        public static License Load(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.PreserveWhitespace = true;
            document.Load(stream);
            XmlElement element = document.DocumentElement;
            if (element == null || element.Name != RootElement)
                throw new FormatException("The file is not a licence.");
            return new License(element);
        }

        public static License Load(string xml)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                return Load(stream);
        }

        /// <summary>
        /// False when the licence has no signature, the key can't be read or the signature does
        /// not match the document.
        /// </summary>
        public bool VerifySignature(string publicKey)
        {
            string signature = Signature;
            if (string.IsNullOrEmpty(signature) || string.IsNullOrEmpty(publicKey))
                return false;
            try
            {
                XmlElement unsigned = (XmlElement)root.CloneNode(true);
                XmlElement signatureElement = unsigned[SignatureElement];
                unsigned.RemoveChild(signatureElement);
                byte[] data = Encoding.UTF8.GetBytes(unsigned.OuterXml);
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKey);
                    return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(signature));
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (System.Security.XmlSyntaxException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Named values of a licence: its additional attributes or its product features.
    /// </summary>
    public class LicenseAttributes
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal LicenseAttributes(XmlElement element, string itemName)
        {
            if (element == null)
                return;
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement item = node as XmlElement;
                if (item != null && item.Name == itemName)
                    values[item.GetAttribute("name")] = item.InnerText;
            }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// Null for a name the licence does not hold.
        /// </summary>
        public string Get(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        public IDictionary<string, string> GetAll()
        {
            return new Dictionary<string, string>(values);
        }
    }
}
