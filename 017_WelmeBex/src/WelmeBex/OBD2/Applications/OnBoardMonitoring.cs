/*
 * Shows on-board monitoring test results read from the scan tool in a list, and lets the user save
 * them as XML, load them back, or export them as an HTML report. A read starts when the page
 * becomes active while connected with no valid data, when the update button is clicked, or when a
 * connection comes up while the page is active. Every read path goes through UpdateDisplay, which
 * may first show a modal warning, and then through Application_WarningMessageCallback, which reads
 * the data and sets the RetrievedData property. That setter enables the save and export buttons
 * only when there are results. Initialize must be called before any of this, because it supplies
 * the context, scan tool and status display that the other methods use.
 */
namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.Common;
    using WelmeBex.OBD2;
    using System.Windows.Forms;
    using WelmeBex.Controls;
    using WelmeBex.Interfaces;
    using WelmeBex.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;
    using WelmeBex.Utilities;
    using WelmeBex.Utilities.Html;

    /// <summary>
    /// On-board monitoring information.
    /// </summary>
    public partial class OnBoardMonitoring : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Version of the OnBoardMonitoring saved file
        /// </summary>
        private const string SaveFileVersion = "1.00";

        /// <summary>
        /// Header element for the OnBoardMonitoring saved file
        /// </summary>
        private const string SaveFileHeaderElement = "s06";

        /// <summary>
        /// Default file name of the save, load and export dialogs.
        /// </summary>
        private const string FileNameS06 = SaveFileHeaderElement;

        private const string XmlFileExtension = "xml";

        private const string FilterAllXmlFile = "FilterAllXmlFile|*.{0}";

        private const string FilterHTMLFile = "FilterHTMLFile|*.*";

        /// <summary>
        /// The report's date line: the date caption, then the date.
        /// </summary>
        private const string DateTimeStringFormat = "{0} {1}";

        /// <summary>
        /// Filter used by the save and load dialogs.
        /// </summary>
        private static readonly string xmlFileFilter = string.Format(FilterAllXmlFile, XmlFileExtension);

        /// <summary>
        /// See comment in PageActive.
        /// </summary>
        private bool retrievedDataValid;

        /// <summary>
        /// Displays status and errors.
        /// </summary>
        private IErrorDisplay statusDisplay;

        /// <summary>
        /// See ScanTool.
        /// </summary>
        private ScanTool scanTool;

        /// <summary>
        /// See IContext.
        /// </summary>
        private IContext context; 
        
        /// <summary>
        /// Progress indicator shown while reading data.
        /// </summary>
        private App.Options.AnimationTimer progressAnimation;

        /// <summary>
        /// See comment in PageActive.
        /// </summary>
        private bool pageActive;

        /// <summary>
        /// See comment in RetrievedData.
        /// </summary>
        private Service06Results retrievedData;
        
        /// <summary>
        /// See Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton updateToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel titleToolStripLabel;
        private ThemedListView dtcListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// ClearDisplay sets this label's text and tooltip, and DisplayImage sets its image, so
        /// reading progress, status text and the error icon all share this one toolbar item.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel resultsLabel;
        private System.Windows.Forms.ToolStripButton loadToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OnBoardMonitoring()
        {
            this.InitializeComponent();
            // Hides the results label at start-up, so no status text or image shows until the
            // first read.
            this.ClearDisplay(null);
            // The animation is given DisplayImage, so any image it produces is shown on the
            // results label.
            this.progressAnimation = App.Options.AnimationTimer.Create(this.DisplayImage);
        }

        /// <summary>
        /// Gets the folder used for saved files.
        /// </summary>
        private string FolderPath
        {
            get
            {
                // The context is assigned only in Initialize, so reading this property earlier
                // throws a NullReferenceException.
                return this.context.MyDocumentsPath;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this page is visible.
        /// </summary>
        /// <value><c>true</c> when active; otherwise, <c>false</c>.</value>
        public bool PageActive
        {
            get
            {
                return this.pageActive;
            }

            set
            {
                // A read can start only when the value changes, so setting the same value twice
                // does not read twice.
                if (this.pageActive != value)
                {
                    this.pageActive = value;
                    // Reads only when the page is becoming visible, the tool is connected and no
                    // valid data is held; retrievedDataValid is cleared on disconnect. The scan
                    // tool comes from Initialize, so this must not be set to true before
                    // Initialize runs.
                    if (this.pageActive && this.scanTool.Connected && !this.retrievedDataValid)
                    {
                        // Goes through TryUpdateDisplay, so any exception from the read is passed
                        // to the status display.
                        ThreadHelper.AsyncExecute(new MethodInvoker(this.TryUpdateDisplay));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the list with one row per test result: the test, its value, minimum, maximum,
        /// units and pass or fail. Null results leave the list empty.
        /// </summary>
        private void ConvertData(Service06Results results)
        {
            this.dtcListView.BeginUpdate();
            try
            {
                this.dtcListView.Items.Clear();
                if (results != null)
                {
                    foreach (GlobalResultItem item in results)
                    {
                        this.dtcListView.Items.Add(new ListViewItem(new string[] { item.Name, item.TestValueString,
                            item.MinimumValueString, item.MaximumValueString, item.Units, item.TestStatus }));
                    }
                }
            }
            finally
            {
                this.dtcListView.EndUpdate();
            }
        }

        /// <summary>
        /// Gets or sets the retrieved data.
        /// </summary>
        /// <value>The retrieved data.</value>
        private Service06Results RetrievedData
        {
            get
            {
                return this.retrievedData;
            }

            set
            {
                // The field is stored before the delegate runs, so the delegate reads the new
                // value when it computes the button states.
                this.retrievedData = value;
                
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate
                {
                    try
                    {
                        // Both buttons are disabled for null or for a result set whose Count is 0,
                        // so saving and exporting only work on non-empty data.
                        this.saveToolStripButton.Enabled = this.retrievedData != null && this.retrievedData.Count > 0;
                        this.exportToolStripButton.Enabled = this.saveToolStripButton.Enabled;                   
                    }
                    catch (Exception exception)
                    {
                        this.DisplayError(exception);
                    }                      
                }));
            }
        }

        /// <summary>
        /// Sets the theme of all controls in the page.
        /// </summary>
        /// <param name="theme">ColorTheme</param>
        public void SetColorMode(ColorTheme theme)
        {
            Themer.RecurseControlColorTheme(this, theme);
        }

        /// <summary>
        /// Initialize page.
        /// </summary>
        /// <param name="context">Context</param>
        public void Initialize(IContext context)
        {
            // Creates the window handle now, before the connection event is hooked, because that
            // event handler passes work to ThreadHelper.SyncExecute with this control.
            this.CreateHandle();
            this.statusDisplay = context.StatusDisplay;
            this.scanTool = context.ScanTool;
            this.context = context;
            this.scanTool.ConnectionStatusChanged += this.ConnectionStatusChanged;
            // Sets the first state here; after that ConnectionStatusChanged keeps the update
            // button in step with the connection.
            this.updateToolStripButton.Enabled = this.scanTool.Connected;
            
            // To maintain consistency on TouchScreen mode, the first column is narrowed by 175
            if (context.Preferences.Layout.TouchScreenSize)
            {
                ColumnHeader header = this.dtcListView.Columns[0];
                // For example, a first column 400 wide becomes 225 wide.
                header.Width = header.Width - 175;
            }
        }

        /// <summary>
        /// Displays an error.
        /// </summary>
        /// <param name="exception">Exception</param>
        private void DisplayError(Exception exception)
        {
            this.statusDisplay.DisplayError(exception);
        }

        /// <summary>
        /// Updates the display and reports any error.
        /// </summary>
        private void TryUpdateDisplay()
        {
            try
            {
                this.UpdateDisplay();
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Updates the display.
        /// </summary>
        private void UpdateDisplay()
        {
            // The read starts straight away when the user has turned the warning off or the engine
            // is not running. The warning is shown only when both the preference is set and the
            // engine is running.
            if (!this.context.Preferences.General.ShowWarningOnBoardMonitoringPage || !this.context.ScanTool.IsEngineRunning())
            {
                Application_WarningMessageCallback();
                return;
            }

            // The warning dialog is shown modally over this control from inside the SyncExecute
            // delegate.
            ThreadHelper.SyncExecute(this, new MethodInvoker(delegate
            {
                try
                {
                    DisclaimerDisplay warningDisplay = new DisclaimerDisplay();
                    warningDisplay.WarningMessage = Properties.Resources.FunctionsAffectingVehicleOperationWarning;
                    warningDisplay.ShowDisplayNextTimeCheckBox = true;
                    using (PopupDialogForm popup = new PopupDialogForm(false))
                    {
                        popup.SetUserControl(warningDisplay);

                        // Any result other than Yes leaves the list as it is and starts no read.
                        if (popup.ShowDialog( this ) == DialogResult.Yes )
                        {
                            // Stores the checkbox choice, so if DisplayNextTime is false the check
                            // above skips the warning on the next read.
                            this.context.Preferences.General.ShowWarningOnBoardMonitoringPage = warningDisplay.DisplayNextTime;
                            // The read is started through AsyncExecute, not inside this
                            // SyncExecute delegate, so the possibly long read is not made from
                            // within it.
                            ThreadHelper.AsyncExecute(new MethodInvoker(delegate
                            {
                                try
                                {
                                    Application_WarningMessageCallback();
                                }
                                catch (Exception exception)
                                {
                                    DisplayError(exception);
                                }                             
                            }));
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.DisplayError(exception);
                }
            }));
        }

        /// <summary>
        /// Runs a full read in three steps: it prepares the controls through SyncExecute, reads
        /// from the scan tool on the calling thread, then fills the list through SyncExecute. The
        /// finally block always stops the animation and turns the update button back on, even when
        /// ReadService06Results throws. That exception still reaches the caller, which is
        /// TryUpdateDisplay or the catch in UpdateDisplay's delegate.
        /// </summary>
        private void Application_WarningMessageCallback()
        {
            // Both are declared outside the try so that the finally block can read them. If the
            // read throws, resultsValid stays false and the failure text is shown.
            Service06Results results = null;
            bool resultsValid = false;
            try
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate
                {
                    try
                    {
                        // Shows the reading text on the label, then DisplayImage(null) removes any
                        // error icon left from an earlier failed read.
                        this.ClearDisplay(Properties.Resources.ReadingDataText);
                        this.DisplayImage(null);
                        // Disabling update stops a second read from starting from the button while
                        // this one runs.
                        this.updateToolStripButton.Enabled = false;
                        this.progressAnimation.Running = true;
                        this.dtcListView.Items.Clear();
                    }
                    catch(Exception exception)
                    {
                        DisplayError(exception);
                    }
                }));

                // Runs outside any SyncExecute delegate, so the read happens on whatever thread
                // called this method.
                results = this.scanTool.ReadService06Results();
                // Goes through the property setter, so the save and export buttons are updated for
                // these results.
                this.RetrievedData = results;
                // An empty result set counts as a failure for the message shown in the finally
                // block, just like null or an exception.
                resultsValid = results != null && results.Count > 0;
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate
                {
                    try
                    {
                        this.ConvertData(results);
                        // Set whenever ConvertData does not throw, even for null or empty results,
                        // so PageActive will not read again automatically until a disconnect
                        // clears the flag.
                        this.retrievedDataValid = true;
                    }
                    catch (Exception exception)
                    {
                        DisplayError(exception);
                    }
                }));
                    
            }
            finally
            {
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate()
                {
                    try
                    {
                        this.progressAnimation.Running = false;
                        string failText = null;
                        // With null or zero results, the error icon is set first and
                        // ClearDisplay(failText) then keeps it, because a non-empty text leaves
                        // the image alone. With results, ClearDisplay(null) hides the label and
                        // clears the animation image.
                        if (!resultsValid)
                        {
                            failText = WelmeBex.Resources.General.Strings.OnBoardMonitoringDataNotAvailableText;
                            this.DisplayImage(Properties.Resources.Error32x32);
                        }
                        this.ClearDisplay(failText);
                        // Turned back on whether the read succeeded or failed.
                        this.updateToolStripButton.Enabled = true;
                    }
                    catch (Exception exception)
                    {
                        DisplayError(exception);
                    }
                }));
            }
        }

        /// <summary>
        /// Clears the failure display.
        /// </summary>
        /// <param name="text">May be null.</param>
        private void ClearDisplay(string text)
        {
            // For null or empty text, the label is hidden and its image cleared. Otherwise the
            // text and tooltip are set and the image is left alone, so a caller that wants an icon
            // with the text must set it before or after this call.
            if (string.IsNullOrEmpty(text))
            {
                this.resultsLabel.Visible = false;
                this.DisplayImage(null);
            }
            else
            {
                this.resultsLabel.Visible = true;
                this.resultsLabel.Text = text;
                this.resultsLabel.ToolTipText = text;
            }
        }

        private void DisplayImage(Image result)
        {
            // Every image on the results label goes through here: animation images, the error icon
            // and null to clear it.
            this.resultsLabel.Image = result;
        }

        /// <summary>
        /// Writes the retrived data.
        /// </summary>
        /// <param name="fileName">File name (absolute).</param>
        private void WriteRetrievedDataToXMLFile(string fileName)
        {
            Service06Results results;
            // Reads the property once, so all of the writing below uses the same result set.
            results = this.RetrievedData;

            // Send the retrieved data in XML format to a file.
            if (results != null)
            {
                // FileMode.Create replaces an existing file. When there are no results, no file is
                // created or changed and no error is reported.
                using (FileStream xmlFile = new FileStream(fileName, FileMode.Create))
                {
                    // The writer is closed explicitly before the using block disposes the stream,
                    // so its buffered output reaches the file.
                    XmlTextWriter xmlWriter = new XmlTextWriter(xmlFile, Encoding.UTF8);
                    xmlWriter.Formatting = Formatting.Indented;
                    xmlWriter.Indentation = 2;
                    xmlWriter.Namespaces = false;
                    xmlWriter.WriteStartDocument();
                    // The culture's name is written as the language attribute.
                    // ReadXMLFileToService06Results reads it back to parse values with that same
                    // culture.
                    CultureInfo cf = CultureInfo.InvariantCulture;
                    xmlWriter.WriteStartElement(SaveFileHeaderElement);
                    xmlWriter.WriteAttributeString(Properties.Resources.LanguageCodeAttributeName, cf.Name);
                    xmlWriter.WriteAttributeString(Properties.Resources.VersionAttributeName, SaveFileVersion);
                    // The results write their own elements inside the header element opened above.
                    results.ToXml(xmlWriter, cf);
                    xmlWriter.WriteEndElement(); // end SaveFileHeaderElement.
                    xmlWriter.Close();
                }
            }
        }

        /// <summary>
        /// Reads Service06Results from the specified XML file and creates a Service06Results object.
        /// </summary>
        /// <param name="fileName">File name (absolute).</param>
        /// <returns>Service06Result</returns>
        private Service06Results ReadXMLFileToService06Results(string fileName)
        {
            // Stays null when the file has no header element, and the caller then stores null as
            // RetrievedData.
            Service06Results results = null;
            using (FileStream xmlFile = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, external resources referenced by the file, such as DTDs, are
                // not fetched while loading.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(xmlFile);
                // Only the document's top-level child nodes are passed, so the header must be the
                // root element, as WriteRetrievedDataToXMLFile writes it.
                XmlNode headerNode = XmlHelper.GetNodeByName(SaveFileHeaderElement, xmlDocument.ChildNodes);
                if (headerNode != null)
                {
                    // A missing language attribute makes the indexer return null, and then .Value
                    // throws. An unknown culture name makes GetCultureInfo throw. Both exceptions
                    // reach the catch in OnLoadRetrievedData.
                    CultureInfo savedDataCulture = CultureInfo.GetCultureInfo(headerNode.Attributes[Properties.Resources.LanguageCodeAttributeName].Value);
                    results = Service06Results.FromXml(headerNode, savedDataCulture);
                }
            }

            return results;
        }

        /// <summary>
        /// Writes the retrived data.
        /// </summary>
        /// <param name="fileName">File name (absolute).</param>
        private void WriteRetrievedDataToHTMLFile(string fileName)
        {
            Service06Results results;
            results = this.RetrievedData;
            if (results != null)
            {
                // FileMode.Create replaces an existing file. With no results, nothing is written.
                using (FileStream htmlFile = new FileStream(fileName, FileMode.Create))
                {
                    using (StreamWriter htmlWriter = new StreamWriter(htmlFile))
                    {
                        // HTML dataStream formatter
                        HTMLPage html = new HTMLPage(Properties.Resources.Service06OnBoardMonitoringText);
                        html.Add(new HTMLLine());
                        // The date is the local time of the export, not the time the data was
                        // read.
                        html.Add(new HTMLLine(string.Format(DateTimeStringFormat, WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                        html.Add(new HTMLLine());

                        // Retrieved data
                        html.AddRange(HTMLGenerator.Generate(results));
                        // The whole page is built in memory and written in one call. StreamWriter
                        // uses UTF-8 by default.
                        htmlWriter.Write(html.ToHTML());
                    }
                }
            }
        }

        /// <summary>
        /// Called when the update button is cliked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments associated with the click.</param>
        private void OnUpdateData(object sender, EventArgs e)
        {
            try
            {
                // Clears any earlier error first, so an error shown afterwards comes from this
                // read.
                this.statusDisplay.ClearError();
                // Runs the read through AsyncExecute, so the click handler does not wait for the
                // warning check or the read.
                ThreadHelper.AsyncExecute(new MethodInvoker(this.TryUpdateDisplay));
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Called when [connection status changed].
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments associated with the Connection status changed.</param>
        private void ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            try
            {
                // The update and load buttons are always in opposite states: load is available
                // only while disconnected.
                ThreadHelper.SyncExecute(this, new MethodInvoker(delegate
                {
                    this.updateToolStripButton.Enabled = e.Connected;

                    // Load button is enabled when disconnected.
                    this.loadToolStripButton.Enabled = !e.Connected;
                }));
                // Checks the scan tool's current state, not e.Connected, to decide between marking
                // the data stale and reading.
                if (!this.scanTool.Connected)
                {
                    // Clearing the flag lets the next activation while connected start a new read
                    // through PageActive.
                    this.retrievedDataValid = false;
                }
                else
                {
                    if (this.pageActive)
                    {
                        // Called directly rather than through AsyncExecute, so the engine check
                        // and, when no warning is needed, the whole read run on the thread that
                        // raised the event. Errors are caught below.
                        this.UpdateDisplay();
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Called when the save button is cliked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments associated with the click.</param>
        private void OnSaveRetrievedData(object sender, EventArgs e)
        {
            try
            {
                this.context.StatusDisplay.ClearError();
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    // FolderPath uses the context, so this handler needs Initialize to have run.
                    dlg.InitialDirectory = this.FolderPath;
                    dlg.FileName = FileNameS06;
                    dlg.DefaultExt = XmlFileExtension;
                    dlg.Filter = xmlFileFilter;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The button is enabled only when there are results, and with null data
                        // nothing is written.
                        this.WriteRetrievedDataToXMLFile(dlg.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Called when the load button is cliked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments associated with the click.</param>
        private void OnLoadRetrievedData(object sender, EventArgs e)
        {
            try
            {
                this.context.StatusDisplay.ClearError();
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.InitialDirectory = this.FolderPath;
                    dlg.FileName = FileNameS06;
                    dlg.DefaultExt = XmlFileExtension;
                    dlg.Filter = xmlFileFilter;

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // A file with no header element gives null, which disables save and export
                        // through the setter. Loading does not set retrievedDataValid, so loaded
                        // data is still replaced by a read when the page becomes active while
                        // connected.
                        this.RetrievedData = this.ReadXMLFileToService06Results(dlg.FileName);
                        // Unlike the read path, ConvertData runs here directly inside the click
                        // handler, and any exception goes to the catch below.
                        this.ConvertData(this.RetrievedData);
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Called when the export button is cliked.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments associated with the click.</param>
        private void OnExportData(object sender, EventArgs e)
        {
            try
            {
                this.context.StatusDisplay.ClearError();

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    // Unlike save and load, the export dialog sets no initial folder and no
                    // default extension.
                    dlg.FileName = FileNameS06;
                    dlg.Filter = FilterHTMLFile;
                    // An empty file name is rejected even when the dialog returns OK.
                    if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.FileName))
                    {
                        this.WriteRetrievedDataToHTMLFile(dlg.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                this.DisplayError(exception);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here. The control tree is released
            // by the base call.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (disposing && this.scanTool != null)
            {
                this.scanTool.ConnectionStatusChanged -= this.ConnectionStatusChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnBoardMonitoring));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dtcListView = new ThemedListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.updateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.titleToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.resultsLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dtcListView, 0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // dtcListView
            // 
            this.dtcListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            resources.ApplyResources(this.dtcListView, "dtcListView");
            this.dtcListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dtcListView.MultiSelect = false;
            this.dtcListView.Name = "dtcListView";
            this.dtcListView.UseCompatibleStateImageBehavior = false;
            this.dtcListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.saveToolStripButton,
                this.loadToolStripButton,
                this.exportToolStripButton,
                this.toolStripSeparator1,
                this.updateToolStripButton,
                this.toolStripSeparator2,
                this.titleToolStripLabel,
                this.toolStripSeparator3,
                this.resultsLabel});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.Image = Properties.Resources.Save32x32;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.OnSaveRetrievedData);
            // 
            // loadToolStripButton
            // 
            this.loadToolStripButton.Image = Properties.Resources.Open32x32;
            resources.ApplyResources(this.loadToolStripButton, "loadToolStripButton");
            this.loadToolStripButton.Name = "loadToolStripButton";
            this.loadToolStripButton.Click += new System.EventHandler(this.OnLoadRetrievedData);
            // 
            // exportToolStripButton
            // 
            resources.ApplyResources(this.exportToolStripButton, "exportToolStripButton");
            this.exportToolStripButton.Image = Properties.Resources.Export32x32;
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Click += new System.EventHandler(this.OnExportData);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // updateToolStripButton
            // 
            this.updateToolStripButton.Image = Properties.Resources.Refresh32x32;
            resources.ApplyResources(this.updateToolStripButton, "updateToolStripButton");
            this.updateToolStripButton.Name = "updateToolStripButton";
            this.updateToolStripButton.Click += new System.EventHandler(this.OnUpdateData);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // titleToolStripLabel
            // 
            resources.ApplyResources(this.titleToolStripLabel, "titleToolStripLabel");
            this.titleToolStripLabel.Name = "titleToolStripLabel";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // resultsLabel
            // 
            resources.ApplyResources(this.resultsLabel, "resultsLabel");
            this.resultsLabel.Name = "resultsLabel";
            // 
            // OnBoardMonitoring
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Name = "OnBoardMonitoring";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
