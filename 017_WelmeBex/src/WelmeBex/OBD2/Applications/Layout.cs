/*
 * Holds the main window's layout preferences and round-trips them through XML: the last selected
 * page, whether that page and the window state are restored on startup, the saved window state,
 * size and position, and touch-screen sizing. ToXml writes one element per setting inside an
 * element the caller has already opened. FromXml reads that parent's children back onto a
 * default-constructed instance, so any absent element keeps its default. The element names written
 * by one method are the names the other switches on, so a rename must be made in both.
 */
namespace WelmeBex.OBD2.Applications
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;
    using WelmeBex.Interfaces;

    public class Layout : ILayoutPreferences
    {
        private string _selectedPageKey;
        private bool _rememberLastPageOnStartup;
        private bool _rememberWindowState;
        private bool _touchScreenSize;
        /// <summary>
        /// These defaults hold when nothing is loaded: the window is maximized, the size is 0 by 0
        /// and the location is (-1, -1).
        /// </summary>
        private FormWindowState _windowState = FormWindowState.Maximized;
        private Size _windowSize = new Size(0, 0);
        private Point _windowLocation = new Point(-1, -1);
        private bool _useWindowSettings;

        /// <summary>
        /// Remembering the window state defaults to true, so UseWindowSettings follows its own flag
        /// until RememberWindowState is turned off.
        /// </summary>
        internal Layout()
            : this(string.Empty, false, true)
        {
        }

        internal Layout(string selectedPageKey, bool rememberLastPageOnStartup, bool rememberWindowState)
        {
            _selectedPageKey = selectedPageKey;
            _rememberLastPageOnStartup = rememberLastPageOnStartup;
            _rememberWindowState = rememberWindowState;
        }

        public string SelectedPageKey
        {
            get { return _selectedPageKey; }
            set { _selectedPageKey = value; }
        }

        public bool RememberLastPageOnStartup
        {
            get { return _rememberLastPageOnStartup; }
            set { _rememberLastPageOnStartup = value; }
        }

        public bool RememberWindowState
        {
            get { return _rememberWindowState; }
            set { _rememberWindowState = value; }
        }

        public bool TouchScreenSize
        {
            get { return this._touchScreenSize; }
            set { _touchScreenSize = value; }
        }

        public FormWindowState WindowState
        {
            get { return _windowState; }
            set { _windowState = value; }
        }

        public Size WindowSize
        {
            get { return _windowSize; }
            set { _windowSize = value; }
        }

        public Point WindowLocation
        {
            get { return _windowLocation; }
            set { _windowLocation = value; }
        }

        /// <summary>
        /// Reads true only when the stored flag and RememberWindowState are both true, while the
        /// setter stores the flag alone. Storing true with RememberWindowState false reads back
        /// false, and later turning RememberWindowState on makes it read true without setting it
        /// again.
        /// </summary>
        public bool UseWindowSettings
        {
            get { return _useWindowSettings && _rememberWindowState; }
            set { _useWindowSettings = value; }
        }

        /// <summary>
        /// Booleans come out as True or False with or without the culture argument. The integers
        /// are formatted with the current culture, which int.Parse in FromXml also uses.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("SelectedPageKey");
            writer.WriteString(_selectedPageKey);
            writer.WriteEndElement();

            writer.WriteStartElement("RememberLastPageOnStartup");
            writer.WriteString(_rememberLastPageOnStartup.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("RememberWindowState");
            writer.WriteString(_rememberWindowState.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("WindowState");
            writer.WriteString(WindowState.ToString());
            writer.WriteEndElement();
            
            // Width and Height are saved under X and Y, the names FromXml reads them back from.
            writer.WriteStartElement("WindowSize");
            writer.WriteStartElement("X");
            writer.WriteString(_windowSize.Width.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("Y");
            writer.WriteString(_windowSize.Height.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("WindowLocation");
            writer.WriteStartElement("X");
            writer.WriteString(_windowLocation.X.ToString());
            writer.WriteEndElement();
            writer.WriteStartElement("Y");
            writer.WriteString(_windowLocation.Y.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();
            
            // The raw flag is written, not the combined property value, so the choice survives a
            // save while RememberWindowState is off.
            writer.WriteStartElement("UseWindowSettings");
            writer.WriteString(_useWindowSettings.ToString());
            writer.WriteEndElement();

            // TouchScreenSize is saved under the element name TouchScreenLayout.
            writer.WriteStartElement("TouchScreenLayout");
            writer.WriteString(_touchScreenSize.ToString());
            writer.WriteEndElement();
        }

        /// <summary>
        /// Children may come in any order, unknown names are skipped, and a repeated name lets the
        /// last one win. A value that fails to parse as a boolean, an integer or a FormWindowState
        /// name throws and aborts the whole load.
        /// </summary>
        public static Layout FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            Layout result = new Layout();

            foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
            {
                switch (xmlChildNode.Name)
                {
                    case "SelectedPageKey":
                        result.SelectedPageKey = xmlChildNode.InnerText;
                        break;
                    case "RememberLastPageOnStartup":
                        result.RememberLastPageOnStartup = bool.Parse(xmlChildNode.InnerText);
                        break;
                    case "RememberWindowState":
                        result.RememberWindowState = bool.Parse(xmlChildNode.InnerText);
                        break;
                    case "WindowState":
                        result.WindowState =
                            (FormWindowState)Enum.Parse(typeof(FormWindowState), xmlChildNode.InnerText);
                        break;
                    case "WindowSize":
                        // Each of X or Y that is missing inside the element falls back to 200, so
                        // <WindowSize><X>800</X></WindowSize> gives 800 by 200. An absent
                        // WindowSize element leaves the size at 0 by 0.
                        int x = 200;
                        int y = 200;

                        foreach (XmlNode xmlChildChildNode in xmlChildNode.ChildNodes)
                        {
                            switch (xmlChildChildNode.Name)
                            {
                                case "X":
                                    x = int.Parse(xmlChildChildNode.InnerText);
                                    break;
                                case "Y":
                                    y = int.Parse(xmlChildChildNode.InnerText);
                                    break;
                            }
                        }

                        result.WindowSize = new Size(x, y);
                        break;
                    case "WindowLocation":
                        // A missing X or Y here falls back to 0, unlike the (-1, -1) that is kept
                        // when the whole WindowLocation element is absent.
                        int xPos = 0;
                        int yPos = 0;

                        foreach (XmlNode xmlChildChildNode in xmlChildNode.ChildNodes)
                        {
                            switch (xmlChildChildNode.Name)
                            {
                                case "X":
                                    xPos = int.Parse(xmlChildChildNode.InnerText);
                                    break;
                                case "Y":
                                    yPos = int.Parse(xmlChildChildNode.InnerText);
                                    break;
                            }
                        }

                        result.WindowLocation = new Point(xPos, yPos);
                        break;
                    case "UseWindowSettings":
                        // Sets the raw flag, whose effect still depends on RememberWindowState
                        // wherever that element appears in the document.
                        result._useWindowSettings = bool.Parse(xmlChildNode.InnerText);
                        break;
                    case "TouchScreenLayout":
                        result._touchScreenSize = bool.Parse(xmlChildNode.InnerText);
                        break;
                }
            }

            return result;
        }
    }
}
