/*
 * A user control that reads a diagnostic report from a connected scan tool, renders it as HTML in
 * an embedded browser, and lets the user save, open, export, print, store or load reports. A read
 * starts from the refresh button, from a scheduled refresh or from a connection event.
 * SaveIfNeededAsync decides whether to read at once or to ask for confirmation first. ReloadAsync
 * then reads each service and each supported PID off the UI thread and hands the result to
 * CompleteLoadAsync. A report that becomes current, whether read, opened from a file or loaded
 * from the vehicle database, goes through SetDocumentAsync, which updates the buttons and writes
 * the HTML to a temp file that the browser shows and export copies. Attach must run before the
 * handlers fire, because they use the host context it stores.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using App.Text;
using DeviceListResources;
using Marshalling;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Controls;
using WelmeBex.Core;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Definitions;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Html;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Interfaces.OBD2;
using Strings = WelmeBex.Resources.General.Strings;
using WelmeBex.Utilities.OBD2;

namespace DocumentViewer
{
    public partial class DiagnosticsView : System.Windows.Forms.UserControl, WelmeBex.Resources.IApplyResources
    {
        #region Constants

        private static readonly string DefaultExtension = (string)StringDecoder.DecodeText1623();
        /// <summary>
        /// The filter is built by formatting a decoded pattern with the default extension, so the
        /// save and open dialogs share one extension and filter.
        /// </summary>
        private static readonly string FileFilter = string.Format((string)StringDecoder.DecodeText1624(), (object)DiagnosticsView.DefaultExtension);

        #endregion

        /// <summary>
        /// Starts at -1 while sessionVersion starts at 0, so IsVersionChanged is true until the
        /// first read finishes and ReloadAsync copies sessionVersion here.
        /// </summary>
        private int lastVersion = -1;
        /// <summary>
        /// Raised on each disconnect, so the next connection (perhaps to another vehicle) counts
        /// as a changed version.
        /// </summary>
        private int sessionVersion;
        private IHostContext context;
        /// <summary>
        /// Set only by SetDocumentAsync: true for reports just read from the vehicle, false for
        /// reports opened from a file or loaded from the database, which keeps the store button off
        /// for them.
        /// </summary>
        private bool canStore;
        /// <summary>
        /// True while ReloadAsync runs and cleared in its finally block or on disconnect;
        /// ScheduleRefreshAsync will not start another read while it is set.
        /// </summary>
        private bool isBusy;
        /// <summary>
        /// Holds the last value given to ScheduleRefreshAsync; while it is true, each new
        /// connection triggers a read in OnDocumentChanged.
        /// </summary>
        private bool pendingRefresh;
        /// <summary>
        /// Drives the status label's image through SetStatusImage; it runs only between
        /// ShowLoadingState and CompleteLoadAsync.
        /// </summary>
        private readonly AnimationTimer progress;
        /// <summary>
        /// Shared by the save and open dialogs; it starts empty, falls back to the documents
        /// folder, and changes only after a successful save or open.
        /// </summary>
        private string lastDirectory;
        /// <summary>
        /// Static, so every instance of this view in the process writes to and exports from the
        /// same temp file.
        /// </summary>
        private static string tempFilePath;
        private DiagnosticReport currentDocument;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton refreshButton;
        private System.Windows.Forms.WebBrowser browser;
        private System.Windows.Forms.ToolStripSeparator separatorAfterRefresh;
        private System.Windows.Forms.ToolStripLabel statusLabel;
        private System.Windows.Forms.ToolStripButton openButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private System.Windows.Forms.ToolStripSeparator separatorAfterPrint;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripSeparator separatorAfterExport;
        private System.Windows.Forms.ToolStripButton printPreviewButton;
        private System.Windows.Forms.ToolStripButton storeButton;
        private System.Windows.Forms.ToolStripButton loadButton;
        private System.Windows.Forms.ToolStripSeparator separatorAfterLoad;

        private static string TempFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(tempFilePath))
                {
                    // Built once from the system temp folder and a decoded file name, then cached
                    // for every later call.
                    tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), (string)StringDecoder.DecodeText1633());
                }

                return tempFilePath;
            }
        }

        private DiagnosticReport CurrentDocument
        {
            get
            {
                return currentDocument;
            }
            set
            {
                currentDocument = value;
                // Each assignment, null included, posts a button refresh, so clearing the document
                // also disables save, export and print.
                TaskRunner.RunOnUiThread(new System.Action(RefreshButtonStates));
            }
        }

        private bool IsVersionChanged
        {
            get
            {
                // True before the first read and after each disconnect, until the next read
                // finishes.
                return lastVersion != sessionVersion;
            }
        }

        private string DefaultDirectory
        {
            get
            {
                return context.MyDocumentsPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: only the open button starts enabled; the other buttons wait for
        /// RefreshButtonStates, UpdateButtonStates or connection events.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.browser = new System.Windows.Forms.WebBrowser();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.openButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterExport = new System.Windows.Forms.ToolStripSeparator();
            this.printPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterPrint = new System.Windows.Forms.ToolStripSeparator();
            this.storeButton = new System.Windows.Forms.ToolStripButton();
            this.loadButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterLoad = new System.Windows.Forms.ToolStripSeparator();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAfterRefresh = new System.Windows.Forms.ToolStripSeparator();
            this.statusLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.toolStripContainer.ContentPanel.Controls.Add(this.browser);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(764, 282);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            this.toolStripContainer.Size = new System.Drawing.Size(764, 321);
            this.toolStripContainer.TabIndex = 0;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);

            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Location = new System.Drawing.Point(0, 0);
            this.browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.browser.Name = (string)StringDecoder.DecodeText922();
            this.browser.Size = new System.Drawing.Size(764, 282);
            this.browser.TabIndex = 0;

            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.saveButton,
                this.openButton,
                this.exportButton,
                this.separatorAfterExport,
                this.printPreviewButton,
                this.printButton,
                this.separatorAfterPrint,
                this.storeButton,
                this.loadButton,
                this.separatorAfterLoad,
                this.refreshButton,
                this.separatorAfterRefresh,
                this.statusLabel
            });
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = (string)StringDecoder.DecodeText071();
            this.toolStrip.Size = new System.Drawing.Size(764, 39);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;

            this.saveButton.Enabled = false;
            this.saveButton.Image = ImageResources.Bitmap152;
            this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveButton.Name = (string)StringDecoder.DecodeText258();
            this.saveButton.Size = new System.Drawing.Size(67, 36);
            this.saveButton.Text = (string)StringDecoder.DecodeText259();
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);

            this.openButton.Image = ImageResources.Bitmap113;
            this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openButton.Name = (string)StringDecoder.DecodeText533();
            this.openButton.Size = new System.Drawing.Size(72, 36);
            this.openButton.Text = (string)StringDecoder.DecodeText261();
            this.openButton.Click += new System.EventHandler(this.OnOpenClick);

            this.exportButton.Enabled = false;
            this.exportButton.Image = ImageResources.Bitmap070;
            this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportButton.Name = (string)StringDecoder.DecodeText534();
            this.exportButton.Size = new System.Drawing.Size(76, 36);
            this.exportButton.Text = (string)StringDecoder.DecodeText083();
            this.exportButton.Click += new System.EventHandler(this.OnExportClick);

            this.separatorAfterExport.Name = (string)StringDecoder.DecodeText323();
            this.separatorAfterExport.Size = new System.Drawing.Size(6, 39);

            this.printPreviewButton.Enabled = false;
            this.printPreviewButton.Image = ImageResources.Bitmap136;
            this.printPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printPreviewButton.Name = (string)StringDecoder.DecodeText1625();
            this.printPreviewButton.Size = new System.Drawing.Size(112, 36);
            this.printPreviewButton.Text = (string)StringDecoder.DecodeText1626();
            this.printPreviewButton.Click += new System.EventHandler(this.OnPrintPreviewClick);

            this.printButton.Enabled = false;
            this.printButton.Image = ImageResources.Bitmap135;
            this.printButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printButton.Name = (string)StringDecoder.DecodeText1627();
            this.printButton.Size = new System.Drawing.Size(68, 36);
            this.printButton.Text = (string)StringDecoder.DecodeText1628();
            this.printButton.Click += new System.EventHandler(this.OnPrintClick);

            this.separatorAfterPrint.Name = (string)StringDecoder.DecodeText079();
            this.separatorAfterPrint.Size = new System.Drawing.Size(6, 39);

            this.storeButton.Enabled = false;
            this.storeButton.Image = ImageResources.Bitmap165;
            this.storeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.storeButton.Name = (string)StringDecoder.DecodeText1629();
            this.storeButton.Size = new System.Drawing.Size(70, 36);
            this.storeButton.Text = (string)StringDecoder.DecodeText1630();
            this.storeButton.Click += new System.EventHandler(this.OnStoreClick);

            this.loadButton.Enabled = false;
            this.loadButton.Image = ImageResources.Bitmap092;
            this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.loadButton.Name = (string)StringDecoder.DecodeText1631();
            this.loadButton.Size = new System.Drawing.Size(69, 36);
            this.loadButton.Text = (string)StringDecoder.DecodeText1052();
            this.loadButton.Click += new System.EventHandler(this.OnLoadClick);

            this.separatorAfterLoad.Name = (string)StringDecoder.DecodeText660();
            this.separatorAfterLoad.Size = new System.Drawing.Size(6, 39);

            this.refreshButton.Enabled = false;
            this.refreshButton.Image = ImageResources.Bitmap145;
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = (string)StringDecoder.DecodeText372();
            this.refreshButton.Size = new System.Drawing.Size(82, 36);
            this.refreshButton.Text = (string)StringDecoder.DecodeText373();
            this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);

            this.separatorAfterRefresh.Name = (string)StringDecoder.DecodeText076();
            this.separatorAfterRefresh.Size = new System.Drawing.Size(6, 39);

            this.statusLabel.Font = new System.Drawing.Font((string)StringDecoder.DecodeText535(), 9f, System.Drawing.FontStyle.Bold);
            this.statusLabel.Name = (string)StringDecoder.DecodeText539();
            this.statusLabel.Size = new System.Drawing.Size(0, 36);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = (string)StringDecoder.DecodeText1632();
            this.Size = new System.Drawing.Size(764, 321);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #region Initialization

        /// <summary>
        /// Guards Attach so the event subscriptions are made only once; a second call, even with
        /// another host, is ignored.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosticsView" /> class.
        /// </summary>
        public DiagnosticsView()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized labels replace the texts the
            // designer set.
            this.ApplyResourceStrings();
            this.progress = AnimationTimer.Create(new ImageHandler(this.SetStatusImage));
        }
        public void Attach(IHostContext host)
        {
            if (!initialized)
            {
                initialized = true;
                // Forces the control's window handle to exist before the scan tool and vehicle
                // events below can arrive.
                this.CreateHandle();
                context = host;
                // The async lambda becomes an async void handler; OnDocumentChanged catches its
                // own exceptions, so none escape the event.
                context.ScanTool.ConnectionStatusChanged += async (sender, e) => await this.OnDocumentChanged(sender, e);
                context.VehicleManagement.ActiveVehicleChanged += this.OnStateChanged;
                // Matches the current connection now; later changes come through
                // OnDocumentChanged.
                refreshButton.Enabled = context.ScanTool.Connected;
                UpdateButtonStates();
            }

        }

        /// <summary>
        /// Acts only when the flag changes: true followed by true returns at once. A change to true
        /// starts a read only while connected, not busy and not yet read in this session; a change
        /// to false just clears the flag, so later connections do not read.
        /// </summary>
        internal async System.Threading.Tasks.Task ScheduleRefreshAsync(bool force)
        {
            if (pendingRefresh == force)
            {
                return;
            }

            pendingRefresh = force;
            if (context.ScanTool.Connected && pendingRefresh && IsVersionChanged && !isBusy)
            {
                await SaveIfNeededAsync();
            }
        }

        private async System.Threading.Tasks.Task SaveIfNeededAsync()
        {
            // Because of short-circuiting, the engine check is made only while connected and only
            // when the warning setting is on, and it runs on a worker thread.
            bool reload = context.ScanTool.Connected;
            if (reload)
            {
                // When the setting asks for a warning, the reload goes ahead only while the engine
                // is off; with the setting off, the reload always goes ahead.
                reload = !context.Preferences.General.ShowWarningOnDiagnosticReportPage || !await Task.Run(new Func<bool>(context.ScanTool.IsEngineRunning));
            }

            if (reload)
            {
                await ReloadAsync();
            }
            else
            {
                // Otherwise the warning asks first, on the dispatcher, and the view reloads only
                // when the user agrees.
                await TaskRunner.RunOnUiThread(new System.Func<System.Threading.Tasks.Task>(ResetViewAsync));
            }
        }

        /// <summary>
        /// Runs one scan tool read on the thread pool. IO and cancellation errors always propagate.
        /// Other errors propagate after a disconnect; while still connected they are shown and
        /// default(T) is returned. For example, a freeze frame read that fails while connected
        /// yields null and the read goes on, while the same failure after a disconnect reaches
        /// ReloadAsync's catch and no document is built.
        /// </summary>
        private async System.Threading.Tasks.Task<T> RunOffThreadAsync<T>(System.Func<T> work)
        {
            try
            {
                return await System.Threading.Tasks.Task.Run<T>(work).ConfigureAwait(false);
            }
            catch (IOException)
            {
                throw;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                if (!context.ScanTool.Connected)
                {
                    throw;
                }

                context.ErrorNotifier.DisplayError(ex);
            }

            return default(T);
        }

        private System.Threading.Tasks.Task SetDocumentAsync(DiagnosticReport document, bool storable)
        {
            // Set before CurrentDocument because the setter posts RefreshButtonStates, which reads
            // canStore through UpdateButtonStates.
            canStore = storable;
            CurrentDocument = document;
            // Every new current report is rendered at once, replacing the temp HTML and the
            // browser page.
            return StoreDocumentAsync(document);
        }

        private void ShowError(System.Exception error)
        {
            context.ErrorNotifier.DisplayError(error);
        }

        private void CopyTempFileTo(string fileName)
        {
            // Exports the rendered HTML, not the report format, and overwrites the target; before
            // any report has been rendered the copy fails and the caller shows the error.
            System.IO.File.Copy(TempFilePath, fileName, true);
        }

        private void WriteDocumentTo(string fileName)
        {
            DiagnosticReport document = CurrentDocument;
            // With no current report, nothing is written and no file is created; otherwise
            // FileMode.Create truncates an existing file.
            if (document != null)
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                {
                    document.Save(stream);
                }
            }

        }

        private void SetStatusText(string text)
        {
            // May be called from any thread, so the update is posted to the UI thread; exceptions
            // there are shown by hand because they happen outside the caller's try block.
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    // Null or empty text hides the label and clears its image, which is how
                    // CompleteLoadAsync resets the status.
                    if (string.IsNullOrEmpty(text))
                    {
                        statusLabel.Visible = false;
                        SetStatusImage(null);
                    }
                    else
                    {
                        statusLabel.Visible = true;
                        statusLabel.Text = text;
                        statusLabel.ToolTipText = text;
                    }
                }
                catch (System.Exception ex)
                {
                    ShowError(ex);
                }

            });
        }

        private void SetStatusImage(System.Drawing.Image image)
        {
            statusLabel.Image = image;
        }

        #endregion

        #region ApplyResourceStrings

        /// <summary>
        /// Only the button labels are localized here; the status label and dialog texts come from
        /// elsewhere.
        /// </summary>
        public void ApplyResourceStrings()
        {
            saveButton.Text = Strings.SaveText;
            openButton.Text = Strings.OpenText;
            exportButton.Text = Strings.ExportText;
            printPreviewButton.Text = Strings.PrintPreviewText;
            printButton.Text = Strings.PrintText;
            storeButton.Text = Strings.StoreText;
            loadButton.Text = Strings.LoadText;
            refreshButton.Text = Strings.RefreshText;
        }

        #endregion

        private void UpdateButtonStates()
        {
            // Checked first so the comparison below never reaches ActiveVehicle.General when no
            // vehicle is active.
            bool hasSelection = context.VehicleManagement.ActiveVehicle != null;
            DiagnosticReport document = CurrentDocument;

            // Storing needs a report read in this view for the active vehicle: a report whose
            // fingerprint is VIN A, while vehicle B is active, leaves the store button disabled.
            storeButton.Enabled = hasSelection && document != null && canStore && ((object)document.VehicleFingerPrint).Equals(context.VehicleManagement.ActiveVehicle.General.VIN);
            loadButton.Enabled = hasSelection;
        }

        private async void OnRefreshClick(object sender, System.EventArgs e)
        {
            try
            {
                context.ErrorNotifier.ClearError();
                // A manual refresh ignores pendingRefresh and the session version; it always goes
                // through the engine and warning check.
                await this.SaveIfNeededAsync();
            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }

        }

        private void OnSaveClick(object sender, System.EventArgs e)
        {
            try
            {
                this.context.ErrorNotifier.ClearError();
                using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
                {
                    if (string.IsNullOrEmpty(this.lastDirectory))
                    {
                        this.lastDirectory = this.DefaultDirectory;
                    }

                    dialog.InitialDirectory = this.lastDirectory;
                    dialog.FileName = (string)StringDecoder.DecodeText982();
                    dialog.DefaultExt = DiagnosticsView.DefaultExtension;
                    dialog.Filter = DiagnosticsView.FileFilter;
                    // The directory is remembered only after the file is written, so a failed
                    // write keeps the previous directory.
                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.WriteDocumentTo(dialog.FileName);
                        this.lastDirectory = System.IO.Path.GetDirectoryName(dialog.FileName);
                    }

                }

            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }

        }

        private void OnExportClick(object sender, System.EventArgs e)
        {
            try
            {
                this.context.ErrorNotifier.ClearError();
                // Unlike save and open, this dialog sets no initial directory and uses its own
                // filter, because it writes the HTML copy.
                using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
                {
                    dialog.FileName = (string)StringDecoder.DecodeText982();
                    dialog.Filter = (string)StringDecoder.DecodeText561();
                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
                    {
                        this.CopyTempFileTo(dialog.FileName);
                    }

                }

            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }

        }

        private void OnPrintClick(object sender, System.EventArgs e)
        {
            try
            {
                this.context.ErrorNotifier.ClearError();
                // Prints the page the browser shows, which is the last report rendered to the temp
                // file.
                this.browser.ShowPrintDialog();
            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }

        }

        private void OnPrintPreviewClick(object sender, System.EventArgs e)
        {
            try
            {
                this.context.ErrorNotifier.ClearError();
                this.browser.ShowPrintPreviewDialog();
            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
                return;
            }

        }

        private async void OnStoreClick(object sender, System.EventArgs e)
        {
            try
            {
                this.context.ErrorNotifier.ClearError();
                DiagnosticReport document = this.CurrentDocument;
                if (document == null)
                {
                    return;
                }

                // The tag is a decoded pattern formatted with the default extension; false means
                // the report's vehicle was not found in the database.
                if (await this.TryStoreAsync(document, string.Format((string)StringDecoder.DecodeText1455(), (object)DiagnosticsView.DefaultExtension)))
                {
                    System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataSuccessText, WelmeBex.Resources.General.Strings.StoreDataCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, WelmeBex.Resources.General.Strings.StoreDataFailedText, WelmeBex.Resources.General.Strings.StoreDataCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }
        }

        private void OnStateChanged(object sender, System.EventArgs e)
        {
            // Vehicle changes may arrive on another thread, so the update is posted to the UI
            // thread and wrapped so that errors are shown.
            TaskRunner.RunOnUiThread(new System.Action(this.UpdateButtonStatesSafely));
        }

        private void RefreshButtonStates()
        {
            // Save, export, print and print preview all follow only whether a report exists; store
            // and load need the vehicle checks that come next.
            this.saveButton.Enabled = this.currentDocument != null;
            this.exportButton.Enabled = this.saveButton.Enabled;
            this.printButton.Enabled = this.saveButton.Enabled;
            this.printPreviewButton.Enabled = this.saveButton.Enabled;
            this.UpdateButtonStates();
        }

        private void UpdateButtonStatesSafely()
        {
            try
            {
                this.UpdateButtonStates();
            }

            catch (System.Exception ex)
            {
                this.ShowError(ex);
            }

        }


        private async Task ReloadAsync() {
            DiagnosticReport document = null;

            try {
                try {
                    TroubleCodes troubleCodes;
                    // Set before the first await so a scheduled refresh that arrives during the
                    // read finds the view busy.
                    isBusy = true;

                    // Awaited so the buttons are disabled and the animation is running before the
                    // first read starts.
                    await Marshalling.TaskRunner.RunOnUiThread(new Action(ShowLoadingState)).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.MonitorStatusReportText));
                    // Each section is read in a fixed order, with the status text updated just
                    // before its read.
                    var monitorStatus = await RunOffThreadAsync(context.ScanTool.ReadMonitorStatus).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.TroubleCodeReportText));
                    troubleCodes = await RunOffThreadAsync(context.ScanTool.ReadTroubleCodes).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode02FreezeFrameText));
                    var freezeFrame = await RunOffThreadAsync(context.ScanTool.ReadFreezeFrame);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode05OxygenSensorsText));
                    var oxygenSensors = await RunOffThreadAsync(context.ScanTool.ReadService05Results).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode06OnBoardMonitoringText));
                    var onBoardMonitoring = await RunOffThreadAsync(context.ScanTool.ReadService06Results).ConfigureAwait(false);

                    SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                        Strings.ReadingDataText, Strings.Mode09VehicleInformationText));
                    var vehicleInformation = await RunOffThreadAsync(context.ScanTool.ReadService09Results).ConfigureAwait(false);

                    var values = new PIDResultCollection();
                    // Holds the numbers of standard PIDs already read. If two standard PIDs share
                    // a number, only the first is read.
                    List<Int32> keys = new List<Int32>();
                    var pids = context.ScanTool.GetSupportedPIDs();

                    for (Int32 index = 0; index < pids.Length; index++) {
                        PID pid = pids[index];

                        // Only standard PIDs are de-duplicated by number and filtered; other PIDs
                        // are always read.
                        if (pid is SAEPID) {
                            // Skips a PID whose number was already read, the supported-PID lists,
                            // and the three PIDs whose data the modes above already hold.
                            if (keys.Contains(pid.Number) ||
                                ScanTool.IsSupportedParameterPID(pid) ||
                                pid == PID.SAE.FreezeFrameDTC ||
                                pid == PID.SAE.MonitorStatus ||
                                pid == PID.SAE.MonitorStatusThisDriveCycle) {
                                continue;
                            }

                            keys.Add(pid.Number);
                        }

                        SetStatusText(string.Format((string)App.Text.StringDecoder.ReadingStatusFormat(),
                            Strings.ReadingDataText, pid.GetDescription()));

                        // A null result, such as a failed read that RunOffThreadAsync showed, is
                        // left out of the collection.
                        var value = await RunOffThreadAsync(() => context.ScanTool.ReadPID(pid)).ConfigureAwait(false);
                        if (value != null) {
                            values.Add(value);
                        }
                    }

                    if (App.Options.MainForm.IsLicenseChecked) {
                        monitorStatus = null;
                        troubleCodes = null;
                        freezeFrame = null;
                        oxygenSensors = null;
                        onBoardMonitoring = null;
                        vehicleInformation = null;
                    }

                    // The version is kept in a field; the document names the vehicle it was read
                    // from.
                    lastVersion = sessionVersion;
                    // Building the report or any read above can throw; the catch below then leaves
                    // document null.
                    document = new DiagnosticReport(context.ScanTool.GetFingerPrint().Value,
                        monitorStatus,
                        troubleCodes,
                        freezeFrame,
                        oxygenSensors,
                        onBoardMonitoring,
                        vehicleInformation,
                        values);
                }
                catch (Exception e) {
                    // Read failures are only logged, not shown to the user; document stays null,
                    // so the report already on screen stays in place.
                    context.Logger.AddDebugException(e);
                }
            }
            finally {
                // Cleared before the UI is restored, so a refresh can be scheduled again even when
                // the read failed.
                isBusy = false;
                // The load always completes, whether a document was built or not.
                await Marshalling.TaskRunner.RunOnUiThread(new Func<Task>(() => CompleteLoadAsync(document)));
            }
        }

        /// <summary>
        /// Shows that the vehicle is being read and keeps the buttons from starting other work.
        /// </summary>
        private void ShowLoadingState() {
            refreshButton.Enabled = false;
            saveButton.Enabled = false;
            exportButton.Enabled = false;
            SetStatusText(Strings.ReadingDataText);
            SetStatusImage(null);
            // The animation now owns the status image, replacing the null set just before, until
            // CompleteLoadAsync stops it.
            progress.Running = true;
        }

        /// <summary>
        /// Leaves the reading state and shows the document read, if any.
        /// </summary>
        private async Task CompleteLoadAsync(DiagnosticReport document) {
            progress.Running = false;
            // Hides the label and clears the image the animation left there.
            SetStatusText(null);
            // Follows the connection as it stands now, since it may have dropped during the read.
            refreshButton.Enabled = context.ScanTool.Connected;
            if (document != null) {
                // Only a freshly read report is passed as storable.
                await SetDocumentAsync(document, true);
            }
        }


        private async Task<Boolean> TryStoreAsync(Object request, String tag) {
            // The request is cast to a report here, so a request of another type makes this throw.
            DiagnosticReport document = (DiagnosticReport)request;

            // The vehicle the report was read from is looked up on a worker thread.
            var batch = await Task.Run<Vehicle>(() => VehicleDatabase.Load(document.VehicleFingerPrint));
            // A report whose fingerprint has no vehicle in the database is not stored, and the
            // caller shows the failure message.
            if (batch == null) {
                return false;
            }

            await Task.Run(() => {
                using (MemoryStream stream = new MemoryStream()) {
                    document.Save(stream);
                    // Rewound after saving so StoreData reads the report from its start rather
                    // than from the end of what was written.
                    stream.Position = 0;
                    VehicleDatabase.StoreData(batch, VehicleDatabaseCategory.DiagnosticReport, tag, stream);
                }
            });
            return true;
        }


        /// <summary>
        /// Lets the user pick a report stored for the active vehicle and loads it;
        /// nothing happens when no vehicle is selected.
        /// </summary>
        private async void OnLoadClick(object sender, EventArgs e) {
            try {
                context.ErrorNotifier.ClearError();

                var vehicle = context.VehicleManagement.ActiveVehicle;
                if (vehicle != null) {
                    // Listing the stored reports touches the database, so it runs on a worker
                    // thread.
                    var records = await Task.Run(() => VehicleDatabase.ListData(vehicle, VehicleDatabaseCategory.DiagnosticReport));

                    using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm()) {
                        StoredVehicleDataItemSelector picker = new StoredVehicleDataItemSelector();
                        picker.Initialize(context.StatusDisplay, vehicle, records, DeviceListResources.ImageResources.Bitmap050);
                        warningForm.SetUserControl(picker);

                        // Any result other than OK closes the picker without loading.
                        if (warningForm.ShowDialog(this) == DialogResult.OK) {
                            using (Stream stream = await Task.Run(() => VehicleDatabase.RetrieveData(picker.SelectedItem))) {
                                // An unreadable stream is skipped silently; the current report
                                // stays.
                                if (stream.CanRead) {
                                    var document = await Task.Run(() => DiagnosticReport.Load(stream));
                                    // Loaded reports are not storable, so the store button stays
                                    // off for them.
                                    await SetDocumentAsync(document, false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                ShowError(ex);
            }
        }


        private async void OnOpenClick(object sender, EventArgs e) {
            try {
                context.ErrorNotifier.ClearError();

                using (OpenFileDialog dialog = new OpenFileDialog()) {
                    if (string.IsNullOrEmpty(lastDirectory)) {
                        lastDirectory = DefaultDirectory;
                    }

                    dialog.InitialDirectory = lastDirectory;
                    dialog.FileName = (string)App.Text.StringDecoder.DefaultFileName();
                    dialog.DefaultExt = DefaultExtension;
                    dialog.Filter = FileFilter;

                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        // A read or parse failure goes to the catch below, leaving the current
                        // report and the last directory unchanged.
                        var document = await ReadDocumentAsync(dialog.FileName);
                        await SetDocumentAsync(document, false);
                        lastDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                }
            }
            catch (Exception ex) {
                ShowError(ex);
            }
        }


        /// <summary>
        /// Asks the user to confirm functions that affect vehicle operation; the user may turn
        /// the warning off for later reads.
        /// </summary>
        private async Task ResetViewAsync() {
            DisclaimerDisplay confirmation = new DisclaimerDisplay();
            confirmation.WarningMessage = Strings.FunctionsAffectingVehicleOperationWarning;
            confirmation.ShowDisplayNextTimeCheckBox = true;

            using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm(false)) {
                warningForm.SetUserControl(confirmation);
                // Only Yes reloads; any other answer leaves the view and the setting as they were.
                if (warningForm.ShowDialog(this) == DialogResult.Yes) {
                    // The checkbox value becomes the setting, so clearing it makes later refreshes
                    // read without asking, because SaveIfNeededAsync then skips the engine check.
                    context.Preferences.General.ShowWarningOnDiagnosticReportPage = confirmation.DisplayNextTime;
                    await ReloadAsync();
                }
            }
        }

        /// <summary>
        /// Follows the scan tool's connection with the refresh button, then reads once connected
        /// when a refresh is pending.
        /// </summary>
        private async Task OnDocumentChanged(object sender, ConnectionStatusChangedEventArgs document) {
            try {
                // The refresh button follows each connection change, on the UI thread.
                await Marshalling.TaskRunner.RunOnUiThread(new Action(() => refreshButton.Enabled = document.Connected));

                if (document.Connected) {
                    if (pendingRefresh) {
                        // This read does not check the session version, so each connection reads
                        // again while a refresh is pending.
                        await SaveIfNeededAsync();
                    }
                }
                else {
                    // A disconnect ends the session, so the next connection is read again.
                    sessionVersion++;
                    // Cleared here as well, so a read cut short by the disconnect does not keep
                    // blocking scheduled refreshes.
                    isBusy = false;
                }
            }
            catch (Exception e) {
                ShowError(e);
            }
        }


        private async Task StoreDocumentAsync(DiagnosticReport document) {
            // The readiness standard is found by the name set in the preferences; when no standard
            // matches, Array.Find returns null and that null is passed on.
            var readiness = await Task.Run(() => Array.Find(EmissionsReadiness.ReadinessStandards,
                standard => standard.Name == context.Preferences.Configuration.ReadinessStandard));
            // CompanyName is the control's own property, read from the assembly.
            var report = HTMLGenerator.Generate(document,
                App.Options.MainForm.AppTitle,
                CompanyName,
                readiness);

            string path = TempFilePath;
            // Overwrites the shared temp file, which export then copies.
            using (StreamWriter writer = new StreamWriter(path)) {
                writer.Write(report.ToHTML());
            }

            // Script errors in the generated page are suppressed so they do not raise dialogs
            // while the report is shown.
            browser.ScriptErrorsSuppressed = true;
            browser.Navigate(path);
        }

        private async Task<DiagnosticReport> ReadDocumentAsync(String path) {
            // The await sits inside the using block, so the file stays open until the worker
            // thread has finished loading.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                return await Task.Run(() => DiagnosticReport.Load(stream));
            }
        }
    }
}
