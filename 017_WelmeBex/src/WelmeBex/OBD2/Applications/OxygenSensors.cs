/*
 * Reads oxygen sensor test results from the scan tool, shows them in a list and a grid, and saves,
 * reloads or exports them. A read runs off the UI thread through TryRunTest and RunTest: it clears
 * both views, calls ReadService05Results, stores the result in RetrievedData, then refills the
 * views through PopulateSensors and PopulateGlobal on the UI thread. A read starts from the
 * refresh button, from the page becoming active, or from the connection coming up. RetrievedData
 * is the shared state: save and export read it, and load replaces it. Initialize must run before
 * any other member, because it sets the scan tool, context and status display that they use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Html;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    public partial class OxygenSensors : UserControl, ISupportColorThemes
    {
        private const string VersionNumber = "1.00";
        /// <summary>
        /// Default extension for saved result files; the static constructor also puts it into
        /// Filter.
        /// </summary>
        private const string FileNameExtension = "s05";

        private static readonly string Filter;

        /// <summary>
        /// When true, PageActive does not start a read; it is cleared whenever the tool disconnects
        /// or the service is unsupported.
        /// </summary>
        private bool TestInProgress;

        private IErrorDisplay StatusDisplay;
        private ScanTool theScanTool;
        private IContext theContext;
        private App.Options.AnimationTimer busyIndicator;

        private bool pageActive;

        private Service05Results retrievedData;

        public OxygenSensors()
        {
            InitializeComponent();

            // Hides the status message and its icon until a read has something to report.
            SetMessage(null);

            // The busy animation's frames are shown where the status picture goes.
            busyIndicator = App.Options.AnimationTimer.Create(new App.Options.ImageHandler(ShowPicture));
        }

        #region Properties
        /// <summary>
        /// Starting folder for the save and load dialogs; it requires Initialize to have set the
        /// context.
        /// </summary>
        private string FolderPath
        {
            get
            {
                return (theContext.MyDocumentsPath);
            }
        }

        /// <summary>
        /// The read is offered only when the scan tool is not using CAN communication; refresh,
        /// auto-run and the reaction to connection changes all check this.
        /// </summary>
        private bool IsServiceSupported
        {
            get { return (!theScanTool.IsCANCommunication); }
        }

        /// <summary>
        /// Gets / sets wether or not the page is currently being displayed.
        /// </summary>
        /// <value><c>true</c> if this instance is page active; otherwise, <c>false</c>.</value>
        public bool PageActive
        {
            get { return pageActive; }
            set
            {
                // Only a change of value acts, so setting the same value twice never starts a
                // second read.
                if (pageActive != value)
                {
                    pageActive = value;
                    if ((pageActive) && (theScanTool.Connected) && (IsServiceSupported) && (!TestInProgress))
                    {
                        TestInProgress = true;
                        // A read starts only when the page turns active while connected, supported
                        // and idle; it runs in the background so the UI stays responsive.
                        ThreadHelper.AsyncExecute(new MethodInvoker(TryRunTest));
                    }
                }
            }
        }

        private Service05Results RetrievedData
        {
            get { return retrievedData; }
            set
            {
                retrievedData = value;
                // Button state is marshalled to the UI thread because RunTest sets this property
                // from a background thread. Save and export are enabled exactly when there is
                // data, so both turn off when a read or load yields null.
                ThreadHelper.SyncExecute(this, () =>
                {
                    try
                    {
                        toolStripButtonSave.Enabled = retrievedData != null;
                        toolStripButtonExport.Enabled = toolStripButtonSave.Enabled;
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                });
            }
        }
        #endregion Properties

        #region Public methods

        /// <summary>
        /// Sets the color theme
        /// </summary>
        /// <param name="theme">ColorTheme</param>
        public void SetColorMode(ColorTheme theme)
        {
            Themer.RecurseControlColorTheme(this, theme);
        }

        /// <summary>
        /// Interface implementation
        /// </summary>
        /// <param name="context">IContext</param>
        public void Initialize(IContext context)
        {
            // Forces the window handle to exist now, since the connection event handler and
            // RunTest marshal work onto this control possibly before it is shown.
            CreateHandle();
            StatusDisplay = context.StatusDisplay;
            theScanTool = context.ScanTool;
            theContext = context;
            theScanTool.ConnectionStatusChanged += new EventHandler<ConnectionStatusChangedEventArgs>(this.theScanTool_ConnectionStatusChanged);

            // Brings the refresh button in line with the current connection, since no event fires
            // for a connection that already exists.
            SyncConnectStatus();

            // On touch-screen layouts the global results panel and diagram are dropped to save
            // space.
            if (theContext.Preferences.Layout.TouchScreenSize)
            {
                tableLayoutPanelMain.Controls.Remove(panelGlobalServiceResults);  // Remove the control containing the Global Service Results to make it fit better.
                pictureBoxDiagram.Dispose();    // Remove this graphic as it doesn't fit very well in the smaller window.
                // Removes the style of row 1, the row that held the removed panel, so the list
                // takes the freed height.
                tableLayoutPanelMain.RowStyles.RemoveAt(1);
                ColumnHeader c = OxygenSensorsListView.Columns[0];
                // Narrows the first list column by 175 pixels, for example from 400 to 225.
                c.Width = c.Width - 175;   // Decrease the column width.
                tableLayoutPanelMain.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
                tableLayoutPanelMain.Margin = new Padding(0); // Reduce the layout inset.
            }
        }
        #endregion Public methods

        #region Private methods

        private void ShowError(Exception ex)
        {
            StatusDisplay.DisplayError(ex);
        }

        /// <summary>
        /// Starts the list afresh with one group per oxygen sensor the vehicle has; null leaves
        /// it empty.
        /// </summary>
        private void PopulateSensors(List<OxygenSensorLocation> sensors)
        {
            OxygenSensorsListView.Items.Clear();
            OxygenSensorsListView.Groups.Clear();
            if (sensors != null)
            {
                foreach (OxygenSensorLocation sensor in sensors)
                    OxygenSensorsListView.Groups.Add(sensor.Name, sensor.Name);
            }
        }

        /// <summary>
        /// Lists every test result under its sensor's group: the test, its value, minimum,
        /// maximum, units and pass or fail; the grid gets the same results. Null results show
        /// nothing.
        /// </summary>
        private void PopulateGlobal(Service05Results results)
        {
            oxygenSensorsBindingSource.Clear();
            if (results == null)
                return;
            foreach (GlobalResultItem item in results.GlobalResults)
            {
                ListViewItem row = new ListViewItem(new string[] { item.Name, item.TestValueString,
                    item.MinimumValueString, item.MaximumValueString, item.Units, item.TestStatus });
                row.Group = OxygenSensorsListView.Groups[item.Sensor];
                OxygenSensorsListView.Items.Add(row);
                oxygenSensorsBindingSource.Add(item);
            }
        }

        /// <summary>
        /// Entry point for background reads: any exception from RunTest ends here and goes to the
        /// status display, not to the thread.
        /// </summary>
        private void TryRunTest()
        {
            try
            {
                RunTest();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void RunTest()
        {
            TestInProgress = true;
            try
            {
                // Before reading, the UI shows a reading message, disables refresh so a second
                // read cannot be started from it, starts the busy indicator and empties both
                // views.
                ThreadHelper.SyncExecute(this, () =>
                {
                    try
                    {
                        SetMessage(WelmeBex.OBD2.Applications.Properties.Resources.ReadingDataText);
                        ShowPicture(null);
                        toolStripButtonRefresh.Enabled = false;
                        busyIndicator.Running = true;

                        oxygenSensorsBindingSource.Clear();
                        OxygenSensorsListView.Items.Clear();
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                });


                // Blocking call to the vehicle; if it throws, the finally block still restores the
                // UI and the exception then reaches the caller.
                RetrievedData = theScanTool.ReadService05Results();
            }
            finally
            {
                TestInProgress = false;
                // Runs whether or not the read succeeded, so the busy indicator always stops and
                // refresh is always re-enabled.
                ThreadHelper.SyncExecute(this, () =>
                {
                    try
                    {
                        Service05Results res = RetrievedData;

                        busyIndicator.Running = false;
                        string message = null;
                        // Null results, a null list and an empty list all show the same
                        // not-available message with an error icon; with any results, message
                        // stays null and the label is hidden.
                        if ((res == null) || (res.TestResults == null) || (res.TestResults.Count == 0))
                        {
                            message = WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableText;
                            ShowPicture(WelmeBex.OBD2.Applications.Properties.Resources.Error32x32);
                        }
                        SetMessage(message);

                        toolStripButtonRefresh.Enabled = true;

                        // PopulateSensors receives null when there are no results; PopulateGlobal
                        // receives the whole result, which may be null.
                        List<OxygenSensorLocation> lst = null;
                        if (res != null)
                        {
                            lst = res.AvailableSensors;
                        }
                        PopulateSensors(lst);
                        PopulateGlobal(res);
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                });
            }
        }

        private void SyncConnectStatus()
        {
            toolStripButtonRefresh.Enabled = theScanTool.Connected && (IsServiceSupported);
        }

        private void SetMessage(string s)
        {
            // Null or empty hides the label and clears its icon; any other text is shown both as
            // the label and as its tooltip.
            if (string.IsNullOrEmpty(s))
            {
                toolStripStatusLabelMessage.Visible = false;
                ShowPicture(null);
            }
            else
            {
                toolStripStatusLabelMessage.Visible = true;
                toolStripStatusLabelMessage.Text = s;
                toolStripStatusLabelMessage.ToolTipText = s;
            }
        }

        private void ShowPicture(Image image)
        {
            toolStripStatusLabelMessage.Image = image;
        }

        private void WriteXml(string path)
        {
            // Reads the property once so the whole write uses one result object even if a read
            // replaces it meanwhile.
            Service05Results res = RetrievedData;

            if (res != null)
            {
                // FileMode.Create overwrites an existing file; nothing is written when there is no
                // data.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8);

                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;
                    writer.WriteStartDocument();

                    // Numbers are written with the invariant culture, and its name goes into the
                    // lang attribute so FromXml parses them back with the same culture on any
                    // machine.
                    CultureInfo ci = CultureInfo.InvariantCulture;
                    writer.WriteStartElement(Service05Results.ElementName);
                    writer.WriteAttributeString(Service05Results.LangAttribute, ci.Name);
                    writer.WriteAttributeString(Service05Results.SchemaInstanceAttribute, Service05Results.ServiceSchemaName);
                    // The results write their own content inside the root element that is opened
                    // and closed here.
                    res.ToXml(writer, ci);

                    writer.WriteEndElement();
                    writer.Close();
                }
            }
        }

        private void WriteHtml(string path)
        {
            Service05Results res = RetrievedData;

            if (res != null)
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        HTMLPage page = new HTMLPage(Properties.Resources.Service05OxygenSensorsText);

                        page.Add(new HTMLLine());
                        // The date line uses the current local time and current culture
                        // formatting.
                        page.Add(new HTMLLine(string.Format(WelmeBex.Resources.General.Strings.DateText + ": {0}", DateTime.Now)));
                        page.Add(new HTMLLine());
                        page.AddRange(HTMLGenerator.Generate(res));

                        sw.Write(page.ToHTML());
                    }
                }
            }
        }

        private Service05Results FromXml(string path)
        {
            Service05Results res = null;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // file.
                doc.XmlResolver = null;

                doc.Load(fs);

                // Returns null when the file has no element of the expected root name.
                XmlNode node = XmlHelper.GetNodeByName(Service05Results.ElementName, doc.ChildNodes);
                if (node != null)
                {
                    // The lang attribute written by WriteXml selects the culture for parsing; a
                    // file without it throws here, and the exception goes to the caller's error
                    // handler.
                    XmlAttribute attr = node.Attributes[Service05Results.LangAttribute];
                    string val = attr.Value;
                    CultureInfo ci = CultureInfo.GetCultureInfo(val);
                    res = Service05Results.FromXml(node, ci);
                }
            }

            return (res);
        }
        #endregion Private methods

        #region Event Handlers

        private void RetrieveButton_Click(object sender, EventArgs e)
        {
            try
            {
                StatusDisplay.ClearError();
                // The read goes to a background thread; errors there are reported by TryRunTest,
                // not by this catch.
                ThreadHelper.AsyncExecute(new MethodInvoker(TryRunTest));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void theScanTool_ConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            try
            {
                ThreadHelper.SyncExecute(this, () =>
                {
                    try
                    {
                        SyncConnectStatus();
                        // Loading a saved file is allowed only while disconnected, so live data
                        // and loaded data are not mixed.
                        toolStripButtonLoad.Enabled = !e.Connected;
                    }
                    catch (Exception ex)
                    {
                        ShowError(ex);
                    }
                });

                // Losing the connection or service support clears TestInProgress; regaining it
                // while the page is visible reads again, on the event's own thread.
                if (!(theScanTool.Connected && IsServiceSupported))
                {
                    TestInProgress = false;
                }
                else if (pageActive)
                {
                    RunTest();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
        #endregion Event Handlers

        private void ToolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusDisplay.ClearError();
                using (SaveFileDialog saveDlg = new SaveFileDialog())
                {
                    saveDlg.InitialDirectory = FolderPath;
                    saveDlg.FileName = Resources.XmlFileNameText;
                    saveDlg.DefaultExt = FileNameExtension;
                    // DefaultExt is appended when the user types a name without an extension.
                    saveDlg.Filter = Filter;

                    if (saveDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        WriteXml(saveDlg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void ToolStripButtonLoad_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusDisplay.ClearError();

                using (OpenFileDialog openDlg = new OpenFileDialog())
                {
                    openDlg.InitialDirectory = FolderPath;
                    openDlg.FileName = Resources.XmlFileNameText;
                    openDlg.DefaultExt = FileNameExtension;
                    openDlg.Filter = Filter;

                    if (openDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The loaded result replaces any live result and also sets the save and
                        // export buttons.
                        RetrievedData = FromXml(openDlg.FileName);
                        Service05Results loaded = RetrievedData;
                        PopulateSensors(loaded != null ? loaded.AvailableSensors : null);
                        PopulateGlobal(loaded);
                        if (loaded == null)
                        {
                            SetMessage(WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableText);
                            ShowPicture(WelmeBex.OBD2.Applications.Properties.Resources.Error32x32);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void ToolStripButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusDisplay.ClearError();
                using (SaveFileDialog saveDlg = new SaveFileDialog())
                {
                    saveDlg.FileName = Resources.HtmlFileNameText;
                    saveDlg.Filter = Resources.HtmlFilter;

                    // Export uses the dialog's default folder, unlike save and load, which start
                    // in the documents path.
                    if ((saveDlg.ShowDialog(this) == DialogResult.OK) && (!string.IsNullOrEmpty(saveDlg.FileName)))
                    {
                        WriteHtml(saveDlg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

        }

        static OxygenSensors()
        {
            // Built once for all instances by putting the extension into the filter format's
            // placeholder.
            Filter = string.Format(Resources.ServiceFilesFilter, FileNameExtension);
        }
    }
}
