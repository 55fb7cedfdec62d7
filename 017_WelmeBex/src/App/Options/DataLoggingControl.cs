/*
 * Configures and runs data logging for a host context as a Windows Forms control. It binds the
 * export format, trigger, sample time and CSV number options to the polling model's log settings
 * and the log-item list, and keeps a grid of logged items in step with that list. Toolbar buttons
 * drive a playback player. Attach has to run before the handlers do, since it stores the context,
 * device and playback objects they read, loads stored settings into the controls, and subscribes
 * to player, connection, custom-item and user-pid changes that Dispose removes again. Importing an
 * older log file converts it row by row into the live log format before opening it in the player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Options
{
	using App.Text;
	using Changes;
	using Common;
	using DataMapEditing;
	using DeviceListResources;
	using Export;
	using Logging;
	using Marshalling;
	using WelmeBex.Resources;
	using WelmeBex.Resources.General;
	using PidModel;
	using Recording;
	using SelectionResults;
	using System.Drawing;

	public partial class DataLoggingControl : UserControl, WelmeBex.Resources.IApplyResources
	{
		/// <summary>
		/// Set by Attach; Dispose tests it for null to tell whether Attach ran and the
		/// subscriptions need removing.
		/// </summary>
		private IHostContext context;
		/// <summary>
		/// Starts as the folder from the host settings and is replaced only when the browse dialog
		/// returns OK, which also copies it into LogSettings.CsvPath.
		/// </summary>
		private string csvLogPath;
		/// <summary>
		/// Created on the first import and then kept, so later imports open at the folder of the
		/// last chosen file rather than the default.
		/// </summary>
		private OpenFileDialog importDialog;
		/// <summary>
		/// Its LogSettings hold the format, recording flag, trigger and sample time that the
		/// controls both read and write.
		/// </summary>
		private PollingModel pollingModel;

		private IContainer components;
		private ToolStripContainer toolStripContainer;
		private ToolStrip toolStrip;
		private ToolStripButton saveButton;
		private ToolStripButton openButton;
		private ToolStripSeparator firstSeparator;
		private ToolStripButton recordButton;
		private ToolStripSeparator secondSeparator;
		private ToolStripButton playButton;
		private ToolStripButton fastForwardButton;
		private ToolStripButton stopButton;
		private TextBox csvPathTextBox;
		private Label csvPathLabel;
		private Button browseButton;
		private TableLayoutPanel mainLayout;
		private TableLayoutPanel formatLayout;
		private RadioButton datalogRadio;
		private RadioButton csvRadio;
		private RadioButton allRadio;
		private ToolStripButton pauseButton;
		private Label selectItemsLabel;
		private Label typeLabel;
		private TableLayoutPanel csvOptionsLayout;
		private Label triggerLabel;
		private ComboBox triggerCombo;
		private Label sampleTimeLabel;
		private ComboBox sampleTimeCombo;
		private Label csvOptionsLabel;
		private TableLayoutPanel csvLayout;
		private TableLayoutPanel csvPathLayout;
		private Label timeFormatLabel;
		private ComboBox timeFormatCombo;
		private TableLayoutPanel itemsLayout;
		private PidSelectorControl pidSelector;
		private DataGridView itemsGrid;
		private BindingSource itemsBindingSource;
		private TableLayoutPanel itemButtonsLayout;
		private Button addButton;
		private Button removeButton;
		private DataGridViewTextBoxColumn nameColumn;
		private DataGridViewTextBoxColumn moduleColumn;
		private DataGridViewTextBoxColumn itemColumn;
		private DataGridViewTextBoxColumn unitsColumn;
		private Label decimalsLabel;
		private ComboBox decimalsCombo;

		/// <summary>
		/// Rebuilt on each read by putting the list extension into the filter pattern; the save and
		/// load dialogs both use it so they offer the same file type.
		/// </summary>
		private string LogListFilter
		{
			get
			{
				return string.Format( LogListFilterFormat, LogListExtension );
			}
		}

		#region Construction

		/// <summary>
		/// Each combo is filled with descriptions in the order of its option array, so a combo
		/// index maps straight back to the option at the same index. No item is selected here, so
		/// no selection handler fires before Attach.
		/// </summary>
		public DataLoggingControl()
		{
			InitializeComponent();

			triggerCombo.Items.Clear();
			foreach (PriorityLevel trigger in LoggingTriggers)
			{
				triggerCombo.Items.Add(trigger.GetDescription());
			}
			sampleTimeCombo.Items.Clear();
			foreach (QueueLimit sampleTime in SampleTimes)
			{
				sampleTimeCombo.Items.Add(sampleTime.GetDescription());
			}
			timeFormatCombo.Items.Clear();
			foreach (CsvFormat.TimeFormat timeFormat in TimeFormats)
			{
				timeFormatCombo.Items.Add(timeFormat.GetDescription());
			}
			decimalsCombo.Items.Clear();
			foreach (CsvFormat.NumberOfDecimals numberOfDecimals in DecimalOptions)
			{
				decimalsCombo.Items.Add(numberOfDecimals.GetDescription());
			}

			ApplyResourceStrings();
		}

		#endregion Construction

		#region destruction

		/// <summary>
		/// The handler removal runs only once Attach has set context, because before that the
		/// player and connection are not known.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && !( components is null ) )
				components.Dispose();
			// The handlers Attach added to the player, the connection, the custom items and the
			// user pids are removed, so those sources no longer hold the disposed control.
			if( disposing && !( context is null ) )
			{
				playback.GetPlayer().RemoveStateChangedHandler( Player_StateChanged );
				device.GetConnection().RemoveConnectionChangedHandler( Connection_Changed );
				context.CustomItems.RemoveChangedHandler( CustomItems_Changed );
				PidHelper.RemoveUserPidsChangedHandler( UserPids_Changed );
			}
			base.Dispose( disposing );
		}

		#endregion

		#region

		/// <summary>
		/// True only while a writer exists and reports running; StopCsvLogging drops the writer, so
		/// this turns false right after a stop. StartCsvLogging checks it to avoid a second start.
		/// </summary>
		internal bool IsLogging
		{
			get
			{
				return !( csvLogger is null ) && csvLogger.IsRunning();
			}
		}

		#endregion

		private readonly static string LogListExtension = (string)StringDecoder.DecodeText833();
		private readonly static string LogListFileName = (string)StringDecoder.DecodeText834();
		private readonly static string LogListFilterFormat = (string)StringDecoder.DecodeText835();

		/// <summary>
		/// A new array on each read whose order fixes the trigger combo's items. Attach and
		/// TriggerCombo_SelectedIndexChanged both translate between index and trigger through it.
		/// </summary>
		private PriorityLevel[] LoggingTriggers
		{
			get
			{
				return new PriorityLevel[]
					{
						PriorityLevel.EachUpdate,
						PriorityLevel.Timed
					};
			}
		}

		/// <summary>
		/// Enum.GetValues returns the members sorted by underlying value, so the combo lists sample
		/// times in that numeric order.
		/// </summary>
		private QueueLimit[] SampleTimes
		{
			get
			{
				return ( QueueLimit[] )Enum.GetValues( typeof( QueueLimit ) );
			}
		}

		private CsvFormat.TimeFormat[] TimeFormats
		{
			get
			{
				return ( CsvFormat.TimeFormat[] )Enum.GetValues( typeof( CsvFormat.TimeFormat ) );
			}
		}

		private CsvFormat.NumberOfDecimals[] DecimalOptions
		{
			get
			{
				return ( CsvFormat.NumberOfDecimals[] )Enum.GetValues( typeof( CsvFormat.NumberOfDecimals ) );
			}
		}

		/// <summary>
		/// References are stored first, because setting the radios and combo indexes below raises
		/// their change handlers, which read pollingModel and context and write the same values
		/// back.
		/// </summary>
		public void Attach( IHostContext hostContext )
		{
			context = hostContext;
			pollingModel = hostContext.DataSource;
			device = hostContext.Device;
			playback = hostContext.Playback;
			csvLogPath = hostContext.Settings.GetCsvLogPath();
			UpdateCsvPathText();

			// Any format other than Csv or All selects the datalog radio.
			switch( pollingModel.LogSettings.Format )
			{
				case ExportFormat.Csv:
					csvRadio.Checked = true;
					break;
				case ExportFormat.All:
					allRadio.Checked = true;
					break;
				default:
					datalogRadio.Checked = true;
					break;
			}
			UpdateCsvOptionsEnabled();

			// Play is offered only while disconnected; Connection_Changed keeps this in step
			// afterwards.
			playButton.Enabled = !device.GetConnection().IsConnected();
			recordButton.Checked = pollingModel.LogSettings.Recording;
			triggerCombo.SelectedIndex = LoggingTriggers.ToList().IndexOf( pollingModel.LogSettings.Trigger );
			sampleTimeCombo.SelectedIndex = SampleTimes.ToList().IndexOf( pollingModel.LogSettings.SampleTime );
			// Setting the time format raises its handler while the decimals index is still -1, so
			// nothing is written. The next line completes the pair and writes a CsvFormat rebuilt
			// from the two values just read.
			timeFormatCombo.SelectedIndex = TimeFormats.ToList().IndexOf( context.LogItems.GetCsvFormat().GetTimeFormat() );
			decimalsCombo.SelectedIndex = DecimalOptions.ToList().IndexOf( context.LogItems.GetCsvFormat().GetNumberOfDecimals() );
			UpdateSettingsEnabled();

			pidSelector.Load( hostContext, true );
			pidSelector.RemovePluginsTab();
			// The selector's item event is hooked only here, so a selection adds items only after
			// Attach.
			pidSelector.ItemSelected += PidSelector_ItemSelected;
			ReloadLoggedItems();

			// Subscriptions come last, once the controls reflect stored settings; each one has a
			// matching removal in Dispose.
			playback.GetPlayer().AddStateChangedHandler( Player_StateChanged );
			device.GetConnection().AddConnectionChangedHandler( Connection_Changed );
			context.CustomItems.AddChangedHandler( CustomItems_Changed );
			PidHelper.AddUserPidsChangedHandler( UserPids_Changed );
		}

		#region Implementation of IApplyResources

		/// <inheritdoc />
		public void ApplyResourceStrings()
		{
			// Overwrites the texts set in InitializeComponent with the values from Strings.
			selectItemsLabel.Text = Strings.SelectItemsToLogText;
			csvPathLabel.Text = Strings.CsvLogFilePathText;
			datalogRadio.Text = Strings.DataLoggingText;
			csvRadio.Text = Strings.CsvLoggingText;
			allRadio.Text = Strings.AllText;
			typeLabel.Text = Strings.TypeText;
			csvOptionsLabel.Text = Strings.CSVFileOptionsCaption;
			recordButton.Text = Strings.RecordText;
			playButton.Text = Strings.PlayText;
			pauseButton.Text = Strings.PauseText;
			fastForwardButton.Text = Strings.FastForwardText;
			stopButton.Text = Strings.StopText;
			triggerLabel.Text = Strings.LoggingTriggerText;
			sampleTimeLabel.Text = Strings.SampleTimeText;
			timeFormatLabel.Text = Strings.TimeFormatText;
			decimalsLabel.Text = Strings.NumberOfDecimalsText;
		}

		#endregion

		#region Event Handling Region

		/// <summary>
		/// Discards any exception from stopping the writer, so callers can stop logging without
		/// their own error handling.
		/// </summary>
		public void StopLoggingSafely()
		{
			try
			{
				StopCsvLogging();
			}
			catch { }
		}

		/// <summary>
		/// Builds a subfolder under context.ApplicationName and creates it if absent. The file name
		/// is formatted from the current time and the live writer extension, so each start gets a
		/// new name as long as the timestamps differ.
		/// </summary>
		private string CreateCsvLogFilePath()
		{
			// Create the directory
			var path = Path.Combine( context.ApplicationName, (string)StringDecoder.DecodeText893() );
			DirectoryHelper.EnsureExists( path );

			// Create the file path
			return Path.Combine( path, string.Format( (string)StringDecoder.DecodeText899(), DirectoryHelper.FormatTimestamp( DateTime.Now ), LiveLogWriter.FileExtension ) );
		}

		private void ShowError( Exception ex )
		{
			context.ErrorNotifier.DisplayError( ex );
		}

		private void UpdateCsvPathText()
		{
			csvPathTextBox.Text = csvLogPath;
		}

		/// <summary>
		/// Runs from each radio's CheckedChanged, including the radio being unchecked, so a switch
		/// runs it twice with the same result. Datalog is the fallback when neither other radio is
		/// checked.
		/// </summary>
		private void UpdateExportFormat()
		{
			if( csvRadio.Checked )
				pollingModel.LogSettings.Format = ExportFormat.Csv;
			else if( allRadio.Checked )
				pollingModel.LogSettings.Format = ExportFormat.All;
			else
				pollingModel.LogSettings.Format = ExportFormat.Datalog;
		}

		private void UpdateCsvOptionsEnabled()
		{
			csvLayout.Enabled = ( pollingModel.LogSettings.Format == ExportFormat.All ) || ( pollingModel.LogSettings.Format == ExportFormat.Csv );
		}

		/// <summary>
		/// Does nothing while the player is playing or the device is connected.
		/// </summary>
		public void ImportLogFile( IWin32Window parent, string defaultPath )
		{
			if( !playback.GetPlayer().IsPlaying()
				&& !device.GetConnection().IsConnected() )
			{
				if( importDialog is null )
				{
					importDialog = new OpenFileDialog();
					importDialog.DefaultExt = LiveLogWriter.FileExtension;
					importDialog.Filter = string.Format( (string)StringDecoder.DecodeText892(), LiveLogWriter.FileExtension, DataLogFile.FileExtension, DataLogFile.AlternateExtension );
					// Set only when the dialog is first created; after that, each accepted file
					// moves the start folder to that file's directory.
					importDialog.InitialDirectory = Path.Combine( defaultPath, (string)StringDecoder.DecodeText893() );
				}
				if( importDialog.ShowDialog( parent ) == DialogResult.OK )
				{
					var filePath = importDialog.FileName;
					importDialog.InitialDirectory = Path.GetDirectoryName( filePath );

					// For a convertible file the user is asked first. On Yes, a converted copy is
					// written beside it, the original is renamed with a suffix, and the copy is
					// opened. On No, nothing opens.
					if( IsConvertibleLogFile( filePath ) )
					{
						var dialogResult = MessageBox.Show( this, (string)StringDecoder.DecodeText894(), (string)StringDecoder.DecodeText895(), MessageBoxButtons.YesNo, MessageBoxIcon.Question );
						if( dialogResult == DialogResult.Yes )
						{
							// Path.ChangeExtension keeps folder and base name, so "logs\trip.a"
							// with extension "b" becomes "logs\trip.b".
							var newFilePath = Path.ChangeExtension( filePath, LiveLogWriter.FileExtension );
							ConvertLogFile( filePath, newFilePath );

							// Backup file
							File.Move( filePath, filePath + StringDecoder.DecodeText896() );
							MessageBox.Show( this, (string)StringDecoder.DecodeText897(), (string)StringDecoder.DecodeText898(), MessageBoxButtons.OK, MessageBoxIcon.Information );

							playback.GetPlayer().Open( newFilePath );
						}
					}
					else
					{
						playback.GetPlayer().Open( filePath );
					}
				}
			}
		}

		/// <summary>
		/// Locks the format choice, item list and folder browse while recording is on, so they stay
		/// fixed for a running writer.
		/// </summary>
		private void UpdateSettingsEnabled()
		{
			formatLayout.Enabled = !pollingModel.LogSettings.Recording;
			itemsLayout.Enabled = !pollingModel.LogSettings.Recording;
			browseButton.Enabled = !pollingModel.LogSettings.Recording;
		}

		/// <summary>
		/// Every condition must hold: recording on, Csv or All format, device connected, no writer
		/// running, and at least one item listed. An existing stopped writer is reused and started
		/// again with a fresh file path.
		/// </summary>
		private void StartCsvLogging()
		{
			if( pollingModel.LogSettings.Recording
				&& ( ( pollingModel.LogSettings.Format == ExportFormat.Csv ) || ( pollingModel.LogSettings.Format == ExportFormat.All ) )
				&& device.GetConnection().IsConnected()
				&& !IsLogging
				&& context.LogItems.GetItems().Any() )
			{
				var logger = csvLogger ?? new LiveLogWriter( device, playback, context.LogItems, context.Storage );
				csvLogger = logger;
				logger.Start( CreateCsvLogFilePath() );
			}
		}

		/// <summary>
		/// The writer reference is dropped after stopping, so the next start builds a new writer.
		/// </summary>
		private void StopCsvLogging()
		{
			csvLogger?.Stop( 2000 );
			csvLogger = null;
		}

		/// <summary>
		/// Clears the binding source first, then adds one row per item in list order, so the grid
		/// mirrors LogItems without duplicates.
		/// </summary>
		private void ReloadLoggedItems()
		{
			itemsBindingSource.Clear();
			foreach( var item in context.LogItems.GetItems() )
			{
				AddRow( new LoggedItemRow( item, device ) );
			}
		}

		private void AddRow( LoggedItemRow bindingObj )
		{
			itemsBindingSource.Add( bindingObj );
		}

		private void SaveItemList()
		{
			using( var dialog = new SaveFileDialog() )
			{
				// A new dialog starts with an empty InitialDirectory, so the application name path
				// is used as the start folder on each save.
				if( string.IsNullOrEmpty( dialog.InitialDirectory ) )
				{
					dialog.InitialDirectory = context.ApplicationName;
				}
				dialog.FileName = LogListFileName;
				dialog.DefaultExt = LogListExtension;
				dialog.Filter = LogListFilter;
				if( dialog.ShowDialog() == DialogResult.OK )
				{
					context.LogItems.Save( dialog.FileName );
				}
			}
		}

		/// <summary>
		/// Refused with a message while the log items are running. After a load, successful or
		/// failed, the finally block reloads the grid so it shows whatever state the list was left
		/// in.
		/// </summary>
		private void LoadItemList()
		{
			if( context.LogItems.IsRunning() )
			{
				MessageBox.Show( this, (string)StringDecoder.DecodeText890(), Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error );

				return;
			}

			using( var dialog = new OpenFileDialog() )
			{
				if( string.IsNullOrEmpty( dialog.InitialDirectory ) )
				{
					dialog.InitialDirectory = context.ApplicationName;
				}
				dialog.DefaultExt = LogListExtension;
				dialog.Filter = LogListFilter;
				if( dialog.ShowDialog() == DialogResult.OK )
				{
					try
					{
						context.LogItems.Load( dialog.FileName );
					}
					catch( Exception )
					{
						MessageBox.Show( this, (string)StringDecoder.DecodeText891(), Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					finally
					{
						ReloadLoggedItems();
					}
				}
			}
		}

		private static bool IsConvertibleLogFile( string fileName )
		{
			// The leading dot is trimmed before comparing. The comparison is ordinal and
			// case-sensitive, so an extension that differs only in letter case is not treated as
			// convertible.
			var ext = Path.GetExtension( fileName ).TrimStart( new[] { '.' } );
			return ext == DataLogFile.FileExtension || ext == DataLogFile.AlternateExtension;
		}

		/// <summary>
		/// Headers for the new file are built from the old file's headers. Each row is converted
		/// against the old start time, and rows whose conversion or writing throws are skipped. The
		/// resulting columns are written with a cycle number that groups rows into passes.
		/// </summary>
		private void ConvertLogFile( string filePath, string newFilePath )
		{
			var oldFile = DataLogFile.Open( filePath );
			var converter = new LogRowConverter( device );
			converter.Prepare( oldFile );
			var newFile = new LogWriter( context.Storage );
			newFile.Start( newFilePath );
			newFile.WriteHeader( LogHeaderBuilder.Build( oldFile.GetHeaders() ), oldFile.GetDescription() );

			var pids = new HashSet<string>();

			var bulkWriteCount = 0;

			// The cycle number rises whenever the first column's mode key repeats within the
			// current pass. For keys A, B, C, A, B the counts are 0, 0, 0, 1, 1.
			foreach( LogRow row in oldFile )
			{
				try
				{
					// Get next row of data
					var newRow = converter.Convert( row, oldFile.GetStartTime() );

					// Create header id (create key from mode of primary series)
					var headerId = newRow.GetColumns().First().GetDefinition().GetMode().ToKey();

					// Determine if we have looped (if pid in this row previously logged, then we looped)
					if( pids.Contains( headerId ) )
					{
						// Increment bulk write count (force bulk write)
						bulkWriteCount++;

						// Clear List
						pids.Clear();
						// The set restarts with the current key, so this key's next repeat marks
						// the following pass.
						pids.Add( headerId );
					}
					else
					{
						// Add Pid
						pids.Add( headerId );
					}

					// Log new row
					foreach( var col in newRow.GetColumns() )
					{
						// If not a dummy header add it to be logged
						if( col.IsReal() )
						{
							newFile.Write( col, bulkWriteCount );
						}
					}
				}
				catch { }
			}

			newFile.SetProgress( 0, 100 );
			newFile.Stop( 30000 );

			// Set after stopping, as start time to start time plus duration in seconds. A start of
			// 10:00:00 with a duration of 90 gives 10:01:30.
			newFile.SetTimeRange( oldFile.GetStartTime(), oldFile.GetStartTime().AddSeconds( oldFile.GetDuration() ) );
		}

		/// <summary>
		/// This and the other button handlers route any exception to the host's error notifier
		/// instead of letting it escape the event.
		/// </summary>
		private void SaveButton_Click( object sender, EventArgs e )
		{
			try
			{
				SaveItemList();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void OpenButton_Click( object sender, EventArgs e )
		{
			try
			{
				LoadItemList();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// CheckOnClick toggles Checked before Click fires, so Checked already holds the new state.
		/// With an empty item list the toggle is undone and the recording setting is left
		/// unchanged. Turning recording off stops the writer before the settings unlock. Turning it
		/// on starts logging now if connected; otherwise Connection_Changed starts it later.
		/// </summary>
		private void RecordButton_Click( object sender, EventArgs e )
		{
			try
			{
				context.ErrorNotifier.ClearError();
				if( recordButton.Checked && !context.LogItems.GetItems().Any() )
				{
					recordButton.Checked = false;
					MessageBox.Show( this, Strings.YouMustSelectAtLeastOneItemToLogText, Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error );

					return;
				}
				pollingModel.LogSettings.Recording = recordButton.Checked;
				if( !recordButton.Checked )
				{
					StopCsvLogging();
				}
				UpdateSettingsEnabled();
				StartCsvLogging();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// The button resumes when the player state allows it, and otherwise opens the import
		/// dialog when opening is allowed.
		/// </summary>
		private void PlayButton_Click( object sender, EventArgs e )
		{
			try
			{
				context.ErrorNotifier.ClearError();
				var state = playback.GetPlayer().GetButtonState( playback.GetPlayer().CurrentState() );
				if( state.CanResume() )
				{
					playback.GetPlayer().Play();
				}
				else if( state.CanOpen() )
				{
					ImportLogFile( this, context.ApplicationName );
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void PauseButton_Click( object sender, EventArgs e )
		{
			try
			{
				context.ErrorNotifier.ClearError();
				playback.GetPlayer().Pause();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void FastForwardButton_Click( object sender, EventArgs e )
		{
			try
			{
				context.ErrorNotifier.ClearError();
				playback.GetPlayer().FastForward();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void StopButton_Click( object sender, EventArgs e )
		{
			try
			{
				context.ErrorNotifier.ClearError();
				playback.GetPlayer().Stop();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// The buttons are updated through TaskRunner.RunOnUiThread so their properties are set on
		/// the UI thread, and each button's enabled state follows the button state for the reported
		/// player state.
		/// </summary>
		private void Player_StateChanged( object sender, PlaybackStateEventArgs e )
		{
			TaskRunner.RunOnUiThread( () =>
			{
				try
				{
					var state = playback.GetPlayer().GetButtonState( e.GetState() );
					recordButton.Enabled = state.CanRecord();
					playButton.Enabled = state.CanOpen() || state.CanResume();
					stopButton.Enabled = state.CanStop();
					fastForwardButton.Enabled = state.CanFastForward();
					pauseButton.Enabled = state.CanPause();
				}
				catch( Exception ex )
				{
					ShowError( ex );
				}
			} );
		}

		/// <summary>
		/// Starting logging and reloading the selector run on the calling thread; only the play
		/// button update goes to the UI thread. On disconnect only the play button changes. The
		/// returned task is already completed.
		/// </summary>
		private Task Connection_Changed( object sender, ChangeEventArgs e )
		{
			try
			{
				if( e.IsConnected() )
				{
					StartCsvLogging();
				}
				pidSelector.ReloadData();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}

			TaskRunner.RunOnUiThread( () =>
			{
				try
				{
					playButton.Enabled = !e.IsConnected();
				}
				catch( Exception ex )
				{
					ShowError( ex );
				}
			} );
			return Task.CompletedTask;
		}

		/// <summary>
		/// The selector's custom tab is rebuilt on the UI thread.
		/// </summary>
		private void CustomItems_Changed( object sender, EventArgs e )
		{
			TaskRunner.RunOnUiThread( RebuildCustomTab );
		}

		private void BrowseButton_Click( object sender, EventArgs e )
		{
			try
			{
				using( var dialog = new FolderBrowserDialog() )
				{
					dialog.SelectedPath = csvLogPath;
					if( dialog.ShowDialog( this ) == DialogResult.OK )
					{
						csvLogPath = dialog.SelectedPath;
						context.DataSource.LogSettings.CsvPath = csvLogPath;
						UpdateCsvPathText();
					}
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void DatalogRadio_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				UpdateExportFormat();
				UpdateCsvOptionsEnabled();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void CsvRadio_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				UpdateExportFormat();
				UpdateCsvOptionsEnabled();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void AllRadio_CheckedChanged( object sender, EventArgs e )
		{
			try
			{
				UpdateExportFormat();
				UpdateCsvOptionsEnabled();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// The sample time combo is enabled only for the Timed trigger.
		/// </summary>
		private void TriggerCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				pollingModel.LogSettings.Trigger = LoggingTriggers[triggerCombo.SelectedIndex];
				sampleTimeCombo.Enabled = pollingModel.LogSettings.Trigger == PriorityLevel.Timed;
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void SampleTimeCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				pollingModel.LogSettings.SampleTime = SampleTimes[sampleTimeCombo.SelectedIndex];
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// Both combos need a selection. This handler and the decimals handler build one CsvFormat
		/// from both current choices, so changing either one writes the whole format.
		/// </summary>
		private void TimeFormatCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				if( timeFormatCombo.SelectedIndex >= 0 && decimalsCombo.SelectedIndex >= 0 )
				{
					context.LogItems.SetCsvFormat( new CsvFormat( TimeFormats[timeFormatCombo.SelectedIndex], DecimalOptions[decimalsCombo.SelectedIndex] ) );
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void DecimalsCombo_SelectedIndexChanged( object sender, EventArgs e )
		{
			try
			{
				if( timeFormatCombo.SelectedIndex >= 0 && decimalsCombo.SelectedIndex >= 0 )
				{
					context.LogItems.SetCsvFormat( new CsvFormat( TimeFormats[timeFormatCombo.SelectedIndex], DecimalOptions[decimalsCombo.SelectedIndex] ) );
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// Items already in LogItems are ignored, so selecting one twice adds no second row.
		/// </summary>
		private void PidSelector_ItemSelected( object sender, SelectedItemEventArgs e )
		{
			try
			{
				var item = e.Item;
				if( !context.LogItems.Contains( item ) )
				{
					var bindingObj = new LoggedItemRow( item, device );
					context.LogItems.Add( item );
					AddRow( bindingObj );
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// Binding is suspended while adding several rows and resumed in finally, even if an add
		/// throws. Items already listed are skipped.
		/// </summary>
		private void AddButton_Click( object sender, EventArgs e )
		{
			try
			{
				itemsBindingSource.SuspendBinding();
				try
				{
					foreach( var item in pidSelector.GetSelectedItems() )
					{
						if ( !context.LogItems.Contains( item ) )
						{
							context.LogItems.Add( item );
							AddRow( new LoggedItemRow( item, device ) );
						}
					}
				}
				finally
				{
					itemsBindingSource.ResumeBinding();
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// Each selected grid row is mapped to its binding object by row index, and its item is
		/// removed from both LogItems and the binding source.
		/// </summary>
		private void RemoveButton_Click( object sender, EventArgs e )
		{
			try
			{
				if( itemsGrid.SelectedRows.Count > 0 )
				{
					itemsBindingSource.SuspendBinding();
					try
					{
						foreach( DataGridViewRow row in itemsGrid.SelectedRows )
						{
							var bindingObj = ( LoggedItemRow )itemsBindingSource[row.Index];
							context.LogItems.Remove( bindingObj.Item );
							itemsBindingSource.RemoveAt( row.Index );
						}
					}
					finally
					{
						itemsBindingSource.ResumeBinding();
					}
				}
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		private void ItemsGrid_SelectionChanged( object sender, EventArgs e )
		{
			try
			{
				removeButton.Enabled = itemsGrid.SelectedRows.Count > 0;
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}

		/// <summary>
		/// Handling DataError stops the grid from showing its default error dialog; the exception
		/// goes to the host's error notifier instead.
		/// </summary>
		private void ItemsGrid_DataError( object sender, DataGridViewDataErrorEventArgs e )
		{
			ShowError( e.Exception );
		}

		/// <summary>
		/// The selector's user-pid refresh starts only when Client.SyncClient.IsValid.Current.Http
		/// is true.
		/// </summary>
		private void UserPids_Changed( object sender, EventArgs e )
		{
			if( Client.SyncClient.IsValid.Current.Http )
			{
				try
				{
					pidSelector.BeginUserPidRefresh();
				}
				catch( Exception ex )
				{
					ShowError( ex );
				}
			}
		}

		private void RebuildCustomTab()
		{
			try
			{
				pidSelector.RebuildCustomTab();
			}
			catch( Exception ex )
			{
				ShowError( ex );
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// datalogRadio is checked before its handler is attached, so no handler runs during
		/// construction. Pause, fast-forward and stop start disabled until a player state event
		/// enables them. The grid columns bind to LoggedItemRow properties through their
		/// DataPropertyName values.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			toolStripContainer = new ToolStripContainer();
			mainLayout = new TableLayoutPanel();
			selectItemsLabel = new Label();
			formatLayout = new TableLayoutPanel();
			datalogRadio = new RadioButton();
			csvRadio = new RadioButton();
			allRadio = new RadioButton();
			typeLabel = new Label();
			csvOptionsLabel = new Label();
			csvLayout = new TableLayoutPanel();
			csvOptionsLayout = new TableLayoutPanel();
			triggerLabel = new Label();
			triggerCombo = new ComboBox();
			sampleTimeLabel = new Label();
			sampleTimeCombo = new ComboBox();
			timeFormatLabel = new Label();
			timeFormatCombo = new ComboBox();
			csvPathLayout = new TableLayoutPanel();
			csvPathLabel = new Label();
			browseButton = new Button();
			csvPathTextBox = new TextBox();
			itemsLayout = new TableLayoutPanel();
			itemButtonsLayout = new TableLayoutPanel();
			addButton = new Button();
			removeButton = new Button();
			pidSelector = new PidSelectorControl();
			itemsGrid = new DataGridView();
			nameColumn = new DataGridViewTextBoxColumn();
			moduleColumn = new DataGridViewTextBoxColumn();
			itemColumn = new DataGridViewTextBoxColumn();
			unitsColumn = new DataGridViewTextBoxColumn();
			itemsBindingSource = new BindingSource( components );
			toolStrip = new ToolStrip();
			recordButton = new ToolStripButton();
			secondSeparator = new ToolStripSeparator();
			firstSeparator = new ToolStripSeparator();
			playButton = new ToolStripButton();
			pauseButton = new ToolStripButton();
			fastForwardButton = new ToolStripButton();
			stopButton = new ToolStripButton();
			saveButton = new ToolStripButton();
			openButton = new ToolStripButton();
			decimalsLabel = new Label();
			decimalsCombo = new ComboBox();
			toolStripContainer.ContentPanel.SuspendLayout();
			toolStripContainer.TopToolStripPanel.SuspendLayout();
			toolStripContainer.SuspendLayout();
			mainLayout.SuspendLayout();
			formatLayout.SuspendLayout();
			csvLayout.SuspendLayout();
			csvOptionsLayout.SuspendLayout();
			csvPathLayout.SuspendLayout();
			itemsLayout.SuspendLayout();
			itemButtonsLayout.SuspendLayout();
			( ( ISupportInitialize )itemsGrid ).BeginInit();
			( ( ISupportInitialize )itemsBindingSource ).BeginInit();
			toolStrip.SuspendLayout();
			SuspendLayout();
			//
			// toolStripContainer
			//
			toolStripContainer.ContentPanel.Controls.Add( mainLayout );
			toolStripContainer.ContentPanel.Padding = new Padding( 0, 3, 0, 0 );
			toolStripContainer.ContentPanel.Size = new Size( 847, 428 );
			toolStripContainer.Dock = DockStyle.Fill;
			toolStripContainer.Location = new Point( 0, 0 );
			toolStripContainer.Name = (string)StringDecoder.DecodeText069();
			toolStripContainer.Size = new Size( 847, 467 );
			toolStripContainer.TabIndex = 0;
			toolStripContainer.TopToolStripPanel.Controls.Add( toolStrip );
			//
			// mainLayout
			//
			mainLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			mainLayout.ColumnCount = 1;
			mainLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
			mainLayout.Controls.Add( selectItemsLabel, 0, 4 );
			mainLayout.Controls.Add( formatLayout, 0, 1 );
			mainLayout.Controls.Add( typeLabel, 0, 0 );
			mainLayout.Controls.Add( csvOptionsLabel, 0, 2 );
			mainLayout.Controls.Add( csvLayout, 0, 3 );
			mainLayout.Controls.Add( itemsLayout, 0, 5 );
			mainLayout.Dock = DockStyle.Fill;
			mainLayout.Location = new Point( 0, 3 );
			mainLayout.Name = (string)StringDecoder.DecodeText086();
			mainLayout.RowCount = 6;
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 20f ) );
			mainLayout.RowStyles.Add( new RowStyle() );
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 20f ) );
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 80f ) );
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 20f ) );
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
			mainLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 10f ) );
			mainLayout.Size = new Size( 847, 425 );
			mainLayout.TabIndex = 7;
			//
			// selectItemsLabel
			//
			selectItemsLabel.Dock = DockStyle.Fill;
			selectItemsLabel.Font = new Font( (string)StringDecoder.DecodeText026(), 9.75f );
			selectItemsLabel.ImeMode = ImeMode.NoControl;
			selectItemsLabel.Location = new Point( 1, 161 );
			selectItemsLabel.Margin = new Padding( 0 );
			selectItemsLabel.Name = (string)StringDecoder.DecodeText836();
			selectItemsLabel.Size = new Size( 845, 20 );
			selectItemsLabel.TabIndex = 10;
			selectItemsLabel.Text = (string)StringDecoder.DecodeText837();
			selectItemsLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// formatLayout
			//
			formatLayout.ColumnCount = 4;
			mainLayout.SetColumnSpan( formatLayout, 3 );
			formatLayout.ColumnStyles.Add( new ColumnStyle() );
			formatLayout.ColumnStyles.Add( new ColumnStyle() );
			formatLayout.ColumnStyles.Add( new ColumnStyle() );
			formatLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
			formatLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 66f ) );
			formatLayout.Controls.Add( datalogRadio, 0, 0 );
			formatLayout.Controls.Add( csvRadio, 1, 0 );
			formatLayout.Controls.Add( allRadio, 2, 0 );
			formatLayout.Dock = DockStyle.Fill;
			formatLayout.Location = new Point( 4, 25 );
			formatLayout.Name = (string)StringDecoder.DecodeText838();
			formatLayout.RowCount = 1;
			formatLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
			formatLayout.Size = new Size( 839, 30 );
			formatLayout.TabIndex = 7;
			//
			// datalogRadio
			//
			datalogRadio.AutoSize = true;
			datalogRadio.Checked = true;
			datalogRadio.Dock = DockStyle.Fill;
			datalogRadio.ImeMode = ImeMode.NoControl;
			datalogRadio.Location = new Point( 3, 3 );
			datalogRadio.Name = (string)StringDecoder.DecodeText839();
			datalogRadio.Size = new Size( 121, 24 );
			datalogRadio.TabIndex = 0;
			datalogRadio.TabStop = true;
			datalogRadio.Text = (string)StringDecoder.DecodeText840();
			datalogRadio.UseVisualStyleBackColor = true;
			datalogRadio.CheckedChanged += DatalogRadio_CheckedChanged;
			//
			// csvRadio
			//
			csvRadio.AutoSize = true;
			csvRadio.Dock = DockStyle.Fill;
			csvRadio.ImeMode = ImeMode.NoControl;
			csvRadio.Location = new Point( 130, 3 );
			csvRadio.Name = (string)StringDecoder.DecodeText841();
			csvRadio.Size = new Size( 98, 24 );
			csvRadio.TabIndex = 1;
			csvRadio.Text = (string)StringDecoder.DecodeText842();
			csvRadio.UseVisualStyleBackColor = true;
			csvRadio.CheckedChanged += CsvRadio_CheckedChanged;
			//
			// allRadio
			//
			allRadio.AutoSize = true;
			allRadio.Dock = DockStyle.Fill;
			allRadio.ImeMode = ImeMode.NoControl;
			allRadio.Location = new Point( 234, 3 );
			allRadio.Name = (string)StringDecoder.DecodeText843();
			allRadio.Size = new Size( 36, 24 );
			allRadio.TabIndex = 2;
			allRadio.Text = (string)StringDecoder.DecodeText097();
			allRadio.UseVisualStyleBackColor = true;
			allRadio.CheckedChanged += AllRadio_CheckedChanged;
			//
			// typeLabel
			//
			typeLabel.Dock = DockStyle.Fill;
			typeLabel.Font = new Font( (string)StringDecoder.DecodeText026(), 9.75f );
			typeLabel.ImeMode = ImeMode.NoControl;
			typeLabel.Location = new Point( 1, 1 );
			typeLabel.Margin = new Padding( 0 );
			typeLabel.Name = (string)StringDecoder.DecodeText844();
			typeLabel.Size = new Size( 845, 20 );
			typeLabel.TabIndex = 11;
			typeLabel.Text = (string)StringDecoder.DecodeText845();
			typeLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// csvOptionsLabel
			//
			csvOptionsLabel.Dock = DockStyle.Fill;
			csvOptionsLabel.Font = new Font( (string)StringDecoder.DecodeText026(), 9.75f );
			csvOptionsLabel.ImeMode = ImeMode.NoControl;
			csvOptionsLabel.Location = new Point( 1, 59 );
			csvOptionsLabel.Margin = new Padding( 0 );
			csvOptionsLabel.Name = (string)StringDecoder.DecodeText846();
			csvOptionsLabel.Size = new Size( 845, 20 );
			csvOptionsLabel.TabIndex = 11;
			csvOptionsLabel.Text = (string)StringDecoder.DecodeText847();
			csvOptionsLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// csvLayout
			//
			csvLayout.ColumnCount = 1;
			csvLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
			csvLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
			csvLayout.Controls.Add( csvOptionsLayout, 0, 0 );
			csvLayout.Controls.Add( csvPathLayout, 0, 1 );
			csvLayout.Dock = DockStyle.Fill;
			csvLayout.Location = new Point( 4, 83 );
			csvLayout.Name = (string)StringDecoder.DecodeText848();
			csvLayout.RowCount = 2;
			csvLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 50f ) );
			csvLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 50f ) );
			csvLayout.Size = new Size( 839, 74 );
			csvLayout.TabIndex = 12;
			//
			// csvOptionsLayout
			//
			csvOptionsLayout.ColumnCount = 9;
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle() );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 180f ) );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle() );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 120f ) );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle() );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 140f ) );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle() );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 100f ) );
			csvOptionsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
			csvOptionsLayout.Controls.Add( triggerLabel, 0, 0 );
			csvOptionsLayout.Controls.Add( triggerCombo, 1, 0 );
			csvOptionsLayout.Controls.Add( sampleTimeLabel, 2, 0 );
			csvOptionsLayout.Controls.Add( sampleTimeCombo, 3, 0 );
			csvOptionsLayout.Controls.Add( timeFormatLabel, 4, 0 );
			csvOptionsLayout.Controls.Add( timeFormatCombo, 5, 0 );
			csvOptionsLayout.Controls.Add( decimalsLabel, 6, 0 );
			csvOptionsLayout.Controls.Add( decimalsCombo, 7, 0 );
			csvOptionsLayout.Dock = DockStyle.Fill;
			csvOptionsLayout.Location = new Point( 3, 3 );
			csvOptionsLayout.Name = (string)StringDecoder.DecodeText849();
			csvOptionsLayout.RowCount = 1;
			csvOptionsLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
			csvOptionsLayout.Size = new Size( 833, 31 );
			csvOptionsLayout.TabIndex = 3;
			//
			// triggerLabel
			//
			triggerLabel.AutoSize = true;
			triggerLabel.Dock = DockStyle.Fill;
			triggerLabel.Location = new Point( 0, 0 );
			triggerLabel.Margin = new Padding( 0 );
			triggerLabel.Name = (string)StringDecoder.DecodeText850();
			triggerLabel.Size = new Size( 40, 31 );
			triggerLabel.TabIndex = 0;
			triggerLabel.Text = (string)StringDecoder.DecodeText851();
			triggerLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// triggerCombo
			//
			triggerCombo.Dock = DockStyle.Fill;
			triggerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			triggerCombo.FormattingEnabled = true;
			triggerCombo.Location = new Point( 43, 3 );
			triggerCombo.Name = (string)StringDecoder.DecodeText852();
			triggerCombo.Size = new Size( 174, 21 );
			triggerCombo.TabIndex = 1;
			triggerCombo.SelectedIndexChanged += TriggerCombo_SelectedIndexChanged;
			//
			// sampleTimeLabel
			//
			sampleTimeLabel.AutoSize = true;
			sampleTimeLabel.Dock = DockStyle.Fill;
			sampleTimeLabel.Location = new Point( 223, 0 );
			sampleTimeLabel.Name = (string)StringDecoder.DecodeText853();
			sampleTimeLabel.Padding = new Padding( 15, 0, 0, 0 );
			sampleTimeLabel.Size = new Size( 83, 31 );
			sampleTimeLabel.TabIndex = 2;
			sampleTimeLabel.Text = (string)StringDecoder.DecodeText854();
			sampleTimeLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// sampleTimeCombo
			//
			sampleTimeCombo.Dock = DockStyle.Fill;
			sampleTimeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			sampleTimeCombo.FormattingEnabled = true;
			sampleTimeCombo.Location = new Point( 312, 3 );
			sampleTimeCombo.Name = (string)StringDecoder.DecodeText855();
			sampleTimeCombo.Size = new Size( 114, 21 );
			sampleTimeCombo.TabIndex = 3;
			sampleTimeCombo.SelectedIndexChanged += SampleTimeCombo_SelectedIndexChanged;
			//
			// timeFormatLabel
			//
			timeFormatLabel.AutoSize = true;
			timeFormatLabel.Dock = DockStyle.Fill;
			timeFormatLabel.Location = new Point( 432, 0 );
			timeFormatLabel.Name = (string)StringDecoder.DecodeText856();
			timeFormatLabel.Padding = new Padding( 15, 0, 0, 0 );
			timeFormatLabel.Size = new Size( 80, 31 );
			timeFormatLabel.TabIndex = 4;
			timeFormatLabel.Text = (string)StringDecoder.DecodeText857();
			timeFormatLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// timeFormatCombo
			//
			timeFormatCombo.Dock = DockStyle.Fill;
			timeFormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			timeFormatCombo.FormattingEnabled = true;
			timeFormatCombo.Location = new Point( 518, 3 );
			timeFormatCombo.Name = (string)StringDecoder.DecodeText858();
			timeFormatCombo.Size = new Size( 134, 21 );
			timeFormatCombo.TabIndex = 5;
			timeFormatCombo.SelectedIndexChanged += TimeFormatCombo_SelectedIndexChanged;
			//
			// csvPathLayout
			//
			csvPathLayout.ColumnCount = 3;
			csvPathLayout.ColumnStyles.Add( new ColumnStyle() );
			csvPathLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
			csvPathLayout.ColumnStyles.Add( new ColumnStyle() );
			csvPathLayout.Controls.Add( csvPathLabel, 0, 0 );
			csvPathLayout.Controls.Add( browseButton, 2, 0 );
			csvPathLayout.Controls.Add( csvPathTextBox, 1, 0 );
			csvPathLayout.Dock = DockStyle.Fill;
			csvPathLayout.Location = new Point( 3, 40 );
			csvPathLayout.Name = (string)StringDecoder.DecodeText859();
			csvPathLayout.RowCount = 1;
			csvPathLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
			csvPathLayout.Size = new Size( 833, 31 );
			csvPathLayout.TabIndex = 4;
			//
			// csvPathLabel
			//
			csvPathLabel.AutoSize = true;
			csvPathLabel.Dock = DockStyle.Fill;
			csvPathLabel.ImeMode = ImeMode.NoControl;
			csvPathLabel.Location = new Point( 0, 0 );
			csvPathLabel.Margin = new Padding( 0 );
			csvPathLabel.Name = (string)StringDecoder.DecodeText860();
			csvPathLabel.Size = new Size( 93, 31 );
			csvPathLabel.TabIndex = 2;
			csvPathLabel.Text = (string)StringDecoder.DecodeText861();
			csvPathLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// browseButton
			//
			browseButton.Dock = DockStyle.Fill;
			browseButton.Image = ImageResources.Bitmap009;
			browseButton.ImeMode = ImeMode.NoControl;
			browseButton.Location = new Point( 794, 1 );
			browseButton.Margin = new Padding( 1, 1, 1, 1 );
			browseButton.Name = (string)StringDecoder.DecodeText862();
			browseButton.Size = new Size( 38, 29 );
			browseButton.TabIndex = 3;
			browseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			browseButton.UseVisualStyleBackColor = true;
			browseButton.Click += BrowseButton_Click;
			//
			// csvPathTextBox
			//
			csvPathTextBox.Dock = DockStyle.Fill;
			csvPathTextBox.Location = new Point( 96, 3 );
			csvPathTextBox.Multiline = true;
			csvPathTextBox.Name = (string)StringDecoder.DecodeText863();
			csvPathTextBox.ReadOnly = true;
			csvPathTextBox.Size = new Size( 694, 25 );
			csvPathTextBox.TabIndex = 1;
			//
			// itemsLayout
			//
			itemsLayout.ColumnCount = 1;
			itemsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
			itemsLayout.Controls.Add( itemButtonsLayout, 0, 1 );
			itemsLayout.Controls.Add( pidSelector, 0, 0 );
			itemsLayout.Controls.Add( itemsGrid, 0, 2 );
			itemsLayout.Dock = DockStyle.Fill;
			itemsLayout.Location = new Point( 3, 184 );
			itemsLayout.Margin = new Padding( 2, 2, 2, 2 );
			itemsLayout.Name = (string)StringDecoder.DecodeText864();
			itemsLayout.RowCount = 3;
			itemsLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 45f ) );
			itemsLayout.RowStyles.Add( new RowStyle( SizeType.Absolute, 26f ) );
			itemsLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 55f ) );
			itemsLayout.Size = new Size( 841, 238 );
			itemsLayout.TabIndex = 13;
			//
			// itemButtonsLayout
			//
			itemButtonsLayout.ColumnCount = 5;
			itemButtonsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
			itemButtonsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 50f ) );
			itemButtonsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 10f ) );
			itemButtonsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 50f ) );
			itemButtonsLayout.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
			itemButtonsLayout.Controls.Add( addButton, 1, 0 );
			itemButtonsLayout.Controls.Add( removeButton, 3, 0 );
			itemButtonsLayout.Dock = DockStyle.Fill;
			itemButtonsLayout.Location = new Point( 0, 95 );
			itemButtonsLayout.Margin = new Padding( 0 );
			itemButtonsLayout.Name = (string)StringDecoder.DecodeText865();
			itemButtonsLayout.RowCount = 1;
			itemButtonsLayout.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
			itemButtonsLayout.Size = new Size( 841, 26 );
			itemButtonsLayout.TabIndex = 2;
			//
			// addButton
			//
			addButton.Dock = DockStyle.Fill;
			addButton.Image = ImageResources.Bitmap003;
			addButton.ImeMode = ImeMode.NoControl;
			addButton.Location = new Point( 366, 1 );
			addButton.Margin = new Padding( 1, 1, 1, 1 );
			addButton.Name = (string)StringDecoder.DecodeText866();
			addButton.Size = new Size( 48, 24 );
			addButton.TabIndex = 0;
			addButton.UseVisualStyleBackColor = true;
			addButton.Click += AddButton_Click;
			//
			// removeButton
			//
			removeButton.Dock = DockStyle.Fill;
			removeButton.Image = ImageResources.Bitmap048;
			removeButton.ImeMode = ImeMode.NoControl;
			removeButton.Location = new Point( 426, 1 );
			removeButton.Margin = new Padding( 1, 1, 1, 1 );
			removeButton.Name = (string)StringDecoder.DecodeText867();
			removeButton.Size = new Size( 48, 24 );
			removeButton.TabIndex = 1;
			removeButton.UseVisualStyleBackColor = true;
			removeButton.Click += RemoveButton_Click;
			//
			// pidSelector
			//
			pidSelector.Dock = DockStyle.Fill;
			pidSelector.Location = new Point( 3, 3 );
			pidSelector.MultiSelect = false;
			pidSelector.Name = (string)StringDecoder.DecodeText868();
			pidSelector.FilterEnabled = true;
			pidSelector.Size = new Size( 835, 89 );
			pidSelector.TabIndex = 0;
			//
			// itemsGrid
			//
			itemsGrid.AllowUserToAddRows = false;
			itemsGrid.AllowUserToDeleteRows = false;
			itemsGrid.AllowUserToResizeRows = false;
			itemsGrid.AutoGenerateColumns = false;
			itemsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			itemsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			itemsGrid.Columns.AddRange( new DataGridViewColumn[] { nameColumn, moduleColumn, itemColumn, unitsColumn } );
			itemsGrid.DataSource = itemsBindingSource;
			itemsGrid.Dock = DockStyle.Fill;
			itemsGrid.Location = new Point( 2, 123 );
			itemsGrid.Margin = new Padding( 2, 2, 2, 2 );
			itemsGrid.Name = (string)StringDecoder.DecodeText009();
			itemsGrid.ReadOnly = true;
			itemsGrid.RowTemplate.Height = 33;
			itemsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			itemsGrid.Size = new Size( 837, 113 );
			itemsGrid.TabIndex = 1;
			itemsGrid.DataError += ItemsGrid_DataError;
			itemsGrid.SelectionChanged += ItemsGrid_SelectionChanged;
			//
			// nameColumn
			//
			nameColumn.DataPropertyName = (string)StringDecoder.DecodeText014();
			nameColumn.FillWeight = 20f;
			nameColumn.HeaderText = (string)StringDecoder.DecodeText014();
			nameColumn.Name = (string)StringDecoder.DecodeText869();
			nameColumn.ReadOnly = true;
			//
			// moduleColumn
			//
			moduleColumn.DataPropertyName = (string)StringDecoder.DecodeText870();
			moduleColumn.FillWeight = 20f;
			moduleColumn.HeaderText = (string)StringDecoder.DecodeText870();
			moduleColumn.Name = (string)StringDecoder.DecodeText871();
			moduleColumn.ReadOnly = true;
			//
			// itemColumn
			//
			itemColumn.DataPropertyName = (string)StringDecoder.DecodeText774();
			itemColumn.HeaderText = (string)StringDecoder.DecodeText113();
			itemColumn.Name = (string)StringDecoder.DecodeText872();
			itemColumn.ReadOnly = true;
			//
			// unitsColumn
			//
			unitsColumn.DataPropertyName = (string)StringDecoder.DecodeText123();
			unitsColumn.FillWeight = 20f;
			unitsColumn.HeaderText = (string)StringDecoder.DecodeText123();
			unitsColumn.Name = (string)StringDecoder.DecodeText873();
			unitsColumn.ReadOnly = true;
			//
			// itemsBindingSource
			//
			itemsBindingSource.DataSource = typeof( LoggedItemRow );
			//
			// toolStrip
			//
			toolStrip.Dock = DockStyle.None;
			toolStrip.ImageScalingSize = new Size( 32, 32 );
			toolStrip.Items.AddRange( new ToolStripItem[] { saveButton, openButton, firstSeparator, recordButton, secondSeparator, playButton, pauseButton, fastForwardButton, stopButton } );
			toolStrip.Location = new Point( 0, 0 );
			toolStrip.Name = (string)StringDecoder.DecodeText071();
			toolStrip.Size = new Size( 847, 39 );
			toolStrip.Stretch = true;
			toolStrip.TabIndex = 0;
			//
			// recordButton
			//
			recordButton.CheckOnClick = true;
			recordButton.Image = ImageResources.Bitmap142;
			recordButton.ImageTransparentColor = Color.Magenta;
			recordButton.Name = (string)StringDecoder.DecodeText874();
			recordButton.Size = new Size( 80, 36 );
			recordButton.Text = (string)StringDecoder.DecodeText875();
			recordButton.Click += RecordButton_Click;
			//
			// secondSeparator
			//
			secondSeparator.Size = new Size( 6, 39 );
			//
			// firstSeparator
			//
			firstSeparator.Size = new Size( 6, 39 );
			//
			// playButton
			//
			playButton.Image = ImageResources.Bitmap123;
			playButton.ImageTransparentColor = Color.Magenta;
			playButton.Name = (string)StringDecoder.DecodeText876();
			playButton.Size = new Size( 65, 36 );
			playButton.Text = (string)StringDecoder.DecodeText877();
			playButton.Click += PlayButton_Click;
			//
			// pauseButton
			//
			pauseButton.Enabled = false;
			pauseButton.Image = ImageResources.Bitmap117;
			pauseButton.ImageTransparentColor = Color.Magenta;
			pauseButton.Name = (string)StringDecoder.DecodeText878();
			pauseButton.Size = new Size( 74, 36 );
			pauseButton.Text = (string)StringDecoder.DecodeText879();
			pauseButton.Click += PauseButton_Click;
			//
			// fastForwardButton
			//
			fastForwardButton.Enabled = false;
			fastForwardButton.Image = ImageResources.Bitmap071;
			fastForwardButton.ImageTransparentColor = Color.Magenta;
			fastForwardButton.Name = (string)StringDecoder.DecodeText880();
			fastForwardButton.Size = new Size( 110, 36 );
			fastForwardButton.Text = (string)StringDecoder.DecodeText881();
			fastForwardButton.Click += FastForwardButton_Click;
			//
			// stopButton
			//
			stopButton.Enabled = false;
			stopButton.Image = ImageResources.Bitmap163;
			stopButton.ImageTransparentColor = Color.Magenta;
			stopButton.Name = (string)StringDecoder.DecodeText882();
			stopButton.Size = new Size( 67, 36 );
			stopButton.Text = (string)StringDecoder.DecodeText883();
			stopButton.Click += StopButton_Click;
			//
			// saveButton
			//
			saveButton.Image = ImageResources.Bitmap152;
			saveButton.ImageTransparentColor = Color.Magenta;
			saveButton.Size = new Size( 65, 36 );
			saveButton.Text = (string)StringDecoder.DecodeText884();
			saveButton.Click += SaveButton_Click;
			//
			// openButton
			//
			openButton.Image = ImageResources.Bitmap113;
			openButton.ImageTransparentColor = Color.Magenta;
			openButton.Size = new Size( 65, 36 );
			openButton.Text = (string)StringDecoder.DecodeText885();
			openButton.Click += OpenButton_Click;
			//
			// decimalsLabel
			//
			decimalsLabel.AutoSize = true;
			decimalsLabel.Dock = DockStyle.Fill;
			decimalsLabel.Location = new Point( 658, 0 );
			decimalsLabel.Name = (string)StringDecoder.DecodeText886();
			decimalsLabel.Padding = new Padding( 15, 0, 0, 0 );
			decimalsLabel.Size = new Size( 102, 31 );
			decimalsLabel.TabIndex = 6;
			decimalsLabel.Text = (string)StringDecoder.DecodeText887();
			decimalsLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			// decimalsCombo
			//
			decimalsCombo.Dock = DockStyle.Fill;
			decimalsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			decimalsCombo.FormattingEnabled = true;
			decimalsCombo.Location = new Point( 766, 3 );
			decimalsCombo.Name = (string)StringDecoder.DecodeText888();
			decimalsCombo.Size = new Size( 94, 21 );
			decimalsCombo.TabIndex = 7;
			decimalsCombo.SelectedIndexChanged += DecimalsCombo_SelectedIndexChanged;
			//
			// DataLoggingControl
			//
			AutoScaleDimensions = new SizeF( 6f, 13f );
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add( toolStripContainer );
			Name = (string)StringDecoder.DecodeText889();
			Size = new Size( 847, 467 );
			toolStripContainer.ContentPanel.ResumeLayout( false );
			toolStripContainer.TopToolStripPanel.ResumeLayout( false );
			toolStripContainer.TopToolStripPanel.PerformLayout();
			toolStripContainer.ResumeLayout( false );
			toolStripContainer.PerformLayout();
			mainLayout.ResumeLayout( false );
			formatLayout.ResumeLayout( false );
			formatLayout.PerformLayout();
			csvLayout.ResumeLayout( false );
			csvOptionsLayout.ResumeLayout( false );
			csvOptionsLayout.PerformLayout();
			csvPathLayout.ResumeLayout( false );
			csvPathLayout.PerformLayout();
			itemsLayout.ResumeLayout( false );
			itemButtonsLayout.ResumeLayout( false );
			( ( ISupportInitialize )itemsGrid ).EndInit();
			( ( ISupportInitialize )itemsBindingSource ).EndInit();
			toolStrip.ResumeLayout( false );
			toolStrip.PerformLayout();
			ResumeLayout( false );
		}

		#endregion

		internal partial class LoggedItemRow
		{
			/// <summary>
			/// One grid row per logged item. It keeps the device so units can follow the device's
			/// unit system.
			/// </summary>
			public LoggedItemRow( IListItem item, IScanToolDevice device )
			{
				Item = item;
				this.device = device;
			}

			public string Name
			{
				get
				{
					// Empty for items that are not PidItem, so those rows show a blank name.
					return Item is PidItem pid ? PidResultElement.GetDisplayName( pid.GetDefinition() ) : string.Empty;
				}
			}

			public string Module
			{
				get
				{
					return Item.GetModuleName();
				}
			}

			public IListItem Item
			{
				get;
				private set;
			}

			public string Units
			{
				get
				{
					// Computed on each read from the device's current unit system, so a change of
					// units shows at the grid's next refresh; non-PidItem items give an empty
					// string.
					return Item is PidItem pid ? pid.GetDefinition().GetUnits( device.GetSettings().GetUnitSystem() ) : string.Empty;
				}
			}
		}
	}
}
