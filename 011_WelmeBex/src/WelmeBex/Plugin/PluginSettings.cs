/*
 * Keeps a plugin's on/off setting and stores it as a small XML file in a per-plugin folder under
 * the application data directory. CreateSettingsFileName builds that path and creates the folder
 * when needed, Save writes a doc root element stamped with a culture and format version, and Load
 * reads it back into a new instance. Load returns the enabled default when the file is missing or
 * has no doc element.
 */
using System.Xml;
using System.IO;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using System.Globalization;

namespace WelmeBex.Plugin
{
    /// <summary>
    /// Helper class for preserving and saving plugin settings.
    /// </summary>
    public partial class PluginSettings
    {
        #region private consts

        /// <summary>
        /// Written into the version attribute of the doc element.
        /// </summary>
        private const string PluginSettingsVersion = "1.00";
        private const string PluginSettingsFileName = "PluginSettings.xml";

        #endregion

        #region private members

        /// <summary>
        /// Enabled by default, which is also what Load returns when no file exists.
        /// </summary>
        private bool _isEnabled = true;

        #endregion

        #region public properties

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        #endregion

        #region public methods

        public void Save(string fileName)
        {
            // FileMode.Create replaces any existing file, so each save rewrites it fully.
            FileStream fileStream = new FileStream(fileName, FileMode.Create);
            try {
                XmlTextWriter writer = new XmlTextWriter(fileStream, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 2;
                writer.Namespaces = false;
                writer.WriteStartDocument();

                // Saving with the invariant culture keeps the file's text independent of the
                // user's regional settings; its name goes into the culture attribute that Load
                // reads back.
                CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                writer.WriteStartElement("doc");
                writer.WriteAttributeString("culture", cultureInfo.Name);
                writer.WriteAttributeString("version", PluginSettingsVersion);
                // Settings must land as direct children of doc, since Read looks up IsEnabled
                // there.
                Write(writer, cultureInfo);
                writer.WriteEndElement();
                
                writer.Flush();
                writer.Close();
            }
            finally {
                // Runs even if writing throws, so the file handle is released.
                if ( fileStream != null ) fileStream.Dispose();
            }
        }

        public static PluginSettings Load(string fileName)
        {
            PluginSettings result = new PluginSettings();

            if ( File.Exists(fileName) ) {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                try {

                    XmlDocument xml = new XmlDocument();
                    xml.Load(fileStream);

                    // Files without a doc element leave result at its defaults.
                    XmlNode doc = XmlHelper.GetNodeByName("doc", xml.ChildNodes);

                    if ( doc != null ) {
                        // The culture attribute must be present and name a culture GetCultureInfo
                        // knows.
                        CultureInfo cultureInfo = CultureInfo.GetCultureInfo(doc.Attributes["culture"].Value);
                        result.Read(doc, cultureInfo);
                    }
                }
                finally {
                    if ( fileStream != null ) fileStream.Dispose();
                }
            }
            return result;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Create settings file path.
        /// </summary>
        /// <param name="context">Plugin context</param>
        /// <param name="pluginName">Plugin name</param>
        /// <returns>Settings file path; the plugin data directory is created if it doesn't exist.</returns>
        public static string CreateSettingsFileName(IPluginContext context, string pluginName)
        {
            // Each plugin gets its own subfolder; a plugin named Logger gets
            // <ApplicationDataDirectory>\Logger\PluginSettings.xml.
            string appDataDir = Path.Combine(context.ApplicationDataDirectory, pluginName);

            DirectoryInfo pluginDataDir = new DirectoryInfo(appDataDir);
            if ( pluginDataDir.Exists == false ) {
                pluginDataDir.Create();
                // Permissions are set only when the folder is first created, not on a folder that
                // already exists.
                FileUtility.SetFolderPermissions(pluginDataDir);
            }

            return Path.Combine(appDataDir, PluginSettingsFileName);
        }

        private void Write(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString("IsEnabled", _isEnabled.ToString(culture));
        }

        private void Read(XmlNode node, CultureInfo culture)
        {
            // Requires an IsEnabled child whose text is true or false in any letter case, with
            // surrounding whitespace allowed.
            _isEnabled = bool.Parse(node["IsEnabled"].InnerText);
        }

        #endregion
    }
}
