/*
 * Holds the scan options with their defaults and moves them to and from XML. WriteXml writes one
 * child element per option inside an element the caller has opened. ParseXml starts from a default
 * instance and overwrites only the options whose elements it finds, so missing or unknown elements
 * leave the defaults in place. The language header is the exception: it is written straight into
 * the enclosing element and read back from the whole node.
 */
using System;
using System.Globalization;
using System.Xml;
using App.Text;

namespace App.Options
{
	public class ScanSettings
	{
		private SaveModes mode;
		private LanguageSettings header;
		private UnitSettings ranges;
		private TelemetrySettings limits;
		private ResolutionSettings filter;
		/// <summary>
		/// Only the device address is kept. The Identity property builds a device object from it on
		/// each read.
		/// </summary>
		private string identityAddress;
		private UISizes source;
		private UISizes target;
		private bool enabled;
		private string notes;
		private bool verbose;
		private ShutdownHandlingAfterBackgrounding timing;

		/// <summary>
		/// Defaults: Mode Always, Source and Target Normal, Enabled true, Notes empty, Verbose
		/// true, and each nested setting from its default factory.
		/// </summary>
		internal ScanSettings()
			: this(UISizes.Normal, string.Empty, true)
		{
		}

		private ScanSettings(UISizes source, string notes, bool verbose)
		{
			this.mode = SaveModes.Always;
			this.header = LanguageSettings.CreateDefault();
			this.ranges = UnitSettings.CreateDefault();
			this.limits = TelemetrySettings.CreateDefault();
			this.filter = ResolutionSettings.CreateDefault();
			this.timing = new ShutdownHandlingAfterBackgrounding();
			this.source = source;
			this.notes = notes;
			this.verbose = verbose;
			this.Enabled = true;
			this.Target = UISizes.Normal;
		}

		public SaveModes Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public LanguageSettings Header
		{
			get
			{
				return this.header;
			}
		}

		public UnitSettings Ranges
		{
			get
			{
				return this.ranges;
			}
			set
			{
				this.ranges = value;
			}
		}

		public TelemetrySettings Limits
		{
			get
			{
				return this.limits;
			}
			set
			{
				this.limits = value;
			}
		}

		public ResolutionSettings Filter
		{
			get
			{
				return this.filter;
			}
			set
			{
				this.filter = value;
			}
		}

		private string IdentityAddress
		{
			get
			{
				return this.identityAddress;
			}
			set
			{
				this.identityAddress = value;
			}
		}

		/// <summary>
		/// The getter returns a new PairedDevice on each call, with a null first argument and
		/// DeviceKind.None. Only the address round-trips, and setting null clears it.
		/// </summary>
		public PairedDevice Identity
		{
			get
			{
				return new PairedDevice(null, this.IdentityAddress, DeviceKind.None);
			}
			set
			{
				this.IdentityAddress = ((value != null) ? value.GetAddress() : null);
			}
		}

		public UISizes Source
		{
			get
			{
				return this.source;
			}
			set
			{
				this.source = value;
			}
		}

		public UISizes Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				this.enabled = value;
			}
		}

		public string Notes
		{
			get
			{
				return this.notes;
			}
			set
			{
				this.notes = value;
			}
		}

		public bool Verbose
		{
			get
			{
				return this.verbose;
			}
			set
			{
				this.verbose = value;
			}
		}

		public ShutdownHandlingAfterBackgrounding Timing
		{
			get
			{
				return this.timing;
			}
			set
			{
				this.timing = value;
			}
		}

		public void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			// Mode is written by its enum name and read back with Enum.TryParse.
			writer.WriteStartElement((string)StringDecoder.DecodeModeElement());
			writer.WriteString(this.mode.ToString());
			writer.WriteEndElement();
			// Has no wrapper element of its own, which is why ParseXml reads the header from the
			// whole node.
			this.header.WriteXml(writer, culture);
			writer.WriteStartElement((string)StringDecoder.DecodeRangesElement());
			this.ranges.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeLimitsElement());
			this.limits.WriteXml(writer, culture);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeFilterElement());
			this.filter.WriteXml(writer, culture);
			writer.WriteEndElement();
			string text = this.IdentityAddress;
			// Null or empty addresses are not written, so after a reload IdentityAddress stays
			// null.
			if (!string.IsNullOrEmpty(text))
			{
				writer.WriteStartElement((string)StringDecoder.DecodeIdentityElement());
				writer.WriteString(text);
				writer.WriteEndElement();
			}
			writer.WriteStartElement((string)StringDecoder.DecodeSourceElement());
			// Source and Target are stored as integers rather than names, and ParseXml casts them
			// back.
			writer.WriteString(((int)this.source).ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeTargetElement());
			writer.WriteString(((int)this.Target).ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeEnabledElement());
			// bool.ToString gives True or False whatever the culture, and bool.Parse reads either
			// case.
			writer.WriteString(this.Enabled.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeNotesElement());
			writer.WriteString(this.notes);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeVerboseElement());
			writer.WriteString(this.verbose.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeTimingElement());
			this.timing.WriteXml(writer, culture);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Recognised children are matched by exact name. Each decoded name is decoded again for
		/// every child compared.
		/// </summary>
		public static ScanSettings ParseXml(XmlNode node, CultureInfo culture)
		{
			ScanSettings settings = new ScanSettings();
			foreach (XmlNode xmlNode in node.ChildNodes)
			{
				string name = xmlNode.Name;
				if (name == null)
				{
					continue;
				}
				if (name == (string)StringDecoder.DecodeModeElement())
				{
					SaveModes result;
					// Text that is empty or matches no member leaves Mode at Always.
					if (Enum.TryParse<SaveModes>(xmlNode.InnerText, out result))
					{
						settings.mode = result;
					}
				}
				else if (name == (string)StringDecoder.DecodeRangesElement())
				{
					settings.ranges = UnitSettings.ReadXml(xmlNode, culture);
				}
				else if (name == (string)StringDecoder.DecodeLimitsElement())
				{
					settings.limits = TelemetrySettings.ReadXml(xmlNode, culture);
				}
				else if (name == (string)StringDecoder.DecodeFilterElement())
				{
					settings.filter = ResolutionSettings.ReadXml(xmlNode, culture);
				}
				else if (name == (string)StringDecoder.DecodeIdentityElement())
				{
					settings.IdentityAddress = xmlNode.InnerText;
				}
				else if (name == (string)StringDecoder.DecodeSourceElement())
				{
					// int.Parse throws on text that is not a number, and the exception leaves
					// ParseXml. In PollingModel.Load this leaves the scan section at its defaults.
					// A number outside the enum's members is cast as it stands, since the cast
					// does no check.
					settings.source = (UISizes)int.Parse(xmlNode.InnerText, culture);
				}
				else if (name == (string)StringDecoder.DecodeTargetElement())
				{
					settings.Target = (UISizes)int.Parse(xmlNode.InnerText, culture);
				}
				else if (name == (string)StringDecoder.DecodeEnabledElement())
				{
					// bool.Parse throws on anything but True or False, in any case, with optional
					// surrounding whitespace.
					settings.Enabled = bool.Parse(xmlNode.InnerText);
				}
				else if (name == (string)StringDecoder.DecodeNotesElement())
				{
					settings.notes = xmlNode.InnerText;
				}
				else if (name == (string)StringDecoder.DecodeVerboseElement())
				{
					settings.verbose = bool.Parse(xmlNode.InnerText);
				}
				else if (name == (string)StringDecoder.DecodeTimingElement())
				{
					settings.timing = ShutdownHandlingAfterBackgrounding.ReadXml(xmlNode, culture);
				}
			}
			// Runs after the loop over the same node, because WriteXml wrote the header's content
			// without a wrapper.
			settings.header = LanguageSettings.ReadXml(node, culture);
			return settings;
		}
	}
}
