/*
 * Loads and saves five preference groups (communications, general, layout, logging and
 * configuration) as one XML document. The constructor reads the file through ReadPreference, whose
 * finally block replaces every group that was not read with a new default instance. As a result,
 * all five properties are non-null after construction, even when the file is missing or malformed.
 * Save opens a root element and hands the writer to WriteUserPreferences, which wraps each group's
 * own ToXml output in a named child element. The reader matches those same child names to call
 * each group's FromXml, and both sides rely on the root and its first child sharing the name
 * Communications.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Globalization;

using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications
{
	public class Preferences : IPreferences
	{
		#region Constants
		
		private const string PREFERENCE_VERSION = "1.00";
		#endregion //Contants
        #region Private Data
        Communications               communications;
        General m_General;
        Layout mLayout;
        Logging mLogging;
        Configuration mConfiguration;


		/// <summary>
		/// These are the element names used by the writer; the reader's switch repeats the same
		/// strings as literals, so a rename here must be made there too, or that section is skipped
		/// on load and falls back to its default.
		/// </summary>
		private static class PreferencesXmlName
		{
		   public static string COMMUNICATIONS 	  = "Communications";
		   public static string GENERAL 	      = "General";
		   public static string LAYOUT      	  = "Layout";
		   /// <summary>
		   /// The logging group is stored under Logs rather than Logging, and the case label in
		   /// ReadPreference uses the same Logs name.
		   /// </summary>
		   public static string LOGGING 		  = "Logs";
		   public static string CONFIGURATION 	  = "Configuration";
		}
		#endregion //Private Data

		#region Constructor/Initializing

        /// <summary>
        /// Any exception from reading is swallowed here, but ReadPreference's finally block has
        /// already filled every unread group, so a bad file yields defaults instead of a failed
        /// construction.
        /// </summary>
        public Preferences(string filePath)
        {
			try
			{
           //Read Preferences
				ReadPreference(filePath);
			}
			catch{}
           
        }
        #endregion
        #region Public Data
        public Communications Communications { 
        	get { return communications; } 
        }
        public General General {
            get { return m_General; }
        }
        public Layout Layout {
            get { return mLayout; }
        }
        public Logging Logs {
            get { return mLogging; }
        }
        public Configuration Configuration {
            get { return mConfiguration; }
        }
		#endregion
		
		#region IPreferences interface
		/// <summary>
		/// Returns the same Layout instance as the Layout property, so a change made through either
		/// one is seen by both and saved together.
		/// </summary>
		public ILayoutPreferences ILayout {
			get { return mLayout; }
		}
		#endregion
		
        #region Public Methods
		/// <summary>
		/// Requires all five groups to be non-null, which construction guarantees; FileMode.Create
		/// replaces any existing file as soon as the stream opens.
		/// </summary>
		public void Save( string filePath )
		{
            XmlTextWriter objXmlWriter = null;
            // Initial file
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                objXmlWriter = new XmlTextWriter(fs, Encoding.UTF8);
                objXmlWriter.Formatting = Formatting.Indented;
                objXmlWriter.Indentation = 2;
                // With namespace handling off, the prefixed names xml:lang and xmlns:xsi below are
                // written as plain attribute names.
                objXmlWriter.Namespaces = false;
                objXmlWriter.WriteStartDocument();


                //Write Xml header element
                CultureInfo iWelmeBex = CultureInfo.InvariantCulture;
                // The root element reuses the Communications name; ReadPreference looks up the
                // root by this name and reads the groups from its children, so the two must match.
                objXmlWriter.WriteStartElement(PreferencesXmlName.COMMUNICATIONS); // .xml <Preferences
                // ReadPreference passes the culture named here to every FromXml, so numbers
                // written with this culture are parsed with the same one.
                objXmlWriter.WriteAttributeString("xml:lang", iWelmeBex.Name); //culture = culture specific data <Preferences xml:lang

                objXmlWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance"); // <Preferences xmlns:xsi=

                //Write UI specific data
                WriteUserPreferences(objXmlWriter, iWelmeBex);

                //Write end tag for root element 
                objXmlWriter.WriteEndElement(); // root for Preferences element </Preferences>

                //End writing document, 
                objXmlWriter.Close();
            }
		}
		#endregion //Public Methods
		#region Private Methods
        /// <summary>
        /// Each group writes only its inner content and the tags around it come from here, so a
        /// group's ToXml must leave the writer at the depth it received; the order is
        /// Communications, General, Layout, Logs, Configuration.
        /// </summary>
        private void WriteUserPreferences(System.Xml.XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(PreferencesXmlName.COMMUNICATIONS); //culture specific data <Communication
            communications.ToXml(writer, cultureInfo);
            writer.WriteEndElement(); //root for culture specific data </Communication>


            writer.WriteStartElement(PreferencesXmlName.GENERAL); //culture specific data <General
            m_General.ToXml(writer, cultureInfo);
            writer.WriteEndElement(); //root for culture specific data </General>           
            
            
            writer.WriteStartElement(PreferencesXmlName.LAYOUT); //culture specific data <Layout
            mLayout.ToXml(writer, cultureInfo);
            writer.WriteEndElement(); //root for culture specific data </Layout>

            writer.WriteStartElement(PreferencesXmlName.LOGGING); //culture specific data <Logs
            mLogging.ToXml(writer, cultureInfo);
            writer.WriteEndElement(); //root for culture specific data </Logs>
            
            writer.WriteStartElement(PreferencesXmlName.CONFIGURATION);  //culture specific data <Configuration
            mConfiguration.ToXml(writer, cultureInfo);
            writer.WriteEndElement(); //root for culture specific data </Configuration>
        }
        /// <summary>
        /// Every group starts at null so the finally block can tell which ones the file supplied;
        /// unknown child elements are ignored, and when a name appears twice the later element
        /// wins.
        /// </summary>
        private void ReadPreference(string preferencesFile)
        {
           
            // Reset pointers. Each individual preference group below will handle this condition.
            communications  = null;
            m_General    = null;
            mLogging      = null;
            mLayout       = null;
            mConfiguration = null;

            try
            {
                // A missing file is not an error: nothing is read and the finally block fills in
                // all five defaults.
                if (File.Exists(preferencesFile))
                {
                    using (FileStream fs = new FileStream(preferencesFile, FileMode.Open, FileAccess.Read))
                    {

                        XmlDocument objXmlDoc = new XmlDocument();
                        // With no resolver, external resources the document refers to, such as a
                        // DTD, are not fetched while loading.
                        objXmlDoc.XmlResolver = null;
                        objXmlDoc.Load(fs);

                        //Get root element
                        XmlNode xmlRootNode;
                        //Get element by tag from prefernce xml file
                        xmlRootNode = XmlHelper.GetNodeByName(PreferencesXmlName.COMMUNICATIONS, objXmlDoc.ChildNodes);
                        // A missing root is handled like an empty file; a root without an xml:lang
                        // attribute, or with an unknown culture name, throws on the next line, and
                        // that exception passes through the finally block before the constructor
                        // swallows it.
                        if (xmlRootNode != null)
                        {
                            //Get culture specific data
                            CultureInfo objCultureInfo = CultureInfo.GetCultureInfo(xmlRootNode.Attributes["xml:lang"].Value);

                            // Groups are parsed in document order, and if one FromXml throws, the
                            // groups already assigned are kept and the rest default; for example,
                            // a malformed Communications element leaves all five at defaults,
                            // because Save writes it first.
                            foreach (XmlNode xmlNode in xmlRootNode.ChildNodes)
                            {
                                switch (xmlNode.Name)
                                {
                                    case "Communications":
                                        communications = Communications.FromXml(xmlNode, objCultureInfo);
                                        break;
                                    case "General":
                                        m_General = General.FromXml(xmlNode, objCultureInfo);
                                        break;
                                    case "Layout":
                                        mLayout = Layout.FromXml(xmlNode, objCultureInfo);
                                        break;
                                    case "Logs":
                                        mLogging = Logging.FromXml(xmlNode, objCultureInfo);
                                        break;
                                    case "Configuration":
                                        mConfiguration = Configuration.FromXml(xmlNode, objCultureInfo);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // default to new instance if null values are left unassigned.
                if (communications == null)
                {
                    // Because this is in a finally block, it also runs while an exception is on
                    // its way out, so no group is ever left null for the properties or for Save.
                    communications = new Communications();
                }
                if (m_General == null)
                {
                    m_General = new General();
                }
                if (mLayout == null)
                {
                    mLayout = new Layout();
                }
                if (mLogging == null)
                {
                    mLogging = new Logging();
                }
                if (mConfiguration == null)
                {
                    mConfiguration = new Configuration();
                }
            }


        }
		#endregion // Private Commands
	}
}
