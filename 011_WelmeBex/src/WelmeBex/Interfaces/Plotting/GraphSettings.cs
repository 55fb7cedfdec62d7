/*
 * Keeps the display options of a chart and tells listeners when any of them changes. Each property
 * setter stores a new value and raises SettingsChanged only when the value differs, and changes
 * reported by the two GridSettings objects are passed on through the same event. Save writes the
 * options as indented UTF-8 XML under a Settings root that carries culture and version attributes.
 * Load reads that root back through FromXml, using the stored culture. Apply copies every option
 * from another instance and raises the event once, and Clone and SetDefaults are built on it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Drawing;
using System.Xml;
using WelmeBex.Utilities;

namespace WelmeBex.Interfaces.Plotting
{
	public class GraphSettings
	{
		/// <summary>
		/// Written by Save as the version attribute of the Settings root. Load does not read it.
		/// </summary>
		private const string SETTINGS_SCHEMA_VERSION = "1.00";
		/// <summary>
		/// Extension for settings files, without a leading dot.
		/// </summary>
		public static readonly string FileExtension = "gfs";

		/// <summary>
		/// Gives each axis a fresh GridSettings, so every instance owns its own grid objects and
		/// starts with the field defaults below.
		/// </summary>
		public GraphSettings() : this(new GridSettings(), new GridSettings())
		{

		}

		/// <summary>
		/// These field initializers are the defaults that SetDefaults restores, because it applies
		/// a newly constructed instance. Fields without an initializer start false.
		/// </summary>
		private bool independentYAxes = true;
		private bool displayXAxisLabel;
		private bool autoScaleXAxis;
		private bool displayLegend = true;
		private Color backgroundColor = SystemColors.Control;
		private Color graphColor = Color.White;
		private Color legendForeColor = Color.Black;
		private Color legendBackColor = Color.White;
		private Color axisColor = Color.Black;
		private bool displayXAxisNumbers = true;
		private bool displayCursorLine = true;
		private float lineWidth = 2f;
		private bool alignYAxes = true;
		private bool alignXAxes = true;
		private bool displayYAxisLabels;
		private bool displayDataValues;

		/// <summary>
		/// Subscribes to both grid objects so any change they report reaches this instance's
		/// listeners. The grid properties have private setters, so these subscriptions stay
		/// attached to the grid objects actually in use.
		/// </summary>
		private GraphSettings(GridSettings xAxisGridSettings, GridSettings yAxisGridSettings)
		{
			this.XAxisGridSettings = xAxisGridSettings;
			this.YAxisGridSettings = yAxisGridSettings;
			this.XAxisGridSettings.SettingsChanged += GraphSettings_SettingsChanged;
			this.YAxisGridSettings.SettingsChanged += GraphSettings_SettingsChanged;
		}

		public bool IndependentYAxes
		{
			get { return independentYAxes; }
			// The setter compares first, so assigning the current value raises no event. Every
			// option below follows the same pattern.
			set { if (independentYAxes != value) { independentYAxes = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool DisplayXAxisLabel
		{
			get { return displayXAxisLabel; }
			set { if (displayXAxisLabel != value) { displayXAxisLabel = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool AutoScaleXAxis
		{
			get { return autoScaleXAxis; }
			set { if (autoScaleXAxis != value) { autoScaleXAxis = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool DisplayLegend
		{
			get { return displayLegend; }
			set { if (displayLegend != value) { displayLegend = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public Color BackgroundColor
		{
			get { return backgroundColor; }
			// Color equality also compares names, so Color.White and an ARGB-equal colour built
			// with Color.FromArgb count as different and raise the event.
			set { if (this.backgroundColor != value) { this.backgroundColor = value; OnSettingsChanged( EventArgs.Empty ); } }

		}

		public Color GraphColor
		{
			get { return graphColor; }
			set { if (this.graphColor != value) { this.graphColor = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public Color LegendForeColor
		{
			get { return legendForeColor; }
			set { if (this.legendForeColor != value) { this.legendForeColor = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public Color LegendBackColor
		{
			get { return legendBackColor; }
			set { if (this.legendBackColor != value) { this.legendBackColor = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public Color AxisColor
		{
			get { return axisColor; }
			set { if (axisColor != value) { axisColor = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public GridSettings XAxisGridSettings { get; private set; }
		public GridSettings YAxisGridSettings { get; private set; }

		public bool DisplayXAxisNumbers
		{
			get { return displayXAxisNumbers; }
			set { if (displayXAxisNumbers != value) { displayXAxisNumbers = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool DisplayCursorLine
		{
			get { return displayCursorLine; }
			set { if (displayCursorLine != value) { displayCursorLine = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public float LineWidth
		{
			get { return lineWidth; }
			set { if (lineWidth != value) { lineWidth = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool AlignYAxes
		{
			get { return alignYAxes; }
			set { if (alignYAxes != value) { alignYAxes = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool AlignXAxes
		{
			get { return alignXAxes; }
			set { if (alignXAxes != value) { alignXAxes = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool DisplayYAxisLabels
		{
			get { return displayYAxisLabels; }
			set { if (displayYAxisLabels != value) { displayYAxisLabels = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		public bool DisplayDataValues
		{
			get { return displayDataValues; }
			set { if (displayDataValues != value) { displayDataValues = value; OnSettingsChanged( EventArgs.Empty ); } }
		}

		void GraphSettings_SettingsChanged( object sender, EventArgs e )
		{
			// Re-raises the grid's event with this instance as sender, so listeners see the
			// GraphSettings rather than the grid object.
			OnSettingsChanged( e );
		}


		public void Save( string fileName )
		{
			// FileMode.Create overwrites any existing file at this path.
			using (var writeStream = new FileStream( fileName, FileMode.Create ))
			{
				XmlTextWriter xmlWriter = new XmlTextWriter( writeStream, Encoding.UTF8);
				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.Indentation = 2;
				xmlWriter.Namespaces = false;

				xmlWriter.WriteStartDocument();
				// Values are written with the invariant culture, and that culture's name is stored
				// in the file, so Load parses numbers the same way whatever the machine's locale.
				// For example, a line width of 2.5 is written as 2.5, not 2,5.
				CultureInfo ci = CultureInfo.InvariantCulture;
				xmlWriter.WriteStartElement( "Settings" );
				xmlWriter.WriteAttributeString( "culture", ci.Name );
				xmlWriter.WriteAttributeString( "version", SETTINGS_SCHEMA_VERSION );
				// Every option element goes directly under the root, which is where FromXml looks
				// for its children by name.
				this.ToXml( xmlWriter, ci );
				xmlWriter.WriteEndElement();

				xmlWriter.Close();
			}
		}

		public static GraphSettings Load( string fileName )
		{
			GraphSettings graphSettings = null;
			using (var readStream = new FileStream( fileName, FileMode.Open, FileAccess.Read ))
			{
				var settingsDocument = new XmlDocument();
				// A null resolver stops the document from fetching external DTDs or entities that
				// the file references.
				settingsDocument.XmlResolver = null;
				settingsDocument.Load( readStream );

				// Load settings
				XmlNode settingsNode = XmlHelper.GetNodeByName( "Settings", settingsDocument.ChildNodes );
				if (settingsNode != null)
				{
					// If the Settings root has no culture attribute, this line throws, because the
					// attribute lookup returns null.
					CultureInfo cultureInfo = CultureInfo.GetCultureInfo( settingsNode.Attributes[ "culture" ].Value );
					graphSettings = GraphSettings.FromXml( settingsNode, cultureInfo );
				}
			}
			// Stays null when the lookup finds no Settings node.
			return graphSettings;
		}

		public static GraphSettings FromXml( XmlNode node, CultureInfo cultureInfo )
		{
			// Fields are assigned directly below rather than through the properties, so building
			// from XML raises no SettingsChanged, and the new instance has no listeners yet
			// anyway.
			GraphSettings graphSettings = new GraphSettings(
				GridSettings.FromXml( node[ "XAxisGridSettings" ], cultureInfo ),
				GridSettings.FromXml( node[ "YAxisGridSettings" ], cultureInfo ) );

			// These elements are required. A missing one makes the indexer return null and the
			// InnerText access throw. Boolean.Parse also throws on any text other than True or
			// False, in any letter case.
			graphSettings.independentYAxes = Boolean.Parse( node[ "IndependentYAxes" ].InnerText );
			graphSettings.displayXAxisLabel = Boolean.Parse( node[ "DisplayXAxisLabel" ].InnerText );
			graphSettings.displayXAxisNumbers = Boolean.Parse( node[ "DisplayXAxisNumbers" ].InnerText );
			graphSettings.displayLegend = Boolean.Parse( node[ "DisplayLegend" ].InnerText );
			graphSettings.backgroundColor = Utility.StringToColor( node[ "BackgroundColor" ].InnerText );
			graphSettings.graphColor = Utility.StringToColor( node[ "GraphColor" ].InnerText );
			graphSettings.legendBackColor = Utility.StringToColor( node[ "LegendBackColor" ].InnerText );
			graphSettings.axisColor = Utility.StringToColor( node[ "AxisColor" ].InnerText );
			graphSettings.legendForeColor = Utility.StringToColor( node[ "LegendForeColor" ].InnerText );
			graphSettings.legendBackColor = Utility.StringToColor( node[ "LegendBackColor" ].InnerText );

			// Elements that are checked for null are optional. When one is absent the field keeps
			// its constructor default; for example, LineWidth stays 2.
			if (node[ "DisplayCursorLine" ] != null)
				graphSettings.displayCursorLine = Boolean.Parse( node[ "DisplayCursorLine" ].InnerText );
			if (node[ "AutoScaleXAxis" ] != null)
				graphSettings.autoScaleXAxis = Boolean.Parse( node[ "AutoScaleXAxis" ].InnerText );
			if (node[ "LineWidth" ] != null)
				graphSettings.lineWidth = Single.Parse( node[ "LineWidth" ].InnerText, cultureInfo );
			if (node[ "AlignYAxes" ] != null)
				graphSettings.alignYAxes = Boolean.Parse( node[ "AlignYAxes" ].InnerText );
			if (node[ "AlignXAxes" ] != null)
				graphSettings.alignXAxes = Boolean.Parse( node[ "AlignXAxes" ].InnerText );
			if (node[ "DisplayYAxisLabels" ] != null)
				graphSettings.displayYAxisLabels = Boolean.Parse( node[ "DisplayYAxisLabels" ].InnerText );
			if (node[ "DisplayDataValues" ] != null)
				graphSettings.displayDataValues = Boolean.Parse( node[ "DisplayDataValues" ].InnerText );

			return graphSettings;
		}

		public void ToXml( XmlWriter writer, CultureInfo cultureInfo )
		{
			// FromXml looks up each child by element name, so the order written here is not relied
			// on when reading.
			// Each grid's two switches sit inside an element of its own, the one FromXml reads.
			writer.WriteStartElement( "XAxisGridSettings" );
			XAxisGridSettings.ToXml( writer, cultureInfo );
			writer.WriteEndElement();
			writer.WriteStartElement( "YAxisGridSettings" );
			YAxisGridSettings.ToXml( writer, cultureInfo );
			writer.WriteEndElement();

			writer.WriteStartElement( "IndependentYAxes" );
			// bool.ToString writes True or False, which Boolean.Parse reads back.
			writer.WriteString( this.IndependentYAxes.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayXAxisLabel" );
			writer.WriteString( this.DisplayXAxisLabel.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayXAxisNumbers" );
			writer.WriteString( this.DisplayXAxisNumbers.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "AutoScaleXAxis" );
			writer.WriteString( this.AutoScaleXAxis.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayLegend" );
			writer.WriteString( this.DisplayLegend.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "BackgroundColor" );
			// Colours are stored in the text form Utility.StringToColor reads back: a known
			// colour's name such as White, else "A=255, R=0, G=128, B=255".
			writer.WriteString( Utility.ColorToString( this.BackgroundColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "GraphColor" );
			writer.WriteString( Utility.ColorToString( this.GraphColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "LegendBackColor" );
			writer.WriteString( Utility.ColorToString( this.LegendBackColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "AxisColor" );
			writer.WriteString( Utility.ColorToString( this.AxisColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "LegendForeColor" );
			writer.WriteString( Utility.ColorToString( this.LegendForeColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "LegendBackColor" );
			writer.WriteString( Utility.ColorToString( this.LegendBackColor ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayCursorLine" );
			writer.WriteString( this.DisplayCursorLine.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "LineWidth" );
			// The line width is the only value formatted with the culture here, and Load parses it
			// back with the culture stored in the file.
			writer.WriteString( LineWidth.ToString( cultureInfo ) );
			writer.WriteEndElement();

			writer.WriteStartElement( "AlignYAxes" );
			writer.WriteString( AlignYAxes.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "AlignXAxes" );
			writer.WriteString( AlignXAxes.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayYAxisLabels" );
			writer.WriteString( DisplayYAxisLabels.ToString() );
			writer.WriteEndElement();

			writer.WriteStartElement( "DisplayDataValues" );
			writer.WriteString( DisplayDataValues.ToString() );
			writer.WriteEndElement();

		}

		/// <summary>
		/// The clone starts from its own fresh grid objects and has values copied into them. It
		/// therefore shares no GridSettings instance with this one and starts with no listeners.
		/// </summary>
		public GraphSettings Clone()
		{
			GraphSettings graphSettings = new GraphSettings();
			graphSettings.Apply( this );
			return graphSettings;
		}

		public void SetDefaults()
		{
			// Applies a default instance, which also resets both grids through their Apply and
			// raises SettingsChanged.
			this.Apply( new GraphSettings() );
		}

		/// <summary>
		/// Copies the fields directly to avoid one event per property, then raises SettingsChanged
		/// once at the end, even if nothing differed. Anything the grids' Apply reports is
		/// forwarded separately through the constructor's subscriptions.
		/// </summary>
		public void Apply( GraphSettings graphSettings )
		{
			this.legendBackColor = graphSettings.legendBackColor;
			this.legendForeColor = graphSettings.legendForeColor;
			this.displayXAxisNumbers = graphSettings.displayXAxisNumbers;
			this.autoScaleXAxis = graphSettings.autoScaleXAxis;
			this.displayXAxisLabel = graphSettings.displayXAxisLabel;
			this.independentYAxes = graphSettings.independentYAxes;
			this.backgroundColor = graphSettings.backgroundColor;
			this.graphColor = graphSettings.graphColor;
			this.axisColor = graphSettings.axisColor;
			this.displayLegend = graphSettings.displayLegend;
			this.XAxisGridSettings.Apply( graphSettings.XAxisGridSettings );
			this.YAxisGridSettings.Apply( graphSettings.YAxisGridSettings );
			this.displayCursorLine = graphSettings.displayCursorLine;
			this.lineWidth = graphSettings.lineWidth;
			this.alignYAxes = graphSettings.alignYAxes;
			this.alignXAxes = graphSettings.alignXAxes;
			this.displayYAxisLabels = graphSettings.displayYAxisLabels;
			this.displayDataValues = graphSettings.displayDataValues;
			this.OnSettingsChanged( EventArgs.Empty );
		}

		public event EventHandler SettingsChanged;

		/// <summary>
		/// Copies the delegate to a local first, so a handler removed between the null check and
		/// the call cannot cause a null invocation.
		/// </summary>
		protected void OnSettingsChanged(EventArgs e)
		{
			EventHandler handler = SettingsChanged;
			if (handler != null)
				handler( this, e );
		}
	}
}
