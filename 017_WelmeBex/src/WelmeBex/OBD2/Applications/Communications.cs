/*
 * Holds the connection preferences: the interface type, its serial, Wi-Fi and USB settings, the
 * default protocol, the active ECU with a prompt flag, and a further settings object. ToXml writes
 * these as children of an element the caller has already opened. FromXml builds a new instance
 * from that element, starting from constructor defaults, so any missing child keeps its default.
 * The serial port settings are the exception: they are written straight into the parent element
 * and read back from the whole element after the loop, not from a named child.
 */
using System;
using System.Xml;
using System.Globalization;

namespace WelmeBex.OBD2.Applications
{
    public class Communications
    {
        #region Constructors & Constants

        /// <summary>
        /// The defaults are protocol value 0, an empty ECU name and prompting enabled; the field
        /// initializers add Usb as the interface and each settings type's Default.
        /// </summary>
        internal Communications()
            : this(0, string.Empty, true)
        {
        }

        private Communications(CommunicationProtocol defaultProtocol, string activeECU, bool promptForECU)
        {
            this.defaultProtocol = defaultProtocol;
            this.activeECU = activeECU;
            this.promptForECU = promptForECU;
        }

        #endregion
        #region Private Data

        private Adapters.ConnectionType interfaceType = Adapters.ConnectionType.Usb;
        private CommSettings commSettings = CommSettings.Default;
        private WifiSettings wifiSettings = WifiSettings.Default;
        private UsbConnectionSettings m_UsbSettings = UsbConnectionSettings.Default;
        private CommunicationProtocol defaultProtocol;
        private string activeECU;
        private bool promptForECU;

        private CommunicationSettings m_CommSettings = new CommunicationSettings();

        #endregion
        #region Public Data
        public Adapters.ConnectionType InterfaceCommunicationType
        {
            get { return interfaceType; }
            set { interfaceType = value; }
        }

        /// <summary>
        /// There is no setter: the serial settings field is replaced only inside FromXml.
        /// </summary>
        public CommSettings SerialPortSettings
        {
            get { return commSettings; }
        }

        public WifiSettings WifiSettings
        {
            get { return wifiSettings; }
            set { wifiSettings = value; }
        }

        public UsbConnectionSettings UsbSettings
        {
            get { return m_UsbSettings; }
            set { m_UsbSettings = value; }
        }

        public CommunicationProtocol DefaultProtocol
        {
            get { return defaultProtocol; }
            set { defaultProtocol = value; }
        }

        public string ActiveECU
        {
            get { return activeECU; }
            set { activeECU = value; }
        }

        public bool PromptForECU
        {
            get { return promptForECU; }
            set { promptForECU = value; }
        }

        public CommunicationSettings CommunicationSettings
        {
            get { return m_CommSettings;}
            set { m_CommSettings = value;}
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Writes into the element the caller opened and leaves the writer at that same depth; the
        /// interface type is stored by enum name, so renaming an enum member makes files that hold
        /// the old name fail to load.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("InterfaceCommunicationType"); //culture specific data <InterfaceCommunicationType>
            writer.WriteString(interfaceType.ToString());
            writer.WriteEndElement();

            // serial port settings are written directly into this element
            commSettings.ToXml(writer, cultureInfo);

            writer.WriteStartElement("WifiSettings"); //culture specific data <WifiSettings>
            wifiSettings.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("UsbSettings");
            m_UsbSettings.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("DefaultProtocol");      //culture specific data <DefaultProtocol>
            // The protocol is stored as its integer value formatted with the file's culture; for
            // example, a protocol whose value is 3 is written as 3 and read back with int.Parse,
            // so renumbering the enum changes what existing files mean.
            writer.WriteString(((int)defaultProtocol).ToString(cultureInfo));
            writer.WriteEndElement(); //root for culture specific data </DefaultProtocol>

            writer.WriteStartElement("ActiveECU");          //culture specific data <ActiveECU>
            writer.WriteString(activeECU);
            writer.WriteEndElement(); //root for culture specific data </ActiveECU>

            writer.WriteStartElement("PromptForECU"); //culture specific data <PromptForECU>
            // bool.ToString yields True or False, which bool.Parse in FromXml reads back
            // regardless of case.
            writer.WriteString(promptForECU.ToString());
            writer.WriteEndElement(); //root for culture specific data </PromptForECU>

            writer.WriteStartElement("CommunicationSettings");
            m_CommSettings.ToXml(writer, cultureInfo);
            writer.WriteEndElement();   //root for user culture specific data    </CommunicationSettings>
        }
        /// <summary>
        /// Parse errors such as an unknown interface name, a non-numeric protocol or an invalid
        /// boolean are not caught here; they propagate, and ReadPreference then defaults the whole
        /// Communications group.
        /// </summary>
        public static Communications FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            Communications communications = new Communications();
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {

                switch (childNode.Name)
                {
                     case "InterfaceCommunicationType":
                        // Enum.Parse without the ignoreCase flag is case-sensitive and throws for
                        // a name that is not a member.
                        communications.interfaceType = (Adapters.ConnectionType)Enum.Parse(typeof(Adapters.ConnectionType), childNode.InnerText);
                        break;
                    case "WifiSettings":
                        communications.wifiSettings = WifiSettings.FromXml(childNode, cultureInfo);
                        break;
                    case "UsbSettings":
                        communications.UsbSettings = UsbConnectionSettings.FromXml(childNode, cultureInfo);
                        break;
                    case "DefaultProtocol":
                        communications.defaultProtocol = (CommunicationProtocol)int.Parse(childNode.InnerText, cultureInfo);
                        break;
                    case "ActiveECU":
                        communications.activeECU = childNode.InnerText;
                        break;
                    case "PromptForECU":
                        communications.promptForECU = bool.Parse(childNode.InnerText);
                        break;
                    case "CommunicationSettings":
                        communications.m_CommSettings = CommunicationSettings.FromXml(childNode, cultureInfo);
                        break;
                    // Children that match no case, including whatever CommSettings.ToXml wrote
                    // into this element, are skipped here.
                    default:
                        break;
                }
            }

            // Reads the serial settings from the whole element because they were written without a
            // wrapper; this runs on every load, so the initial Default is always replaced by what
            // CommSettings.FromXml returns.
            communications.commSettings = CommSettings.FromXml(xmlNode, cultureInfo);

            return communications;
        }
        #endregion    
    }
}
