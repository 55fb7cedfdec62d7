/*
 * Keeps the program's settings in one XML file split into five sections (scan, engine, sensor,
 * vehicle and display), plus a separate SettingsFile kept at a second path. Load reads whichever
 * sections the file holds and fills every other one with a new default object. Save writes the
 * root element with culture and format attributes, then the five sections, then saves the
 * SettingsFile. Section names come from ElementNames, so Save and Load always agree on them.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using App.Text;
using WelmeBex.Interfaces;

namespace App.Options
{
	public class PollingModel : IPreferences
	{
		static PollingModel()
		{
			// Decoded once and written by Save as the root's format attribute. Load never reads it
			// back.
			PollingModel.FormatVersion = (string)StringDecoder.DecodeText246();
		}

		/// <summary>
		/// An exception from Load is swallowed here. Load fills each missing section in finally
		/// blocks, so the sections and Defaults are still set when the file is absent or
		/// unreadable.
		/// </summary>
		public PollingModel(string location, string customLocation)
		{
			try
			{
				this.location = location;
				this.customLocation = customLocation;
				this.Load();
			}
			catch
			{
			}
		}

		public ScanSettings ScanSettings
		{
			get
			{
				return this.scanSettings;
			}
		}

		public AppOptions EngineSettings
		{
			get
			{
				return this.engineSettings;
			}
		}

		public WindowLayout SensorSettings
		{
			get
			{
				return this.sensorSettings;
			}
		}

		public ConnectionOptions VehicleSettings
		{
			get
			{
				return this.vehicleSettings;
			}
		}

		public DisplayOptions DisplaySettings
		{
			get
			{
				return this.displaySettings;
			}
		}

		/// <summary>
		/// Loaded from and saved to customLocation, apart from the main file. Only Load sets it.
		/// </summary>
		public SettingsFile Defaults
		{
			get
			{
				return this.defaults;
			}
			private set
			{
				this.defaults = value;
			}
		}

		public void Save()
		{
			// FileMode.Create truncates any existing file. If writing throws partway, the file is
			// left incomplete and Defaults is not saved.
			using (FileStream fileStream = new FileStream(this.location, FileMode.Create))
			{
				XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, global::System.Text.Encoding.UTF8);
				xmlTextWriter.Formatting = global::System.Xml.Formatting.Indented;
				xmlTextWriter.Indentation = 2;
				xmlTextWriter.Namespaces = false;
				xmlTextWriter.WriteStartDocument();
				CultureInfo invariantCulture = CultureInfo.InvariantCulture;
				xmlTextWriter.WriteStartElement((string)StringDecoder.DecodePreferencesRoot());
				// The culture name written here is always the invariant one. Load reads it back
				// through XmlHelper.ReadCultureInfoAttribute, so numbers parse the way they were written.
				xmlTextWriter.WriteAttributeString((string)StringDecoder.DecodeText242(), invariantCulture.Name);
				// Load does not check this attribute.
				xmlTextWriter.WriteAttributeString((string)StringDecoder.DecodeText243(), PollingModel.FormatVersion);
				this.WriteSections(xmlTextWriter, invariantCulture);
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.Close();
			}
			// Runs only after the main file has been written and closed.
			this.Defaults.SaveTo(this.customLocation);
		}

		/// <summary>
		/// Each section gets its own wrapper element. Load finds sections by name, so this order
		/// does not matter for reading.
		/// </summary>
		private void WriteSections(XmlWriter writer, CultureInfo culture)
		{
			writer.WriteStartElement(PollingModel.ElementNames.ScanElement);
			this.scanSettings.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement(PollingModel.ElementNames.EngineElement);
			this.engineSettings.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement(PollingModel.ElementNames.SensorElement);
			this.sensorSettings.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement(PollingModel.ElementNames.VehicleElement);
			this.vehicleSettings.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement(PollingModel.ElementNames.DisplayElement);
			this.displaySettings.WriteXml(writer, culture);
			writer.WriteEndElement();
		}

		private void Load()
		{
			// Clearing every field first keeps a repeated Load from holding values left by an
			// earlier read.
			this.scanSettings = null;
			this.engineSettings = null;
			this.sensorSettings = null;
			this.vehicleSettings = null;
			this.displaySettings = null;
			this.Defaults = null;
			try
			{
				if (File.Exists(this.location))
				{
					using (FileStream fileStream = new FileStream(this.location, FileMode.Open, FileAccess.Read))
					{
						XmlDocument xmlDocument = new XmlDocument();
						// With no resolver, external resources the document refers to are not
						// fetched while it loads.
						xmlDocument.XmlResolver = null;
						xmlDocument.Load(fileStream);
						// If the root is missing or has another name, every section falls back to
						// its default.
						XmlElement xmlElement = xmlDocument[(string)StringDecoder.DecodePreferencesRoot()];
						if (xmlElement != null)
						{
							// Reads the culture that Save wrote as an attribute, so numbers are
							// parsed with the same rules they were written with.
							CultureInfo cultureInfo = WelmeBex.Core.Xml.XmlHelper.ReadCultureInfoAttribute(xmlElement);
							XmlElement xmlElement2 = xmlElement[PollingModel.ElementNames.ScanElement];
							if (xmlElement2 != null)
							{
								this.scanSettings = ScanSettings.ParseXml(xmlElement2, cultureInfo);
							}
							XmlElement xmlElement3 = xmlElement[PollingModel.ElementNames.EngineElement];
							if (xmlElement3 != null)
							{
								this.engineSettings = AppOptions.ReadXml(xmlElement3, cultureInfo);
							}
							XmlElement xmlElement4 = xmlElement[PollingModel.ElementNames.SensorElement];
							if (xmlElement4 != null)
							{
								this.sensorSettings = WindowLayout.ReadXml(xmlElement4, cultureInfo);
							}
							XmlElement xmlElement5 = xmlElement[PollingModel.ElementNames.VehicleElement];
							if (xmlElement5 != null)
							{
								this.vehicleSettings = ConnectionOptions.ReadXml(xmlElement5, cultureInfo);
							}
							XmlElement xmlElement6 = xmlElement[PollingModel.ElementNames.DisplayElement];
							if (xmlElement6 != null)
							{
								this.displaySettings = DisplayOptions.ReadXml(xmlElement6, cultureInfo);
							}
						}
					}
				}
			}
			finally
			{
				// Runs even when parsing throws partway. For example, if Engine parses and Sensor
				// throws, Scan and Engine keep their file values and the other three get new
				// defaults.
				if (this.scanSettings == null)
				{
					this.scanSettings = new ScanSettings();
				}
				if (this.engineSettings == null)
				{
					this.engineSettings = new AppOptions();
				}
				if (this.sensorSettings == null)
				{
					this.sensorSettings = new WindowLayout();
				}
				if (this.vehicleSettings == null)
				{
					this.vehicleSettings = new ConnectionOptions();
				}
				if (this.displaySettings == null)
				{
					this.displaySettings = new DisplayOptions();
				}
				try
				{
					// SettingsFile.Load may return null or throw. The inner finally still sets a
					// default, while the exception itself goes on to the constructor.
					this.Defaults = SettingsFile.Load(this.customLocation);
				}
				finally
				{
					if (this.Defaults == null)
					{
						this.Defaults = new SettingsFile();
					}
				}
			}
		}

		private static readonly string FormatVersion;

		private string location;

		private string customLocation;

		private ScanSettings scanSettings;

		private AppOptions engineSettings;

		private WindowLayout sensorSettings;

		private ConnectionOptions vehicleSettings;

		private DisplayOptions displaySettings;

		private SettingsFile defaults;

		/// <summary>
		/// Holds the five section element names, decoded once and shared by Save and Load.
		/// </summary>
		private static class ElementNames
		{
			internal static readonly string ScanElement;

			internal static readonly string EngineElement;

			internal static readonly string SensorElement;

			internal static readonly string VehicleElement;

			internal static readonly string DisplayElement;

			static ElementNames()
			{
				ElementNames.ScanElement = (string)StringDecoder.DecodeScanElement();
				ElementNames.EngineElement = (string)StringDecoder.DecodeEngineElement();
				ElementNames.SensorElement = (string)StringDecoder.DecodeSensorElement();
				ElementNames.VehicleElement = (string)StringDecoder.DecodeVehicleElement();
				ElementNames.DisplayElement = (string)StringDecoder.DecodeDisplayElement();
			}
		}
	}
}
