/*
 * Hosts the recording and playback panel, which turns user choices into preferences and into flags
 * on the scan tool and PID monitor. Initialize must run first: it wires in the context's services,
 * restores the log folder, the recording format and the logged-item selection, subscribes to live
 * PID, fuel and playback events, and registers the control as a PID reader. While recording,
 * incoming PID responses and fuel figures are filtered against item lists cached when recording
 * was toggled, and the matches are passed to the CSV accumulator. On close, NotifyClosing stops
 * logging and writes the selection back to XML.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.IO;

using Infragistics.Win.Misc;

using WelmeBex.Common;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;
using WelmeBex.Utilities.Fuel;
using WelmeBex.OBD2.Applications.Logs;
using WelmeBex.OBD2.Applications.Properties;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
	public partial class DataLogging : UserControl, IReadPIDs
	{
		private IContext context;
		private IErrorDisplay statusDisplay;
		private ScanTool scanTool;
		private PIDMonitor pidMonitor;
		private FuelCalculator fuelCalc;
		private string WelmeBexFolder;
		private string logFileDirectory;
		private OpenFileDialog denaliLogFileOpenDialog;
		/// <summary>
		/// Receives every accepted PID and fuel entry; its unit system is copied from preferences
		/// once, in Initialize.
		/// </summary>
		private CsvFile csvFile = new CsvFile();
		private Preferences preferences;
		/// <summary>
		/// Snapshot of the selector's items, taken in UpdatePlaybackButtonsEnabled; null whenever
		/// CSV logging is off, which the event handlers test before using it.
		/// </summary>
		private List<PID> csvLoggableItems;
		private List<FuelDisplayType> csvLoggableFuelStats;

		private const string LOGGING_SETTINGS_FILE_VERSION_1_00 = "1.00";
		private const string LOGGING_SETTINGS_FILE_VERSION_1_01 = "1.01";

		private const int UPDATE_INTERVAL = 600; // milli-seconds

		public DataLogging()
		{
			InitializeComponent();
		}

		private bool IsCSVLoggingActive
		{
			get
			{
				// Example: RecordData true with type All gives true, and with TDLRecording gives
				// false; RecordData false always gives false.
				return preferences.Logs.RecordData && 
					(preferences.Logs.DataRecordingType == ExportFormat.Csv ||
					preferences.Logs.DataRecordingType == ExportFormat.All);
			}
		}

		private string LoggableItemsFilePath
		{
            get
            {
                // The folder is created on every read, so callers can open the file path at once.
                string path = Path.Combine(context.ApplicationDataDirectory, Local.LoggableItemsDirectory);
                FileUtility.CreateDirectory(path);
                return Path.Combine(path, Local.LoggableItemsFile);
            }
		}

		private bool CompressTdlData
		{
			get { return compressDataChkbox.Checked; }
		}

		public void Initialize(IContext context)
		{
			this.context = context;
			preferences = context.Preferences;
			statusDisplay = context.StatusDisplay;
			scanTool = context.ScanTool;
			pidMonitor = context.PidMonitor;
			fuelCalc = context.FuelCalculator;

			csvFile.UnitSystem = preferences.General.UnitSystem;
			
			WelmeBexFolder = context.MyDocumentsPath;

			// A saved CSV folder is used only if it still exists; otherwise the default under the
			// documents path is created and stored in preferences in its place.
			if (!string.IsNullOrEmpty(context.Preferences.Logs.CsvLogFileDirectory) &&
				Directory.Exists(context.Preferences.Logs.CsvLogFileDirectory))
			{
				logFileDirectory = context.Preferences.Logs.CsvLogFileDirectory;
			}
			else
			{
				logFileDirectory = Path.Combine(WelmeBexFolder, Local.CsvLogFileDirectory);
              
                try
                {
                    if (!Directory.Exists(logFileDirectory))
                        Directory.CreateDirectory(logFileDirectory);
                }
                catch (Exception ex)
                {
                    // A folder that can't be created is reported, and setup still continues with
                    // that path.
                    DisplayError(ex);
                }
			    
				context.Preferences.Logs.CsvLogFileDirectory = logFileDirectory;
			}

			txtFileDirectory.Text = logFileDirectory;

			// Any unknown value falls back to TDL. Checking a radio button raises its
			// CheckedChanged handler, which writes the same type back to preferences.
			switch (preferences.Logs.DataRecordingType)
			{
				case ExportFormat.Datalog:
				default:
					rbTdl.Checked = true;
					break;
				case ExportFormat.Csv:
					rbCsv.Checked = true;
					break;
				case ExportFormat.All:
					rbAll.Checked = true;
					break;
			}

			// Playback of a recording is only offered while no vehicle is connected, matching the
			// guard in OpenAndPlay.
			btnPlay.Enabled = !scanTool.Connected;
			btnStart.Checked = preferences.Logs.RecordData;

			// This must follow the format restore because it reads DataRecordingType to decide
			// whether CSV caches are filled.
			UpdatePlaybackButtonsEnabled();

			printItemSelector.Initialize(context);

			try
			{
				// Failures while reading the selection file are shown but do not stop the event
				// wiring below. For example, a missing culture attribute throws here.
				LoadLoggableItemsSettings();
			}
			catch (Exception ex)
			{
				DisplayError(ex);
			}

			// Subscriptions come last so handlers never see the fields above unset.
			pidMonitor.NewPIDResponseArrived += OnNewPIDResponseArrived;
			pidMonitor.Playback.RecordedPlaybackChanged += OnRecordedPlaybackChanged;
			scanTool.ConnectionStatusChanged += OnConnectionStatusChanged;
			fuelCalc.NewFuelEfficiencyArrived += OnNewFuelEfficiencyArrived;
			fuelCalc.NewFuelRateArrived += OnNewFuelRateArrived;

			pidMonitor.RegisterPIDReader(this);
		}

		public static string GetDateTimeStamp(DateTime time)
		{
			// Local.DataFileName is used as a composite format string with the time as its only
			// argument.
			return string.Format(Local.DataFileName, time);
		}

		public void NotifyClosing()
		{
			// Logging is stopped before the selection is saved, so closing during a recording ends
			// it first.
			StopDataLog();

			SavePIDSelection();
		}

		private void SavePIDSelection()
		{
			// FileMode.Create truncates any previous file, so the selection is always rewritten
			// whole.
			FileStream stream = new FileStream(LoggableItemsFilePath, FileMode.Create);
			try
			{
				XmlTextWriter xmlWriter = new XmlTextWriter(stream, Encoding.UTF8);

				xmlWriter.Formatting = Formatting.Indented;
				xmlWriter.Indentation = 2;
				xmlWriter.Namespaces = false;

				xmlWriter.WriteStartDocument();

				CultureInfo ci = CultureInfo.InvariantCulture;

				xmlWriter.WriteStartElement(Local.LoggableItemsFileRootElement);

				// The invariant culture's name is stored so the loader parses the selector's
				// values with the same culture they were written in.
				xmlWriter.WriteAttributeString(Local.LoggableItemsFileRollingCulture, ci.Name);
				xmlWriter.WriteAttributeString(Local.LoggableItemsFileVersion, Local.LoggableItemsFileCurrentVersion);

				xmlWriter.WriteStartElement(Local.LoggableItemsFileLoggedPIDsGroup);

                // The selector writes its own elements inside the logged-PIDs group element, and
                // both elements are closed below.
                printItemSelector.SaveMySetup(xmlWriter, ci);

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();

				xmlWriter.Close();
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
		}

        private void LoadLoggableItemsSettings()
		{
			string loggableItemsFile = LoggableItemsFilePath;

			if (File.Exists(loggableItemsFile))
			{
				FileStream stream = new FileStream(loggableItemsFile, FileMode.Open, FileAccess.Read);
				try
				{
					XmlDocument docXml = new XmlDocument();
					// With no resolver, the document loader does not fetch external DTDs or
					// entities named in the file.
					docXml.XmlResolver = null;
					docXml.Load(stream);
			
					XmlNode rootNode = XmlHelper.GetNodeByName(Local.LoggableItemsFileRootElement, docXml.ChildNodes);

					if (rootNode != null)
					{
						CultureInfo ci = CultureInfo.GetCultureInfo(rootNode.Attributes[Local.LoggableItemsFileRollingCulture].Value);

						// If the group element is absent, the indexer yields null and that null is
						// what the selector receives.
						printItemSelector.SyncUpLoggedPIDsWith((XmlElement)rootNode[Local.LoggableItemsFileLoggedPIDsGroup], ci);
					}
				}
				finally
				{
					if (stream != null)
						stream.Dispose();
				}
			}
		}

		private void StartDataLog()
		{
			DateTime loggingStart = DateTime.Now;

			string dateTime = GetDateTimeStamp(loggingStart);

			string path = Path.Combine(WelmeBexFolder, Local.LogFileDirectory);

			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);

			bool compressTdl = CompressTdlData;

			string extension;

			if (compressTdl)
                extension = Local.GzippedTdlExtension;
			else
				extension = Local.TdlExtension;

			string LogFile = Path.Combine(path, string.Format(Local.TdlFileName, dateTime, extension));
			scanTool.SaveRecordedData(LogFile, compressTdl);
		}

		/// <summary>
		/// Ends a recording: the PID responses the scan tool kept go to a new log file (written by
		/// StartDataLog, named by the current time) and the CSV lines to a new file in the CSV
		/// folder. With no recording running nothing is written.
		/// </summary>
		private void StopDataLog()
		{
			if (scanTool.RecordData)
			{
				StartDataLog();
			}
			if (!csvFile.IsEmpty)
			{
				string csvFileName = string.Format(Local.TdlFileName, GetDateTimeStamp(DateTime.Now), CsvFile.Extension);
				csvFile.Save(Path.Combine(logFileDirectory, csvFileName));
			}
		}

		private void DisplayError(Exception e)
		{
			statusDisplay.DisplayError(e);
		}

		private void UpdateLoggingDirectoryDisplay()
		{
			txtFileDirectory.Text = logFileDirectory;
		}

		private void UpdateDataRecordingType()
		{
			if (rbCsv.Checked)
			{
				preferences.Logs.DataRecordingType = ExportFormat.Csv;
			}
			else if (rbAll.Checked)
			{
				preferences.Logs.DataRecordingType = ExportFormat.All;
			}
			else
			{
				preferences.Logs.DataRecordingType = ExportFormat.Datalog;
			}
		}

		#region Denali Tdl Playback Event Handlers

		/// <summary>
		/// Returns silently when playback is already running or a vehicle is connected. The dialog
		/// is created once and reused, so myDocumentsPath only sets the first starting folder;
		/// after that the dialog opens in the folder of the last played file.
		/// </summary>
		public void OpenAndPlay(IWin32Window owner, string myDocumentsPath)
		{
			if (pidMonitor.Playback.IsPlaybackActive || scanTool.Connected)
			{
				return;
			}

			if (denaliLogFileOpenDialog == null)
			{
				denaliLogFileOpenDialog = new OpenFileDialog();
				denaliLogFileOpenDialog.DefaultExt = Local.TdlExtension;
				denaliLogFileOpenDialog.Filter = string.Format(Local.PlaybackFileFilter,
                                                               Local.TdlExtension,
                                                               Local.GzippedTdlExtension);
				denaliLogFileOpenDialog.InitialDirectory = Path.Combine(myDocumentsPath, Local.LogFileDirectory);
			}

			if (denaliLogFileOpenDialog.ShowDialog(owner) == DialogResult.OK)
			{
				pidMonitor.Playback.Play(denaliLogFileOpenDialog.FileName);
				denaliLogFileOpenDialog.InitialDirectory = Path.GetDirectoryName(denaliLogFileOpenDialog.FileName);
			}
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			try
			{
				// btnStart has CheckOnClick, so Checked already shows the new state here. The
				// preference is written first because UpdatePlaybackButtonsEnabled and
				// RequiredPIDs both read it.
				preferences.Logs.RecordData = btnStart.Checked;
				if (!btnStart.Checked)
				{
					StopDataLog();
				}

				UpdatePlaybackButtonsEnabled();

				// Tells PID readers to query RequiredPIDs again: the selected PIDs while
				// recording, null otherwise.
				OnRequiredPIDsChanged(EventArgs.Empty);
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void UpdatePlaybackButtonsEnabled()
		{
			// The item lists are copied when recording is toggled. The selector is disabled while
			// recording, so the copy can't drift from the selection mid-recording.
			if (IsCSVLoggingActive)
			{
				csvLoggableItems = printItemSelector.LoggableItems;
				csvLoggableFuelStats = printItemSelector.LoggableFuelStats;
			}
			else
			{
				csvLoggableItems = null;
				csvLoggableFuelStats = null;
			}

			// TDL capture by the scan tool runs independently of CSV: with CSV only,
			// scanTool.RecordData is false while the CSV caches are filled.
			scanTool.RecordData = preferences.Logs.RecordData &&
								  (preferences.Logs.DataRecordingType == ExportFormat.Datalog ||
								   preferences.Logs.DataRecordingType == ExportFormat.All);

			// Folder-format choices and item selection are locked while recording so a running log
			// keeps one configuration.
			fileLocationGroup.Enabled = !preferences.Logs.RecordData;
			printItemSelector.Enabled = !preferences.Logs.RecordData;
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			try
			{
				// From Pause, Play resumes the same file; in any other state it clears the
				// fast-forward toggle and asks for a new file.
				if (pidMonitor.Playback.PlaybackState == PlaybackState.Paused)
				{
					pidMonitor.Playback.Resume();
				}
				else
				{
					// reset button state
					btnFastForward.Checked = false;

					OpenAndPlay(this, WelmeBexFolder);
				}
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void btnPause_Click(object sender, EventArgs e)
		{
			try
			{
				pidMonitor.Playback.Pause();
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void btnFastForward_Click(object sender, EventArgs e)
		{
			try
			{
				// Passes the toggle's new checked state, so a second click turns fast-forward off.
				pidMonitor.Playback.FastForward(btnFastForward.Checked);
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			try
			{
				pidMonitor.Playback.Stop();
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		void OnNewPIDResponseArrived(object sender, PIDResponseEventArgs e)
		{
			try
			{
				if (IsCSVLoggingActive && csvLoggableItems != null)
				{
					// The as-cast skips responses of other types instead of throwing.
					PIDResponse response = e.PIDResponse as PIDResponse;

					if (response != null && csvLoggableItems.Contains(response.PID))
					{
						csvFile.UpdateEntry(response);
					}
				}
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void OnNewFuelRateArrived(object sender, FuelRateEventArgs e)
		{
			try
			{
				// Only the aggregated instant rate is logged from this event; other fuel types
				// come from efficiency events.
				if (IsCSVLoggingActive && csvLoggableFuelStats != null && 
					csvLoggableFuelStats.Contains(FuelDisplayType.FuelRate))
				{
					csvFile.UpdateEntry(FuelDisplayType.FuelRate, e.Time, e.NewValue);
				}
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void OnNewFuelEfficiencyArrived(object sender, FuelEfficiencyEventArgs e)
		{
			try
			{
				// One efficiency event can add two entries with the same timestamp, one
				// instantaneous and one average.
				if (IsCSVLoggingActive && csvLoggableFuelStats != null)
				{
					if (csvLoggableFuelStats.Contains(FuelDisplayType.InstantFuelEconomy))
					{
						csvFile.UpdateEntry(FuelDisplayType.InstantFuelEconomy, e.Time, e.InstantMPG);
					}
					if (csvLoggableFuelStats.Contains(FuelDisplayType.TotalFuelEconomy))
					{
						csvFile.UpdateEntry(FuelDisplayType.TotalFuelEconomy, e.Time, e.TotalMPG);
					}
				}

			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		void OnRecordedPlaybackChanged(object sender, RecordedDataPlayBackEventArgs e)
		{
			// Control changes are wrapped in a MethodInvoker and run through
			// ThreadHelper.SyncExecute against this control instead of directly in the handler.
			MethodInvoker UpdatePlaybackControls = delegate()
			{
                try
                {
                    bool startEnabled;
                    bool stopEnabled;
                    bool playEnabled;
                    bool pauseEnabled;
                    bool fastForwardEnabled;

                    // Playback decides which buttons apply to each state; this handler only copies
                    // its answer onto the toolbar.
                    pidMonitor.Playback.GetButtonStates( e.PlaybackState,
                        out startEnabled,
                        out stopEnabled,
                        out playEnabled,
                        out pauseEnabled,
                        out fastForwardEnabled);

                    btnStart.Enabled = startEnabled;
                    btnPlay.Enabled = playEnabled;
                    btnStop.Enabled = stopEnabled;
                    btnFastForward.Enabled = fastForwardEnabled;
                    btnPause.Enabled = pauseEnabled;

                    // Clears the fast-forward toggle once playback stops, so it doesn't stay
                    // pressed for the next file.
                    if (e.PlaybackState == PlaybackState.Stopped)
                    {
                        btnFastForward.Checked = false;
                    }
                }
                catch (Exception error)
                {
                    DisplayError(error); 
                }
			};

			ThreadHelper.SyncExecute(this, UpdatePlaybackControls);
		}

		private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
		{
			MethodInvoker UpdatePlaybackControls = delegate()
			{
				try
				{
					// Same rule as in Initialize: Play only while disconnected.
					btnPlay.Enabled = (e.ConnectionStatus == WelmeBex.Interfaces.ConnectionStatus.NotConnected);
				}
				catch (Exception error)
				{
					DisplayError(error); 
				}
			};
			
			ThreadHelper.SyncExecute(this, UpdatePlaybackControls);
		}

		#endregion

		private void BrowseFolder_Click(object sender, EventArgs e)
		{
			try
			{
				using (FolderBrowserDialog dlg = new FolderBrowserDialog())
				{
					dlg.SelectedPath = logFileDirectory;
					// Cancelling leaves both the folder and the preference unchanged.
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						logFileDirectory = dlg.SelectedPath;
						context.Preferences.Logs.CsvLogFileDirectory = logFileDirectory;
						UpdateLoggingDirectoryDisplay();
					}
				}
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		/// <summary>
		/// Each format change raises CheckedChanged on both the newly checked and the unchecked
		/// button. UpdateDataRecordingType reads whichever button is checked, so running it twice
		/// gives the same result.
		/// </summary>
		private void rbTdl_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateDataRecordingType();
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void rbCsv_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateDataRecordingType();
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		private void rbAll_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				UpdateDataRecordingType();
			}
			catch (Exception error)
			{
				DisplayError(error);
			}
		}

		#region IReadPIDs Members

		public event EventHandler RequiredPIDsChanged;

		protected void OnRequiredPIDsChanged(EventArgs e)
		{
			// The handler is copied to a local so a subscriber leaving between the null check and
			// the call can't cause a null invocation.
			EventHandler handler = RequiredPIDsChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public PID[] RequiredPIDs
		{
			get
			{
				// Null means this reader needs no PIDs, which is the case whenever recording is
				// off.
				if (preferences.Logs.RecordData)
				{
					return printItemSelector.GetLoggedPIDs();
				}
				return null;
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
