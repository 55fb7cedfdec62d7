/*
 * Reads a freeze-frame snapshot from the connected scan tool and shows its values as rows in a
 * grid. It also saves the snapshot to XML, reopens it from XML and exports it as an HTML or text
 * report. Initialize must run first: it stores the context's services, subscribes to connection
 * and unit-system changes, and gives the control a handle so work can be marshalled onto the UI
 * thread. GetData runs the vehicle read in the background and posts the result back through
 * ThreadHelper.SyncExecute. The RetrievedData property holds the snapshot that save and export
 * use, and its setter also enables those two buttons.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Html;
using ApplicationResources = WelmeBex.OBD2.Applications.Properties.Resources;
using OBD2Resources = WelmeBex.Resources.General.Strings;

namespace WelmeBex.OBD2.Applications
{
    public partial class FreezeFrameDisplay : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Written as the version attribute on the saved root element; LoadFreezeFrameData never
        /// reads it back.
        /// </summary>
        private const string FirmwareVersion = @"1.00";
        private const string FreezeFrameExtension = @"dff";
        /// <summary>
        /// Built once by the static constructor from FreezeFrameExtension, giving "Freeze Frame
        /// Data (*.dff)|*.dff" for both the open and save dialogs.
        /// </summary>
        private static readonly string FreezeFrameFilter;

        private bool _connected;

        private IErrorDisplay _statusDisplay;
        private ScanTool _scanTool;
        private PIDMonitor _pidMonitor;
        private IContext _context;
        /// <summary>
        /// Last snapshot read from the vehicle by GetData, set to null when the read returned
        /// nothing usable; the background read and its UI callbacks share it.
        /// </summary>
        private FreezeFrame _freezeFrame;
        private App.Options.AnimationTimer m_busyAnimation;
        private bool _isActive;
        /// <summary>
        /// Snapshot that save and export work from, set either by a vehicle read or by opening a
        /// file; assign it through RetrievedData so the buttons follow it.
        /// </summary>
        private FreezeFrame _retrievedData;
        /// <summary>
        /// Held while GetData resets the UI and schedules the read, and for the whole of a report
        /// export.
        /// </summary>
        private object _myLock = new object();
        public FreezeFrameDisplay()
        {
            InitializeComponent();
            SetLabelText(null);
            m_busyAnimation = App.Options.AnimationTimer.Create(new App.Options.ImageHandler(SetImage));
        }
        private string FolderPath
        {
            get { return _context.MyDocumentsPath; }
        }
        public bool PageActive
        {
            set
            {
                if (_isActive != value)
                {
                    try
                    {
                        _isActive = value;
                        if (_scanTool.Connected && _isActive && ShouldUpdate)
                        {
                            GetData();
                        }
                    }
                    catch (Exception e)
                    {
                        DisplayError(e);
                    }
                }
            }
        }
        private bool ShouldUpdate
        {
            get { return true; }
        }
        private FreezeFrame RetrievedData
        {
            get { return _retrievedData; }
            // Can be set from the background read, so the button update goes through SyncExecute;
            // a null snapshot disables both save and export, and export always mirrors the save
            // button.
            set
            {
                _retrievedData = value;
                ThreadHelper.SyncExecute(this, () =>
                {
                    try
                    {
                        toolStripSaveButton.Enabled = !ReferenceEquals(_retrievedData, null);
                        m_exportToolStripButton.Enabled = toolStripSaveButton.Enabled;
                    }
                    catch (Exception e)
                    {
                        DisplayError(e);
                    }
                });
            }
        }
        private void SetLabelText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                m_generalLabelToolStripLabel.Visible = false;
                SetImage(null);
            }
            else
            {
                m_generalLabelToolStripLabel.Visible = true;
                m_generalLabelToolStripLabel.Text = text;
                m_generalLabelToolStripLabel.ToolTipText = text;
            }
        }
        public void SetColorMode(ColorTheme theme)
        {
            BackColor = theme.BackColor;
            // Only the direct child controls are themed here, and Themer.SetControlColorTheme
            // handles each one.
            foreach (Control control in Controls)
            {
                Themer.SetControlColorTheme(control, theme);
            }
        }
        public void Initialize(IContext context)
        {
            // Gives the control a window handle before any background callback tries to marshal to
            // it through ThreadHelper.
            CreateHandle();

            _statusDisplay = context.StatusDisplay;
            _scanTool = context.ScanTool;
            _pidMonitor = context.PidMonitor;
            _context = context;

            _scanTool.UnitSystemChanged += OnUnitSystemChanged;
            _scanTool.ConnectionStatusChanged += OnConnect;
            // Read and clear start out enabled only if the tool is already connected; after that
            // OnConnect keeps them in step with the connection.
            m_readValuesToolStripButton.Enabled = _scanTool.Connected;
            m_clearToolStripButton.Enabled = m_readValuesToolStripButton.Enabled;
        }
        private void DisplayError(Exception e)
        {
            _statusDisplay.DisplayError(e);
        }
        private void ExportFreezeFrameReport(string fileName)
        {
            // Holding the lock keeps a GetData call from clearing the grid rows partway through a
            // text export.
            lock (_myLock)
            {
                FreezeFrame freezeFrame = _retrievedData;
                if (ReferenceEquals(freezeFrame, null))
                {
                    throw new InvalidOperationException(OBD2Resources.NoFreezeFrameDataAvailableText);
                }

                // FileMode.Create overwrites any existing file at this path.
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                using (StreamWriter writer = new StreamWriter(fileStream))
                {
                    // The extension is lower-cased before it is compared, so "Report.HTM" and
                    // "report.htm" match alike; any extension that isn't the HTML one gets the
                    // plain-text layout.
                    string extension = Path.GetExtension(fileName).ToLower();
                    if (extension.Equals(HTMLPage.Extension))
                    {
                        var page = new HTMLPage(ApplicationResources.FreezeFrameReportText);
                        page.Add(new HTMLLine());
                        page.Add(new HTMLLine(string.Format(Properties.Resources.CreatedByText, WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                        page.Add(new HTMLLine());
                        page.AddRange(HTMLGenerator.Generate(freezeFrame));
                        writer.Write(page.ToHTML());
                    }
                    else
                    {
                        writer.WriteLine(ApplicationResources.FreezeFrameReportText);
                        writer.WriteLine(string.Format(Properties.Resources.ReportCreatedByUsing, ApplicationResources.FreezeFrameReportText));
                        writer.WriteLine(ApplicationResources.FreezeFrameReportText);
                        writer.WriteLine(string.Format(Properties.Resources.DateCreatedReportFormat, WelmeBex.Resources.General.Strings.DateText, DateTime.Now));
                        writer.WriteLine();
                        writer.WriteLine(string.Format(Properties.Resources.TableHeaderFormat, WelmeBex.Resources.General.Strings.DescriptionText, OBD2Resources.ValueText, OBD2Resources.UnitsText));
                        writer.WriteLine(Properties.Resources.TextReportSection);
                        // The text rows come from the grid's binding source, not from freezeFrame,
                        // so they list exactly what the grid is showing.
                        foreach (PIDDisplayItem pid in m_bindingSource)
                        {
                            writer.WriteLine(Properties.Resources.ReportLineFormat, pid.PIDNumber, pid.Description, pid.Value, pid.Units);
                        }
                    }
                }
            }
        }
        private void SaveFreezeFrameData(string fileName)
        {
            FreezeFrame freezeFrame = RetrievedData;
            // With no snapshot loaded, nothing happens and no file is created.
            if (!ReferenceEquals(freezeFrame, null))
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    XmlTextWriter writer = new XmlTextWriter(fileStream, Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;
                    writer.WriteStartDocument();
                    // Values are written with the invariant culture, and its name is stored as an
                    // attribute so LoadFreezeFrameData can parse the numbers back with the same
                    // culture.
                    CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                    writer.WriteStartElement(ApplicationResources.FormatName);
                    writer.WriteAttributeString(ApplicationResources.FormatCultureName, cultureInfo.Name);
                    writer.WriteAttributeString(ApplicationResources.FormatVersionName, FirmwareVersion);
                    freezeFrame.ToXml(writer, cultureInfo);
                    writer.WriteEndElement();
                    writer.Close();
                }
            }
        }
        private FreezeFrame LoadFreezeFrameData(string fileName)
        {
            FreezeFrame freezeFrame = null;

            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the file
                // refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(fileStream);
                XmlNodeList nodeList = xmlDocument.ChildNodes;
                // A file whose top-level nodes lack the expected root element returns null, not an
                // exception.
                XmlNode freezeFrameNode = XmlHelper.GetNodeByName(ApplicationResources.FormatName, nodeList);
                if (freezeFrameNode != null)
                {
                    string cultureName = freezeFrameNode.Attributes[ApplicationResources.FormatCultureName].Value;
                    CultureInfo cultureInfo = CultureInfo.GetCultureInfo(cultureName);
                    freezeFrame = FreezeFrame.FromXml(freezeFrameNode, cultureInfo);
                }
            }

            return freezeFrame;
        }
        private bool IsValidFreezeFrameData(FreezeFrame freezeFrame)
        {
            // A snapshot counts as valid only if it exists and holds at least one data entry; for
            // example, a frame whose Data has a Count of 0 is treated the same as no frame at all.
            if (freezeFrame == null || freezeFrame.Data == null || freezeFrame.Data.Count == 0)
            {
                return false;
            }

            return true;
        }
        private void GetData()
        {
            lock (_myLock)
            {
                // Every button except open is disabled and the grid is cleared before the read
                // starts, so stale rows can't be saved or exported while the read runs.
                m_readValuesToolStripButton.Enabled = false;
                m_clearToolStripButton.Enabled = false;
                m_exportToolStripButton.Enabled = false;
                toolStripSaveButton.Enabled = false;
                SetLabelText(ApplicationResources.ReadingDataText);
                SetImage(null);
                m_busyAnimation.Running = true;
                m_bindingSource.Clear();
                // The body below runs as a separate unit of work, and every control update inside
                // it is wrapped in SyncExecute.
                ThreadHelper.AsyncExecute(() =>
                {
                    try
                    {
                        _freezeFrame = _scanTool.ReadFreezeFrame();
                        if (!IsValidFreezeFrameData(_freezeFrame))
                        {
                            _freezeFrame = null;
                        }
                        // If the read throws, execution skips this line, so save and export stay
                        // disabled from the reset above.
                        RetrievedData = _freezeFrame;
                        ThreadHelper.SyncExecute(this, () =>
                        {
                            DisplayFreezeFrame(_freezeFrame);
                        });
                    }
                    catch (Exception e)
                    {
                        DisplayError(e);
                    }
                    finally
                    {
                        _connected = !ReferenceEquals(_freezeFrame, null);
                        ThreadHelper.SyncExecute(this, () =>
                        {
                            m_busyAnimation.Running = false;
                            string text = null;
                            if (ReferenceEquals(_freezeFrame, null))
                            {
                                text = OBD2Resources.NoFreezeFrameDataAvailableText;
                                SetImage(ApplicationResources.Error32x32);
                            }
                            SetLabelText(text);
                            m_readValuesToolStripButton.Enabled = true;
                            m_clearToolStripButton.Enabled = true;
                        });
                    }
                });
            }
        }
        /// <summary>
        /// Shows one row per PID of the frame; a null frame leaves the grid empty.
        /// </summary>
        private void DisplayFreezeFrame(FreezeFrame freezeFrame)
        {
            m_bindingSource.Clear();
            if (freezeFrame != null)
            {
                foreach (PIDResponse pidResponse in freezeFrame.Data)
                    m_bindingSource.Add(new PIDDisplayItem(pidResponse));
            }
        }

        private void SetImage(Image image)
        {
            m_generalLabelToolStripLabel.Image = image;
        }
        private void OnSave(object sender, EventArgs e)
        {
            try
            {
                _statusDisplay.ClearError();
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    // This is the export button's handler, and it writes a report through
                    // ExportFreezeFrameReport, whose extension check picks HTML or text.
                    fileDialog.FileName = ApplicationResources.FreezeFrameName;
                    fileDialog.Filter = ApplicationResources.HTMLFileFilter;
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        if (!string.IsNullOrEmpty(fileDialog.FileName))
                        {
                            ExportFreezeFrameReport(fileDialog.FileName);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnSaveAs(object sender, EventArgs e)
        {
            try
            {
                _context.StatusDisplay.ClearError();
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    // Save and open both start in the user's documents folder and use the .dff
                    // filter, so a saved snapshot is easy to find when reopening it.
                    fileDialog.InitialDirectory = FolderPath;
                    fileDialog.FileName = ApplicationResources.FreezeFrameName;
                    fileDialog.DefaultExt = FreezeFrameExtension;
                    fileDialog.Filter = FreezeFrameFilter;
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        SaveFreezeFrameData(fileDialog.FileName);
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnOpen(object sender, EventArgs e)
        {
            try
            {
                _context.StatusDisplay.ClearError();
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = FolderPath;
                    fileDialog.FileName = ApplicationResources.FreezeFrameName;
                    fileDialog.DefaultExt = FreezeFrameExtension;
                    fileDialog.Filter = FreezeFrameFilter;
                    if (fileDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The loaded snapshot is switched to the scan tool's current unit system
                        // before it is displayed.
                        RetrievedData = LoadFreezeFrameData(fileDialog.FileName);
                        RetrievedData.SetUnits(_scanTool.UnitSystem);
                        DisplayFreezeFrame(RetrievedData);
                    }
                }
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnGetData(object sender, EventArgs e)
        {
            try
            {
                _statusDisplay.ClearError();
                GetData();
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnClearData(object sender, EventArgs e)
        {
            try
            {
                _statusDisplay.ClearError();
                // The data is read again only when ClearTroubleCodes returns true.
                if (TroubleCodesPage.ClearTroubleCodes(this, _scanTool))
                {
                    GetData();
                }
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnConnect(object sender, ConnectionStatusChangedEventArgs e)
        {
            // Runs on the UI thread through SyncExecute; open is enabled only while disconnected,
            // and a new connection reads at once if the page is active.
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                try
                {
                    m_readValuesToolStripButton.Enabled = e.Connected;
                    m_clearToolStripButton.Enabled = e.Connected;
                    m_openToolStripButton.Enabled = !e.Connected;
                    // This branch checks _scanTool.Connected rather than e.Connected.
                    if (_scanTool.Connected)
                    {
                        if (_isActive)
                        {
                            GetData();
                        }
                    }
                    else
                    {
                        _connected = false;
                    }
                }
                catch (Exception exception)
                {
                    DisplayError(exception);
                }
            });

            try
            {
                ThreadHelper.SyncExecute(this, invoker);
            }
            catch (Exception exception)
            {
                DisplayError(exception);
            }
        }
        private void OnUnitSystemChanged(object sender, UnitSystemChangedEventArgs e)
        {
            ThreadHelper.SyncExecute(this, () =>
            {
                // Binding is suspended while each row's unit system changes, and the finally block
                // resumes it even if an error occurs, so the grid redraws once with every value
                // converted.
                m_bindingSource.SuspendBinding();
                try
                {
                    foreach (object item in m_bindingSource)
                    {
                        // Rows that aren't PIDDisplayItem, or whose PIDResponse isn't a
                        // PIDResponse, are left as they are.
                        PIDDisplayItem pid = item as PIDDisplayItem;
                        if (pid != null)
                        {
                            PIDResponse pidResponse = pid.PIDResponse as PIDResponse;
                            if (pidResponse != null)
                            {
                                pidResponse.UnitSystem = e.UnitSystem;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    DisplayError(exception);
                }
                finally
                {
                    m_bindingSource.ResumeBinding();
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the controls: the save button runs OnSaveAs, export runs OnSave, read runs
        /// OnGetData and clear runs OnClearData. The grid's columns bind to PIDNumber, Description,
        /// Value and Units, which are the same properties the text export reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreezeFrameDisplay));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_pidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_unitsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripSaveButton = new System.Windows.Forms.ToolStripButton();
            this.m_openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_readValuesToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_clearToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_generalLabelToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripContainer.ContentPanel.SuspendLayout();
            this.m_toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.m_toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStripContainer.ContentPanel
            // 
            this.m_toolStripContainer.ContentPanel.Controls.Add(this.m_dataGridView);
            resources.ApplyResources(this.m_toolStripContainer.ContentPanel, "m_toolStripContainer.ContentPanel");
            // 
            // m_toolStripContainer
            // 
            resources.ApplyResources(this.m_toolStripContainer, "m_toolStripContainer");
            this.m_toolStripContainer.Name = "m_toolStripContainer";
            // 
            // m_toolStripContainer.TopToolStripPanel
            // 
            this.m_toolStripContainer.TopToolStripPanel.Controls.Add(this.m_toolStrip);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AutoGenerateColumns = false;
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.m_dataGridView, "m_dataGridView");
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_pidColumn,
            this.m_descriptionColumn,
            this.m_valueColumn,
            this.m_unitsColumn});
            this.m_dataGridView.DataSource = this.m_bindingSource;
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.ReadOnly = true;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_dataGridView.RowTemplate.Height = 25;
            // 
            // m_pidColumn
            // 
            this.m_pidColumn.DataPropertyName = "PIDNumber";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_pidColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_pidColumn.FillWeight = 25F;
            resources.ApplyResources(this.m_pidColumn, "m_pidColumn");
            this.m_pidColumn.Name = "m_pidColumn";
            this.m_pidColumn.ReadOnly = true;
            // 
            // m_descriptionColumn
            // 
            this.m_descriptionColumn.DataPropertyName = "Description";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_descriptionColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.m_descriptionColumn, "Description");
            this.m_descriptionColumn.Name = "Description";
            this.m_descriptionColumn.ReadOnly = true;
            // 
            // m_valueColumn
            // 
            this.m_valueColumn.DataPropertyName = "Value";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_valueColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_valueColumn.FillWeight = 40F;
            resources.ApplyResources(this.m_valueColumn, "m_valueColumn");
            this.m_valueColumn.Name = "m_valueColumn";
            this.m_valueColumn.ReadOnly = true;
            // 
            // m_unitsColumn
            // 
            this.m_unitsColumn.DataPropertyName = "Units";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_unitsColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_unitsColumn.FillWeight = 40F;
            resources.ApplyResources(this.m_unitsColumn, "m_unitsColumn");
            this.m_unitsColumn.Name = "m_unitsColumn";
            this.m_unitsColumn.ReadOnly = true;
            // 
            // m_bindingSource
            // 
            this.m_bindingSource.DataSource = typeof(WelmeBex.OBD2.Applications.PIDDisplayItem);
            // 
            // m_toolStrip
            // 
            resources.ApplyResources(this.m_toolStrip, "m_toolStrip");
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSaveButton,
            this.m_openToolStripButton,
            this.m_exportToolStripButton,
            this.toolStripSeparator1,
            this.m_readValuesToolStripButton,
            this.toolStripSeparator2,
            this.m_clearToolStripButton,
            this.toolStripSeparator4,
            this.m_generalLabelToolStripLabel});
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Stretch = true;
            // 
            // toolStripSaveButton
            // 
            resources.ApplyResources(this.toolStripSaveButton, "toolStripSaveButton");
            this.toolStripSaveButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Save32x32;
            this.toolStripSaveButton.Name = "toolStripSaveButton";
            this.toolStripSaveButton.Click += new System.EventHandler(this.OnSaveAs);
            // 
            // m_openToolStripButton
            // 
            this.m_openToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Open32x32;
            resources.ApplyResources(this.m_openToolStripButton, "m_openToolStripButton");
            this.m_openToolStripButton.Name = "m_openToolStripButton";
            this.m_openToolStripButton.Click += new System.EventHandler(this.OnOpen);
            // 
            // m_exportToolStripButton
            // 
            resources.ApplyResources(this.m_exportToolStripButton, "m_exportToolStripButton");
            this.m_exportToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Export32x32;
            this.m_exportToolStripButton.Name = "m_exportToolStripButton";
            this.m_exportToolStripButton.Click += new System.EventHandler(this.OnSave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_readValuesToolStripButton
            // 
            this.m_readValuesToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.Refresh32x32;
            resources.ApplyResources(this.m_readValuesToolStripButton, "m_saveAsToolStripButton");
            this.m_readValuesToolStripButton.Name = "m_saveAsToolStripButton";
            this.m_readValuesToolStripButton.Click += new System.EventHandler(this.OnGetData);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // m_clearToolStripButton
            // 
            this.m_clearToolStripButton.Image = global::WelmeBex.OBD2.Applications.Properties.Resources.ClearTroubleCodes32x32;
            resources.ApplyResources(this.m_clearToolStripButton, "m_clearToolStripButton");
            this.m_clearToolStripButton.Name = "m_clearToolStripButton";
            this.m_clearToolStripButton.Click += new System.EventHandler(this.OnClearData);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // m_generalLabelToolStripLabel
            // 
            resources.ApplyResources(this.m_generalLabelToolStripLabel, "m_generalLabelToolStripLabel");
            this.m_generalLabelToolStripLabel.Name = "m_generalLabelToolStripLabel";
            // 
            // FreezeFrameDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStripContainer);
            this.Name = "FreezeFrameDisplay";
            this.m_toolStripContainer.ContentPanel.ResumeLayout(false);
            this.m_toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_toolStripContainer.TopToolStripPanel.PerformLayout();
            this.m_toolStripContainer.ResumeLayout(false);
            this.m_toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bindingSource)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the PIDDisplayItem rows that the grid shows; GetData clears it,
        /// OnUnitSystemChanged updates it in place, and the text export reads from it.
        /// </summary>
        private BindingSource m_bindingSource;
        private DataGridView m_dataGridView;
        private ToolStripContainer m_toolStripContainer;
        private ToolStrip m_toolStrip;
        private ToolStripButton m_exportToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_readValuesToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_clearToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel m_generalLabelToolStripLabel;
        private ToolStripButton toolStripSaveButton;
        private ToolStripButton m_openToolStripButton;
        private DataGridViewTextBoxColumn m_pidColumn;
        private DataGridViewTextBoxColumn m_descriptionColumn;
        private DataGridViewTextBoxColumn m_valueColumn;
        private DataGridViewTextBoxColumn m_unitsColumn;
        static FreezeFrameDisplay()
        {
            FreezeFrameFilter = string.Format("Freeze Frame Data (*.{0})|*.{0}", FreezeFrameExtension);
        }
    }
}
