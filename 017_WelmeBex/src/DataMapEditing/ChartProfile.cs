/*
 * Holds one chart's saved settings and keeps each profile as its own XML file in
 * ChartProfileStore.Folder. Save calls WriteFile, which writes a root element carrying culture and
 * version attributes and then calls WriteXml for the child elements. Load calls ReadFromFile,
 * which gets the culture back from the root and passes the root to FromXml. Element names come
 * from StringDecoder and must match between WriteXml and FromXml. Each element is looked up by
 * name, so their order in the file does not matter. The file path is worked out from Name each
 * time it is needed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using App.Text;

namespace DataMapEditing
{
	public class ChartProfile
	{
		/// <summary>
		/// Written as an attribute of the root element of every saved file; set once by the static
		/// constructor.
		/// </summary>
		private static readonly string version;
		/// <summary>
		/// Used both in each profile's file name and in the file filter ChartProfileStore uses when
		/// it scans Folder.
		/// </summary>
		public static readonly string FileExtension;

		/// <summary>
		/// Only FromXml uses this, through its object initializer; SavedAt is the time of the load
		/// unless the file has a saved-time element.
		/// </summary>
		private ChartProfile()
		{
			SavedAt = DateTime.Now;
		}

		/// <summary>
		/// Assigns the arguments directly; Clone is the caller that passes copies. SavedAt is set
		/// to now, so a profile built here, clones included, carries its construction time.
		/// </summary>
		public ChartProfile(string n, IListItem primaryItem, IListItem secondaryItem, IListItem tertiaryItem, SettingsSource.Range primaryValueRange, SettingsSource.Range secondaryValueRange, ColorBands colorBands, int scaleValue, int offsetValue, int stepValue, SettingsSource.SortMode alignmentMode, int widthValue, int heightValue)
		{
			Name = n;
			primaryLabel = primaryItem;
			secondaryLabel = secondaryItem;
			tertiaryLabel = tertiaryItem;
			primaryRange = primaryValueRange;
			secondaryRange = secondaryValueRange;
			bands = colorBands;
			scale = scaleValue;
			offset = offsetValue;
			step = stepValue;
			alignment = alignmentMode;
			width = widthValue;
			height = heightValue;
			SavedAt = DateTime.Now;
		}

		string name;
		public string Name { get { return name; } set { name = value; } }

		SettingsSource.Range primaryRange;
		public SettingsSource.Range PrimaryRange { get { return primaryRange; } private set { primaryRange = value; } }

		SettingsSource.Range secondaryRange;
		public SettingsSource.Range SecondaryRange { get { return secondaryRange; } private set { secondaryRange = value; } }

		IListItem primaryLabel;
		public IListItem PrimaryLabel { get { return primaryLabel; } set { primaryLabel = value; } }

		IListItem secondaryLabel;
		public IListItem SecondaryLabel { get { return secondaryLabel; } set { secondaryLabel = value; } }

		IListItem tertiaryLabel;
		public IListItem TertiaryLabel { get { return tertiaryLabel; } set { tertiaryLabel = value; } }

		ColorBands bands;
		public ColorBands Bands { get { return bands; } private set { bands = value; } }

		int scale;
		public int Scale { get { return scale; } set { scale = value; } }

		int offset;
		public int Offset { get { return offset; } set { offset = value; } }

		int step;
		public int Step { get { return step; } set { step = value; } }

		SettingsSource.SortMode alignment;
		public SettingsSource.SortMode Alignment { get { return alignment; } set { alignment = value; } }

		int width;
		public int Width { get { return width; } set { width = value; } }

		int height;
		public int Height { get { return height; } set { height = value; } }

		/// <summary>
		/// Creates a new instance initialized with the default settings.
		/// </summary>
		public static ChartProfile Default
		{
			get
			{
				// Builds a new instance on every get. The thresholds 10, 15, 20, 30 go up as
				// ColorBands requires, and four colors match the four thresholds.
				return new ChartProfile(
					WelmeBex.Resources.General.Strings.InstantFuelEconomyCaption,
					new PidItem(EditablePid.GetBuiltInPids().PrimaryDefault),
					new PidItem(EditablePid.GetBuiltInPids().SecondaryDefault),
					new ComputedValue(EditablePid.GetCalculations().CreateDefault()),
					new SettingsSource.Range(0, 80, 17),
					new SettingsSource.Range(400, 4000, 10),
					new ColorBands(new double[] { 10.0, 15.0, 20.0, 30.0 }, new System.Drawing.Color[] { System.Drawing.Color.Red, System.Drawing.Color.Orange, System.Drawing.Color.Yellow, System.Drawing.Color.LightGreen }),
					1, 0, 3, SettingsSource.SortMode.None, 60, 22);
			}
		}

		string FilePath
		{
			get
			{
				// Worked out from Name on every access, so renaming a profile changes which file
				// Save writes and which file DeleteFile removes.
				string filename = FileNameHelper.GetSafeFileName(Name);
				// ChartProfileStore.Folder creates the directory on first use, and reading it runs
				// ChartProfileStore's static constructor if that has not run yet.
				return Path.Combine(ChartProfileStore.Folder, string.Format((string)StringDecoder.DecodeFileNameFormat(), filename, FileExtension));
			}
		}

		DateTime savedAt;
		/// <summary>
		/// Gets the date and time this profile was created.
		/// </summary>
		public DateTime SavedAt { get { return savedAt; } private set { savedAt = value; } }

		public static ChartProfile FromXml(XmlNode profileNode, CultureInfo c)
		{
			// Every element except the saved-time one is read with no null check, so a file
			// without any of them fails to load. Integers parse with culture c, while Alignment
			// parses the enum name that WriteXml wrote.
			ChartProfile inst = new ChartProfile
			{
				Name = profileNode[(string)StringDecoder.DecodeText014()].InnerText,
				PrimaryLabel = IListItem.FromXml(profileNode[(string)StringDecoder.DecodeAt2686Len14()], c),
				SecondaryLabel = IListItem.FromXml(profileNode[(string)StringDecoder.DecodeAt3702Len20()], c),
				TertiaryLabel = IListItem.FromXml(profileNode[(string)StringDecoder.DecodeAt10378Len16()], c),
				Bands = ColorBands.FromXml(profileNode[(string)StringDecoder.DecodeAt74796Len16()], c),
				Scale = int.Parse(profileNode[(string)StringDecoder.DecodeAt51034Len24()].InnerText, c),
				Offset = int.Parse(profileNode[(string)StringDecoder.DecodeAt60034Len30()].InnerText, c),
				Step = int.Parse(profileNode[(string)StringDecoder.DecodeAt43306Len26()].InnerText, c),
				PrimaryRange = SettingsSource.Range.FromXml(profileNode[(string)StringDecoder.DecodeAt21076Len16()], c),
				SecondaryRange = SettingsSource.Range.FromXml(profileNode[(string)StringDecoder.DecodeAt79212Len22()], c),
				Alignment = (SettingsSource.SortMode)Enum.Parse(typeof(SettingsSource.SortMode), profileNode[(string)StringDecoder.DecodeAt58162Len32()].InnerText),
				Width = int.Parse(profileNode[(string)StringDecoder.DecodeAt29070Len18()].InnerText, c),
				Height = int.Parse(profileNode[(string)StringDecoder.DecodeAt56998Len20()].InnerText, c),
			};
			// When the saved-time element is missing, SavedAt keeps the time of this load, so such
			// a profile sorts as the newest in ChartProfileStore.
			if (profileNode[(string)StringDecoder.DecodeAt24462Len22()] != null)
			{
				inst.SavedAt = DateTime.Parse(profileNode[(string)StringDecoder.DecodeAt24462Len22()].InnerText, c);
			}
			return inst;
		}

		public void WriteXml(XmlWriter writer, CultureInfo c)
		{
			// Writes one element per setting inside an enclosing element that the caller opens and
			// closes. Values are formatted with culture c, except Alignment, which is written as
			// its enum name.
			writer.WriteStartElement((string)StringDecoder.DecodeText014());
			writer.WriteString(Name);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt2686Len14());
			IListItem.WriteXml(PrimaryLabel, writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt3702Len20());
			IListItem.WriteXml(SecondaryLabel, writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt10378Len16());
			IListItem.WriteXml(TertiaryLabel, writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt21076Len16());
			PrimaryRange.WriteXml(writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt79212Len22());
			SecondaryRange.WriteXml(writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt74796Len16());
			Bands.WriteXml(writer, c);
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt51034Len24());
			writer.WriteString(Scale.ToString(c));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt60034Len30());
			writer.WriteString(Offset.ToString(c));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt43306Len26());
			writer.WriteString(Step.ToString(c));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt58162Len32());
			writer.WriteString(Alignment.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt29070Len18());
			writer.WriteString(Width.ToString(c));
			writer.WriteEndElement();
			writer.WriteStartElement((string)StringDecoder.DecodeAt56998Len20());
			writer.WriteString(Height.ToString(c));
			writer.WriteEndElement();
			// DateTime.ToString(c) leaves out fractions of a second, so the SavedAt read back is
			// cut down to whole seconds.
			writer.WriteStartElement((string)StringDecoder.DecodeAt24462Len22());
			writer.WriteString(SavedAt.ToString(c));
			writer.WriteEndElement();
		}

		public ChartProfile Clone()
		{
			// Copies the labels, ranges and bands through their own Clone methods. SavedAt is not
			// copied, so it becomes the clone's creation time.
			return new ChartProfile(Name, PrimaryLabel.Clone(), SecondaryLabel.Clone(), TertiaryLabel.Clone(), PrimaryRange.Clone(), SecondaryRange.Clone(), Bands.Clone(), Scale, Offset, Step, Alignment, Width, Height);
		}

		public void Save()
		{
			// FileMode.Create replaces any existing file at the same path.
			using (FileStream fStream = new FileStream(FilePath, FileMode.Create))
			{
				WriteFile(fStream);
			}
		}

		private void WriteFile(Stream fileStream)
		{
			// Always formats with the invariant culture and records its name on the root, so
			// ReadFromFile parses numbers and dates the same way whatever the machine's locale.
			XmlTextWriter writer = new XmlTextWriter(fileStream, System.Text.Encoding.UTF8);
			writer.Formatting = Formatting.Indented;
			writer.Indentation = 2;
			writer.Namespaces = false;
			writer.WriteStartDocument();
			CultureInfo c = CultureInfo.InvariantCulture;
			writer.WriteStartElement((string)StringDecoder.DecodeRootElementName());
			writer.WriteAttributeString((string)StringDecoder.DecodeText242(), c.Name);
			writer.WriteAttributeString((string)StringDecoder.DecodeText243(), version);
			WriteXml(writer, c);
			writer.WriteEndElement();
			// The writer is not disposed here; Flush pushes its buffered output into the stream
			// before the using block in Save closes it.
			writer.Flush();
		}

		public static ChartProfile Load(string filePath)
		{
			using (FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				return ReadFromFile(fStream);
			}
		}

		private static ChartProfile ReadFromFile(Stream fileStream)
		{
			XmlDocument xml = new XmlDocument();
			// Parse errors from XmlDocument.Load reach the caller; ChartProfileStore catches them
			// for each file.
			xml.Load(fileStream);

			XmlElement root = xml[(string)StringDecoder.DecodeRootElementName()];
			// The culture is read from the root's attribute, matching the one WriteFile recorded.
			CultureInfo c = ConfigurationStore.XmlFormattingUtils.GetCultureInfoFromXmlAttribute(root);

			return FromXml(root, c);
		}

		public void DeleteFile()
		{
			// Does nothing when no file exists at the current path.
			if (File.Exists(FilePath))
			{
				File.Delete(FilePath);
			}
		}

		/// <summary>
		/// Runs before any static member is used, so FileExtension is set by the time
		/// ChartProfileStore builds its file filter.
		/// </summary>
		static ChartProfile()
		{
			version = (string)StringDecoder.DecodeText246();
			FileExtension = (string)StringDecoder.DecodeAt58796Len16();
		}
	}
}
