/*
 * A Windows Forms panel that reads mode 09 vehicle information and in-performance tracking
 * counters through the host's ScanTool and shows them in three data-bound grids: vehicle details,
 * tracking counters and info types. Initialize must run before anything else, because it supplies
 * the context, error notifier and session that the read, file and error paths use. A read runs on
 * a worker task between BeginReading and EndReading and stores its result in CurrentReport, which
 * drives the Save and Export buttons; ReloadAsync then refills the grids and resizes the
 * splitters. Reports can also be saved to XML, reopened from XML, or exported as text. The pair
 * sessionId and selectedIndex lets a new connection start an automatic read only once per
 * connection session.
 */
using App.Text;
using Changes;
using DeviceListResources;
using Marshalling;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.OBD2;

namespace App.Options
{
	public partial class ConnectionPanel : UserControl, IImageReceiver, IApplyResources
	{
		/// <summary>
		/// Decoded once when the type is initialized; SaveReportXml writes it as the fv attribute
		/// on the root element of every saved report.
		/// </summary>
		private static readonly string documentTitle = (string)StringDecoder.DecodeText246();

		/// <summary>
		/// The save and open dialogs both use this as their default extension, and it is the only
		/// argument formatted into fileFilter, so both dialogs offer the same file type.
		/// </summary>
		private static readonly string defaultExtension = "xml";

		/// <summary>
		/// Built once from a decoded format string with defaultExtension as its argument. The save
		/// and open dialogs use it as their Filter; the export dialog does not.
		/// </summary>
		private static readonly string fileFilter = string.Format((string)StringDecoder.DecodeText520(), defaultExtension);

		/// <summary>
		/// Taken from the host context in Initialize and null until then. ShowError, and every
		/// handler that reports through it, depends on Initialize having run.
		/// </summary>
		private IErrorNotifier errorReporter;

		/// <summary>
		/// Holds the sessionId value that was current at the last successful read. It starts at -1,
		/// which differs from the initial sessionId of 0, so the first connection counts as needing
		/// a read.
		/// </summary>
		private int selectedIndex = -1;

		/// <summary>
		/// Counts the connections: each disconnect starts a new session.
		/// </summary>
		private int sessionId;

		/// <summary>
		/// Stored by Initialize. It supplies the documents folder, the preferences consulted before
		/// a read, the error notifier and the scan tool.
		/// </summary>
		private IHostContext context;

		/// <summary>
		/// True only while ReadTrackingAsync is between its start and its finally block.
		/// OnReportStateChanged checks it so that a connection event during a read does not
		/// re-enable Refresh.
		/// </summary>
		private bool isReadingData;

		/// <summary>
		/// The last connection state passed to LoadDataAsync, used only to ignore repeated calls
		/// with the same state. It starts false, so a first call with false does nothing.
		/// </summary>
		private bool isConnected;

		/// <summary>
		/// Backing field of CurrentReport. Null means no report: Save and Export are disabled and
		/// ReloadAsync leaves the grids as they are.
		/// </summary>
		private Service09Results report;

		/// <summary>
		/// The scan tool from the host context, null until Initialize. It provides the connection
		/// state, the read itself and the unit system used in text exports.
		/// </summary>
		private ScanTool session;

		/// <summary>
		/// Created in the constructor with SetStatusImage as its image handler. BeginReading sets
		/// Running to true and EndReading sets it back to false.
		/// </summary>
		private AnimationTimer refreshState;

		/// <summary>
		/// Owns the three binding sources created with it, so disposing it in Dispose disposes them
		/// as well.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Shows the CounterRow items of countersBindingSource in the first panel of
		/// lowerSplitContainer; its visible row height feeds AdjustLowerSplitter.
		/// </summary>
		private DataGridView ecuGrid;

		private ToolStripContainer toolStripContainer;

		private ToolStrip toolStrip;

		private ToolStripButton saveButton;

		private ToolStripSeparator exportSeparator;

		private ToolStripButton refreshButton;

		/// <summary>
		/// Filled by FillCounters with CounterRow items, one per counter, numbered per ECU.
		/// </summary>
		private BindingSource countersBindingSource;

		/// <summary>
		/// Filled by FillDetails with DetailRow items: the vehicle identification number, then
		/// calibration IDs and verification numbers.
		/// </summary>
		private BindingSource ecuDetailBindingSource;

		/// <summary>
		/// Shows ecuDetailBindingSource in the top panel of mainSplitContainer; its visible row
		/// height feeds AdjustUpperSplitter.
		/// </summary>
		private DataGridView detailGrid;

		private DataGridViewTextBoxColumn descriptionColumn;

		private DataGridViewTextBoxColumn valueColumn;

		private ToolStripSeparator infoSeparator;

		private ToolStripLabel modeLabel;

		private ToolStripSeparator statusSeparator;

		/// <summary>
		/// Visible only while SetStatus holds non-empty text; SetStatusImage changes its image.
		/// </summary>
		private ToolStripLabel statusLabel;

		private ToolStripButton openButton;

		private ToolStripButton exportButton;

		/// <summary>
		/// Splits the vehicle detail panel on top from lowerSplitContainer below;
		/// AdjustUpperSplitter moves its splitter.
		/// </summary>
		private SplitContainer mainSplitContainer;

		private TableLayoutPanel countersLayoutPanel;

		private TableLayoutPanel generalInfoLayoutPanel;

		private Label generalInfoLabel;

		private Label countersLabel;

		/// <summary>
		/// Splits the counter grid above from the info-type grid below; AdjustLowerSplitter moves
		/// its splitter.
		/// </summary>
		private SplitContainer lowerSplitContainer;

		private TableLayoutPanel infoTypesLayoutPanel;

		private Label infoTypesLabel;

		/// <summary>
		/// Filled by FillInfoTypes with InfoTypeRow items grouped by ECU.
		/// </summary>
		private BindingSource infoTypesBindingSource;

		private DataGridViewTextBoxColumn ecuNameColumn;

		private DataGridViewTextBoxColumn ecuValueColumn;

		private DataGridViewTextBoxColumn ecuCounterColumn;

		private DataGridViewTextBoxColumn ecuDescriptionColumn;

		private DataGridViewTextBoxColumn ecuValueColumnTwo;

		private DataGridView infoTypesGrid;

		private DataGridViewTextBoxColumn infoEcuColumn;

		private DataGridViewTextBoxColumn infoNumberColumn;

		private DataGridViewTextBoxColumn infoDescriptionColumn;

		private DataGridViewTextBoxColumn infoValueColumn;

		private DataGridViewTextBoxColumn counterEcuColumn;

		private DataGridViewTextBoxColumn counterNumberColumn;

		private DataGridViewTextBoxColumn counterDescriptionColumn;

		private DataGridViewTextBoxColumn counterValueColumn;

		public ConnectionPanel()
		{
			// The controls must exist before ApplyResourceStrings sets their texts, so
			// InitializeComponents runs first.
			InitializeComponents();
			ApplyResourceStrings();
			// Hides the status label and clears its image until a read starts.
			SetStatus(null);
			// The timer is given SetStatusImage as its handler; nothing starts it until
			// BeginReading sets Running.
			refreshState = AnimationTimer.Create(new ImageHandler(SetStatusImage));
			generalInfoLabel.Text = Strings.GeneralInformationText;
			countersLabel.Text = Strings.InPerformanceTrackingText;
		}

		/// <summary>
		/// The initial folder of the save and open dialogs. Reading it before Initialize throws,
		/// because context is still null.
		/// </summary>
		private string DefaultFolder
		{
			get
			{
				return context.MyDocumentsPath;
			}
		}

		private Service09Results CurrentReport
		{
			get
			{
				return this.report;
			}
			// Every assignment, null included, asks TaskRunner.RunOnUiThread to run
			// UpdateButtonStates, so Save and Export follow whether a report is held. The task
			// returned by that call is not awaited.
			set
			{
				this.report = value;
				TaskRunner.RunOnUiThread(new Action(this.UpdateButtonStates));
			}
		}

		/// <summary>
		/// True when the last read belongs to an earlier session. Example: with sessionId 0 and
		/// selectedIndex -1 it is true; after a read selectedIndex is 0 and it is false; a
		/// disconnect raises sessionId to 1 and it is true again.
		/// </summary>
		private bool ShouldRefresh
		{
			get
			{
				return !this.selectedIndex.Equals(this.sessionId);
			}
		}

		/// <summary>
		/// Reads the vehicle information when the connection state changes.
		/// </summary>
		internal async Task LoadDataAsync(bool connected)
		{
			// Only a change of state goes further, so two calls in a row with true read at most
			// once.
			if (this.isConnected == connected)
			{
				return;
			}
			this.isConnected = connected;
			// Three conditions must all hold: the scan tool itself reports a connection, the new
			// state is connected, and no read has succeeded since the last disconnect. A false
			// state is only recorded. session must already be set by Initialize, and errors from
			// the read are not caught here but reach the caller.
			if (this.session.Connected && this.isConnected && this.ShouldRefresh)
			{
				await this.ReadReportAsync();
			}
		}

		public void Receive(WelmeBex.OBD2.Applications.ColorTheme message)
		{
			// Hands the whole panel and the received theme to the themer.
			WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, message);
		}

		/// <summary>
		/// Connects the panel to the host context.
		/// </summary>
		/// <param name="hostContext">Host context</param>
		public void Initialize(IHostContext hostContext)
		{
			// Forces the window handle to exist even if the panel has never been shown, before the
			// subscription below lets connection events trigger UI updates.
			base.CreateHandle();
			this.context = hostContext;
			this.errorReporter = hostContext.ErrorNotifier;
			this.session = hostContext.ScanTool;
			// Every connection change calls OnReportStateChanged, which advances the session on a
			// disconnect and updates the Refresh button.
			this.session.ConnectionStatusChanged += (sender, e) => this.OnReportStateChanged(sender, e);
			// Sets the starting state of Refresh to match the connection at the moment Initialize
			// is called.
			this.refreshButton.Enabled = this.session.Connected;
		}

		/// <summary>
		/// Overwrites the designer's English texts of labels, buttons and column headers with
		/// resource strings. Each assignment simply replaces the text, so calling it again
		/// re-applies the current resources.
		/// </summary>
		public void ApplyResourceStrings()
		{
			this.descriptionColumn.HeaderText = Strings.DescriptionText;
			this.valueColumn.HeaderText = Strings.ValueText;
			this.generalInfoLabel.Text = Strings.GeneralInformationText;
			this.counterNumberColumn.HeaderText = Strings.CounterText;
			this.counterDescriptionColumn.HeaderText = Strings.DescriptionText;
			this.counterValueColumn.HeaderText = Strings.ValueText;
			this.countersLabel.Text = Strings.InPerformanceTrackingText;
			this.saveButton.Text = Strings.SaveText;
			this.openButton.Text = Strings.OpenText;
			this.exportButton.Text = Strings.ExportText;
			this.refreshButton.Text = Strings.RefreshText;
			this.modeLabel.Text = Strings.Mode09VehicleInformationText;
			this.infoEcuColumn.HeaderText = Strings.ECUText;
			this.infoNumberColumn.HeaderText = Strings.NumberText;
			this.infoDescriptionColumn.HeaderText = Strings.DescriptionText;
			this.infoValueColumn.HeaderText = Strings.ValueText;
			this.infoTypesLabel.Text = Strings.InfoTypesCaption;
		}

		/// <summary>
		/// Reports the specified error.
		/// </summary>
		/// <param name="ex">Error to report</param>
		private void ShowError(Exception ex)
		{
			// Every error path in the panel ends here, so errors go to the host's notifier instead
			// of propagating out of event handlers.
			this.errorReporter.DisplayError(ex);
		}

		/// <summary>
		/// Refreshes the display.
		/// </summary>
		private async Task ReadReportAsync()
		{
			// A read needs a live connection. When the tool is disconnected, the grids are redrawn
			// from whatever report is already held.
			bool read = this.context.ScanTool.Connected;
			if (read)
			{
				// When the warning is off, the read goes ahead. When it is on, the read goes
				// ahead only if CancelReadAsync returns false.
				read = !this.context.Preferences.General.ShowWarningMessage || !await AsyncDialogs.CancelReadAsync(this, this.context);
			}
			// If the tool is disconnected or the user declines the warning, ReloadAsync redraws
			// from CurrentReport; with no report the grids keep their current contents.
			if (read)
			{
				// Errors from the read propagate to the caller: OnRefreshClicked shows them, while
				// LoadDataAsync passes them on.
				await this.ReadTrackingAsync();
			}
			else
			{
				await TaskRunner.RunOnUiThread(new Func<Task>(this.ReloadAsync));
			}
		}

		/// <summary>
		/// Updates the vehicle information grid with the specified data.
		/// </summary>
		/// <param name="viData"> Vehicle Information data.</param>
		private void FillDetails(VehicleInformation viData)
		{
			try
			{
				// Binding is suspended while the rows are replaced and resumed in the finally
				// block, so an early return or an exception still leaves the source bound again.
				this.ecuDetailBindingSource.SuspendBinding();
				this.ecuDetailBindingSource.Clear();
				// Null data only clears the grid.
				if (viData == null)
				{
					return;
				}
				// The vehicle identification number row always comes first, followed by one row
				// per calibration ID and then one per calibration verification number.
				this.ecuDetailBindingSource.Add(new DetailRow(Strings.VehicleIdentificationNumberText, viData.VehicleIdentificationNumber));
				foreach (ECUValueString calibrationData in viData.CalibrationIds)
				{
					string description;
					// Without an ECU name the row gets the plain label. With one, a decoded format
					// string combines the label and the ECU name, so equal labels from different
					// ECUs stay distinguishable.
					if (string.IsNullOrEmpty(calibrationData.ECU))
					{
						description = Strings.CalibrationIDText;
					}
					else
					{
						description = string.Format((string)StringDecoder.DecodeText564(), Strings.CalibrationIDText, calibrationData.ECU);
					}
					this.ecuDetailBindingSource.Add(new DetailRow(description, calibrationData.Value));
				}
				foreach (ECUValueString calibrationData2 in viData.CalibrationVerificationNumbers)
				{
					// Same labelling rule as for calibration IDs, using the verification number
					// text as the label.
					string description2;
					if (string.IsNullOrEmpty(calibrationData2.ECU))
					{
						description2 = Strings.CalibrationVerificationNumberText;
					}
					else
					{
						description2 = string.Format((string)StringDecoder.DecodeText564(), Strings.CalibrationVerificationNumberText, calibrationData2.ECU);
					}
					this.ecuDetailBindingSource.Add(new DetailRow(description2, calibrationData2.Value));
				}
				// Reached only when data was given. The null path returns before this, so the
				// splitter keeps its last position.
				this.AdjustUpperSplitter();
			}
			catch (Exception ex)
			{
				// The error is shown instead of thrown, so callers such as ReloadAsync go on to
				// fill the other two grids.
				this.ShowError(ex);
			}
			finally
			{
				this.ecuDetailBindingSource.ResumeBinding();
			}
		}

		/// <summary>
		/// Updates the performance tracking counter grid with the specified data.
		/// </summary>
		/// <param name="ecuData"> Performance Tracking Data.</param>
		private void FillCounters(InPerformanceTrackingCounters ecuData)
		{
			try
			{
				// Same suspend, clear and resume pattern as FillDetails; the finally block resumes
				// binding on every path.
				this.countersBindingSource.SuspendBinding();
				this.countersBindingSource.Clear();
				if (ecuData != null)
				{
					// Rows are added ECU by ECU in the order the counters were read; each ECU's
					// counters are numbered from 1.
					foreach (IGrouping<string, InPerformanceTrackingCounter> grouping in ecuData.GroupBy(counter => counter.ECU))
					{
						// The number restarts at 1 for each ECU group. Example: counters read as
						// A/x, B/y, A/z give rows A 1 x, A 2 z, B 1 y, because GroupBy orders
						// groups by the first appearance of each key and keeps element order
						// within a group.
						int trackingCounter = 1;
						foreach (InPerformanceTrackingCounter performanceTrackingCounter in grouping)
						{
							this.countersBindingSource.Add(new CounterRow
							{
								Ecu = performanceTrackingCounter.ECU,
								TrackingCounter = trackingCounter++,
								Description = performanceTrackingCounter.Name,
								Value = performanceTrackingCounter.Value
							});
						}
					}
				}
				// Unlike FillDetails, the splitter is adjusted here even for null data. With no
				// rows the sum is mostly the 26-pixel header and 22-pixel label, so with default
				// spacing it stays under 100 and the splitter does not move.
				this.AdjustLowerSplitter();
			}
			catch (Exception ex)
			{
				// The error is shown instead of thrown, so the remaining grid fill still runs.
				this.ShowError(ex);
			}
			finally
			{
				this.countersBindingSource.ResumeBinding();
			}
		}

		/// <summary>
		/// Updates the info type grid with the specified data.
		/// </summary>
		/// <param name="viData"> Vehicle Information data.</param>
		private void FillInfoTypes(VehicleInformation viData)
		{
			try
			{
				// This grid is in the last panel, which takes whatever height remains, so no
				// splitter is adjusted after filling it.
				this.infoTypesBindingSource.SuspendBinding();
				this.infoTypesBindingSource.Clear();
				// Null data leaves the grid cleared.
				if (viData != null)
				{
					// The info types each ECU answered: calibration IDs (04), calibration
					// verification numbers (06) and the ECU name (0A).
					var infoTypes = viData.CalibrationIds.Select(value => new { Number = 0x04, Description = Strings.CalibrationIDText, Value = value })
						.Concat(viData.CalibrationVerificationNumbers.Select(value => new { Number = 0x06, Description = Strings.CalibrationVerificationNumberText, Value = value }))
						.Concat(viData.ECUNames.Select(value => new { Number = 0x0A, Description = Strings.ECUText, Value = value }));
					// Rows are grouped by the ECU of each value, with groups ordered by first
					// appearance across the concatenated sequence. Example: IDs from E1 and E2 and
					// a verification number from E1 give rows E1 04, E1 06, E2 04.
					foreach (var grouping in infoTypes.GroupBy(infoType => infoType.Value.ECU))
					{
						foreach (var infoTypeDataItem in grouping)
						{
							// The Ecu column takes the group key, and the number is formatted as
							// two uppercase hex digits, so 0x0A shows as 0A and 0x04 as 04.
							this.infoTypesBindingSource.Add(new InfoTypeRow
							{
								Ecu = grouping.Key,
								InfoTypeNumber = string.Format("{0:X2}", new object[]
								{
									infoTypeDataItem.Number
								}),
								Description = infoTypeDataItem.Description,
								Value = infoTypeDataItem.Value.Value
							});
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The error is shown instead of thrown; the finally block below still resumes
				// binding.
				this.ShowError(ex);
			}
			finally
			{
				this.infoTypesBindingSource.ResumeBinding();
			}
		}

		/// <summary>
		/// Display specified message
		/// </summary>
		/// <param name="txt">Message to display</param>
		private void SetStatus(string txt)
		{
			// Null and empty text are handled alike: the label is hidden and its image cleared.
			// The constructor and EndReading use this to reset the status.
			if (string.IsNullOrEmpty(txt))
			{
				this.statusLabel.Visible = false;
				this.SetStatusImage(null);
				return;
			}
			// A non-empty message shows the label with matching text and tooltip and leaves any
			// current image in place.
			this.statusLabel.Visible = true;
			this.statusLabel.Text = txt;
			this.statusLabel.ToolTipText = txt;
		}

		/// <summary>
		/// Moves the upper splitter so the vehicle information grid shows its rows without blank space.
		/// </summary>
		private void AdjustUpperSplitter()
		{
			// Sums everything stacked in the top panel: visible row heights, column header, panel
			// padding, grid margin, label height, layout panel margin and padding, plus two single
			// pixels. Example: three 25-pixel rows, a 26-pixel header, the 22-pixel label and 10
			// pixels of spacing give 75 + 26 + 22 + 10 + 2 = 135.
			int num = this.detailGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + this.detailGrid.ColumnHeadersHeight + this.mainSplitContainer.Panel1.Padding.Vertical + this.detailGrid.Margin.Vertical + 1 + this.generalInfoLabel.Height + this.generalInfoLayoutPanel.Margin.Vertical + this.generalInfoLayoutPanel.Padding.Vertical + 1;
			// Totals of 100 or less leave the splitter unchanged. With no rows the example gives 0
			// + 26 + 22 + 10 + 2 = 60, so an empty grid keeps the previous height. Exceptions from
			// setting the distance are caught by the callers.
			if (num > 100)
			{
				this.mainSplitContainer.SplitterDistance = num;
			}
		}

		/// <summary>
		/// Moves the lower splitter so the performance tracking grid shows its rows without blank space.
		/// </summary>
		private void AdjustLowerSplitter()
		{
			// The same sum as AdjustUpperSplitter, taken over the counter grid, its label and its
			// layout panel inside the first panel of lowerSplitContainer.
			int num = this.ecuGrid.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + this.ecuGrid.ColumnHeadersHeight + this.lowerSplitContainer.Panel1.Padding.Vertical + this.ecuGrid.Margin.Vertical + 1 + this.countersLabel.Height + this.countersLayoutPanel.Margin.Vertical + this.countersLayoutPanel.Padding.Vertical + 1;
			// The same threshold as for the upper splitter: at 100 or below, the current distance
			// stays.
			if (num > 100)
			{
				this.lowerSplitContainer.SplitterDistance = num;
			}
		}

		/// <summary>
		/// Sets the specified image to the display
		/// </summary>
		/// <param name="img">Image to set</param>
		private void SetStatusImage(Image img)
		{
			// Also serves as the handler given to refreshState, so the timer can set the image as
			// well as SetStatus and BeginReading.
			this.statusLabel.Image = img;
		}

		/// <summary>
		/// Saves the Display data to an XML file.
		/// </summary>
		/// <param name="fileName">Full path to the file.</param>
		private void SaveReportXml(string fileName)
		{
			// Without a report nothing is written. The Save button is disabled in that case, and
			// this check also covers direct calls.
			Service09Results mode09Info = this.CurrentReport;
			if (mode09Info != null)
			{
				// FileMode.Create replaces any existing file of the same name.
				using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
				{
					// The writer is closed explicitly before the using block disposes the stream,
					// so the buffered XML is flushed into the file.
					XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, global::System.Text.Encoding.UTF8);
					xmlTextWriter.Formatting = Formatting.Indented;
					xmlTextWriter.Indentation = 2;
					xmlTextWriter.Namespaces = false;
					xmlTextWriter.WriteStartDocument();
					CultureInfo invariantCulture = CultureInfo.InvariantCulture;
					// The root element name must match the name LoadReportXml looks up, or the
					// saved file reads back as no report.
					xmlTextWriter.WriteStartElement("Mode9Info");
					// The body is formatted with the invariant culture, and that culture's name is
					// stored in the lan attribute beside it.
					xmlTextWriter.WriteAttributeString("lan", invariantCulture.Name);
					xmlTextWriter.WriteAttributeString("fv", ConnectionPanel.documentTitle);
					// The report writes its own content inside the root element, using the same
					// culture.
					mode09Info.ToXml(xmlTextWriter, invariantCulture);
					xmlTextWriter.WriteEndElement();
					xmlTextWriter.Close();
				}
			}
		}

		/// <summary>
		/// Exports the display contents to a text file.
		/// </summary>
		/// <param name="fileName">Full Path to the export file.</param>
		private void ExportReportText(string fileName)
		{
			Service09Results mode09Info = this.CurrentReport;
			if (mode09Info != null)
			{
				// FileMode.Create truncates an existing file before the text is written.
				using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
				{
					// Disposing the writer flushes the text and closes the file stream before the
					// outer using block runs.
					using (StreamWriter streamWriter = new StreamWriter(fileStream))
					{
						// The text layout is a title, a blank line, a date line built from a
						// decoded format with the local time, another blank line, then the report
						// body.
						ReadinessReport stringBuilderWithLineNumbers = new ReadinessReport(Strings.Mode09VehicleInformationText);
						stringBuilderWithLineNumbers.Add(new LineWithLineNumber());
						stringBuilderWithLineNumbers.Add(new LineWithLineNumber(string.Format((string)StringDecoder.DecodeText562(), Strings.DateText, DateTime.Now)));
						stringBuilderWithLineNumbers.Add(new LineWithLineNumber());
						// Report body text uses the session's unit setting.
						stringBuilderWithLineNumbers.AddRange(ReportBuilder.Build(mode09Info, this.session.UnitSystem));
						streamWriter.Write(stringBuilderWithLineNumbers.ToStr(false));
					}
				}
			}
		}

		/// <summary>
		/// Loads the Mode 09 Info data from an XML file.
		/// </summary>
		/// <param name="fileName">Full path to import file.</param>
		private Service09Results LoadReportXml(string fileName)
		{
			// Stays null when the root element is missing; OnOpenClicked then clears the display
			// and disables Save and Export.
			Service09Results result = null;
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, references in the file to external DTDs or entities are not
				// fetched while loading.
				xmlDocument.XmlResolver = null;
				// Malformed XML throws here. The exception reaches OnOpenClicked, which shows it.
				xmlDocument.Load(fileStream);
				XmlElement xmlElement = xmlDocument["Mode9Info"];
				if (xmlElement != null)
				{
					// The culture read from the root element is passed to FromXml for parsing the
					// body.
					CultureInfo cultureInfo = WelmeBex.Core.Xml.XmlHelper.ReadCultureInfoAttribute(xmlElement);
					result = Service09Results.FromXml(xmlElement, cultureInfo);
				}
			}
			return result;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			try
			{
				// The base call comes first, so the usual resize handling has run before the
				// splitters are recomputed.
				base.OnSizeChanged(e);
				this.AdjustUpperSplitter();
				this.AdjustLowerSplitter();
			}
			catch (Exception ex)
			{
				// Errors from recomputing the splitters are reported instead of escaping from the
				// resize event.
				this.ShowError(ex);
			}
		}

		/// <summary>
		/// As an async void event handler it has to catch everything itself, because no caller can
		/// observe an exception that escapes it.
		/// </summary>
		private async void OnRefreshClicked(object sender, EventArgs a)
		{
			try
			{
				// Clears any earlier error, so the notifier shows only problems from this refresh.
				this.errorReporter.ClearError();
				await this.ReadReportAsync();
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		private void OnSaveClicked(object sender, EventArgs e)
		{
			try
			{
				// Each file action starts by clearing the previous error.
				this.context.ErrorNotifier.ClearError();
				using (SaveFileDialog saveFileDialog = new SaveFileDialog())
				{
					saveFileDialog.InitialDirectory = this.DefaultFolder;
					// The suggested file name comes from a decoded string; the open and export
					// dialogs use the same one.
					saveFileDialog.FileName = (string)StringDecoder.DecodeText560();
					saveFileDialog.DefaultExt = ConnectionPanel.defaultExtension;
					saveFileDialog.Filter = ConnectionPanel.fileFilter;
					// Passing this as the owner makes the dialog modal to the panel's window;
					// cancelling writes nothing.
					if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
					{
						this.SaveReportXml(saveFileDialog.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		/// <summary>
		/// Replaces the current report with one read from an XML file and shows it in all three
		/// grids.
		/// </summary>
		private void OnOpenClicked(object sender, EventArgs e)
		{
			try
			{
				this.context.ErrorNotifier.ClearError();
				using (OpenFileDialog openFileDialog = new OpenFileDialog())
				{
					openFileDialog.InitialDirectory = this.DefaultFolder;
					openFileDialog.FileName = (string)StringDecoder.DecodeText560();
					openFileDialog.DefaultExt = ConnectionPanel.defaultExtension;
					openFileDialog.Filter = ConnectionPanel.fileFilter;
					if (openFileDialog.ShowDialog(this) == DialogResult.OK)
					{
						// Replacing CurrentReport also updates the buttons. A file without the
						// expected root yields null, which disables Save and Export.
						this.CurrentReport = this.LoadReportXml(openFileDialog.FileName);
						// All three grids are refilled from the loaded report. With null, each
						// fill clears its grid, whereas ReloadAsync skips null and keeps the old
						// rows.
						this.FillDetails(this.CurrentReport?.VehicleInformation);
						this.FillCounters(this.CurrentReport?.TrackingCounters);
						this.FillInfoTypes(this.CurrentReport?.VehicleInformation);
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		private void OnExportClicked(object sender, EventArgs e)
		{
			try
			{
				this.context.ErrorNotifier.ClearError();
				using (SaveFileDialog saveFileDialog = new SaveFileDialog())
				{
					// Unlike save and open, this dialog sets no initial folder or default
					// extension, and its filter is a separate decoded string.
					saveFileDialog.FileName = (string)StringDecoder.DecodeText560();
					saveFileDialog.Filter = (string)StringDecoder.DecodeText561();
					// An empty file name is rejected before any file is created.
					if (saveFileDialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(saveFileDialog.FileName))
					{
						this.ExportReportText(saveFileDialog.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				this.ShowError(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose disposes the container. The base call always runs and
			// disposes the child controls.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponents()
		{
			// The container is created first, so the binding sources below can be registered with
			// it.
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			// Every control is created before any is configured. The suspend and begin-init calls
			// that follow hold layout and initialization until the end of the method.
			this.toolStripContainer = new ToolStripContainer();
			this.mainSplitContainer = new SplitContainer();
			this.generalInfoLayoutPanel = new TableLayoutPanel();
			this.detailGrid = new DataGridView();
			this.generalInfoLabel = new Label();
			this.lowerSplitContainer = new SplitContainer();
			this.countersLayoutPanel = new TableLayoutPanel();
			this.ecuGrid = new DataGridView();
			this.countersLabel = new Label();
			this.infoTypesLayoutPanel = new TableLayoutPanel();
			this.infoTypesLabel = new Label();
			this.infoTypesGrid = new DataGridView();
			this.infoTypesBindingSource = new BindingSource(this.components);
			this.toolStrip = new ToolStrip();
			this.saveButton = new ToolStripButton();
			this.openButton = new ToolStripButton();
			this.exportButton = new ToolStripButton();
			this.exportSeparator = new ToolStripSeparator();
			this.refreshButton = new ToolStripButton();
			this.infoSeparator = new ToolStripSeparator();
			this.modeLabel = new ToolStripLabel();
			this.statusSeparator = new ToolStripSeparator();
			this.statusLabel = new ToolStripLabel();
			this.ecuNameColumn = new DataGridViewTextBoxColumn();
			this.ecuValueColumn = new DataGridViewTextBoxColumn();
			this.ecuCounterColumn = new DataGridViewTextBoxColumn();
			this.ecuDescriptionColumn = new DataGridViewTextBoxColumn();
			this.descriptionColumn = new DataGridViewTextBoxColumn();
			this.valueColumn = new DataGridViewTextBoxColumn();
			this.ecuDetailBindingSource = new BindingSource(this.components);
			this.countersBindingSource = new BindingSource(this.components);
			this.infoEcuColumn = new DataGridViewTextBoxColumn();
			this.infoNumberColumn = new DataGridViewTextBoxColumn();
			this.infoDescriptionColumn = new DataGridViewTextBoxColumn();
			this.infoValueColumn = new DataGridViewTextBoxColumn();
			this.ecuValueColumnTwo = new DataGridViewTextBoxColumn();
			this.counterEcuColumn = new DataGridViewTextBoxColumn();
			this.counterNumberColumn = new DataGridViewTextBoxColumn();
			this.counterDescriptionColumn = new DataGridViewTextBoxColumn();
			this.counterValueColumn = new DataGridViewTextBoxColumn();
			// Each SuspendLayout or BeginInit here is paired with a ResumeLayout or EndInit at the
			// end of the method, so property changes below do not cause intermediate layouts.
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((ISupportInitialize)this.mainSplitContainer).BeginInit();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.generalInfoLayoutPanel.SuspendLayout();
			((ISupportInitialize)this.detailGrid).BeginInit();
			((ISupportInitialize)this.lowerSplitContainer).BeginInit();
			this.lowerSplitContainer.Panel1.SuspendLayout();
			this.lowerSplitContainer.Panel2.SuspendLayout();
			this.lowerSplitContainer.SuspendLayout();
			this.countersLayoutPanel.SuspendLayout();
			((ISupportInitialize)this.ecuGrid).BeginInit();
			this.infoTypesLayoutPanel.SuspendLayout();
			((ISupportInitialize)this.infoTypesGrid).BeginInit();
			((ISupportInitialize)this.infoTypesBindingSource).BeginInit();
			this.toolStrip.SuspendLayout();
			((ISupportInitialize)this.ecuDetailBindingSource).BeginInit();
			((ISupportInitialize)this.countersBindingSource).BeginInit();
			base.SuspendLayout();
			// Layout tree: toolStripContainer fills the panel, its top panel holds the tool strip,
			// and its content panel holds mainSplitContainer.
			this.toolStripContainer.ContentPanel.Controls.Add(this.mainSplitContainer);
			this.toolStripContainer.ContentPanel.Size = new Size(883, 604);
			this.toolStripContainer.Dock = DockStyle.Fill;
			this.toolStripContainer.Location = new Point(0, 0);
			this.toolStripContainer.Name = "cByfff";
			this.toolStripContainer.Size = new Size(883, 643);
			this.toolStripContainer.TabIndex = 2;
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
			this.mainSplitContainer.Dock = DockStyle.Fill;
			this.mainSplitContainer.Location = new Point(0, 0);
			this.mainSplitContainer.Name = "cBa";
			// Horizontal orientation stacks the panels vertically, with vehicle details on top and
			// the lower split below. The 230-pixel distance is only a starting value until
			// AdjustUpperSplitter runs.
			this.mainSplitContainer.Orientation = Orientation.Horizontal;
			this.mainSplitContainer.Panel1.Controls.Add(this.generalInfoLayoutPanel);
			this.mainSplitContainer.Panel2.Controls.Add(this.lowerSplitContainer);
			this.mainSplitContainer.Size = new Size(883, 604);
			this.mainSplitContainer.SplitterDistance = 230;
			this.mainSplitContainer.TabIndex = 2;
			this.generalInfoLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.generalInfoLayoutPanel.ColumnCount = 1;
			this.generalInfoLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.generalInfoLayoutPanel.Controls.Add(this.detailGrid, 0, 1);
			this.generalInfoLayoutPanel.Controls.Add(this.generalInfoLabel, 0, 0);
			this.generalInfoLayoutPanel.Dock = DockStyle.Fill;
			this.generalInfoLayoutPanel.Location = new Point(0, 0);
			this.generalInfoLayoutPanel.Name = "cB";
			this.generalInfoLayoutPanel.Padding = new Padding(0, 3, 0, 0);
			this.generalInfoLayoutPanel.RowCount = 2;
			// Row 0 is a fixed 22 pixels for the label and row 1 takes the rest for the grid.
			// AdjustUpperSplitter adds the label's height for this row.
			this.generalInfoLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
			this.generalInfoLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.generalInfoLayoutPanel.Size = new Size(883, 230);
			this.generalInfoLayoutPanel.TabIndex = 9;
			this.detailGrid.AllowUserToAddRows = false;
			this.detailGrid.AllowUserToDeleteRows = false;
			// Columns are not generated from the row type; only the columns added below appear.
			this.detailGrid.AutoGenerateColumns = false;
			// Fill mode shares the width by FillWeight. descriptionColumn keeps the default weight
			// of 100 and valueColumn has 200, so on an 879-pixel grid the value column gets about
			// two thirds, roughly 586 pixels.
			this.detailGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.detailGrid.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = SystemColors.Control;
			dataGridViewCellStyle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			// Wrapping lets long header texts break across lines within the header height.
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.detailGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			// This 26-pixel header height is part of AdjustUpperSplitter's sum.
			this.detailGrid.ColumnHeadersHeight = 26;
			this.detailGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.descriptionColumn,
				this.valueColumn
			});
			// The grid is bound through the binding source, which FillDetails suspends and
			// refills.
			this.detailGrid.DataSource = this.ecuDetailBindingSource;
			this.detailGrid.Dock = DockStyle.Fill;
			this.detailGrid.Location = new Point(2, 30);
			this.detailGrid.Margin = new Padding(0, 1, 0, 0);
			this.detailGrid.Name = "cFa";
			this.detailGrid.RowHeadersVisible = false;
			this.detailGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.detailGrid.RowTemplate.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			// Each new row starts at 25 pixels, so every detail row adds about 25 to the splitter
			// calculation.
			this.detailGrid.RowTemplate.Height = 25;
			this.detailGrid.Size = new Size(879, 198);
			this.detailGrid.TabIndex = 8;
			this.generalInfoLabel.Dock = DockStyle.Fill;
			this.generalInfoLabel.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.generalInfoLabel.ImeMode = ImeMode.NoControl;
			this.generalInfoLabel.Location = new Point(2, 5);
			this.generalInfoLabel.Margin = new Padding(0);
			this.generalInfoLabel.Name = "cFb";
			this.generalInfoLabel.Size = new Size(879, 22);
			this.generalInfoLabel.TabIndex = 9;
			// An English default, replaced at runtime by resource text in the constructor.
			this.generalInfoLabel.Text = "Vehicle Information";
			this.generalInfoLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.lowerSplitContainer.Dock = DockStyle.Fill;
			this.lowerSplitContainer.Location = new Point(0, 0);
			this.lowerSplitContainer.Name = "cFc";
			this.lowerSplitContainer.Orientation = Orientation.Horizontal;
			this.lowerSplitContainer.Panel1.Controls.Add(this.countersLayoutPanel);
			this.lowerSplitContainer.Panel2.Controls.Add(this.infoTypesLayoutPanel);
			this.lowerSplitContainer.Size = new Size(883, 370);
			// 185 pixels is only the starting height of the counter panel until
			// AdjustLowerSplitter runs; the info-type panel gets the remainder.
			this.lowerSplitContainer.SplitterDistance = 185;
			this.lowerSplitContainer.TabIndex = 6;
			this.countersLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.countersLayoutPanel.ColumnCount = 1;
			this.countersLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.countersLayoutPanel.Controls.Add(this.ecuGrid, 0, 1);
			this.countersLayoutPanel.Controls.Add(this.countersLabel, 0, 0);
			this.countersLayoutPanel.Dock = DockStyle.Fill;
			this.countersLayoutPanel.Location = new Point(0, 0);
			this.countersLayoutPanel.Name = "cFd";
			this.countersLayoutPanel.RowCount = 2;
			// The same 22-pixel label row and filling grid row as the vehicle detail panel.
			this.countersLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
			this.countersLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.countersLayoutPanel.Size = new Size(883, 185);
			this.countersLayoutPanel.TabIndex = 5;
			this.ecuGrid.AllowUserToAddRows = false;
			this.ecuGrid.AllowUserToDeleteRows = false;
			this.ecuGrid.AutoGenerateColumns = false;
			this.ecuGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.ecuGrid.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.ecuGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.ecuGrid.ColumnHeadersHeight = 26;
			// Weights: ECU, number and value have 20 each, and description has the default 100
			// with a 450-pixel minimum. On 879 pixels, description gets about 549 and each other
			// column about 110.
			this.ecuGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.counterEcuColumn,
				this.counterNumberColumn,
				this.counterDescriptionColumn,
				this.counterValueColumn
			});
			// Bound to countersBindingSource; FillCounters replaces its rows.
			this.ecuGrid.DataSource = this.countersBindingSource;
			this.ecuGrid.Dock = DockStyle.Fill;
			this.ecuGrid.Location = new Point(2, 27);
			this.ecuGrid.Margin = new Padding(0, 1, 0, 0);
			this.ecuGrid.MultiSelect = false;
			this.ecuGrid.Name = "cFf";
			// Read-only with single selection, so users can browse the counters but not edit them.
			this.ecuGrid.ReadOnly = true;
			this.ecuGrid.RowHeadersVisible = false;
			this.ecuGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			// Each new row starts at 25 pixels, which enters AdjustLowerSplitter's sum.
			this.ecuGrid.RowTemplate.Height = 25;
			this.ecuGrid.Size = new Size(879, 156);
			this.ecuGrid.TabIndex = 4;
			this.countersLabel.Dock = DockStyle.Fill;
			this.countersLabel.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.countersLabel.ImeMode = ImeMode.NoControl;
			this.countersLabel.Location = new Point(2, 2);
			this.countersLabel.Margin = new Padding(0);
			this.countersLabel.Name = "cFg";
			this.countersLabel.Size = new Size(879, 22);
			this.countersLabel.TabIndex = 5;
			this.countersLabel.Text = "Performance Tracking";
			this.countersLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.infoTypesLayoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
			this.infoTypesLayoutPanel.ColumnCount = 1;
			this.infoTypesLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.infoTypesLayoutPanel.Controls.Add(this.infoTypesLabel, 0, 0);
			this.infoTypesLayoutPanel.Controls.Add(this.infoTypesGrid, 0, 1);
			this.infoTypesLayoutPanel.Dock = DockStyle.Fill;
			this.infoTypesLayoutPanel.Location = new Point(0, 0);
			this.infoTypesLayoutPanel.Name = "cFh";
			this.infoTypesLayoutPanel.RowCount = 2;
			this.infoTypesLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 22f));
			this.infoTypesLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.infoTypesLayoutPanel.Size = new Size(883, 181);
			this.infoTypesLayoutPanel.TabIndex = 0;
			this.infoTypesLabel.Dock = DockStyle.Fill;
			this.infoTypesLabel.Font = new Font("Microsoft Sans Serif", 9.75f);
			this.infoTypesLabel.ImeMode = ImeMode.NoControl;
			this.infoTypesLabel.Location = new Point(2, 2);
			this.infoTypesLabel.Margin = new Padding(0);
			this.infoTypesLabel.Name = "cFi";
			this.infoTypesLabel.Size = new Size(879, 22);
			this.infoTypesLabel.TabIndex = 6;
			this.infoTypesLabel.Text = "Mode 09 Vehicle Information";
			this.infoTypesLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.infoTypesGrid.AllowUserToAddRows = false;
			this.infoTypesGrid.AllowUserToDeleteRows = false;
			this.infoTypesGrid.AutoGenerateColumns = false;
			this.infoTypesGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.infoTypesGrid.BackgroundColor = Color.WhiteSmoke;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
			this.infoTypesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
			// The same weighting as the counter grid: description takes the default 100 against 20
			// for each of the other three columns.
			this.infoTypesGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				this.infoEcuColumn,
				this.infoNumberColumn,
				this.infoDescriptionColumn,
				this.infoValueColumn
			});
			// Bound to infoTypesBindingSource; FillInfoTypes replaces its rows.
			this.infoTypesGrid.DataSource = this.infoTypesBindingSource;
			this.infoTypesGrid.Dock = DockStyle.Fill;
			this.infoTypesGrid.Location = new Point(2, 27);
			this.infoTypesGrid.Margin = new Padding(0, 1, 0, 0);
			this.infoTypesGrid.MultiSelect = false;
			this.infoTypesGrid.Name = "cFj";
			this.infoTypesGrid.ReadOnly = true;
			this.infoTypesGrid.RowHeadersVisible = false;
			this.infoTypesGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.infoTypesGrid.Size = new Size(879, 152);
			this.infoTypesGrid.TabIndex = 7;
			// Dock None lets the top ToolStripPanel place the strip, and Stretch makes it span the
			// panel's width.
			this.toolStrip.Dock = DockStyle.None;
			// Button images are scaled to 32 by 32 pixels.
			this.toolStrip.ImageScalingSize = new Size(32, 32);
			// Items appear on screen in this order: the three file buttons, Refresh, the mode
			// caption, then the status label.
			this.toolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.saveButton,
				this.openButton,
				this.exportButton,
				this.exportSeparator,
				this.refreshButton,
				this.infoSeparator,
				this.modeLabel,
				this.statusSeparator,
				this.statusLabel
			});
			this.toolStrip.Location = new Point(0, 0);
			this.toolStrip.Name = "cFk";
			this.toolStrip.Size = new Size(883, 39);
			this.toolStrip.Stretch = true;
			this.toolStrip.TabIndex = 0;
			// Save starts disabled; UpdateButtonStates enables it once a report exists.
			this.saveButton.Enabled = false;
			this.saveButton.Image = ImageResources.Bitmap152;
			this.saveButton.ImageTransparentColor = Color.Magenta;
			this.saveButton.Name = "cFlJ";
			this.saveButton.Size = new Size(67, 36);
			this.saveButton.Text = "Save";
			this.saveButton.Click += new EventHandler(this.OnSaveClicked);
			this.openButton.Image = ImageResources.Bitmap113;
			this.openButton.ImageTransparentColor = Color.Magenta;
			this.openButton.Name = "cFm";
			this.openButton.Size = new Size(72, 36);
			this.openButton.Text = "Open";
			this.openButton.Click += new EventHandler(this.OnOpenClicked);
			// Export starts disabled as well and always follows Save's state.
			this.exportButton.Enabled = false;
			this.exportButton.Image = ImageResources.Bitmap070;
			this.exportButton.ImageTransparentColor = Color.Magenta;
			this.exportButton.Name = "cFn";
			this.exportButton.Size = new Size(77, 36);
			this.exportButton.Text = "Export";
			this.exportButton.Click += new EventHandler(this.OnExportClicked);
			this.exportSeparator.Name = "cFo";
			this.exportSeparator.Size = new Size(6, 39);
			// Refresh starts enabled; Initialize then sets it to the connection state.
			this.refreshButton.Image = ImageResources.Bitmap145;
			this.refreshButton.ImageTransparentColor = Color.Magenta;
			this.refreshButton.Name = "cFp";
			this.refreshButton.Size = new Size(82, 36);
			this.refreshButton.Text = "Refresh";
			this.refreshButton.Click += new EventHandler(this.OnRefreshClicked);
			this.infoSeparator.Name = "cFq";
			this.infoSeparator.Size = new Size(6, 39);
			this.modeLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			this.modeLabel.Name = "cFr";
			this.modeLabel.Size = new Size(194, 36);
			this.modeLabel.Text = "Mode 09 Vehicle Information";
			this.statusSeparator.Name = "cFs";
			this.statusSeparator.Size = new Size(6, 39);
			this.statusLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold);
			this.statusLabel.Name = "cFt";
			// Zero width at design time; SetStatus gives the label text when it shows it.
			this.statusLabel.Size = new Size(0, 36);
			this.ecuNameColumn.DataPropertyName = "Description";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ecuNameColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.ecuNameColumn.FillWeight = 20f;
			this.ecuNameColumn.HeaderText = "Description";
			this.ecuNameColumn.MinimumWidth = 60;
			this.ecuNameColumn.Name = "cFu";
			this.ecuNameColumn.ReadOnly = true;
			this.ecuNameColumn.Width = 292;
			this.ecuValueColumn.DataPropertyName = "Value";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.ecuValueColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.ecuValueColumn.FillWeight = 200f;
			this.ecuValueColumn.HeaderText = "Value";
			this.ecuValueColumn.MinimumWidth = 450;
			this.ecuValueColumn.Name = "cFv";
			this.ecuValueColumn.ReadOnly = true;
			this.ecuValueColumn.Width = 584;
			this.ecuCounterColumn.DataPropertyName = "TrackingCounter";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ecuCounterColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.ecuCounterColumn.FillWeight = 20f;
			this.ecuCounterColumn.HeaderText = "Tracking Counter Number";
			this.ecuCounterColumn.MinimumWidth = 60;
			this.ecuCounterColumn.Name = "cFw";
			this.ecuCounterColumn.ReadOnly = true;
			this.ecuCounterColumn.Width = 175;
			this.ecuDescriptionColumn.DataPropertyName = "Description";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.ecuDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.ecuDescriptionColumn.FillWeight = 20f;
			this.ecuDescriptionColumn.HeaderText = "Description";
			this.ecuDescriptionColumn.MinimumWidth = 450;
			this.ecuDescriptionColumn.Name = "cFx";
			this.ecuDescriptionColumn.Width = 526;
			// Data property names must match properties of the bound row types: DetailRow for this
			// grid.
			this.descriptionColumn.DataPropertyName = "Description";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.descriptionColumn.DefaultCellStyle = dataGridViewCellStyle8;
			this.descriptionColumn.HeaderText = "Description";
			this.descriptionColumn.Name = "cFg";
			this.descriptionColumn.ReadOnly = true;
			this.valueColumn.DataPropertyName = "Value";
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.valueColumn.DefaultCellStyle = dataGridViewCellStyle9;
			this.valueColumn.FillWeight = 200f;
			this.valueColumn.HeaderText = "Value";
			this.valueColumn.Name = "cFh";
			// Giving each binding source a row type lets its grid know the bound properties before
			// any rows are added.
			this.ecuDetailBindingSource.DataSource = typeof(DetailRow);
			this.countersBindingSource.DataSource = typeof(CounterRow);
			this.infoTypesBindingSource.DataSource = typeof(InfoTypeRow);
			// The info-type columns bind to the InfoTypeRow properties set in FillInfoTypes.
			this.infoEcuColumn.DataPropertyName = "Ecu";
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.infoEcuColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.infoEcuColumn.FillWeight = 20f;
			this.infoEcuColumn.HeaderText = "ECU";
			this.infoEcuColumn.MinimumWidth = 60;
			this.infoEcuColumn.Name = "cFy";
			this.infoEcuColumn.ReadOnly = true;
			// InfoTypeNumber is the two-digit hex string built in FillInfoTypes.
			this.infoNumberColumn.DataPropertyName = "InfoTypeNumber";
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.infoNumberColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.infoNumberColumn.FillWeight = 20f;
			this.infoNumberColumn.HeaderText = "Type";
			this.infoNumberColumn.MinimumWidth = 60;
			this.infoNumberColumn.Name = "cFz";
			this.infoNumberColumn.ReadOnly = true;
			this.infoDescriptionColumn.DataPropertyName = "Description";
			dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.infoDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle12;
			this.infoDescriptionColumn.HeaderText = "Description";
			this.infoDescriptionColumn.MinimumWidth = 450;
			this.infoDescriptionColumn.Name = "cGa";
			this.infoDescriptionColumn.ReadOnly = true;
			this.infoValueColumn.DataPropertyName = "Value";
			dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.infoValueColumn.DefaultCellStyle = dataGridViewCellStyle13;
			this.infoValueColumn.FillWeight = 20f;
			this.infoValueColumn.HeaderText = "Value";
			this.infoValueColumn.MinimumWidth = 60;
			this.infoValueColumn.Name = "cGb";
			this.infoValueColumn.ReadOnly = true;
			this.ecuValueColumnTwo.DataPropertyName = "Value";
			dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.ecuValueColumnTwo.DefaultCellStyle = dataGridViewCellStyle14;
			this.ecuValueColumnTwo.FillWeight = 20f;
			this.ecuValueColumnTwo.HeaderText = "Value";
			this.ecuValueColumnTwo.MinimumWidth = 60;
			this.ecuValueColumnTwo.Name = "cGc";
			this.ecuValueColumnTwo.Width = 175;
			// The counter columns bind to the CounterRow properties set in FillCounters.
			this.counterEcuColumn.DataPropertyName = "Ecu";
			dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.counterEcuColumn.DefaultCellStyle = dataGridViewCellStyle15;
			this.counterEcuColumn.FillWeight = 20f;
			this.counterEcuColumn.HeaderText = "ECU";
			this.counterEcuColumn.MinimumWidth = 60;
			this.counterEcuColumn.Name = "cGd";
			this.counterEcuColumn.ReadOnly = true;
			// TrackingCounter holds the per-ECU number assigned in FillCounters.
			this.counterNumberColumn.DataPropertyName = "TrackingCounter";
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.counterNumberColumn.DefaultCellStyle = dataGridViewCellStyle16;
			this.counterNumberColumn.FillWeight = 20f;
			this.counterNumberColumn.HeaderText = "Tracking Counter Number";
			this.counterNumberColumn.MinimumWidth = 60;
			this.counterNumberColumn.Name = "cGe";
			this.counterNumberColumn.ReadOnly = true;
			this.counterDescriptionColumn.DataPropertyName = "Description";
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.counterDescriptionColumn.DefaultCellStyle = dataGridViewCellStyle17;
			this.counterDescriptionColumn.HeaderText = "Description";
			this.counterDescriptionColumn.MinimumWidth = 450;
			this.counterDescriptionColumn.Name = "cGf";
			this.counterDescriptionColumn.ReadOnly = true;
			this.counterValueColumn.DataPropertyName = "Value";
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.counterValueColumn.DefaultCellStyle = dataGridViewCellStyle18;
			this.counterValueColumn.FillWeight = 20f;
			this.counterValueColumn.HeaderText = "Value";
			this.counterValueColumn.MinimumWidth = 60;
			this.counterValueColumn.Name = "cGg";
			this.counterValueColumn.ReadOnly = true;
			// Inherit takes the scaling mode of the parent container.
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this.toolStripContainer);
			this.Margin = new global::System.Windows.Forms.Padding(2);
			base.Name = "cGh";
			base.Size = new Size(883, 643);
			// Layout resumes in reverse nesting order, with PerformLayout on the tool strip parts
			// so the strip is laid out with all its items present.
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.mainSplitContainer).EndInit();
			this.mainSplitContainer.ResumeLayout(false);
			this.generalInfoLayoutPanel.ResumeLayout(false);
			((ISupportInitialize)this.detailGrid).EndInit();
			this.lowerSplitContainer.Panel1.ResumeLayout(false);
			this.lowerSplitContainer.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.lowerSplitContainer).EndInit();
			this.lowerSplitContainer.ResumeLayout(false);
			this.countersLayoutPanel.ResumeLayout(false);
			((ISupportInitialize)this.ecuGrid).EndInit();
			this.infoTypesLayoutPanel.ResumeLayout(false);
			((ISupportInitialize)this.infoTypesGrid).EndInit();
			((ISupportInitialize)this.infoTypesBindingSource).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((ISupportInitialize)this.ecuDetailBindingSource).EndInit();
			((ISupportInitialize)this.countersBindingSource).EndInit();
			// Resumes the panel's own layout last, after all its children are configured.
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Enables the save and export buttons when a report is present.
		/// </summary>
		private void UpdateButtonStates()
		{
			// Reads the field directly. Export always mirrors Save, so both depend only on whether
			// a report is held.
			this.saveButton.Enabled = this.report != null;
			this.exportButton.Enabled = this.saveButton.Enabled;
		}

		/// <summary>
		/// Reads the vehicle information (mode 09) and shows it; the session it was read in is
		/// kept, so it is not read again before the next connection.
		/// </summary>
		private async Task ReadTrackingAsync()
		{
			// The busy state is shown before the flag is set and before the worker starts.
			await TaskRunner.RunOnUiThread(new Action(this.BeginReading));
			this.isReadingData = true;
			try
			{
				// The scan tool is read on a worker through Task.Run. If it throws, CurrentReport
				// and selectedIndex keep their old values, so the next connection still counts as
				// unread, and the finally block still ends the busy state.
				this.CurrentReport = await Task.Run(new Func<Service09Results>(this.session.ReadService09Results));
				// Set only after a successful read, tying the report to the session that is
				// current at this moment.
				this.selectedIndex = this.sessionId;
				// Redraws all three grids from the new report.
				await TaskRunner.RunOnUiThread(new Func<Task>(this.ReloadAsync));
			}
			finally
			{
				// Cleared before EndReading runs, so any connection event after this point can
				// enable Refresh again.
				this.isReadingData = false;
				await TaskRunner.RunOnUiThread(new Action(this.EndReading));
			}
		}

		/// <summary>
		/// Fills the grids from the current report; with none they stay as they are.
		/// </summary>
		private Task ReloadAsync()
		{
			// Runs synchronously and returns a completed task, matching the Func<Task> form it is
			// passed as.
			Service09Results mode09Info = this.CurrentReport;
			if (mode09Info != null)
			{
				this.FillDetails(mode09Info.VehicleInformation);
				this.FillCounters(mode09Info.TrackingCounters);
				this.FillInfoTypes(mode09Info.VehicleInformation);
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// Refresh follows the connection; a disconnect ends the session, so the next connection
		/// (perhaps to another vehicle) is read again.
		/// </summary>
		private Task OnReportStateChanged(object sender, ConnectionStatusChangedEventArgs e)
		{
			// Only a disconnect advances sessionId, so ShouldRefresh becomes true again only after
			// the link was lost. Example: sessionId 2 and selectedIndex 2 after a read; a
			// disconnect makes sessionId 3, and the next connect through LoadDataAsync reads
			// again.
			if (!e.Connected)
			{
				this.sessionId++;
			}
			return TaskRunner.RunOnUiThread(delegate
			{
				// Refresh is enabled only when connected and no read is in progress; during a
				// read, EndReading re-enables it.
				this.refreshButton.Enabled = e.Connected && !this.isReadingData;
			});
		}

		/// <summary>
		/// Normalizes the User Interface for activity related to a new read request.
		/// </summary>
		private void BeginReading()
		{
			this.SetStatus(Strings.ReadingDataText);
			// SetStatus with text leaves the image alone, so any earlier image is cleared here.
			this.SetStatusImage(null);
			// Disabling Refresh keeps a second read from starting from the button while this one
			// runs.
			this.refreshButton.Enabled = false;
			// Starts the timer whose handler is SetStatusImage.
			this.refreshState.Running = true;
		}

		/// <summary>
		/// Normalizes the User Interface for ending in new state.
		/// </summary>
		private void EndReading()
		{
			// The timer is stopped first; then SetStatus(null) hides the label and clears its
			// image.
			this.refreshState.Running = false;
			this.SetStatus(null);
			// Refresh is re-enabled regardless of the current connection state;
			// OnReportStateChanged sets it again on the next connection change.
			this.refreshButton.Enabled = true;
		}
	}
}
