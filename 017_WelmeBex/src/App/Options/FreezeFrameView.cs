/*
 * Shows vehicle freeze frame data in a read-only grid, with toolbar buttons to refresh from the
 * scan tool, clear trouble codes, export as text or HTML, and save or open as XML. A read goes
 * through LoadFreezeFrameAsync: BeginReadingData puts the UI in a reading state, the frame is read
 * on a worker task, stored through the FreezeFrame property (which updates the save and export
 * buttons), turned into rows by PopulateFreezeFrameGrid, and FinishLoad restores the toolbar.
 * BindContext must run before the handlers are used, since it supplies the error notifier, scan
 * tool and host context they rely on. A disconnect raises sessionVersion, and lastKnownState
 * records the session of the last read, so RefreshOnSettingChangedAsync can skip a reload when the
 * session has not changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using App.Text;
using DeviceListResources;
using Marshalling;
using WelmeBex.OBD2;
using WelmeBex.Resources;
using WelmeBex.Utilities.Html;
using Strings=WelmeBex.Resources.General.Strings;

namespace App.Options
{
	/// <summary>
	/// Displays the Freeze Frame data.
	/// </summary>
	public partial class FreezeFrameView : UserControl, IImageReceiver, IApplyResources
	{
		/// <summary>
		/// One grid row. The binding source is typed to this class, so the grid binds to its
		/// properties. Units and Value are virtual so that SettingValueItem can take them from a
		/// live PIDResponse instead of from stored strings.
		/// </summary>
		internal class FreezeFrameRow
		{
			private readonly string Frame2;
			private readonly string Description2;
			private readonly string units;
			private readonly string value;

			/// <summary>
			/// Each read returns a new row with empty frame and description and null value and
			/// units. It serves as a blank spacer between frames in the grid.
			/// </summary>
			internal static FreezeFrameRow Empty
			{
				get
				{
					return new FreezeFrameRow();
				}
			}

			/// <summary>
			/// The chained constructor sets only frame and description, so value and units stay
			/// null here.
			/// </summary>
			private FreezeFrameRow() : this(string.Empty, string.Empty){}

			public FreezeFrameRow(string frame, string description, string value, string units) : this(frame, description)
			{
				this.value = value; 
				this.units = units;
			}

			/// <summary>
			/// Protected so that subclasses can set frame and description and supply Value and
			/// Units themselves.
			/// </summary>
			protected FreezeFrameRow(string frame, string description)
			{
				this.Frame2 = frame;
				
				this.Description2 = description;
			}
			
			public string Frame
			{
				get { return Frame2; }
			}

			public string Description
			{
				get {return Description2;}
			}

			public virtual string Units
			{
				get {return units;}
			}

			public virtual string Value
			{
				get {return value;}
			}
		}

		/// <summary>
		/// These are computed once, when the class is first used. FileFilter embeds
		/// DefaultExtension, so the open and save dialogs filter on the same extension they add by
		/// default.
		/// </summary>
		private static readonly string ToolVersion = (string)StringDecoder.DecodeToolVersion();
		private static readonly string DefaultExtension = (string)StringDecoder.DecodeDefaultExtension();
		private static readonly string FileFilter = string.Format((string)StringDecoder.DecodeFileFilterFormat(), DefaultExtension);

		private IErrorNotifier errorReporter;
		private IHostContext context;
		private ScanTool vehicleProvider;
		/// <summary>
		/// Backing field for the FreezeFrame property. Assign through the property so that the
		/// button states follow; the export and button-state code read the field directly.
		/// </summary>
		private FreezeFrame _freezeFrameData;
		/// <summary>
		/// Raised on each disconnect, so the next connection (perhaps to another vehicle) counts
		/// as a changed state.
		/// </summary>
		private int sessionVersion;
		/// <summary>
		/// Guards LoadFreezeFrameAsync against overlapping reads; it is set on entry and cleared in
		/// its outer finally.
		/// </summary>
		private bool isBusy;
		/// <summary>
		/// Set only by RefreshOnSettingChangedAsync; SaveSettingsAsync reads it to decide whether a
		/// new connection triggers a read.
		/// </summary>
		private bool autoRefreshEnabled;
		private readonly AnimationTimer loadingState;
		/// <summary>
		/// Starts at -1 so that it differs from sessionVersion, which starts at 0, and
		/// HasStateChanged is true before any read. Example: a read in session 0 sets this to 0; a
		/// disconnect makes sessionVersion 1, so the state counts as changed again.
		/// </summary>
		private int lastKnownState = -1;

		/// <summary>
		/// Creates a new instance of a <see cref="FreezeFrameView"/>.
		/// </summary>
		public FreezeFrameView()
		{
			InitializeComponent();
			ApplyResourceStrings();
			// A null text hides the status label and clears its image at startup.
			SetStatusText(null);

			// The timer hands its images to SetStatusImage; it runs only between BeginReadingData
			// and FinishLoad.
			loadingState = AnimationTimer.Create(new ImageHandler(SetStatusImage));
		}

		private string InitialDirectory
		{
			get 
			{
				// context is null until BindContext runs, so the file dialogs need a bound view.
				return this.context.MyDocumentsPath;
			}
		}

		private bool HasStateChanged
		{
			get
			{
				return !(lastKnownState == sessionVersion);
			}
		}

		private FreezeFrame FreezeFrame
		{
			get
			{
				return _freezeFrameData;
			}
			set
			{
				this._freezeFrameData = value;
				// The button update is queued to the UI thread, so the setter can be used from any
				// thread.
				TaskRunner.RunOnUiThread(new Action(this.UpdateButtonStates));
			}
		}

		internal async Task RefreshOnSettingChangedAsync(bool enabled)
		{
			try
			{
				// Setting the same value again returns at once, so repeating the current setting
				// never starts a read.
				if(this.autoRefreshEnabled == enabled)
				{
					return;
				}
				this.autoRefreshEnabled = enabled;
				// Reads only when connected, enabled and in a session that has not been read yet.
				// Example: turning auto refresh off and on again within the same session after a
				// read does not reload.
				if(this.vehicleProvider.Connected && this.autoRefreshEnabled && this.HasStateChanged)
				{
					await LoadFreezeFrameAsync();
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		private void SetStatusText(string value)
		{
			// A null or empty value hides the label and clears its image; any other value is shown
			// as both text and tooltip.
			if(string.IsNullOrEmpty(value))
			{
				this.statusLabel.Visible = false;
				this.SetStatusImage(null);
			}
			else
			{
				this.statusLabel.Visible = true;
				this.statusLabel.Text = value;
				this.statusLabel.ToolTipText = value;
			}
		}

		/// <summary>
		/// Applies the given color scheme.
		/// </summary>
		/// <param name="scheme">An <b>IColorScheme</b>.</param>
		public void Receive(WelmeBex.OBD2.Applications.ColorTheme scheme)
		{
			this.BackColor = scheme.BackColor;
			// The view's own back color is set first, then each direct child control gets the
			// scheme.
			foreach(Control control in this.Controls)
			{
				WelmeBex.OBD2.Applications.Themer.SetControlColorTheme(control, scheme);
			}
		}

		/// <summary>
		/// Performs the necessary initialization.
		/// </summary>
		/// <param name="hostContext">An <see cref="IHostContext"/>.</param>
		public void BindContext(IHostContext hostContext)
		{
			this.CreateHandle();
			this.errorReporter = hostContext.ErrorNotifier;
			this.vehicleProvider = hostContext.ScanTool;
			this.context = hostContext;
			// Every connection change from the scan tool goes to SaveSettingsAsync, which catches
			// its own errors, so none escape the async lambda.
			this.vehicleProvider.ConnectionStatusChanged += async (sender, e) => await this.SaveSettingsAsync(e);
			
			// The initial button states mirror the connection at bind time; later changes come
			// through the handler above.
			this.refreshButton.Enabled = this.vehicleProvider.Connected;
			this.clearCodesButton.Enabled = this.refreshButton.Enabled;
		}

		/// <summary>
		/// Called when resources should be applied - such as localization.
		/// </summary>
		public void ApplyResourceStrings()
		{
			// Called from the constructor after InitializeComponent, so these localized texts
			// replace the designer's defaults.
			this.freezeFrameColumn.HeaderText = Strings.FreezeFrameText;
			this.descriptionColumn.HeaderText = Strings.DescriptionText;
			this.valueColumn.HeaderText = Strings.ValueText;
			this.unitsColumn.HeaderText = Strings.UnitsText;
			this.saveButton.Text = Strings.SaveText;
			this.openButton.Text = Strings.OpenText;
			this.exportButton.Text = Strings.ExportText;
			this.refreshButton.Text = Strings.RefreshText;
			this.clearCodesButton.Text = Strings.ClearTroubleCodesText;
		}

		private void ShowError(Exception e)
		{
			this.errorReporter.DisplayError(e);
		}

		private void SaveFreezeFrameText(string fileName)
		{
			// With no frame or an empty one, it throws before any file is opened, so no empty file
			// is created; OnSaveClick catches the exception and shows it.
			FreezeFrame ffd = this._freezeFrameData;
			if(ffd == null || ffd.Data.Count == 0)
			{
				throw new InvalidOperationException(Strings.NoFreezeFrameDataAvailableText);
			}

			// FileMode.Create truncates an existing file of the same name.
			using(StreamWriter writer = new StreamWriter(new FileStream(
				fileName, FileMode.Create)))
			{
				// The extension picks the format: a matching extension gives an HTML report,
				// anything else gives plain text. The extension is lowercased first, so
				// its case does not matter.
				if(Path.GetExtension(fileName).ToLower().Equals(StringDecoder.DecodeExportExtension()))
				{
					// The HTML page has the title, a blank line, a date line, another blank line
					// and then the rows built from the frame.
					HTMLPage export = new HTMLPage(Strings.Mode02FreezeFrameText);
					export.Add(new HTMLLine());
					export.Add(new HTMLLine(string.Format((string)StringDecoder.DecodeLabelValueFormat(), Strings.DateText, System.DateTime.Now)));
					export.Add(new HTMLLine());
					export.AddRange(HTMLGenerator.Generate(ffd));
					writer.Write(export.ToHTML());
				}
				else
				{
				// The plain text layout is separator, title, separator, date line, a blank line,
				// column header and underline, then the lines of each frame.
				writer.WriteLine(StringDecoder.DecodeSeparatorLine());
				writer.WriteLine(string.Format((string)StringDecoder.DecodeTitleFormat(), Strings.Mode02FreezeFrameText));
				writer.WriteLine(StringDecoder.DecodeSeparatorLine());
				writer.WriteLine(string.Format((string)StringDecoder.DecodeDateLineFormat(), Strings.DateText, System.DateTime.Now));
				writer.WriteLine();
				writer.WriteLine(string.Format((string)StringDecoder.DecodeHeaderFormat(), Strings.DescriptionText, Strings.ValueText, Strings.UnitsText));
				writer.WriteLine(StringDecoder.DecodeHeaderUnderline());
				// GroupBy keeps frames in the order in which they first appear in Data; each frame
				// writes its code line first and its other values after it.
				foreach(IGrouping<int, PIDResponse> item in ffd.Data.GroupBy(response => response.Frame))
				{
					string frame = item.Key.ToString(CultureInfo.CurrentCulture);
					// A code line is written only when the frame has a code; each GetFrameCode
					// call scans the group again.
					if(GetFrameCode(item) != null)
					{
						writer.WriteLine((string)StringDecoder.DecodeParameterLineFormat(), 
							frame, 
							GetFrameCode(item).PID.Description,
							GetFrameCode(item).ValueAsString);
					}
					if(GetFrameValues(item).Any())
					{
						// The frame's other values follow, module by module.
						foreach(IGrouping<string, PIDResponse> midData in GetFrameValues(item))
						{
							foreach(PIDResponse test in midData)
							{
								writer.WriteLine((string)StringDecoder.DecodeTestLineFormat(), 
									new object[] {
										frame, 
										test.PID.Description,
										test.ValueAsString, 
										test.Unit}
									);
							}
						}
					}
				}
				}
			}
		}

		/// <summary>
		/// With no frame, this returns without creating a file. Otherwise the root element carries
		/// the culture name and ToolVersion as attributes, and the frame writes its own elements
		/// inside it.
		/// </summary>
		private void SaveFreezeFrameXml(string fileName)
		{
			FreezeFrame ffd = this.FreezeFrame;
			if(ffd != null)
			{
				using(FileStream stream = new FileStream(fileName, FileMode.Create))
				{
					XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
					writer.Formatting = Formatting.Indented;
					writer.Indentation = 2;
					writer.Namespaces = false;
					writer.WriteStartDocument();
					// The invariant culture keeps the written values independent of the user's
					// locale, and its name is stored so that the loader reads the file with the
					// same culture.
					CultureInfo culture = CultureInfo.InvariantCulture;
					writer.WriteStartElement((string)StringDecoder.DecodeRootElementName());
					writer.WriteAttributeString((string)StringDecoder.DecodeText242(), culture.Name);
					writer.WriteAttributeString((string)StringDecoder.DecodeText243(), ToolVersion);
					ffd.ToXml(writer, culture);
					writer.WriteEndElement();
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Returns null when the document's root element does not have the expected name; XML or
		/// file errors propagate to OnOpenClick.
		/// </summary>
		private FreezeFrame LoadFreezeFrameXml(string fileName)
		{
			FreezeFrame ffd = null;
			
			using(FileStream stream = new FileStream(
				fileName, FileMode.Open, FileAccess.Read))
			{
				XmlDocument document = new System.Xml.XmlDocument();
				document.Load(stream);
				// The XmlDocument indexer returns the first child element with that name, or null
				// when there is none.
				XmlElement docElement = document[(string)StringDecoder.DecodeRootElementName()];
				if(docElement != null)
				{
					// The culture comes from the file's attribute and is passed to FromXml, so
					// values are parsed as they were written.
					CultureInfo culture = WelmeBex.Core.Xml.XmlHelper.ReadCultureInfoAttribute(docElement);
					ffd = FreezeFrame.FromXml(
						docElement, 
						culture);
				}
			}
			return ffd;
		}

		private bool HasFreezeFrameCodes(FreezeFrame ffd)
		{
			// True for any non-null frame with at least one response, whether or not a trouble
			// code is among them.
			return (ffd != null && ffd.Data.Count > 0);
		}

		/// <summary>
		/// The code that caused the frame (PID 02), or null when the frame names none.
		/// </summary>
		private static PIDResponse GetFrameCode(IEnumerable<PIDResponse> frame)
		{
			// The match is by reference, so only the FreezeFrameDTC instance itself counts, and
			// only its first occurrence in the frame is returned.
			return frame.FirstOrDefault(response => ReferenceEquals(response.PID, PID.SAE.FreezeFrameDTC));
		}

		/// <summary>
		/// The frame's values other than its code, grouped by the module that stored them.
		/// </summary>
		private static IEnumerable<IGrouping<string, PIDResponse>> GetFrameValues(IEnumerable<PIDResponse> frame)
		{
			// GroupBy keeps modules in order of first appearance and keeps each module's responses
			// in their original order.
			return frame.Where(response => !ReferenceEquals(response.PID, PID.SAE.FreezeFrameDTC)).GroupBy(response => response.ECU);
		}

		private void PopulateFreezeFrameGrid(FreezeFrame ffd)
		{
			try
			{
				if(HasFreezeFrameCodes(ffd))
				{
					// Data that came without a trouble code still fills the grid; the user is only
					// warned.
					if(ffd.TroubleCode == null)
					{
						MessageBox.Show(this,
							Strings.FreezeFrameDataWithNoCodesWarning,
							Strings.WarningText,
							MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation);	
					}
				}

				// Binding is suspended while the rows are rebuilt, and the finally block resumes
				// it even when an error is shown.
				this.rowBindingSource.SuspendBinding();
				this.rowBindingSource.Clear();
				
				// For a null or empty frame the grid stays empty after the Clear above.
				if(ffd != null && ffd.Data.Count > 0)
				{
					foreach(IGrouping<int, PIDResponse> item in ffd.Data.GroupBy(response => response.Frame))
					{
						// A blank row goes before every frame except the first. Example: frames 0
						// and 1 give frame 0's rows, one empty row, then frame 1's rows.
						if(this.rowBindingSource.Count > 0)
						{
							this.rowBindingSource.Add(
							FreezeFrameRow.Empty);
						}
						
						string frameString = item.Key.ToString(CultureInfo.CurrentCulture);
						if(GetFrameCode(item) != null)
						{
							// The code row has no units, so an empty string fills the units
							// column.
							this.rowBindingSource.Add(
								new FreezeFrameRow(frameString,
								GetFrameCode(item).PID.Description,
								GetFrameCode(item).ValueAsString,
								string.Empty));
						}
						
						if(GetFrameValues(item).Any())
						{
							foreach(IGrouping<string, PIDResponse> midData in GetFrameValues(item))
							{
								foreach(PIDResponse test in midData)
								{
									// SettingValueItem reads the value and unit from the response
									// each time the grid asks for them.
									this.rowBindingSource.Add(
										new SettingValueItem(frameString, test));
								}
							}
						}
					}
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
			finally
			{
				this.rowBindingSource.ResumeBinding();
			}
		}

		private void SetStatusImage(Image image)
		{
			statusLabel.Image = image;
		}

		/// <summary>
		/// Handler of the export button. SaveFreezeFrameText picks HTML or plain text from the
		/// extension chosen in the dialog; an empty file name writes nothing.
		/// </summary>
		private void OnSaveClick(object sender, EventArgs e)
		{
			try
			{
				this.errorReporter.ClearError();
				
				using(SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.FileName = (string)StringDecoder.DecodeFreezeFrameText();
					dialog.Filter = (string)StringDecoder.DecodeTextFileFilter();
					if(dialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
					{
						SaveFreezeFrameText(dialog.FileName);
					}
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		/// <summary>
		/// Handler of the save button; it writes the XML form that OnOpenClick reads back.
		/// </summary>
		private void OnSaveXmlClick(object sender, EventArgs e)
		{
			try
			{
				this.context.ErrorNotifier.ClearError();
				
				using(SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.InitialDirectory = InitialDirectory;
					dialog.FileName = (string)StringDecoder.DecodeFreezeFrameText();
					dialog.DefaultExt = DefaultExtension;
					dialog.Filter = FileFilter;
					if(dialog.ShowDialog(this) == DialogResult.OK)
					{
						SaveFreezeFrameXml(dialog.FileName);
					}
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		/// <summary>
		/// Handler of the open button. The loaded frame replaces the current one even when it is
		/// null, which empties the grid and disables save and export.
		/// </summary>
		private void OnOpenClick(object sender, EventArgs e)
		{
			try
			{
				this.context.ErrorNotifier.ClearError();
				
				using(OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.InitialDirectory = InitialDirectory;
					dialog.FileName = (string)StringDecoder.DecodeFreezeFrameText();
					dialog.DefaultExt = DefaultExtension;
					dialog.Filter = FileFilter;
					if(dialog.ShowDialog(this) == DialogResult.OK)
					{
						this.FreezeFrame = LoadFreezeFrameXml(dialog.FileName);
						PopulateFreezeFrameGrid(this.FreezeFrame);
					}
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		/// <summary>
		/// An async void handler has no caller to observe its errors, so they are caught and shown
		/// here.
		/// </summary>
		private async void OnRefreshClick(object sender, EventArgs e)
		{
			try
			{
				this.errorReporter.ClearError();
				await LoadFreezeFrameAsync();
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		private async void OnClearCodesClick(object sender, EventArgs e)
		{
			try
			{
				this.errorReporter.ClearError();
				// The frame is read again only when the dialog returns true.
				if(await AsyncDialogs.ClearTroubleCodesAsync(this, this.context))
				{
					await LoadFreezeFrameAsync();
				}
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		/// <summary>
		/// Performs clean-up of managed and unmanaged resources.
		/// </summary>
		/// <param name="disposing">True to dispose of any associated managed resources.
		/// False otherwise.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed here, and only when disposing is true; the base
			// class is called in both cases.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbar and grid. The save button is wired to the XML save and the export
		/// button to the text or HTML export; both start disabled until data is loaded.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.rowBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.exportButton = new System.Windows.Forms.ToolStripButton();
			this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.refreshButton = new System.Windows.Forms.ToolStripButton();
			this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.clearCodesButton = new System.Windows.Forms.ToolStripButton();
			this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.statusLabel = new System.Windows.Forms.ToolStripLabel();
			this.freezeFrameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer
			// 
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Controls.Add(this.dataGrid);
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(508, 281);
			this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer.Name = (string)StringDecoder.DecodeText069();
			this.toolStripContainer.Size = new System.Drawing.Size(508, 320);
			this.toolStripContainer.TabIndex = 1;
			// 
			// toolStripContainer.TopToolStripPanel
			// 
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// dataGrid
			// 
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AutoGenerateColumns = false;
			this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGrid.ColumnHeadersHeight = 26;
			this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.freezeFrameColumn,
            this.descriptionColumn,
            this.valueColumn,
            this.unitsColumn});
			this.dataGrid.DataSource = this.rowBindingSource;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.Location = new System.Drawing.Point(0, 0);
			this.dataGrid.Margin = new System.Windows.Forms.Padding(1);
			this.dataGrid.MultiSelect = false;
			this.dataGrid.Name = (string)StringDecoder.DecodeText009();
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dataGrid.RowTemplate.Height = 25;
			this.dataGrid.Size = new System.Drawing.Size(508, 281);
			this.dataGrid.TabIndex = 1;
			// 
			// rowBindingSource
			// 
			this.rowBindingSource.DataSource = typeof(FreezeFrameView.FreezeFrameRow);
			// 
			// toolStrip
			// 
			this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveButton,
            this.openButton,
            this.exportButton,
            this.firstSeparator,
            this.refreshButton,
            this.secondSeparator,
            this.clearCodesButton,
            this.thirdSeparator,
            this.statusLabel});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = (string)StringDecoder.DecodeText071();
			this.toolStrip.Size = new System.Drawing.Size(508, 39);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// 
			// saveButton
			// 
			this.saveButton.Enabled = false;
			this.saveButton.Image = ImageResources.Bitmap152;
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = (string)StringDecoder.DecodeText258();
			this.saveButton.Size = new System.Drawing.Size(67, 36);
			this.saveButton.Text = (string)StringDecoder.DecodeText259();
			this.saveButton.Click += new System.EventHandler(this.OnSaveXmlClick);
			// 
			// openButton
			// 
			this.openButton.Image = ImageResources.Bitmap113;
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = (string)StringDecoder.DecodeOpenButtonName();
			this.openButton.Size = new System.Drawing.Size(72, 36);
			this.openButton.Text = (string)StringDecoder.DecodeText261();
			this.openButton.Click += new System.EventHandler(this.OnOpenClick);
			// 
			// exportButton
			// 
			this.exportButton.Enabled = false;
			this.exportButton.Image = ImageResources.Bitmap070;
			this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exportButton.Name = (string)StringDecoder.DecodeText082();
			this.exportButton.Size = new System.Drawing.Size(77, 36);
			this.exportButton.Text = (string)StringDecoder.DecodeText083();
			this.exportButton.Click += new System.EventHandler(this.OnSaveClick);
			// 
			// firstSeparator
			// 
			this.firstSeparator.Name = (string)StringDecoder.DecodeText076();
			this.firstSeparator.Size = new System.Drawing.Size(6, 39);
			// 
			// refreshButton
			// 
			this.refreshButton.Image = ImageResources.Bitmap145;
			this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.refreshButton.Name = (string)StringDecoder.DecodeRefreshButtonName();
			this.refreshButton.Size = new System.Drawing.Size(82, 36);
			this.refreshButton.Text = (string)StringDecoder.DecodeRefreshText();
			this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
			// 
			// secondSeparator
			// 
			this.secondSeparator.Name = (string)StringDecoder.DecodeText079();
			this.secondSeparator.Size = new System.Drawing.Size(6, 39);
			// 
			// clearCodesButton
			// 
			this.clearCodesButton.Image = ImageResources.Bitmap017;
			this.clearCodesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.clearCodesButton.Name = (string)StringDecoder.DecodeClearCodesButtonName();
			this.clearCodesButton.Size = new System.Drawing.Size(148, 36);
			this.clearCodesButton.Text = (string)StringDecoder.DecodeClearCodesText();
			this.clearCodesButton.Click += new System.EventHandler(this.OnClearCodesClick);
			// 
			// thirdSeparator
			// 
			this.thirdSeparator.Name = (string)StringDecoder.DecodeThirdSeparatorName();
			this.thirdSeparator.Size = new System.Drawing.Size(6, 39);
			// 
			// statusLabel
			// 
			this.statusLabel.Font = new System.Drawing.Font((string)StringDecoder.DecodeStatusFontName(), 9F, System.Drawing.FontStyle.Bold);
			this.statusLabel.Name = (string)StringDecoder.DecodeStatusLabelName();
			this.statusLabel.Size = new System.Drawing.Size(0, 36);
			// 
			// freezeFrameColumn
			// 
			this.freezeFrameColumn.DataPropertyName = (string)StringDecoder.DecodeFramePropertyName();
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.freezeFrameColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.freezeFrameColumn.FillWeight = 25F;
			this.freezeFrameColumn.HeaderText = (string)StringDecoder.DecodeFreezeFrameText();
			this.freezeFrameColumn.Name = (string)StringDecoder.DecodeFrameColumnName();
			this.freezeFrameColumn.ReadOnly = true;
			// 
			// descriptionColumn
			// 
			this.descriptionColumn.DataPropertyName = (string)StringDecoder.DecodeText113();
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.descriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.descriptionColumn.HeaderText = (string)StringDecoder.DecodeText113();
			this.descriptionColumn.Name = (string)StringDecoder.DecodeText210();
			this.descriptionColumn.ReadOnly = true;
			// 
			// valueColumn
			// 
			this.valueColumn.DataPropertyName = (string)StringDecoder.DecodeValueText();
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.valueColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.valueColumn.FillWeight = 40F;
			this.valueColumn.HeaderText = (string)StringDecoder.DecodeValueText();
			this.valueColumn.Name = (string)StringDecoder.DecodeValueColumnName();
			this.valueColumn.ReadOnly = true;
			// 
			// unitsColumn
			// 
			this.unitsColumn.DataPropertyName = (string)StringDecoder.DecodeText123();
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.unitsColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.unitsColumn.FillWeight = 40F;
			this.unitsColumn.HeaderText = (string)StringDecoder.DecodeText123();
			this.unitsColumn.Name = (string)StringDecoder.DecodeUnitsColumnName();
			this.unitsColumn.ReadOnly = true;
			// 
			// FreezeFrameView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = (string)StringDecoder.DecodeViewName();
			this.Size = new System.Drawing.Size(508, 320);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);

		}

		private void UpdateButtonStates()
		{
			try
			{
				// Uses the same rule as HasFreezeFrameCodes: a non-null frame with at least one
				// response.
				this.saveButton.Enabled =
					_freezeFrameData != null && _freezeFrameData.Data.Count > 0;
				this.exportButton.Enabled = this.saveButton.Enabled;
			}
			catch(Exception exception)
			{
				ShowError(exception);
			}
		}

		private void BeginReadingData()
		{
			// All four buttons are disabled while a read runs, so no second refresh, clear or save
			// can start from the toolbar.
			this.refreshButton.Enabled = false;
			this.clearCodesButton.Enabled = false;
			this.exportButton.Enabled = false;
			this.saveButton.Enabled = false;
			SetStatusText(Strings.ReadingDataText);
			// A non-empty status text leaves the old image in place, so it is cleared here before
			// the animation starts.
			SetStatusImage(null);
			this.loadingState.Running = true;
			this.rowBindingSource.Clear();
		}

		private FreezeFrame ReadFreezeFrame()
		{
			// Runs on a worker task in LoadFreezeFrameAsync, so the scan tool read does not block
			// the UI thread.
			return
				this.vehicleProvider.ReadFreezeFrame();
		}
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource rowBindingSource;
		private System.Windows.Forms.DataGridView dataGrid;
		private System.Windows.Forms.ToolStripContainer toolStripContainer;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton exportButton;
		private System.Windows.Forms.ToolStripSeparator firstSeparator;
		private System.Windows.Forms.ToolStripButton refreshButton;
		private System.Windows.Forms.ToolStripSeparator secondSeparator;
		private System.Windows.Forms.ToolStripButton clearCodesButton;
		private System.Windows.Forms.ToolStripSeparator thirdSeparator;
		private System.Windows.Forms.ToolStripLabel statusLabel;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripButton openButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn freezeFrameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn unitsColumn;

        internal class SettingValueItem : FreezeFrameRow
        {
            /// <summary>
            /// The live response the row reads its unit and value from.
            /// </summary>
            private readonly PIDResponse change;

            public SettingValueItem(String name, PIDResponse change) :
                base(name, change.PID.Description)
            {
                this.change = change;
            }

            /// <summary>
            /// Expression-bodied, so Units and Value are read from the response each time the grid
            /// asks, not copied when the row is built.
            /// </summary>
            public override String Units => change.Unit;

            public override String Value => change.ValueAsString;
        }

        private async Task LoadFreezeFrameAsync()
        {
            // A call made while a read runs returns at once without reading, so a second click or
            // connection event is ignored.
            if (isBusy)
                return;

            isBusy = true;
            try
            {
                FreezeFrame data;
                await TaskRunner.RunOnUiThread(BeginReadingData);
                // data is null until the read succeeds, so if ReadFreezeFrame throws, FinishLoad
                // shows the no-data status and the exception goes on to the caller.
                data = null;
                try
                {
                    data = await Task.Run<FreezeFrame>(ReadFreezeFrame);
                    // The session is recorded only after a read that did not throw.
                    lastKnownState = sessionVersion;
                    // An empty frame becomes null, so the property, the grid and FinishLoad all
                    // treat it as no data.
                    if (!HasFreezeFrameCodes(data))
                        data = null;
                    FreezeFrame = data;
                    await TaskRunner.RunOnUiThread(() => PopulateFreezeFrameGrid(data));
                }
                finally
                {
                    // Runs whether the read succeeded or failed, so the animation always stops and
                    // the buttons are enabled again.
                    await TaskRunner.RunOnUiThread(() => FinishLoad(data));
                }
            }
            finally
            {
                // Cleared last, after FinishLoad, so no new read can start while the UI is still
                // being restored.
                isBusy = false;
            }
        }

        /// <summary>
        /// Leaves the reading state; without a frame the status says that none is available.
        /// </summary>
        private void FinishLoad(FreezeFrame data)
        {
            this.loadingState.Running = false;
            SetStatusText(data == null ? Strings.NoFreezeFrameDataAvailableText : null);
            // The buttons follow the connection as it is now, which may differ from when the read
            // began.
            this.refreshButton.Enabled = this.vehicleProvider.Connected;
            this.clearCodesButton.Enabled = this.refreshButton.Enabled;
        }

        /// <summary>
        /// Handles every connection status change: it updates the refresh and clear buttons and may
        /// start a read.
        /// </summary>
        private async Task SaveSettingsAsync(ConnectionStatusChangedEventArgs setting)
        {
            try
            {
                // A disconnect ends the session, so the next connection counts as a new state.
                if (!setting.Connected)
                    sessionVersion++;
                // The button update is queued to the UI thread and awaited before any read starts.
                await TaskRunner.RunOnUiThread(delegate
                {
                    this.refreshButton.Enabled = setting.Connected;
                    this.clearCodesButton.Enabled = setting.Connected;
                });
                // Refreshes only when the tool is connected and auto refresh is on; errors are
                // shown instead of thrown.
                if (setting.Connected && autoRefreshEnabled)
                    await LoadFreezeFrameAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
	}
}
