/*
 * Reads emissions, trouble-code, freeze-frame, test and PID data from the connected scan tool,
 * bundles them into a DiagnosticReport, renders it to one HTML file in the temp folder and shows
 * that file in an embedded web browser. A read starts when the page becomes active, when the tool
 * connects while the page is active, or from the re-read button. The path is DisplayDiagnostic,
 * then an optional engine-running warning, then ReadReport, then DisplayResults, which sets Report
 * (refreshing the toolbar) and renders the HTML. Reports are saved as XML to a file or to the
 * vehicle database and come back through LoadReport. Initialize must be called before anything
 * else, because almost every member goes through mContext.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Controls;
using WelmeBex.Interfaces.OBD2;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Html;
using WelmeBex.Utilities.OBD2;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Applications.Diagnostics
{
	/// <summary>
	/// Toolbar-plus-browser control. The two flags mReportDataRead and mReportDataValid, together
	/// with Report, decide which toolbar buttons are enabled and whether a read starts.
	/// </summary>
	public class DiagnosticReportViewer : UserControl
	{
        #region Fields

		private const string DRTVersion1_00 = "1.00";
		private const string DiagnosticFileExtension = "drt";
        /// <summary>
        /// Built once from a resource format string and the extension, and shared by the save and
        /// open dialogs so both show the same file type.
        /// </summary>
        private static readonly string diagnosticFileFilter = String.Format(ApplicationStrings.DiagnosticReportFileFilter, DiagnosticFileExtension);

		private IContext mContext;
		/// <summary>
		/// True only after ReadReport has finished every step without throwing. It is cleared on
		/// disconnect, and PageActive checks it so that returning to the page does not repeat a
		/// successful read.
		/// </summary>
		private bool mReportDataRead;
		/// <summary>
		/// True only for reports read live from the car, because DisplayResults receives true from
		/// ReadReport and false from file or database loads. UpdateStatus requires it before
		/// enabling store-to-database.
		/// </summary>
		private bool mReportDataValid;
        /// <summary>
        /// Running while ReadReport is collecting data and stopped in its finally block; its
        /// frames show on the status label.
        /// </summary>
        private App.Options.AnimationTimer mReadReport;
		/// <summary>
		/// Last value given to PageActive. ProcessConnectionStatusChanged reads it so that a
		/// connect event only starts a read while the page is shown.
		/// </summary>
		private bool mPageActive;
        /// <summary>
        /// Static, so every viewer shares the same temp HTML file. Each DisplayReport overwrites
        /// it, and Export copies whatever was written last.
        /// </summary>
        private static string mHTMLFileName = null;
        private WelmeBex.Utilities.OBD2.DiagnosticReport mReport;
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip _headerToolStrip;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton reReadToolStripButton;
        private System.Windows.Forms.WebBrowser _webBrowser;
        private System.Windows.Forms.ToolStripSeparator saveToolStripSeparator;
        private System.Windows.Forms.ToolStripLabel statusToolStripLabel;
        private System.Windows.Forms.ToolStripButton loadToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripSeparator printToolStripSeparator;
        private System.Windows.Forms.ToolStripButton printPreviewToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton storeToDBToolStripButton;
        private System.Windows.Forms.ToolStripSeparator vehicleDatabaseToolStripSeparator;
        private System.Windows.Forms.ToolStripButton loadFromDatabaseToolStripButton;
        private System.Windows.Forms.ToolStripSeparator removeFromDBToolStripSeparator;


        #endregion Fields

        #region Constructors

        /// <summary>
        /// Button texts are set after InitializeComponent because the buttons must exist first.
        /// mContext is still null at this point, so Initialize has to follow before any handler or
        /// property that uses it runs.
        /// </summary>
        public DiagnosticReportViewer()
		{
			InitializeComponent();

            // Initialize statuses
            UpdateUIStrings();

            // Initialize background work threads
            mReadReport = App.Options.AnimationTimer.Create(new App.Options.ImageHandler(this.DisplayStatusImage));
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Resolved lazily and then cached. On first use the temp folder path is combined with the
        /// resource file name, and that same path is returned afterwards.
        /// </summary>
        private static string HTMLFileName
        {
            get
            {
                if (String.IsNullOrEmpty(mHTMLFileName))
                {
                    mHTMLFileName = Path.Combine(Path.GetTempPath(), ApplicationStrings.HtmlFileName);
                }
                return mHTMLFileName;
            }
        }
        /// <summary>
        /// Setting the report also refreshes the toolbar through ThreadHelper.SyncExecute. Save,
        /// export, print and print preview all follow whether the new value is null, and the setter
        /// does not change the re-read button.
        /// </summary>
        private WelmeBex.Utilities.OBD2.DiagnosticReport Report
        {
            get { return mReport; }
            set
            {
                mReport = value;
                ThreadHelper.SyncExecute(this, delegate()
                {
                    // Explicitly set these buttons since we
                    // want to show invalid result even if there is none
                    saveToolStripButton.Enabled = mReport != null;
                    exportToolStripButton.Enabled = saveToolStripButton.Enabled;
                    printToolStripButton.Enabled = saveToolStripButton.Enabled;
                    printPreviewToolStripButton.Enabled = saveToolStripButton.Enabled;

                    // UpdateStatus reads mReportDataValid, which is why DisplayResults assigns
                    // that flag before it assigns Report.
                    UpdateStatus();
                });
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Replaces the designer texts of the print, print preview and export buttons with the
        /// strings from the general strings.
        /// </summary>
        private void UpdateUIStrings()
        {
            this.printToolStripButton.Text = WelmeBex.Resources.General.Strings.PrintText;
            this.printPreviewToolStripButton.Text = WelmeBex.Resources.General.Strings.PrintPreviewText;
            this.exportToolStripButton.Text = WelmeBex.Resources.General.Strings.ExportText;
        }
        /// <summary>
        /// Folder path for file dialog
        /// </summary>
        private string FolderPath
        {
            get
            {
                return mContext.MyDocumentsPath;
            }
        }

        /// <summary>
        /// Wires the control to the application context: it subscribes to connection and
        /// active-vehicle changes and sets the initial state of the re-read button.
        /// </summary>
        public void Initialize(IContext context)
		{
            // Creates the window handle before the subscriptions below. Those handlers and the
            // background reads pass this control to ThreadHelper.SyncExecute, which in WinForms
            // needs the handle to exist.
            CreateHandle();
            mContext = context;
            mContext.ScanTool.ConnectionStatusChanged += this.ProcessConnectionStatusChanged;
            // Subscribe to active vehicle changes
            mContext.VehicleManagement.ActiveVehicleChanged += ProcessSelectedVehicleChanged;
            // Initialize some stuff
            reReadToolStripButton.Enabled = mContext.ScanTool.Connected;
        }
        /// <summary>
        /// Gates the read behind a warning. When the preference is set and the engine is running,
        /// the warning is shown modally inside a SyncExecute block, and ReadReport starts on
        /// another thread only if the answer is Yes. Any other answer reads nothing and leaves the
        /// current report shown. Otherwise ReadReport runs directly on the calling thread, which is
        /// a background thread when called from ProcessReRead or PageActive.
        /// </summary>
        private void DisplayDiagnostic()
        {
            // Check warning message first
            if (mContext.Preferences.General.ShowWarningOnDiagnosticReportPage && mContext.ScanTool.IsEngineRunning())
            {
                ThreadHelper.SyncExecute(this, delegate()
                {
                    try
                    {
                        using (PopupDialogForm dialog = new PopupDialogForm(false))
                        {
                            DisclaimerDisplay warningDisplay = new DisclaimerDisplay();
                            warningDisplay.WarningMessage = WelmeBex.OBD2.Applications.Properties.Resources.FunctionsAffectingVehicleOperationWarning;
                            warningDisplay.ShowDisplayNextTimeCheckBox = true;
                            dialog.SetUserControl(warningDisplay);
                            if (dialog.ShowDialog(this) == DialogResult.Yes)
                            {
                                // The "show next time" checkbox is saved only when the user
                                // agrees. Cancelling keeps the warning on.
                                mContext.Preferences.General.ShowWarningOnDiagnosticReportPage = warningDisplay.DisplayNextTime;
                                // The slow read is started separately rather than run inside this
                                // delegate, so the delegate that showed the dialog can return.
                                ThreadHelper.AsyncExecute(delegate()
                                {
                                    try
                                    {
                                        ReadReport();
                                    }
                                    catch (Exception exception)
                                    {
                                        DisplayException(exception);
                                    }
                                });
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        DisplayException(exception);
                    }
                });
            }
            else
            {
                ReadReport();
            }
        }
        /// <summary>
        /// Runs on a non-UI thread. Each call to the scan tool is preceded by a status text such as
        /// "Reading &lt;section&gt;...". The finally block always passes the outcome to
        /// DisplayResults, even when reading fails. On failure, reportRead is still null, so the
        /// shown report is cleared and the save and print buttons are disabled, while the original
        /// exception still propagates to the caller.
        /// </summary>
        private void ReadReport()
        {
            WelmeBex.Utilities.OBD2.DiagnosticReport reportRead = null;
            try
            {
                // Puts the toolbar into reading mode before touching the scan tool. Re-read, save
                // and export are disabled until the finally block or the Report setter turns them
                // back on.
                ThreadHelper.SyncExecute(this, delegate()
                {
                    try
                    {
                        this.SetStatus(WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText);
                        this.DisplayStatusImage(null);
                        reReadToolStripButton.Enabled = false;
                        saveToolStripButton.Enabled = false;
                        exportToolStripButton.Enabled = false;
                        mReadReport.Running = true;
                    }
                    catch (Exception exception)
                    {
                        DisplayException(exception);
                    }
                });
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, WelmeBex.Resources.General.Strings.MonitorStatusReportText));
                MonitorStatusInfo monitorStatusInfo = mContext.ScanTool.ReadMonitorStatus();
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, WelmeBex.Resources.General.Strings.TroubleCodeReportText));
                TroubleCodes troubleCodes = mContext.ScanTool.ReadTroubleCodes();
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, Properties.Resources.FreezeFrameReportText));
                FreezeFrame freezeFrame = mContext.ScanTool.ReadFreezeFrame();
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, Properties.Resources.Service05OxygenSensorsText));
                // Service 05 data is optional. Any exception from this read is swallowed, and the
                // report is built with null for it, while failures in the other sections abort the
                // whole read.
                Service05Results service05Results = null;
                try
                {
                    service05Results = mContext.ScanTool.ReadService05Results();
                }
                catch
                {
                }
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, Properties.Resources.Service06OnBoardMonitoringText));
                Service06Results service06Results = mContext.ScanTool.ReadService06Results();
                SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, Properties.Resources.Service09VehicleInformation));
                Service09Results service09Results = mContext.ScanTool.ReadService09Results();
                // Read other pids that are not read explicitly above
                // Start with a result collection so we can initialize diagnostic report with it
                PIDResultCollection pidResults = new PIDResultCollection();
                // Keep track of the sae ids that are standard pids before we skip ones that have already been processed above
                List<int> saeIdsProcessed = new List<int>(); 
                // Iterate through all the pids that are supported and read them
                foreach (PID pid in mContext.ScanTool.GetSupportedPIDs())
                {
                    // Non-SAE PIDs skip this filter and are always read.
                    if (pid is SAEPID)
                    {
                        // Since we have already explicitly read this pid above, skip it here
                        if (saeIdsProcessed.Contains(pid.Number) || ScanTool.IsSupportedParameterPID(pid)
                            || ReferenceEquals(pid, PID.SAE.FreezeFrameDTC) // We already have this data
                            || ReferenceEquals(pid, PID.SAE.MonitorStatus) // We already have this data
                            || ReferenceEquals(pid, PID.SAE.MonitorStatusThisDriveCycle)) // We already have this data
                        {
                            continue;
                        }
                        // Mark the sae id as processed so no other pids with the same id are processed
                        saeIdsProcessed.Add(pid.Number);
                    }
                    // Read the pid data
                    try
                    {
                        SetStatus(String.Format("{0} {1}...", WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText, pid.GetDescription()));
                        pidResults.Add(mContext.ScanTool.ReadPID(pid));
                    }
                    catch
                    {
                        // A single unreadable PID is dropped while the tool is still connected.
                        // After a disconnect the exception is rethrown, which ends the loop and
                        // leaves reportRead null.
                        if (!mContext.ScanTool.Connected)
                        {
                            throw;
                        }
                    }
                }
                // Initialize the report
                reportRead = new WelmeBex.Utilities.OBD2.DiagnosticReport(mContext.ScanTool.GetFingerPrint().Value, monitorStatusInfo, troubleCodes, freezeFrame, service05Results, service06Results, service09Results, pidResults);
                // Flag data as read
                mReportDataRead = true;
            }
            finally
            {
                // The inner finally restores the toolbar and hides the status even if rendering
                // throws. The outer catch sends any such error to the status display instead of
                // letting it escape the UI delegate.
                ThreadHelper.SyncExecute(this, delegate()
                {
                    try
                    {
                        try
                        {
                            DisplayResults(reportRead, true);
                        }
                        finally
                        {
                            mReadReport.Running = false;
                            SetStatus(null);
                            reReadToolStripButton.Enabled = true;
                        }
                    }
                    catch (Exception exception)
                    {
                        DisplayException(exception);
                    }
                });
            }
        }
        /// <summary>
        /// Single entry point for showing any report. The flag is set first because the Report
        /// setter calls UpdateStatus, which reads it. Live reads pass true, and file or database
        /// loads pass false.
        /// </summary>
        private void DisplayResults(WelmeBex.Utilities.OBD2.DiagnosticReport report, bool storeDataInVehicleDatabase)
        {
            mReportDataValid = storeDataInVehicleDatabase;
            Report = report;
            DisplayReport(report);
        }
        /// <summary>
        /// Uses the first readiness standard matching the configured preference, or null when none
        /// match, then writes the generated page to the shared temp file and navigates the browser
        /// to it. Export copies this same file, so it always reflects the last rendered report.
        /// </summary>
        private void DisplayReport(WelmeBex.Utilities.OBD2.DiagnosticReport report)
        {
            // Get readiness standard to use for display purpose
            ReadinessStandard readinessStandard = null;
            ReadinessStandard[] standards = Array.FindAll(WelmeBex.OBD2.EmissionsReadiness.ReadinessStandards,
                standard => standard.Name == mContext.Preferences.Configuration.ReadinessStandard);
            if (standards != null && standards.Length > 0)
            {
                readinessStandard = standards[0];
            }
            // Generate report
            HTMLPage htmlPage = HTMLGenerator.Generate(report, App.Options.MainForm.AppTitle, this.CompanyName, readinessStandard);
            string htmlFileName = HTMLFileName;
            // The writer is closed before Navigate so the browser reads a complete file.
            // StreamWriter(path) replaces any earlier content.
            using (StreamWriter streamWriter = new StreamWriter(htmlFileName))
            {
                streamWriter.Write(htmlPage.ToHTML());
            }
            _webBrowser.ScriptErrorsSuppressed = true;
            _webBrowser.Navigate(htmlFileName);
        }
        /// <summary>
        /// Every error in this control ends up here and is shown through the context's status
        /// display, not thrown to the caller.
        /// </summary>
        private void DisplayException(Exception e)
        {
            this.mContext.StatusDisplay.DisplayError(e);
        }
        /// <summary>
        /// Does nothing and creates no file when no report is shown. FileMode.Create overwrites an
        /// existing file of the same name.
        /// </summary>
        private void SaveReport(string fileName)
        {
            WelmeBex.Utilities.OBD2.DiagnosticReport report = Report;
            if (report != null)
            {
                using (Stream stream = new FileStream(fileName, FileMode.Create))
                {
                    SaveReport(stream, report);
                    stream.Close();
                }
            }
        }
        /// <summary>
        /// Copies the rendered temp HTML to the chosen path, overwriting it. File.Copy throws if no
        /// report has been rendered yet, and ProcessExport catches that.
        /// </summary>
        private void SaveHtml(string fileName)
        {
            File.Copy(HTMLFileName, fileName, true);
        }
        /// <summary>
        /// Writes an indented UTF-8 XML document: a root element carrying the culture name and
        /// format version, with the report's content inside. The writer is flushed but not closed,
        /// which leaves the stream open for the caller. SaveReport(string) closes its file, and
        /// StoreToDatabase hands its memory stream on afterwards.
        /// </summary>
        private void SaveReport(Stream stream, WelmeBex.Utilities.OBD2.DiagnosticReport report)
        {
            XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2;
            writer.Namespaces = false;
            // Write the dtd header stuff
            writer.WriteStartDocument();
            // Values are formatted with the invariant culture, and its name is recorded on the
            // root. LoadReport parses with the culture named there, so files read back the same on
            // any machine locale.
            CultureInfo ci = CultureInfo.InvariantCulture;
            // Write the root element
            writer.WriteStartElement(ApplicationStrings.DiagnosticReportRootElement);
            // Writer the file attributes
            writer.WriteAttributeString(ApplicationStrings.CultureNameAttribute, ci.Name);
            writer.WriteAttributeString(ApplicationStrings.VersionAttribute, DRTVersion1_00);
            // Write the object
            report.ToXml(writer, ci);
            // End the root element
            writer.WriteEndElement();
            writer.Flush();
        }
        /// <summary>
        /// Opens the file read-only and closes it once parsing is done. The result is null if the
        /// document has no root element.
        /// </summary>
        private WelmeBex.Utilities.OBD2.DiagnosticReport LoadReport(string fileName)
        {
            // Declare and initialize object
            WelmeBex.Utilities.OBD2.DiagnosticReport report = null;

            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                report = LoadReport(stream);
            }
            return report;
        }
        /// <summary>
        /// Reads the XML written by SaveReport(Stream), whether it came from a file or from the
        /// vehicle database. If the root element is missing it returns null, and DisplayResults
        /// then clears the view.
        /// </summary>
        private WelmeBex.Utilities.OBD2.DiagnosticReport LoadReport(Stream stream)
        {
            // Declare and initialize the object
            WelmeBex.Utilities.OBD2.DiagnosticReport report = null;

            // Load the file into an xml document object
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, nothing the document references externally is fetched while
            // loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(stream);

            // Retrieve the Diagnostic Report from the xml document
            XmlNode rootNode = WelmeBex.Utilities.XmlHelper.GetNodeByName(ApplicationStrings.DiagnosticReportRootElement, xmlDocument.ChildNodes);
            if (rootNode != null)
            {
                // A root element without the culture attribute throws here, and the caller's catch
                // reports it.
                CultureInfo culture = CultureInfo.GetCultureInfo(rootNode.Attributes[ApplicationStrings.CultureNameAttribute].Value);
                report = WelmeBex.Utilities.OBD2.DiagnosticReport.FromXml(rootNode, culture);
                // Set the units for the freeze frame
                report.FreezeFrame.SetUnits(mContext.ScanTool.UnitSystem);
            }
            return report;
        }
        /// <summary>
        /// Can be called from any thread because it runs through ThreadHelper.SyncExecute. Null or
        /// empty text hides the label and clears its image. Any other text shows the label and sets
        /// the same text as its tooltip.
        /// </summary>
        private void SetStatus(string statusMessage)
        {
            ThreadHelper.SyncExecute(this, delegate()
            {
                try
                {
                    if (String.IsNullOrEmpty(statusMessage))
                    {
                        this.statusToolStripLabel.Visible = false;
                        this.DisplayStatusImage(null);
                    }
                    else
                    {
                        // Show the status info in the toolbar status
                        this.statusToolStripLabel.Visible = true;
                        this.statusToolStripLabel.Text = statusMessage;
                        this.statusToolStripLabel.ToolTipText = statusMessage;
                    }
                }
                catch (Exception exception)
                {
                    DisplayException(exception);
                }
            });
        }
        /// <summary>
        /// Touches the control directly, so both callers invoke it from inside a SyncExecute block.
        /// </summary>
        private void DisplayStatusImage(Image statusImage)
        {
            this.statusToolStripLabel.Image = statusImage;
        }
        /// <summary>
        /// Looks up the vehicle by the report's fingerprint and returns false, writing nothing,
        /// when the database has no such vehicle. Otherwise it stores the same XML that a .drt file
        /// would hold, so LoadReport can read either source.
        /// </summary>
        private bool StoreToDatabase(WelmeBex.Utilities.OBD2.DiagnosticReport report, string notes)
        {
            bool stored = false;
            Vehicle vehicle = VehicleDatabase.Load(report.VehicleFingerPrint);
            if (vehicle != null)
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    SaveReport(memoryStream, report);
                    VehicleDatabase.StoreData(vehicle, VehicleDatabaseCategory.DiagnosticReport, notes, memoryStream);
                    stored = true;
                }
            }
            return stored;
        }
        /// <summary>
        /// Refreshes the database buttons. Store is enabled only when there is an active vehicle, a
        /// report, live-read data, and a fingerprint exactly equal to the active vehicle's VIN. A
        /// report opened from a file stays unstorable even when the VINs match. The &amp;&amp;
        /// chain checks ActiveVehicle for null before its VIN is read.
        /// </summary>
        private void UpdateStatus()
        {
            bool isConnected = mContext.VehicleManagement.ActiveVehicle != null;
            WelmeBex.Utilities.OBD2.DiagnosticReport report = Report;
            storeToDBToolStripButton.Enabled = isConnected && report != null && mReportDataValid && String.Equals(report.VehicleFingerPrint, mContext.VehicleManagement.ActiveVehicle.General.VIN);
            loadFromDatabaseToolStripButton.Enabled = isConnected;
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Handle re-read request.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Args.</param>
		private void ProcessReRead(object sender, EventArgs args)
		{
            try
            {
                mContext.StatusDisplay.ClearError();
                // Do this in the background since this operation could take a while
                ThreadHelper.AsyncExecute(new MethodInvoker(delegate()
                {
                    try
                    {
                        DisplayDiagnostic();
                    }
                    catch (Exception exception)
                    {
                        DisplayException(exception);
                    }
                }));
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
		}

		/// <summary>
		/// Handle connection status changed.
		/// </summary>
        /// <param name="sender">Sender.</param>
		/// <param name="e">Args.</param>
		private void ProcessConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
		{
			// Update buttons
            try
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate()
                {
                    reReadToolStripButton.Enabled = e.Connected;
                    loadToolStripButton.Enabled = !e.Connected;
                }));
                if (mContext.ScanTool.Connected)
                {
                    if (mPageActive)
                    {
                        DisplayDiagnostic();
                    }
                }
                else
                {
                    // Clearing the flag means the next page activation after a reconnect reads
                    // fresh data.
                    mReportDataRead = false;
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
		}
        /// <summary>
        /// Process save.
        ///
        /// Show save file dialog box
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Args.</param>
        private void ProcessSave(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                try
                {
                    saveFileDialog.InitialDirectory = FolderPath;
                    saveFileDialog.FileName = ApplicationStrings.DefaultFileName;
                    saveFileDialog.DefaultExt = DiagnosticFileExtension;
                    saveFileDialog.Filter = diagnosticFileFilter;
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        SaveReport(saveFileDialog.FileName);
                    }
                }
                finally
                {
                    if (saveFileDialog != null)
                    {
                        saveFileDialog.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        /// <summary>
        /// Writes out the rendered HTML rather than the XML report. No initial directory is set, so
        /// the dialog opens where it chooses.
        /// </summary>
        private void ProcessExport(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                // Create the export dialog
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                try
                {
                    // Add the file options
                    saveFileDialog.FileName = ApplicationStrings.DefaultFileName;
                    saveFileDialog.Filter = ApplicationStrings.HtmlFileFilter;
                    // Show the export dialog
                    if (saveFileDialog.ShowDialog(this) == DialogResult.OK && !String.IsNullOrEmpty(saveFileDialog.FileName))
                    {
                        SaveHtml(saveFileDialog.FileName);
                    }
                }
                finally
                {
                    if (saveFileDialog != null)
                    {
                        saveFileDialog.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Loaded reports are shown with the live-data flag off, so they cannot be stored back to
        /// the database. mReportDataRead is unchanged.
        /// </summary>
        private void ProcessOpen(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                OpenFileDialog openFileDialog = new OpenFileDialog();
                try
                {
                    openFileDialog.InitialDirectory = FolderPath;
                    openFileDialog.FileName = ApplicationStrings.DefaultFileName;
                    openFileDialog.DefaultExt = DiagnosticFileExtension;
                    openFileDialog.Filter = diagnosticFileFilter;
                    if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        DisplayResults(LoadReport(openFileDialog.FileName), false);
                    }
                }
                finally
                {
                    if (openFileDialog != null)
                    {
                        openFileDialog.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// Prints whatever page the browser currently shows, which is the last rendered report.
        /// </summary>
        private void ProcessPrint(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                _webBrowser.ShowPrintDialog();
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }
        private void ProcessPrintPreview(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                _webBrowser.ShowPrintPreviewDialog();
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        /// <summary>
        /// Only reports whose fingerprint matches a vehicle in the database can be stored. A
        /// missing vehicle produces the failure message rather than an exception.
        /// </summary>
        private void ProcessStoreToDatabase(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                WelmeBex.Utilities.OBD2.DiagnosticReport report = this.Report;
                if (report != null)
                {
                    if (StoreToDatabase(report, String.Format(ApplicationStrings.DiagnosticReportNotesFormat, DiagnosticFileExtension)))
                    {
                        MessageBox.Show(this, WelmeBex.OBD2.Applications.Properties.Resources.StoreDataSuccessText, WelmeBex.OBD2.Applications.Properties.Resources.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, WelmeBex.OBD2.Applications.Properties.Resources.StoreDataFailedText, WelmeBex.OBD2.Applications.Properties.Resources.StoreDataCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }

        /// <summary>
        /// Lists the active vehicle's stored diagnostic reports, lets the user pick one, and
        /// displays it through the same XML loader used for files. Because it is shown with the
        /// live-data flag off, storing it again stays disabled.
        /// </summary>
        private void ProcessLoadFromDatabase(object sender, EventArgs e)
        {
            try
            {
                mContext.StatusDisplay.ClearError();
                Vehicle activeVehicle = mContext.VehicleManagement.ActiveVehicle;
                if (activeVehicle != null)
                {
                    // Get list of diagnostic report files
                    List<StoredVehicleDataItem> items = VehicleDatabase.ListData(activeVehicle, VehicleDatabaseCategory.DiagnosticReport);
                    // Show the user control
                    using (PopupDialogForm dialog = new PopupDialogForm())
                    {
                        StoredVehicleDataItemSelector reportListWindow = new StoredVehicleDataItemSelector();
                        reportListWindow.Initialize(mContext.StatusDisplay, activeVehicle, items, WelmeBex.OBD2.Applications.Properties.Resources.DiagnosticReport16x16);
                        dialog.SetUserControl(reportListWindow);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            StoredVehicleDataItem selectedItem = reportListWindow.SelectedItem;
                            if (selectedItem != null)
                            {
                                DisplayResults(LoadReport(VehicleDatabase.RetrieveData(selectedItem)), false);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayException(exception);
            }
        }
        /// <summary>
        /// A vehicle change can make the shown report match or stop matching the active VIN, so the
        /// database buttons are re-evaluated.
        /// </summary>
        private void ProcessSelectedVehicleChanged(object sender, EventArgs e)
        {
            // Execute on ui thread
            ThreadHelper.SyncExecute(this, new MethodInvoker(delegate()
            {
                try
                {
                    UpdateStatus();
                }
                catch (Exception exception)
                {
                    DisplayException(exception);
                }
            }));
        }
        /// <summary>
        /// Releases the designer components container and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Event Handlers

        #region Windows Ccontrol Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticReportViewer));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this._webBrowser = new System.Windows.Forms.WebBrowser();
            this._headerToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.storeToDBToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadFromDatabaseToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.vehicleDatabaseToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.removeFromDBToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reReadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this._headerToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this._webBrowser);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this._headerToolStrip);
            // 
            // _webBrowser
            // 
            resources.ApplyResources(this._webBrowser, "_webBrowser");
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            // 
            // _headerToolStrip
            // 
            resources.ApplyResources(this._headerToolStrip, "_headerToolStrip");
            this._headerToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this._headerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripButton,
            this.loadToolStripButton,
            this.exportToolStripButton,
            this.printToolStripSeparator,
            this.printPreviewToolStripButton,
            this.printToolStripButton,
            this.saveToolStripSeparator,
            this.storeToDBToolStripButton,
            this.loadFromDatabaseToolStripButton,
            this.vehicleDatabaseToolStripSeparator,
            this.reReadToolStripButton,
            this.removeFromDBToolStripSeparator,
            this.statusToolStripLabel});
            this._headerToolStrip.Name = "_headerToolStrip";
            this._headerToolStrip.Stretch = true;
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save32x32;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.ProcessSave);
            // 
            // loadToolStripButton
            // 
            this.loadToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open32x32;
            resources.ApplyResources(this.loadToolStripButton, "loadToolStripButton");
            this.loadToolStripButton.Name = "loadToolStripButton";
            this.loadToolStripButton.Click += new System.EventHandler(this.ProcessOpen);
            // 
            // exportToolStripButton
            // 
            resources.ApplyResources(this.exportToolStripButton, "exportToolStripButton");
            this.exportToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Export32x32;
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Click += new System.EventHandler(this.ProcessExport);
            // 
            // printToolStripSeparator
            // 
            this.printToolStripSeparator.Name = "printToolStripSeparator";
            resources.ApplyResources(this.printToolStripSeparator, "printToolStripSeparator");
            // 
            // printPreviewToolStripButton
            // 
            resources.ApplyResources(this.printPreviewToolStripButton, "printPreviewToolStripButton");
            this.printPreviewToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.PrintPreview32x32;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.ProcessPrintPreview);
            // 
            // printToolStripButton
            // 
            resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
            this.printToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Print32x32;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Click += new System.EventHandler(this.ProcessPrint);
            // 
            // saveToolStripSeparator
            // 
            this.saveToolStripSeparator.Name = "saveToolStripSeparator";
            resources.ApplyResources(this.saveToolStripSeparator, "saveToolStripSeparator");
            // 
            // storeToDBToolStripButton
            // 
            resources.ApplyResources(this.storeToDBToolStripButton, "storeToDBToolStripButton");
            this.storeToDBToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.StoreInDatabase32x32;
            this.storeToDBToolStripButton.Name = "storeToDBToolStripButton";
            this.storeToDBToolStripButton.Click += new System.EventHandler(this.ProcessStoreToDatabase);
            // 
            // loadFromDatabaseToolStripButton
            // 
            resources.ApplyResources(this.loadFromDatabaseToolStripButton, "loadFromDatabaseToolStripButton");
            this.loadFromDatabaseToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.LoadFromDatabase32x32;
            this.loadFromDatabaseToolStripButton.Name = "loadFromDatabaseToolStripButton";
            this.loadFromDatabaseToolStripButton.Click += new System.EventHandler(this.ProcessLoadFromDatabase);
            // 
            // vehicleDatabaseToolStripSeparator
            // 
            this.vehicleDatabaseToolStripSeparator.Name = "vehicleDatabaseToolStripSeparator";
            resources.ApplyResources(this.vehicleDatabaseToolStripSeparator, "vehicleDatabaseToolStripSeparator");
            // 
            // removeFromDBToolStripSeparator
            // 
            this.removeFromDBToolStripSeparator.Name = "removeFromDBToolStripSeparator";
            resources.ApplyResources(this.removeFromDBToolStripSeparator, "removeFromDBToolStripSeparator");
            // 
            // reReadToolStripButton
            // 
            resources.ApplyResources(this.reReadToolStripButton, "reReadToolStripButton");
            this.reReadToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Refresh32x32;
            this.reReadToolStripButton.Name = "reReadToolStripButton";
            this.reReadToolStripButton.Click += new System.EventHandler(this.ProcessReRead);
            // 
            // statusToolStripLabel
            // 
            resources.ApplyResources(this.statusToolStripLabel, "statusToolStripLabel");
            this.statusToolStripLabel.Name = "statusToolStripLabel";
            // 
            // DiagnosticReportViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "DiagnosticReportViewer";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this._headerToolStrip.ResumeLayout(false);
            this._headerToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Windows Control Code

        #region Page State

        /// <summary>
        /// Set-only. Nothing happens unless the value actually changes. Activation starts a
        /// background read only when the tool is connected and no complete read has succeeded yet,
        /// and deactivation just records the state.
        /// </summary>
        public bool PageActive
		{
		    set
			{
		        if (mPageActive != value)
				{
					mPageActive = value;
                    if (mContext.ScanTool.Connected && mPageActive && !mReportDataRead)
					{
                        // Do this in the background since this operation could take a while
                        ThreadHelper.AsyncExecute(new MethodInvoker(delegate()
                        {
                            try
                            {
                                DisplayDiagnostic();
                            }
                            catch (Exception exception)
                            {
                                DisplayException(exception);
                            }
                        }));
                    }
				}
            }
        }
        #endregion Page State
    }
}
