/*
 * Reads the emissions monitor status from the scan tool, lists each test in a bound grid, colours
 * the lamp label and judges readiness against the standard picked in the toolbar combo. The page
 * must be set up in this order: constructor, then Initialize with the context, then PageActive;
 * Initialize wires the connection event, loads any custom standards file and fills the standard
 * list. Every live read goes through PopulateMonitorStatus, which stores the result in
 * m_MonitorStatus under lockObject and then calls DisplayMonitorStatus; opening a saved report
 * replaces that same field from XML. m_MonitorStatus and m_NotReadyReason are the shared state
 * that the save, export, standard-change and more-info handlers read, and ClearMonitorStatus
 * resets both when a read fails. Handlers never let exceptions escape; they pass them to the
 * context's status display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Metadata;
using WelmeBex.Utilities.Html;
using Infragistics.Win;
using System.IO;
using System.Reflection;
using WelmeBex.Utilities;
using Infragistics.Win.UltraWinToolTip;

namespace WelmeBex.OBD2.Applications
{
   using WelmeBex.OBD2.Applications.Properties;
   #region EmissionsReadiness class

   /// <summary>
   /// Emissions readiness user-control.
   /// </summary>
   public partial class EmissionsReadiness : UserControl, ISupportColorThemes
   {
      #region Private Members

      /// <summary>
      /// Version string.
      /// </summary>
      private const string Version = "1.00";

      /// <summary>
      /// Report file extension.
      /// </summary>
      private const string FileExtension = "erd";

      /// <summary>
      /// File filter.
      /// </summary>
      private static readonly string FileFilter = String.Format( Resources.EmissionsReadinessFileFilter, Resources.MonitorStatusReportFileExt );
      
      /// <summary>
      /// Scan tool.
      /// </summary>
      private ScanTool m_ScanTool;

      /// <summary>
      /// Context.
      /// </summary>
      private IContext m_Context;

      /// <summary>
      /// Monitor status.
      /// </summary>
      private MonitorStatusInfo m_MonitorStatus;

      /// <summary>
      /// Lock object.
      /// </summary>
      private object lockObject = new object();

      /// <summary>
      /// True only while PopulateStandards rebuilds the combo; OnStandardChanged checks it so that
      /// clearing and refilling the list does not overwrite the saved preference or redraw the
      /// status.
      /// </summary>
      private bool populating;

      /// <summary>
      /// Gets the reasons the mode 1 monitor status is not ready, if any.
      /// </summary>
      private List<string> m_NotReadyReason;

      /// <summary>
      /// Gets the not ready reason.
      /// </summary>
      private List<string> NotReadyReason
      {
         // Returns the stored list itself, which DisplayMonitorStatus replaces on every display
         // and ClearMonitorStatus sets to null; callers must handle null.
         get { return m_NotReadyReason; }
      }

      /// <summary>
      /// Is page active.
      /// </summary>
      private bool m_PageActive;

      /// <summary>
      /// Designer-created controls: the grid shows TestStatusUI rows through
      /// monitorStatusBindingSource, milText carries the lamp text and highlight colour, and
      /// milValue carries the trouble-code count text.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel statusPanel;
      private System.Windows.Forms.Panel reasonPanel;
      private System.Windows.Forms.Label resultsText;
      private System.Windows.Forms.PictureBox resultImage;
      private System.Windows.Forms.DataGridView monitorStatusView;
      private System.Windows.Forms.BindingSource monitorStatusBindingSource;
      private System.Windows.Forms.TableLayoutPanel statusHeaderPanel;
      private System.Windows.Forms.Label milText;
      private System.Windows.Forms.Label milValue;
      private System.Windows.Forms.DataGridViewTextBoxColumn Test;
      private System.Windows.Forms.DataGridViewTextBoxColumn Number;
      private System.Windows.Forms.DataGridViewImageColumn Available;
      private System.Windows.Forms.DataGridViewImageColumn Complete;
      private System.Windows.Forms.ToolStripContainer toolStripContainer;
      private System.Windows.Forms.ToolStrip toolStrip;
      private System.Windows.Forms.ToolStripButton saveButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripButton refreshButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripButton clearTCsButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripLabel readinessLevelLabel;
      /// <summary>
      /// Holds ReadinessStandard objects; its selection backs the ReadinessStandard property and
      /// raises OnStandardChanged.
      /// </summary>
      private System.Windows.Forms.ToolStripComboBox readinessStandardCombo;
      private System.Windows.Forms.ToolStripButton openButton;
      private System.Windows.Forms.ToolStripButton exportButton;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      /// <summary>
      /// Opens the not-ready reasons through OnMoreDetailClicked.
      /// </summary>
      private System.Windows.Forms.Button moreInfoButton;
		private System.Windows.Forms.ToolStripButton settingsButton;
		private UltraToolTipManager ultraToolTipManager1;
      #endregion

      #region Construction and Destruction

      /// <summary>
      /// Constructor.
      /// </summary>
      public EmissionsReadiness()
      {
         InitializeComponent();

         // No reasons exist until a status has been displayed; OnMoreDetailClicked treats null as
         // nothing to show.
         m_NotReadyReason = null;

			// The editing button is hidden when the pro check fails; OnManageStandardClicked
			// repeats the check.
			if( Client.SyncClient.IsValid.Current?.IsEnabled != true )
			{
				settingsButton.Visible = false;
			}
      }

      /// <summary>
      /// Initialize the page.
      /// </summary>
      /// <param name="context"></param>
		public void Initialize( IContext context )
      {
         // Prevent cross-thread exceptions.
         CreateHandle();

         // Context and scan tool must be set before PageActive is used, because its setter reads
         // m_ScanTool.Connected.
         m_Context = context;

			m_ScanTool = m_Context.ScanTool;
			// The event fires only on later changes, so the two buttons are also set from the
			// current connection state right below.
			m_ScanTool.ConnectionStatusChanged += OnConnectionStatusChanged;
         refreshButton.Enabled = m_ScanTool.Connected;
         clearTCsButton.Enabled = refreshButton.Enabled;

			// Custom standards are loaded before PopulateStandards so that they appear in the
			// combo and a saved custom preference can be reselected.
			if( Client.SyncClient.IsValid.Current?.IsEnabled == true )
			{
				try
				{
					// Load custom readiness standards.
					string path = this.CustomReadinessFilePath;
					if( File.Exists( path ) )
					{
						// Runs only when the file exists, so a first start with no custom
						// standards loads nothing and shows no error.
						WelmeBex.OBD2.EmissionsReadiness.AddCustomReadinessFile( path );
					}
				}
				catch( Exception ex )
				{
					// A bad custom file is reported, but the built-in standards are still listed
					// below.
					DisplayError( ex );
				}
			}

			PopulateStandards();
      }

		/// <summary>
		/// Sets the MIL indicator color.
		/// </summary>
		private void SetMIL()
      {
         // With a status loaded, the label turns orange while the lamp is on and otherwise takes
         // milValue's background; with none it always takes that background.
         if( m_MonitorStatus != null )
         {
            // Using milValue's back colour as the neutral colour keeps the label matched to
            // whatever theme was last applied.
            milText.BackColor = m_MonitorStatus.MILOn ? Color.Orange : milValue.BackColor;
            return;
         }

         milText.BackColor = milValue.BackColor;
      }

		/// <summary>
		/// Reads the latest monitor status and displays it.
		/// </summary>
      private void PopulateMonitorStatus()
      {
         // Some failures can occur when reading the monitor status. Make sure it is cleared.
         lock( lockObject )
         {
            // The lock only serialises the device read itself, so two refreshes from worker
            // threads cannot write m_MonitorStatus at once; display happens after release.
            try
            {
               m_MonitorStatus = m_ScanTool.ReadMonitorStatus();
            }
            catch
            {
					// A failed read clears the grid, the stored status and the reasons so no stale
					// result stays on screen; the exception is then rethrown for the caller's
					// DisplayError.
					ClearMonitorStatus();
               throw;
            }
         }

         DisplayMonitorStatus();
      }

		/// <summary>
		/// Clears the display and displays the current monitor status data.
		/// </summary>
      private void DisplayMonitorStatus()
      {
         // The body runs through ThreadHelper.SyncExecute against this control, since this method
         // is reached from worker threads started with ThreadHelper.AsyncExecute as well as from
         // UI handlers.
         ThreadHelper.SyncExecute( this, delegate()
            {
					try
					{
						// Suspending binding lets the list be cleared and refilled without the
						// grid reacting to each change; the finally block resumes it even when
						// GetTests or a row wrapper throws.
						monitorStatusBindingSource.SuspendBinding();
						try
						{
							monitorStatusBindingSource.Clear();

							// Requires m_MonitorStatus to be non-null; each test is wrapped in
							// TestStatusUI, whose Name, Number, Available and Complete properties
							// feed the four grid columns.
							foreach( TestStatus test in m_MonitorStatus.MonitorStatus.GetTests() )
							{
								monitorStatusBindingSource.Add( new TestStatusUI( test ) );
							}
						}
						finally
						{
							monitorStatusBindingSource.ResumeBinding();
						}

						// Set MIL.
						milText.Text = GetMILText( m_MonitorStatus );
						// Called after the text is set so the label colour follows the newly
						// stored status.
						SetMIL();

						// Set number of trouble codes.
						milValue.Text = GetTroubleCodesText( m_MonitorStatus );

						List<string> notReadyReason;
						// The verdict uses the standard currently selected in the combo, so
						// changing the standard and redisplaying can flip the result for the same
						// status.
						if( IsReady( m_MonitorStatus, out notReadyReason ) )
						{
							resultsText.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleReady;
							resultImage.Image = Resources.EmissionsReady32x32;
						}
						else
						{
							resultsText.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady;
							resultImage.Image = Resources.Warning32x32;
						}

						// Stored for the more-info button; it is replaced even when the vehicle is
						// ready.
						m_NotReadyReason = notReadyReason;

						// Enable some controls.
						saveButton.Enabled = true;
						// Save and export stay disabled until a status has been shown
						// successfully; an exception earlier in this block leaves them as they
						// were.
						exportButton.Enabled = true;
					}
					catch( Exception ex )
					{
						// Errors are reported here rather than rethrown, so the caller's own catch
						// is not reached for display failures.
						DisplayError( ex );
					}
               return;
            } );
      }

		/// <summary>
		/// Gets the MIL status text.
		/// </summary>
		/// <param name="monitorStatus"></param>
		/// <returns></returns>
		private string GetMILText( MonitorStatusInfo monitorStatus )
		{
			// The lamp flag selects the shared On or Off text, which is inserted into the page's
			// lamp format string.
			return String.Format( WelmeBex.Resources.General.Strings.MILStatusText, monitorStatus.MILOn ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText );
		}

		/// <summary>
		/// Gets the number of trouble codes text.
		/// </summary>
		/// <param name="monitorStatus"></param>
		/// <returns></returns>
		private string GetTroubleCodesText( MonitorStatusInfo monitorStatus )
		{
			// Inserts the reported trouble-code count into the shared count format string.
			return String.Format( WelmeBex.Resources.General.Strings.NumberOfTroubleCodesText, monitorStatus.NumberOfTroubleCodes );
		}

		/// <summary>
		/// Clears the display.
		/// </summary>
		private void ClearMonitorStatus()
		{
			// Runs through ThreadHelper.SyncExecute because it is called from
			// PopulateMonitorStatus, which may run on a worker thread.
			ThreadHelper.SyncExecute( this, delegate()
				{
					try
					{
						monitorStatusBindingSource.Clear();
						// Nulled before SetMIL so the label falls back to the neutral colour.
						m_MonitorStatus = null;
						m_NotReadyReason = null;

						milText.Text = String.Empty;
						SetMIL();
						milValue.Text = String.Empty;

						resultsText.Text = String.Empty;
						resultImage.Image = null;

						// Grey-out some controls.
						saveButton.Enabled = false;
						// With no status held, saving and exporting are disabled until the next
						// successful display.
						exportButton.Enabled = false;
					}
					catch( Exception ex )
					{
						DisplayError( ex );
					}
					return;
				} );
		}

		/// <summary>
		/// Saves the current monitor status report to the specified file.
		/// </summary>
		/// <param name="fileName"></param>
      private void DisplayReport( string fileName )
      {
         // Copies the reference once so the rest of the method works on one status even if the
         // field changes meanwhile; with no status, no file is created.
         MonitorStatusInfo monitorStatus = m_MonitorStatus;
         if( monitorStatus != null )
         {
            // FileMode.Create replaces any existing file with the same name.
            using( FileStream stream = new FileStream( fileName, FileMode.Create ) )
            {
               XmlTextWriter writer = new XmlTextWriter( stream, Encoding.UTF8 );
               writer.Formatting = System.Xml.Formatting.Indented;
               writer.Indentation = 2;
               writer.Namespaces = false;

               // Write root node.
               writer.WriteStartDocument();

               // Numbers and dates are written with the invariant culture, and its name is stored
               // in the root so LoadReport parses with the same culture.
               CultureInfo culture = CultureInfo.InvariantCulture;
               writer.WriteStartElement( Resources.XmlRootElement );
               writer.WriteAttributeString( Resources.XmlCultureAttribute, culture.Name );
               // The format version is written as an attribute of the root element alongside the
               // culture.
               writer.WriteAttributeString( Resources.XmlVersionElement, Version );

               // Write data.
               monitorStatus.ToXml( writer, culture );

               // Close the root node.
               writer.WriteEndElement();

               // Closing the writer flushes buffered XML into the stream before the using block
               // disposes it.
               writer.Close();
            }
         }
      }

      /// <summary>
      /// Writes the shown monitor status as an HTML page: the MIL line, the number of trouble
      /// codes and one table row per monitor. With no status, no file is created.
      /// </summary>
      private void ExportReport( string fileName )
      {
         MonitorStatusInfo monitorStatus = m_MonitorStatus;
         if( monitorStatus != null )
         {
            HTMLPage page = new HTMLPage( WelmeBex.Resources.General.Strings.MonitorStatusReportText );
            page.Add( new HTMLLine( GetMILText( monitorStatus ) ) );
            page.Add( new HTMLLine( string.Format( "{0} {1}", WelmeBex.Resources.General.Strings.NumberOfTroubleCodesText, monitorStatus.NumberOfTroubleCodes ) ) );
            HTMLTable table = new HTMLTable( new string[] { WelmeBex.Resources.General.Strings.NameText,
               WelmeBex.Resources.General.Strings.AvailableText, WelmeBex.Resources.General.Strings.CompleteText } );
            foreach( TestStatus test in monitorStatus.MonitorStatus.GetTests() )
            {
               table.AddRow( new string[] { test.Name,
                  test.IsAvailable ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText,
                  test.IsComplete ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText } );
            }
            page.Add( table );
            using( StreamWriter writer = new StreamWriter( fileName ) )
            {
               writer.Write( page.ToHTML() );
            }
         }
      }

      /// <summary>
      /// Load monitor status report from a file.
      /// </summary>
      /// <param name="file"></param>
      /// <returns></returns>
      private MonitorStatusInfo LoadReport( string file )
      {
         MonitorStatusInfo monitorStatus = null;

         // Opened read-only, so a report file is never changed by loading it.
         using( FileStream stream = new FileStream( file, FileMode.Open, FileAccess.Read ) )
         {
            XmlDocument document = new XmlDocument();
            // With no resolver, external DTDs or entities referenced from the file are not fetched
            // while loading.
            document.XmlResolver = null;
            document.Load( stream );

            // Load data.
            XmlNode root = XmlHelper.GetNodeByName( Resources.XmlRootElement, document.ChildNodes );
            // Returns null when the document has no root element of the expected name.
            if( root != null )
            {
               // A root without the culture attribute makes this lookup throw, and the exception
               // reaches OnOpenClicked's handler.
               CultureInfo culture = CultureInfo.GetCultureInfo( root.Attributes[ Resources.XmlCultureAttribute ].Value );
               monitorStatus = MonitorStatusInfo.FromXml( root, culture );
            }
         }
         return monitorStatus;
      }

		/// <summary>
		/// Returns true if the specified monitor status indicates the vehicle is ready to have emissions tested, false otherwise.
		/// </summary>
		/// <param name="monitorStatus"></param>
		/// <returns></returns>
		private bool IsReady( MonitorStatusInfo monitorStatus, out List<String> notReadyReason )
		{
		   // Delegates to MonitorStatusInfo.IsReady with the combo's current standard;
		   // notReadyReason is filled by that call.
		   return monitorStatus.IsReady( ReadinessStandard, out notReadyReason );
		}

		/// <summary>
		/// Gets the yes or no text for the specified value.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string GetYesNoText( bool value )
		{
			if( value )
			{
				return WelmeBex.Resources.General.Strings.YesText;
			}
			return WelmeBex.Resources.General.Strings.NoText;
		}

		/// <summary>
		/// Gets the formatted yes or no text for the specified value.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string GetFormattedYesNoText( bool value )
		{
			if( value )
			{
				return String.Format( Resources.YesFormatText, WelmeBex.Resources.General.Strings.YesText );
			}
			return String.Format( Resources.NoFormatText, WelmeBex.Resources.General.Strings.NoText );
		}

		/// <summary>
		/// Displays the specified error.
		/// </summary>
		/// <param name="ex"></param>
		private void DisplayError( Exception ex )
		{
			// All errors on this page go to the context's shared status display, which the click
			// handlers clear before each action.
			m_Context.StatusDisplay.DisplayError( ex );
		}

      /// <summary>
      /// Displays the reasons the vehicle is not ready.
      /// </summary>
      /// <param name="notReadyReason"></param>
      private void DisplayReasons( List<string> notReadyReason )
      {
         // Format incomplete tests report.
         const int size = 1;
         // The reasons become an HTML page with a padding of 1 so the browser control can render
         // them.
         HTMLPage document = new HTMLPage( null );
			document.Padding = size;
         document.AddRange( HTMLGenerator.GenerateMonitorStatusReason( notReadyReason ) );

         // Save file to temporary directory.
         string path = System.IO.Path.Combine( System.IO.Path.GetTempPath(), Resources.MonitorStatusReportFileName );
         // The page is written to a fixed name in the temporary folder, so each display overwrites
         // the previous one.
         using( StreamWriter writer = new StreamWriter( path ) )
         {
            writer.Write( document.ToHTML() );
         }

         // Show it.
         using( PopupDialogForm dialog = new PopupDialogForm( DialogButtons.OK ) )
         {
            ReasonDisplay control = new ReasonDisplay();
            control.Navigate( path );
            dialog.SetUserControl( control );
            // Modal with only an OK button; the dialog and its browser are disposed when it
            // closes.
            dialog.ShowDialog( this );
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose( bool disposing )
      {
         // Only designer components in the container are disposed here; the base class disposes
         // child controls.
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region ReasonDisplay class

      /// <summary>
      /// Browser for incomplete tests.
      /// </summary>
      private class ReasonDisplay : WebBrowser, IHasDisplayOptions
      {
         public ReasonDisplay()
         {
            // Script errors in the generated page are suppressed so no script error dialog appears
            // over the modal popup.
            this.ScriptErrorsSuppressed = true;
            // A fixed 550 by 300 size gives the popup its content area.
            this.Size = new Size( 550, 300 );
         }

         #region IHasDisplayOptions Members

         /// <summary>
         /// Supplies the dialog title through IHasDisplayOptions.
         /// </summary>
         public string TitleText
         {
            get { return WelmeBex.Resources.General.Strings.ReasonText; }
         }

         /// <summary>
         /// Supplies the warning icon through IHasDisplayOptions.
         /// </summary>
         public Icon Icon
         {
            get { return WelmeBex.OBD2.Applications.Properties.Resources.Warning; }
         }

         #endregion
      }

      #endregion

      #endregion

      #region EmissionsReadiness Members

      /// <summary>
      /// Populate the emissions standard drop down.
      /// </summary>
      private void PopulateStandards()
      {
         try
         {
            // Set before the combo is cleared, because clearing and selecting raise
            // SelectedIndexChanged and OnStandardChanged must ignore those.
            populating = true;
            // The preference holds only a standard name, which is matched against each listed
            // standard.
            string currentStandard = m_Context.Preferences.Configuration.ReadinessStandard;

            // Clear entries.
            readinessStandardCombo.Items.Clear();

            // Build list of standards.
            foreach( ReadinessStandard standard in WelmeBex.OBD2.EmissionsReadiness.ReadinessStandards )
            {
               int index = readinessStandardCombo.Items.Add( standard );

               // Names are compared exactly; with duplicate names the last match wins because
               // later items overwrite SelectedIndex.
               if( ( standard.Name.Equals( currentStandard ) ) )
               {
                  readinessStandardCombo.SelectedIndex = index;
               }
            }

            // Example: after a custom standard is removed, its saved name matches nothing,
            // SelectedIndex stays -1 and the first standard is chosen; the preference itself is
            // not changed here because populating is still true. At least one standard must exist
            // for index 0 to be valid.
            if( readinessStandardCombo.SelectedIndex == -1 ) // if nothing is selected.
            {
               readinessStandardCombo.SelectedIndex = 0; // pick the 1st.
            }
				
         }
         finally
         {
            // Reset in finally so a failure while filling never leaves change events ignored for
            // good.
            populating = false;
         }
      }

		/// <summary>
		/// Gets the folder path for reports.
		/// </summary>
      private string FolderPath
      {
         get
         {
            // Save and open dialogs start in the context's documents folder.
            return m_Context.MyDocumentsPath;
         }
      }

		/// <summary>
		/// Gets the path to a file for custom readiness files.
		/// </summary>
      private string CustomReadinessFilePath
      {
         // Custom standards live in a single file under the application data directory; Initialize
         // loads it and the manage handler rewrites it.
         get { return Path.Combine( m_Context.ApplicationDataDirectory, Resources.CustomEmissionsReadinessFile ); }
      }

		/// <summary>
		/// Gets the selected emissions standard.
		/// </summary>
      private ReadinessStandard ReadinessStandard
      {
         // Null when the combo has no selection.
         get { return readinessStandardCombo.SelectedItem as ReadinessStandard; }
      }

		/// <summary>
      /// Indicates whether this page is active, or not.
      /// </summary>
      public bool PageActive
      {
         get
         {
            return m_PageActive;
         }
         set
         {
            // Only a real change acts, so setting the same value twice does not start a second
            // read.
            if( m_PageActive != value )
            {
               m_PageActive = value;

               // Get monitor status if the user is looking.
               if( m_ScanTool.Connected && m_PageActive && ShouldUpdate )
               {
                  // The read runs on a worker via ThreadHelper.AsyncExecute, so its errors are
                  // caught inside the delegate and shown, because no caller is left to catch them.
                  MethodInvoker retrieveMode1 = delegate()
                  {
                     try
                     {
                        PopulateMonitorStatus();
                     }
                     catch( Exception ex )
                     {
                        DisplayError( ex );
                     }
                  };
                  ThreadHelper.AsyncExecute( retrieveMode1 );
               }
            }
         }
      }

      /// <summary>
      /// Gets whether to populate the mode 1 status.
      /// </summary>
      private bool ShouldUpdate
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Applies the specified color theme.
      /// </summary>
      /// <param name="theme"></param>
      public void SetColorMode( ColorTheme theme )
      {
         // The theme pass recolours every child control, including milText, so SetMIL runs
         // afterwards to restore the orange lamp highlight and the neutral colour from the new
         // theme.
         Themer.RecurseControlColorTheme( this, theme );
         SetMIL();
      }

      #endregion

      #region EmissionsReadiness Event Handlers

      /// <summary>
      /// Handle save click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnSaveClicked( object sender, EventArgs e )
      {
         try
         {
            // Each action clears the previous error first so only failures of this action remain
            // shown.
            m_Context.StatusDisplay.ClearError();

            using( SaveFileDialog dialog = new SaveFileDialog() )
            {
               dialog.InitialDirectory = this.FolderPath;
               dialog.FileName = Resources.MonitorStatusReportFileName;
               dialog.DefaultExt = Resources.MonitorStatusReportFileExt;
               // The filter is built once from the report filter format and extension resources.
               dialog.Filter = FileFilter;
               if( dialog.ShowDialog( this ) == DialogResult.OK )
               {
                  // Writes the held status as XML; with none held, nothing is written.
                  this.DisplayReport( dialog.FileName );
               }
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

      /// <summary>
      /// Handle open click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnOpenClicked( object sender, EventArgs e )
      {
         try
         {
            m_Context.StatusDisplay.ClearError();

            using( OpenFileDialog dialog = new OpenFileDialog() )
            {
               dialog.InitialDirectory = this.FolderPath;
               dialog.FileName = Resources.MonitorStatusReportFileName;
               dialog.DefaultExt = Resources.MonitorStatusReportFileExt;
               dialog.Filter = FileFilter;
               if( dialog.ShowDialog( this ) == DialogResult.OK )
               {
                  // The loaded report replaces the live status, so later saves and standard
                  // changes act on it.
                  m_MonitorStatus = this.LoadReport( dialog.FileName );
                  if( m_MonitorStatus == null )
                  {
                     ClearMonitorStatus();
                  }
                  else
                  {
                     // Redraws the grid, lamp and verdict for the loaded report under the currently
                     // selected standard.
                     DisplayMonitorStatus();
                  }
               }
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

      /// <summary>
      /// Handle export click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnExportClicked( object sender, EventArgs e )
      {
         try
         {
            m_Context.StatusDisplay.ClearError();

            using( SaveFileDialog dialog = new SaveFileDialog() )
            {
               dialog.FileName = Resources.MonitorStatusReportFileName;
               // Export formats come from the SupportedExportFormats resource.
               dialog.Filter = Resources.SupportedExportFormats;

               // Export runs only for OK with a non-empty file name.
               if( dialog.ShowDialog( this ) == DialogResult.OK && !string.IsNullOrEmpty( dialog.FileName ) )
               {
                  this.ExportReport( dialog.FileName );
               }
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

		/// <summary>
		/// Handles connection status changed event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnConnectionStatusChanged( object sender, ConnectionStatusChangedEventArgs e )
		{
			try
			{
				ThreadHelper.SyncExecute( this, delegate()
					{
						// Refresh and clear-codes need a live connection, while opening a report
						// is enabled only while disconnected.
						refreshButton.Enabled = e.Connected;
						clearTCsButton.Enabled = refreshButton.Enabled;
						openButton.Enabled = !e.Connected;
					} );

				// Checks the scan tool's own state rather than the event argument, and reads at
				// once on the thread raising the event, only when the page is being viewed.
				if( m_ScanTool.Connected && m_PageActive )
				{
					PopulateMonitorStatus();
				}
			}
			catch( Exception ex )
			{
				DisplayError( ex );
			}
		}

		/// <summary>
		/// Handles refresh click.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRefreshClicked( object sender, EventArgs e )
		{
			try
			{
				m_Context.StatusDisplay.ClearError();
				// The device read runs on a worker; the inner catch reports its errors, and the
				// outer catch covers clearing the error and starting the worker.
				ThreadHelper.AsyncExecute( delegate()
				   {
					   try
					   {
						   PopulateMonitorStatus();
					   }
					   catch( Exception ex )
					   {
						   DisplayError( ex );
					   }
					   return;
				   } );
  
			}
			catch( Exception ex )
			{
				DisplayError( ex );
			}
		}

		/// <summary>
		/// Handles clear trouble codes click.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClearTCsClicked( object sender, EventArgs e )
		{
			try
			{
				m_Context.StatusDisplay.ClearError();
				// Continues only when ClearTroubleCodes returns true; false means nothing further
				// is done.
				if( TroubleCodesPage.ClearTroubleCodes( this, m_ScanTool ) )
				{
					// Reread because clearing trouble codes changes the lamp state, the code count
					// and the completion of monitors.
					ThreadHelper.AsyncExecute( delegate()
					   {
						   try
						   {
							   PopulateMonitorStatus();
						   }
						   catch( Exception ex )
						   {
							   DisplayError( ex );
						   }
						   return;
					   } );
				}
			}
			catch( Exception ex )
			{
				DisplayError( ex );
			}
		}

		/// <summary>
		/// Handles standard changed event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
      private void OnStandardChanged( object sender, EventArgs e )
      {
         try
         {
            // Events raised while the list is rebuilt are ignored so the stored preference keeps
            // the user's choice.
            if( !populating )
            {
               m_Context.StatusDisplay.ClearError();
               // Stores the new standard's name so the next Initialize reselects it.
               m_Context.Preferences.Configuration.ReadinessStandard = this.ReadinessStandard.Name;

               // Force a repaint.
               if( m_MonitorStatus != null )
               {
                  DisplayMonitorStatus();
               }
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

      /// <summary>
      /// Handles manage standards click.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnManageStandardClicked( object sender, EventArgs e )
      {
         try
         {
            if( Client.SyncClient.IsValid.Current?.IsEnabled == true )
            {
               // Captured before any dialog opens; the remove and edit paths both act on this
               // object.
               ReadinessStandard currentStandard = this.ReadinessStandard;
               using( PopupDialogForm popupForm = new PopupDialogForm() )
               {
                  // Allow the user to edit the standard.
                  EditEmissionsStandardSelector editStandardSelector = new EditEmissionsStandardSelector();
                  editStandardSelector.SelectedStandard = currentStandard;
                  popupForm.SetUserControl( editStandardSelector );
                  // Cancel in the first dialog ends the flow with nothing changed.
                  if( popupForm.ShowDialog( this ) == DialogResult.Cancel )
                  {
                     return;
                  }

                  // Remove the existing standard.
                  EmissionsConstantsEditorSelectorOption option = editStandardSelector.SelectedOption;
                  if( option == EmissionsConstantsEditorSelectorOption.RemoveExisting )
                  {
                     // Removal is written to the custom file at once and the standard list is
                     // reloaded, so the combo rebuilds from the new set.
                     WelmeBex.OBD2.EmissionsReadiness.RemoveCustomReadinessStandard( currentStandard );
                     WelmeBex.OBD2.EmissionsReadiness.SaveCustomReadinessStandards( this.CustomReadinessFilePath );

                     WelmeBex.OBD2.EmissionsReadiness.ReloadReadinessStandards();

                     // Refresh the standard selector.
                     PopulateStandards();

                     // Returns without opening the editor; PopulateStandards has by then picked
                     // the saved standard or the first one.
                     return;
                  }

                  // Display the emissions standard control.
                  EmissionsStandardConfiguration emissionsStandardConfiguration = new EmissionsStandardConfiguration();
                  // Editing passes the current standard to the editor; any other option starts
                  // from a new standard with placeholder name and description texts.
                  if( option == EmissionsConstantsEditorSelectorOption.EditExisting )
                  {
                     // Populate with current setting.
                     emissionsStandardConfiguration.ReadinessStandard = currentStandard;
                  }
                  else
                  {
                     // Create with just the name until we know what the user has typed.
                     emissionsStandardConfiguration.ReadinessStandard = new ReadinessStandard( "PendingName", String.Empty, "PendingDescription", false, false, false, false, false, false, 2 );
                  }


                  using( PopupDialogForm popupForm2 = new PopupDialogForm() )
                  {
                     popupForm2.SetUserControl( emissionsStandardConfiguration );

                     // Only OK stores the result; closing this second dialog any other way leaves
                     // the standards and the file as they were.
                     if( popupForm2.ShowDialog( this ) == DialogResult.OK )
                     {
                        // Replace the existing standard with the current standard.
                        WelmeBex.OBD2.EmissionsReadiness.AddCustomReadinessStandard( emissionsStandardConfiguration.ReadinessStandard );
                        // Saved right after adding so the custom file always matches the in-memory
                        // set.
                        WelmeBex.OBD2.EmissionsReadiness.SaveCustomReadinessStandards( this.CustomReadinessFilePath );

                        // Refresh the standard selector.
                        PopulateStandards();
                     }
                  }
               }
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

      /// <summary>
      /// Handle more detail click
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMoreDetailClicked( object sender, EventArgs e )
      {
         try
         {
            List<string> notReadyReason = this.NotReadyReason;

            // Nothing happens when there are no reasons: before any display, after a clear, or
            // when the vehicle is ready with an empty list.
            if( notReadyReason != null && notReadyReason.Count > 0 )
            {
               this.DisplayReasons( notReadyReason );
            }
         }
         catch( Exception ex )
         {
            DisplayError( ex );
         }
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( EmissionsReadiness ) );
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
         this.statusPanel = new System.Windows.Forms.TableLayoutPanel();
         this.monitorStatusView = new System.Windows.Forms.DataGridView();
         this.Test = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Available = new System.Windows.Forms.DataGridViewImageColumn();
         this.Complete = new System.Windows.Forms.DataGridViewImageColumn();
         this.monitorStatusBindingSource = new System.Windows.Forms.BindingSource( this.components );
         this.statusHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
         this.milText = new System.Windows.Forms.Label();
         this.milValue = new System.Windows.Forms.Label();
         this.reasonPanel = new System.Windows.Forms.Panel();
         this.moreInfoButton = new System.Windows.Forms.Button();
         this.resultImage = new System.Windows.Forms.PictureBox();
         this.resultsText = new System.Windows.Forms.Label();
         this.toolStrip = new System.Windows.Forms.ToolStrip();
         this.saveButton = new System.Windows.Forms.ToolStripButton();
         this.openButton = new System.Windows.Forms.ToolStripButton();
         this.exportButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
         this.refreshButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
         this.clearTCsButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.readinessLevelLabel = new System.Windows.Forms.ToolStripLabel();
         this.readinessStandardCombo = new System.Windows.Forms.ToolStripComboBox();
         this.settingsButton = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager( this.components );
         this.toolStripContainer.ContentPanel.SuspendLayout();
         this.toolStripContainer.TopToolStripPanel.SuspendLayout();
         this.toolStripContainer.SuspendLayout();
         this.statusPanel.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.monitorStatusView ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize)( this.monitorStatusBindingSource ) ).BeginInit();
         this.statusHeaderPanel.SuspendLayout();
         this.reasonPanel.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.resultImage ) ).BeginInit();
         this.toolStrip.SuspendLayout();
         this.SuspendLayout();
         // 
         // toolStripContainer
         // 
         // 
         // toolStripContainer.ContentPanel
         // 
         this.toolStripContainer.ContentPanel.Controls.Add( this.statusPanel );
         resources.ApplyResources( this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel" );
         resources.ApplyResources( this.toolStripContainer, "toolStripContainer" );
         this.toolStripContainer.Name = "toolStripContainer";
         // 
         // toolStripContainer.TopToolStripPanel
         // 
         this.toolStripContainer.TopToolStripPanel.Controls.Add( this.toolStrip );
         // 
         // statusPanel
         // 
         resources.ApplyResources( this.statusPanel, "statusPanel" );
         this.statusPanel.Controls.Add( this.monitorStatusView, 0, 0 );
         this.statusPanel.Controls.Add( this.statusHeaderPanel, 0, 1 );
         this.statusPanel.Name = "statusPanel";
         // 
         // monitorStatusView
         // 
         this.monitorStatusView.AllowUserToAddRows = false;
         this.monitorStatusView.AllowUserToDeleteRows = false;
         this.monitorStatusView.AutoGenerateColumns = false;
         this.monitorStatusView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
         this.monitorStatusView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle1.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.monitorStatusView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         resources.ApplyResources( this.monitorStatusView, "monitorStatusView" );
         this.monitorStatusView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Test,
            this.Number,
            this.Available,
            this.Complete} );
         this.monitorStatusView.DataSource = this.monitorStatusBindingSource;
         this.monitorStatusView.Name = "monitorStatusView";
         this.monitorStatusView.RowHeadersVisible = false;
         this.monitorStatusView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
         this.monitorStatusView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
         this.monitorStatusView.RowTemplate.Height = 25;
         // 
         // Test
         // 
         this.Test.DataPropertyName = "Name";
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.Test.DefaultCellStyle = dataGridViewCellStyle2;
         this.Test.FillWeight = 200F;
         resources.ApplyResources( this.Test, "Test" );
         this.Test.Name = "Test";
         this.Test.ReadOnly = true;
         // 
         // Number
         // 
         this.Number.DataPropertyName = "Number";
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.Number.DefaultCellStyle = dataGridViewCellStyle3;
         this.Number.FillWeight = 80F;
         resources.ApplyResources( this.Number, "Number" );
         this.Number.Name = "Number";
         this.Number.ReadOnly = true;
         // 
         // Available
         // 
         this.Available.DataPropertyName = "Available";
         this.Available.FillWeight = 80F;
         resources.ApplyResources( this.Available, "Available" );
         this.Available.Name = "Available";
         this.Available.ReadOnly = true;
         this.Available.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         // 
         // Complete
         // 
         this.Complete.DataPropertyName = "Complete";
         this.Complete.FillWeight = 80F;
         resources.ApplyResources( this.Complete, "Complete" );
         this.Complete.Name = "Complete";
         this.Complete.ReadOnly = true;
         this.Complete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
         // 
         // monitorStatusBindingSource
         // 
         this.monitorStatusBindingSource.DataSource = typeof( TestStatusUI );
         // 
         // statusHeaderPanel
         // 
         resources.ApplyResources( this.statusHeaderPanel, "statusHeaderPanel" );
         this.statusHeaderPanel.Controls.Add( this.milText, 0, 0 );
         this.statusHeaderPanel.Controls.Add( this.milValue, 1, 0 );
         this.statusHeaderPanel.Controls.Add( this.reasonPanel, 0, 1 );
         this.statusHeaderPanel.Name = "statusHeaderPanel";
         // 
         // milText
         // 
         resources.ApplyResources( this.milText, "milText" );
         this.milText.Name = "milText";
         // 
         // milValue
         // 
         resources.ApplyResources( this.milValue, "milValue" );
         this.milValue.Name = "milValue";
         // 
         // reasonPanel
         // 
         this.statusHeaderPanel.SetColumnSpan( this.reasonPanel, 2 );
         this.reasonPanel.Controls.Add( this.moreInfoButton );
         this.reasonPanel.Controls.Add( this.resultImage );
         this.reasonPanel.Controls.Add( this.resultsText );
         resources.ApplyResources( this.reasonPanel, "reasonPanel" );
         this.reasonPanel.Name = "reasonPanel";
         // 
         // moreInfoButton
         // 
         resources.ApplyResources( this.moreInfoButton, "moreInfoButton" );
         this.moreInfoButton.FlatAppearance.BorderSize = 0;
         this.moreInfoButton.Image = Resources.Help24x24;
         this.moreInfoButton.Name = "moreInfoButton";
         this.moreInfoButton.UseVisualStyleBackColor = true;
         this.moreInfoButton.Click += new System.EventHandler( this.OnMoreDetailClicked );
         // 
         // resultImage
         // 
         resources.ApplyResources( this.resultImage, "resultImage" );
         this.resultImage.Name = "resultImage";
         this.resultImage.TabStop = false;
         // 
         // resultsText
         // 
         resources.ApplyResources( this.resultsText, "resultsText" );
         this.resultsText.Name = "resultsText";
         // 
         // toolStrip
         // 
         resources.ApplyResources( this.toolStrip, "toolStrip" );
         this.toolStrip.ImageScalingSize = new System.Drawing.Size( 32, 32 );
         this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.saveButton,
            this.openButton,
            this.exportButton,
            this.toolStripSeparator4,
            this.refreshButton,
            this.toolStripSeparator3,
            this.clearTCsButton,
            this.toolStripSeparator2,
            this.readinessLevelLabel,
            this.readinessStandardCombo,
            this.settingsButton,
            this.toolStripSeparator1} );
         this.toolStrip.Name = "toolStrip";
         this.toolStrip.Stretch = true;
         // 
         // saveButton
         // 
         resources.ApplyResources( this.saveButton, "saveButton" );
         this.saveButton.Image = Resources.Save32x32;
         this.saveButton.Name = "saveButton";
         this.saveButton.Click += new System.EventHandler( this.OnSaveClicked );
         // 
         // openButton
         // 
         this.openButton.Image = Resources.Open32x32;
         resources.ApplyResources( this.openButton, "openButton" );
         this.openButton.Name = "openButton";
         this.openButton.Click += new System.EventHandler( this.OnOpenClicked );
         // 
         // exportButton
         // 
         resources.ApplyResources( this.exportButton, "exportButton" );
         this.exportButton.Image = Resources.Export32x32;
         this.exportButton.Name = "exportButton";
         this.exportButton.Click += new System.EventHandler( this.OnExportClicked );
         // 
         // toolStripSeparator4
         // 
         this.toolStripSeparator4.Name = "toolStripSeparator4";
         resources.ApplyResources( this.toolStripSeparator4, "toolStripSeparator4" );
         // 
         // refreshButton
         // 
         this.refreshButton.Image = Resources.Refresh32x32;
         resources.ApplyResources( this.refreshButton, "refreshButton" );
         this.refreshButton.Name = "refreshButton";
         this.refreshButton.Click += new System.EventHandler( this.OnRefreshClicked );
         // 
         // toolStripSeparator3
         // 
         this.toolStripSeparator3.Name = "toolStripSeparator3";
         resources.ApplyResources( this.toolStripSeparator3, "toolStripSeparator3" );
         // 
         // clearTCsButton
         // 
         this.clearTCsButton.Image = Resources.ClearTroubleCodes32x32;
         resources.ApplyResources( this.clearTCsButton, "clearTCsButton" );
         this.clearTCsButton.Name = "clearTCsButton";
         this.clearTCsButton.Click += new System.EventHandler( this.OnClearTCsClicked );
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         resources.ApplyResources( this.toolStripSeparator2, "toolStripSeparator2" );
         // 
         // readinessLevelLabel
         // 
         this.readinessLevelLabel.Name = "readinessLevelLabel";
         resources.ApplyResources( this.readinessLevelLabel, "readinessLevelLabel" );
         // 
         // readinessStandardCombo
         // 
         this.readinessStandardCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.readinessStandardCombo.Name = "readinessStandardCombo";
         resources.ApplyResources( this.readinessStandardCombo, "readinessStandardCombo" );
         this.readinessStandardCombo.SelectedIndexChanged += new System.EventHandler( this.OnStandardChanged );
         // 
         // settingsButton
         // 
         this.settingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.settingsButton.Image = Resources.Edit16x16;
         resources.ApplyResources( this.settingsButton, "settingsButton" );
         this.settingsButton.Name = "settingsButton";
         this.settingsButton.Click += new System.EventHandler( this.OnManageStandardClicked );
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         resources.ApplyResources( this.toolStripSeparator1, "toolStripSeparator1" );
         // 
         // ultraToolTipManager1
         // 
         this.ultraToolTipManager1.ContainingControl = this;
         // 
         // EmissionsReadiness
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.toolStripContainer );
         this.Name = "EmissionsReadiness";
         this.toolStripContainer.ContentPanel.ResumeLayout( false );
         this.toolStripContainer.TopToolStripPanel.ResumeLayout( false );
         this.toolStripContainer.TopToolStripPanel.PerformLayout();
         this.toolStripContainer.ResumeLayout( false );
         this.toolStripContainer.PerformLayout();
         this.statusPanel.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)( this.monitorStatusView ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize)( this.monitorStatusBindingSource ) ).EndInit();
         this.statusHeaderPanel.ResumeLayout( false );
         this.statusHeaderPanel.PerformLayout();
         this.reasonPanel.ResumeLayout( false );
         this.reasonPanel.PerformLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.resultImage ) ).EndInit();
         this.toolStrip.ResumeLayout( false );
         this.toolStrip.PerformLayout();
         this.ResumeLayout( false );
      }

      #endregion

   }

   #endregion
}
