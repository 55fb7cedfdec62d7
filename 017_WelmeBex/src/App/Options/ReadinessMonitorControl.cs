/*
 * Shows I/M readiness monitor results, either read from the connected vehicle or loaded from an
 * XML file. They appear in a grid with MIL, stored-code and ready/not-ready summaries, and the
 * user can save, open, export and edit readiness standards. AttachContext must run after
 * construction: it stores the host context and scan tool, wires connection and sync-validity
 * events, and starts the standards list and an availability check. Reads go through
 * ReadStatusAsync to RefreshStatusAsync, which fills monitorStatus on the thread pool and then
 * runs LoadStatusAsync on the UI thread to rebind the grid and judge the status against the
 * selected standard. The monitorStatus and readinessResult fields carry the last reading between
 * refresh, save, export and the help preview, and handler errors go to the host's error notifier.
 */
#nullable enable
using App.Text;
using Changes;
using Client;
using DeviceListResources;
using Marshalling;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Definitions;
using WelmeBex.Resources.General;
using WelmeBex.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using WelmeBex;
using WelmeBex.OBD2.Metadata;
using EmissionsConstantsEditorSelectorOption = WelmeBex.OBD2.Applications.EmissionsConstantsEditorSelectorOption;

namespace App.Options;

/// <summary>
/// I/M Readiness screen of TouchScan.
/// </summary>
public partial class ReadinessMonitorControl : UserControl, IImageReceiver, WelmeBex.Resources.IApplyResources
{
    /// <summary>
    /// Set only by AttachContext; ShowError, DefaultFolder, DefaultFilePath and every click handler
    /// read it, so none of them can run before AttachContext.
    /// </summary>
    private IHostContext appContext;

    /// <summary>
    /// Null until AttachContext takes it from the host context; it is read once there, so later
    /// changes to appContext.ScanTool are not followed.
    /// </summary>
    private ScanTool connection = null!;

    /// <summary>
    /// Last status read from the vehicle or loaded from XML. It is null after ClearDisplay, after a
    /// failed read or after opening a file without the expected root element. LoadStatusAsync,
    /// save, export and the MIL color all work from it.
    /// </summary>
    private MonitorStatus? monitorStatus;

    /// <summary>
    /// Backing field of CurrentStatus: the result of judging monitorStatus against the selected
    /// standard in LoadStatusAsync.
    /// </summary>
    private ReadinessResult? readinessResult;

    /// <summary>
    /// Guards RefreshStatusAsync against overlapping reads; a second call while one is running
    /// returns at once and reads nothing.
    /// </summary>
    private bool pendingRefresh;

    /// <summary>
    /// Last connection state handed to UpdateAvailabilityAsync. It starts false, so a first call
    /// with false does nothing and a first call with true triggers a read.
    /// </summary>
    private bool lastAvailability;

    /// <summary>
    /// Set while PopulateVehicleListAsync refills the selector, so the SelectedIndex changes it
    /// makes return early in OnVehicleChanged instead of writing preferences or reloading.
    /// </summary>
    private bool suppressStatusUpdate;

    /// <summary>
    /// Written as an attribute on the XML root element by SaveXmlReport.
    /// </summary>
    private static readonly string appVersion;

    /// <summary>
    /// Default extension for both the save and open dialogs; the static constructor also formats it
    /// into saveFilter.
    /// </summary>
    private static readonly string defaultExtension;

    private static readonly string saveFilter;

    /// <summary>
    /// Message of the exception RefreshStatusAsync throws when MainForm.IsLicenseChecked is set.
    /// </summary>
    private static readonly string reportTitleFormat;

    private System.ComponentModel.IContainer components;

    private TableLayoutPanel gridLayoutPanel;

    private Label noticeLabel;

    private PictureBox infoIconBox;

    private DataGridView readinessGrid;

    /// <summary>
    /// Holds MonitorStatusView rows, with one title row per module followed by that module's tests,
    /// as filled by LoadStatusAsync.
    /// </summary>
    private BindingSource readinessBindingSource;

    private TableLayoutPanel summaryPanel;

    private Label milStatusLabel;

    private Label storedCodesLabel;

    private DataGridViewTextBoxColumn nameColumn;

    private DataGridViewTextBoxColumn continuousColumn;

    private DataGridViewImageColumn statusIconColumn;

    private DataGridViewTextBoxColumn statusColumn;

    private ToolStripContainer toolStripContainer;

    private ToolStrip toolStrip;

    private ToolStripButton saveButton;

    private ToolStripSeparator saveSeparator;

    private ToolStripButton refreshButton;

    private ToolStripSeparator refreshSeparator;

    private ToolStripButton clearCodesButton;

    private ToolStripSeparator clearSeparator;

    private ToolStripLabel readinessStandardLabel;

    /// <summary>
    /// Items are ReadinessStandard objects; the selected item's Name is SelectedVehicleId and is
    /// stored in preferences when the user changes it.
    /// </summary>
    private ToolStripComboBox vehicleSelector;

    private ToolStripButton openButton;

    private ToolStripButton exportButton;

    private ToolStripSeparator editSeparator;

    /// <summary>
    /// Visible only while CurrentStatus holds an available result; its click uses the same
    /// OnInfoClick as the info icon.
    /// </summary>
    private Button helpButton;

    /// <summary>
    /// Visible only while SyncClient reports the diagnostic editor enabled; see
    /// UpdateEditVisibility.
    /// </summary>
    private ToolStripButton editButton;

    private ToolTip balloonToolTip;

    private TableLayoutPanel iconPanel;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReadinessMonitorControl"/> class.
    /// </summary>
    public ReadinessMonitorControl()
    {
        InitializeComponent(); // This call is required by the Windows Forms designer.
        // The info icon gets its click handler here, and the help button gets the same handler in
        // the designer code.
        infoIconBox.Click += OnInfoClick;
        ApplyResourceStrings();
        // Running the CurrentStatus setter with null hides the help button until a result exists.
        CurrentStatus = null;
    }

    /// <summary>
    /// Provide the view with a reference to the <see cref="IHostContext"/> model class.
    /// </summary>
    /// <param name="context">Host context.</param>
    public void AttachContext(IHostContext context)
    {
        // Ensure the Handle has been created in the current thread to be able to invoke back when the link state changes.
        this.CreateHandle();
        appContext = context;
        // From here on, the connection field and the lambda below refer to this scan tool.
        connection = appContext.ScanTool;
        // Subscribes to link state changes; the handler marshals through Invoke, which needs the
        // handle created above on this thread, so CreateHandle must stay ahead of this
        // subscription. A connection coming up while the tab is shown is read at once.
        connection.ConnectionStatusChanged += (sender, e) =>
        {
            // Both tasks update the buttons, one through Invoke and one through TaskRunner; only
            // the second goes on to read the status, when connected and lastAvailability is true.
            Observe(OnStatusChangedAsync(sender, e));
            Observe(UpdateConnectionAsync(connection));
        };
        // Initial button state follows the connection at attach time, and clear codes is always
        // enabled exactly when refresh is.
        refreshButton.Enabled = connection.Connected;
        clearCodesButton.Enabled = refreshButton.Enabled;
        UpdateEditVisibility();
        // Keeps the edit button and signing key in step with later validity changes; the handler
        // marshals to the UI thread.
        SyncClient.IsValid.Changed += OnEditVisibilityChanged;
        // The refresh and the list of standards run without being awaited; the observer routes any
        // exception to the context's error display instead of losing it on a discarded task.
        Observe(RefreshAvailabilityAsync());
        Observe(PopulateVehicleListAsync());
    }

    /// <summary>
    /// Lets callers start a task without awaiting it. The async void wrapper awaits the task and
    /// passes any exception to ShowError, including cancellation, since OperationCanceledException
    /// derives from Exception.
    /// </summary>
    private async void Observe(Task task)
    {
        try
        {
            await task;
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>
    /// Enable or disable edit button depending on whether Diagnostic Editor is enabled and singing key is provided.
    /// </summary>
    private void UpdateEditVisibility()
    {
        var flag = SyncClient.IsValid.Current.is_diag_editor_enabled;
        editButton.Visible = flag;
        // Key store failures are shown through the notifier rather than escaping into
        // AttachContext or the validity event.
        try
        {
            // With the editor off, the IM readiness signing key is removed. With it on, the key is
            // set from the standards file at DefaultFilePath, which needs appContext.
            if (!flag)
            {
                SigningKeyStore.RemoveIMReadinessSigningKey();
            }
            else
            {
                SigningKeyStore.SetIMReadinessSigningKey(DefaultFilePath);
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>
    /// Apply resource strings to controls.
    /// </summary>
    public void ApplyResourceStrings()
    {
        nameColumn.HeaderText = Strings.NameText;
        continuousColumn.HeaderText = Strings.ContinuousText;
        statusColumn.HeaderText = Strings.StatusText;
        milStatusLabel.Text = Strings.MILText;
        storedCodesLabel.Text = Strings.NumberOfStoredCodesText;
        saveButton.Text = Strings.SaveText;
        openButton.Text = Strings.OpenText;
        exportButton.Text = Strings.ExportText;
        refreshButton.Text = Strings.RefreshText;
        clearCodesButton.Text = Strings.ClearTroubleCodesText;
        readinessStandardLabel.Text = Strings.ReadinessStandardText;
        editButton.Text = Strings.EditText;
    }

    /// <summary>
    /// Update MIL label background color.
    /// </summary>
    private void UpdateMilBackColor()
    {
        // No status, or a status reporting itself unavailable, gives the MIL label the
        // stored-codes label's color; only an available status with the MIL on turns it orange.
        if (monitorStatus is null || !monitorStatus.IsAvailable())
        {
            milStatusLabel.BackColor = storedCodesLabel.BackColor;
        }
        else
        {
            milStatusLabel.BackColor = monitorStatus.IsMilOn() ? System.Drawing.Color.Orange : storedCodesLabel.BackColor;
        }
    }

    /// <summary>
    /// Common read path for the refresh and clear-codes buttons, for connection changes and for the
    /// first availability check.
    /// </summary>
    private async Task ReadStatusAsync()
    {
        storedCodesLabel.Text = Strings.RetrievingStoredCodesCountMessage;
        // The placeholder text above shows while the status is read; the read fills the grid, the
        // labels and the verdict on the UI thread.
        await RefreshStatusAsync();
    }

    /// <summary>
    /// Fill fuel status and readiness statistics.
    /// </summary>
    private async Task LoadSummaryAsync()
    {
        // Each label first shows a retrieving message, then a Task.Run delegate fills it from
        // monitorStatus. Each step is awaited before the next, so the notice, MIL and stored-code
        // labels update in that order.
        noticeLabel.Text = Strings.RetrievingFuelStatusMessage;
        await Task.Run(delegate
        {
            noticeLabel.Text = monitorStatus is null || !monitorStatus.IsAvailable() ? Strings.NotAvailableText : FormatMilStatus(monitorStatus);
        });
        milStatusLabel.Text = Strings.RetrievingMILStatusMessage;
        await Task.Run(delegate
        {
            if (monitorStatus is null || !monitorStatus.IsAvailable())
            {
                milStatusLabel.Text = Strings.MILText;
            }
            else
            {
                if (monitorStatus.IsMilOn())
                {
                    string format = Strings.OnText;
                    milStatusLabel.Text = string.Format((string)StringDecoder.DecodeText671(), format);
                }
                else
                {
                    string format = Strings.OffText;
                    milStatusLabel.Text = string.Format((string)StringDecoder.DecodeText671(), format);
                }
            }
            UpdateMilBackColor();
        });
        storedCodesLabel.Text = Strings.RetrievingStoredCodesCountMessage;
        await Task.Run(delegate
        {
            storedCodesLabel.Text = monitorStatus is null || !monitorStatus.IsAvailable() ? Strings.NotAvailableText : FormatTroubleCodeCount(monitorStatus);
        });
        // The fuel-type image task starts before the accessible names are set below and is awaited
        // last.
        Task task = Task.Run(delegate
        {
            // The pattern binds IsCompressionIgnition only for a non-null status: null clears the
            // image, true shows the diesel image, and false shows petrol.
            if (monitorStatus is not { IsCompressionIgnition: var compression })
            {
                infoIconBox.Image = null;
            }
            else
            {
                infoIconBox.Image = compression ? WelmeBex.Resources.Images.FuelTypeImages.Diesel : WelmeBex.Resources.Images.FuelTypeImages.Petrol;
            }
        });
        var obj = iconPanel;
        obj.Name = Strings.EmissionsLabel;
        infoIconBox.AccessibleName = Strings.EmissionsText;
        await task;
    }

    /// <summary>
    /// Fills the format from StringDecoder.DecodeText671 with the localized On or Off text, chosen
    /// by IsMilOn.
    /// </summary>
    private string FormatMilStatus(MonitorStatus tis)
    {
        return string.Format((string)StringDecoder.DecodeText671(), tis.IsMilOn() ? Strings.OnText : Strings.OffText);
    }

    /// <summary>
    /// Puts GetTroubleCodeCount into the NumberOfTroubleCodesText format item; a count of 3 shows
    /// that text with 3 in place.
    /// </summary>
    private string FormatTroubleCodeCount(MonitorStatus tis)
    {
        return string.Format(Strings.NumberOfTroubleCodesText, tis.GetTroubleCodeCount());
    }

    /// <summary>
    /// Undoes everything LoadStatusAsync sets. Clearing CurrentStatus hides the help button, and
    /// save and export are disabled because there is no status to write.
    /// </summary>
    private void ClearDisplay()
    {
        readinessBindingSource.Clear();
        monitorStatus = null;
        CurrentStatus = null;
        milStatusLabel.Text = string.Empty;
        // Runs after monitorStatus is nulled, so the MIL label falls back to the stored-codes
        // label's color.
        UpdateMilBackColor();
        storedCodesLabel.Text = string.Empty;
        noticeLabel.Text = string.Empty;
        infoIconBox.Image = null;
        saveButton.Enabled = false;
        exportButton.Enabled = false;
    }

    /// <summary>
    /// Writes the current monitorStatus as a text report judged against the given standard; the
    /// file's extension picks between two layouts.
    /// </summary>
    private void WriteTextReport(string filePath, ReadinessStandard etd)
    {
        MonitorStatus? tis = monitorStatus;
        // Throws before the file is created, so a failed export leaves no empty file; the caller's
        // catch shows the message.
        if (tis is null || !tis.IsAvailable())
        {
            throw new InvalidOperationException(Strings.MonitorStatusNotAvailableErrorMessage);
        }
        using FileStream stream = new FileStream(filePath, FileMode.Create);
        using StreamWriter streamWriter = new StreamWriter(stream);
        // An extension whose lowercase form equals DecodeText665 gets the ReadinessReport layout:
        // a dated header and then the lines from ReportBuilder.BuildMonitorStatus. Any other
        // extension gets the column layout below.
        if (Path.GetExtension(filePath).ToLower().Equals(StringDecoder.DecodeText665()))
        {
            ReadinessReport pDFDoc = new ReadinessReport(Strings.MonitorStatusReportText);
            pDFDoc.Add(new LineWithLineNumber());
            pDFDoc.Add(new LineWithLineNumber(string.Format((string)StringDecoder.DecodeText562(), Strings.DateText, DateTime.Now)));
            pDFDoc.Add(new LineWithLineNumber());
            pDFDoc.AddRange(ReportBuilder.BuildMonitorStatus(tis, etd));
            streamWriter.Write(pDFDoc.ToStr(false));
        }
        else
        {
            streamWriter.WriteLine(StringDecoder.DecodeText666());
            streamWriter.WriteLine(string.Format((string)StringDecoder.DecodeText667(), Strings.MonitorStatusReportText));
            streamWriter.WriteLine(StringDecoder.DecodeText666());
            streamWriter.WriteLine(string.Format((string)StringDecoder.DecodeText668(), Strings.DateText, DateTime.Now));
            streamWriter.WriteLine();
            streamWriter.WriteLine(string.Format((string)StringDecoder.DecodeText669(), Strings.NameText, Strings.ContinuousText, Strings.AvailableText, Strings.CompleteText));
            streamWriter.WriteLine(StringDecoder.DecodeText670());
            // Module index passed to GetTitle, numbered from 0 as in LoadStatusAsync, so titles
            // match the grid.
            int num = 0;
            foreach (ModuleReadiness item in tis)
            {
                streamWriter.WriteLine(item.GetTitle(num));
                foreach (TestStatus item2 in item.GetMonitors().GetTests())
                {
                    MonitorStatusView view = new MonitorStatusView(item2);
                    // One line per test, with availability and completion written as localized
                    // yes/no text through the same format as the header row.
                    streamWriter.WriteLine(string.Format((string)StringDecoder.DecodeText669(), view.Name, view.Continuous, ToYesNoText(view.IsAvailable), ToYesNoText(view.IsComplete)));
                }
                num++;
            }
            streamWriter.WriteLine();
            streamWriter.WriteLine(FormatMilStatus(tis));
            streamWriter.WriteLine(FormatTroubleCodeCount(tis));
            // The verdict comes from IsVehicleReady with the standard the caller fetched for the
            // current selection.
            string text = (tis.IsVehicleReady(etd) ? Strings.ReadinessVehicleReady : Strings.ReadinessVehicleNotReady);
            streamWriter.WriteLine(text);
        }
    }

    /// <summary>
    /// Export the trouble codes and other statistics to <paramref name="fileName"/>.
    /// </summary>
    private void SaveXmlReport(string fileName)
    {
        // With no status nothing is written and no file is created. Unlike WriteTextReport, this
        // method does not check IsAvailable.
        if (monitorStatus is not { } tis)
        {
            return;
        }
        using FileStream w = new FileStream(fileName, FileMode.Create);
        // Indented with two spaces and written without namespace handling.
        XmlTextWriter xmlTextWriter = new XmlTextWriter(w, Encoding.UTF8)
        {
            Formatting = Formatting.Indented,
            Indentation = 2,
            Namespaces = false
        };
        xmlTextWriter.WriteStartDocument();
        CultureInfo invariantCulture = CultureInfo.InvariantCulture;
        xmlTextWriter.WriteStartElement((string)StringDecoder.DecodeText459());
        // The root records the invariant culture's name; LoadXmlStatus reads a culture from the
        // root and passes it to MonitorStatus.Load.
        xmlTextWriter.WriteAttributeString((string)StringDecoder.DecodeText242(), invariantCulture.Name);
        xmlTextWriter.WriteAttributeString((string)StringDecoder.DecodeText243(), appVersion);
        tis.WriteXml(xmlTextWriter, invariantCulture);
        xmlTextWriter.WriteEndElement();
        xmlTextWriter.Close();
    }

    /// <summary>
    /// Open DTC and status from XML file.
    /// </summary>
    /// <param name="filePath">Path of the file to open from.</param>
    /// <returns><see cref="MonitorStatus"/> from file, or <see langword="null"/> if the loaded file was not valid.</returns>
    private MonitorStatus? LoadXmlStatus(string filePath)
    {
        // Stays null when the document has no root element with the expected name. Malformed XML
        // or a missing file throws instead, and OnOpenClick shows that error.
        MonitorStatus? tis = null;
        using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
        {
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(stream);
            // The XmlDocument indexer returns the first child element with this name, or null if
            // there is none.
            XmlElement xmlElement = xmlDocument[(string)StringDecoder.DecodeText459()];
            if (xmlElement is not null)
            {
                var culture = WelmeBex.Core.Xml.XmlHelper.ReadCultureInfoAttribute(xmlElement);
                tis = MonitorStatus.Load(xmlElement, culture);
            }
        }
        return tis;
    }

    private static string ToYesNoText(bool b)
    {
        if (b)
        {
            return Strings.YesText;
        }
        return Strings.NoText;
    }

    /// <summary>
    /// Depends on appContext, so it can only report errors after AttachContext.
    /// </summary>
    private void ShowError(Exception ex)
    {
        appContext.ErrorNotifier.DisplayError(ex);
    }

    /// <summary>
    /// Writes the details of the given result to a fixed file name in the temp folder, overwriting
    /// any earlier preview, and shows that file in a ReportBrowser inside a modal OK dialog.
    /// </summary>
    private void ShowReportPreview(ReadinessResult etd)
    {
        ReadinessReport pDFDoc = new ReadinessReport(null);
        pDFDoc.SetLayout(1);
        pDFDoc.AddRange(ReportBuilder.BuildDetails(etd));
        string path = Path.Combine(Path.GetTempPath(), (string)StringDecoder.DecodeText664());
        using (StreamWriter streamWriter = new StreamWriter(path))
        {
            streamWriter.Write(pDFDoc.ToStr(false));
        }
        using WelmeBex.PopupDialogForm form = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK);
        ReportBrowser obj = new ReportBrowser();
        obj.Navigate(path);
        form.SetUserControl(obj);
        form.ShowDialog(this);
    }

    /// <summary>
    /// Starts from the connection's current state; after AttachContext this reads only if the scan
    /// tool is already connected.
    /// </summary>
    private async Task RefreshAvailabilityAsync()
    {
        await UpdateAvailabilityAsync(connection.Connected);
    }

    internal async Task UpdateAvailabilityAsync(bool isConnectedToVehicle)
    {
        // Only a change in state acts. For example, false then true reads once, true then true
        // does nothing, and true then false just records false.
        if (lastAvailability == isConnectedToVehicle)
        {
            return;
        }
        lastAvailability = isConnectedToVehicle;
        // Checks the live Connected flag as well as the passed state; CanAutoUpdate is always
        // true.
        if (connection.Connected && lastAvailability && CanAutoUpdate)
        {
            await ReadStatusAsync();
        }
    }

    /// <summary>
    /// Asks the key store for the standard matching the selected name, which is null when nothing
    /// is selected.
    /// </summary>
    private Task<ReadinessStandard> GetMonitorStatusAsync()
    {
        return SigningKeyStore.GetReadinessAsync(SelectedVehicleId);
    }

    private ReadinessResult? CurrentStatus
    {
        get
        {
            return readinessResult;
        }
        set
        {
            readinessResult = value;
            // The help button and a 5000 ms balloon hint on the info icon appear only for a
            // non-null result that reports itself available.
            helpButton.Visible = value is not null && value.IsAvailable();
            if (helpButton.Visible)
            {
                balloonToolTip.ToolTipTitle = null;
                balloonToolTip.ToolTipIcon = ToolTipIcon.None;
                balloonToolTip.IsBalloon = true;
                balloonToolTip.SetToolTip(infoIconBox, Strings.ClickHereForMoreInformationText);
                balloonToolTip.Show(Strings.ClickHereForMoreInformationText, infoIconBox, 5000);
            }
        }
    }

    /// <summary>
    /// Adds each ancestor's Location to p recursively until a control has no parent. For a parent
    /// at (10,5) whose own parent at (3,2) is top-level, p = (1,1) becomes (14,8).
    /// </summary>
    private void OffsetLocationToParent(System.Windows.Forms.Control control, ref System.Drawing.Point p)
    {
        if (control.Parent is not null)
        {
            p.Offset(control.Parent.Location);
            OffsetLocationToParent(control.Parent, ref p);
        }
    }

    private string? DefaultFolder => appContext.MyDocumentsPath;

    /// <summary>
    /// Standards file under the application data directory; the signing key setup and every Save
    /// after an edit use this path.
    /// </summary>
    private string? DefaultFilePath
    {
        get
        {
            return Path.Combine(appContext.ApplicationDataDirectory, (string)StringDecoder.DecodeText663());
        }
    }

    /// <summary>
    /// Null when nothing is selected or the selected item is not a ReadinessStandard.
    /// </summary>
    private string? SelectedVehicleId => (vehicleSelector.SelectedItem as ReadinessStandard)?.Name;

    private bool CanAutoUpdate => true;

    /// <summary>
    /// Save the retrieved trouble codes to a file.
    /// </summary>
    private void OnSaveClick(object? sender, EventArgs e)
    {
        try
        {
            // Clears any earlier error first, so the notifier only shows failures from this save.
            appContext.ErrorNotifier.ClearError();
            using SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = DefaultFolder;
            saveFileDialog.FileName = (string)StringDecoder.DecodeText662();
            saveFileDialog.DefaultExt = defaultExtension;
            saveFileDialog.Filter = saveFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Reached only when the save button is enabled, which LoadStatusAsync does after
                // filling the display.
                SaveXmlReport(saveFileDialog.FileName);
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private async void OnOpenClick(object? sender, EventArgs e)
    {
        try
        {
            appContext.ErrorNotifier.ClearError();
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = DefaultFolder;
            openFileDialog.FileName = (string)StringDecoder.DecodeText662();
            openFileDialog.DefaultExt = defaultExtension;
            openFileDialog.Filter = saveFilter;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A file without the expected root element sets monitorStatus to null, and
                // LoadStatusAsync then returns without touching the display.
                monitorStatus = LoadXmlStatus(openFileDialog.FileName);
                await LoadStatusAsync();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private async Task OnStatusChangedAsync(object sender, ConnectionStatusChangedEventArgs e)
    {
        // Invoke runs the block synchronously on the UI thread and needs the handle created in
        // AttachContext. Open is allowed only while disconnected.
        base.Invoke(new Action(delegate
        {
            refreshButton.Enabled = e.Connected;
            clearCodesButton.Enabled = refreshButton.Enabled;
            openButton.Enabled = !e.Connected;
        }));
    }

    /// <summary>
    /// Retrieve the trouble codes from the current vehicle.
    /// </summary>
    private async void OnRefreshClick(object? sender, EventArgs e)
    {
        try
        {
            appContext.ErrorNotifier.ClearError();
            // The read is awaited here, so a failure already cleared by RefreshStatusAsync reaches
            // this catch and is shown.
            await ReadStatusAsync();
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private async void OnClearCodesClick(object? sender, EventArgs e)
    {
        try
        {
            appContext.ErrorNotifier.ClearError();
            // The vehicle is read again only when the clear dialog reports success.
            if (await AsyncDialogs.ClearTroubleCodesAsync(this, appContext))
            {
                await ReadStatusAsync();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private async void OnVehicleChanged(object? sender, EventArgs e)
    {
        if (suppressStatusUpdate)
        {
            return;
        }
        try
        {
            appContext.ErrorNotifier.ClearError();
            // Stores the new selection in preferences first, so PopulateVehicleListAsync reselects
            // it next time.
            appContext.Preferences.Configuration.ReadinessStandard = SelectedVehicleId;
            // With a loaded status, the same data is judged again against the newly selected
            // standard; without one, only the preference changes.
            if (monitorStatus is not null)
            {
                await LoadStatusAsync();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    private void OnInfoClick(object? sender, EventArgs e)
    {
        try
        {
            ReadinessResult? status = CurrentStatus;
            // A missing or unavailable result does nothing, matching when the help button is
            // visible.
            if (status is not null && status.IsAvailable())
            {
                ShowReportPreview(status);
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    public void Receive(WelmeBex.OBD2.Applications.ColorTheme images)
    {
        WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, images);
        // Sets the MIL color again from the current status after the theme pass over all child
        // controls.
        UpdateMilBackColor();
    }

    protected override void Dispose(bool disposing)
    {
        // The components container owns the binding source and the tooltip created with it in
        // InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
        this.gridLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.readinessGrid = new System.Windows.Forms.DataGridView();
        this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.continuousColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.statusIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
        this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.readinessBindingSource = new System.Windows.Forms.BindingSource(this.components);
        this.summaryPanel = new System.Windows.Forms.TableLayoutPanel();
        this.milStatusLabel = new System.Windows.Forms.Label();
        this.storedCodesLabel = new System.Windows.Forms.Label();
        this.iconPanel = new System.Windows.Forms.TableLayoutPanel();
        this.infoIconBox = new System.Windows.Forms.PictureBox();
        this.noticeLabel = new System.Windows.Forms.Label();
        this.helpButton = new System.Windows.Forms.Button();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.saveButton = new System.Windows.Forms.ToolStripButton();
        this.openButton = new System.Windows.Forms.ToolStripButton();
        this.exportButton = new System.Windows.Forms.ToolStripButton();
        this.saveSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.refreshButton = new System.Windows.Forms.ToolStripButton();
        this.refreshSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.clearCodesButton = new System.Windows.Forms.ToolStripButton();
        this.clearSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.readinessStandardLabel = new System.Windows.Forms.ToolStripLabel();
        this.vehicleSelector = new System.Windows.Forms.ToolStripComboBox();
        this.editButton = new System.Windows.Forms.ToolStripButton();
        this.editSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.balloonToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.TopToolStripPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.gridLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.readinessGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.readinessBindingSource)).BeginInit();
        this.summaryPanel.SuspendLayout();
        this.iconPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoIconBox)).BeginInit();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolStripContainer.ContentPanel
        // 
        this.toolStripContainer.ContentPanel.Controls.Add(this.gridLayoutPanel);
        this.toolStripContainer.ContentPanel.Margin = new System.Windows.Forms.Padding(6);
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1600, 737);
        this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
        this.toolStripContainer.Margin = new System.Windows.Forms.Padding(6);
        this.toolStripContainer.Name = (string)StringDecoder.DecodeText069();
        this.toolStripContainer.Size = new System.Drawing.Size(1600, 777);
        this.toolStripContainer.TabIndex = 1;
        // 
        // toolStripContainer.TopToolStripPanel
        // 
        this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip);
        // 
        // gridLayoutPanel
        // 
        this.gridLayoutPanel.ColumnCount = 1;
        this.gridLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.gridLayoutPanel.Controls.Add(this.readinessGrid, 0, 0);
        this.gridLayoutPanel.Controls.Add(this.summaryPanel, 0, 1);
        this.gridLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.gridLayoutPanel.Margin = new System.Windows.Forms.Padding(6);
        this.gridLayoutPanel.Name = (string)StringDecoder.DecodeText067();
        this.gridLayoutPanel.RowCount = 2;
        this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.gridLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 170F));
        this.gridLayoutPanel.Size = new System.Drawing.Size(1600, 737);
        this.gridLayoutPanel.TabIndex = 0;
        // 
        // readinessGrid
        // 
        this.readinessGrid.AllowUserToAddRows = false;
        this.readinessGrid.AllowUserToDeleteRows = false;
        this.readinessGrid.AutoGenerateColumns = false;
        this.readinessGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.readinessGrid.BackgroundColor = System.Drawing.Color.WhiteSmoke;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.readinessGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.readinessGrid.ColumnHeadersHeight = 26;
        this.readinessGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusIconColumn,
            this.nameColumn,
            this.continuousColumn,
            this.statusColumn});
        this.readinessGrid.DataSource = this.readinessBindingSource;
        this.readinessGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.readinessGrid.Location = new System.Drawing.Point(0, 2);
        this.readinessGrid.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this.readinessGrid.Name = (string)StringDecoder.DecodeText638();
        this.readinessGrid.RowHeadersVisible = false;
        this.readinessGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        this.readinessGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.readinessGrid.RowTemplate.Height = 36;
        this.readinessGrid.Size = new System.Drawing.Size(1600, 545);
        this.readinessGrid.TabIndex = 8;
        // 
        // statusIconColumn
        // 
        this.statusIconColumn.DataPropertyName = (string)StringDecoder.DecodeText639();
        this.statusIconColumn.FillWeight = 16F;
        this.statusIconColumn.HeaderText = "";
        this.statusIconColumn.Name = (string)StringDecoder.DecodeText640();
        this.statusIconColumn.ReadOnly = true;
        this.statusIconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        // 
        // nameColumn
        // 
        this.nameColumn.DataPropertyName = (string)StringDecoder.DecodeText014();
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.nameColumn.DefaultCellStyle = dataGridViewCellStyle2;
        this.nameColumn.FillWeight = 75F;
        this.nameColumn.HeaderText = (string)StringDecoder.DecodeText014();
        this.nameColumn.Name = (string)StringDecoder.DecodeText015();
        this.nameColumn.ReadOnly = true;
        // 
        // continuousColumn
        // 
        this.continuousColumn.DataPropertyName = (string)StringDecoder.DecodeText641();
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.continuousColumn.DefaultCellStyle = dataGridViewCellStyle3;
        this.continuousColumn.FillWeight = 35F;
        this.continuousColumn.HeaderText = (string)StringDecoder.DecodeText641();
        this.continuousColumn.Name = (string)StringDecoder.DecodeText642();
        this.continuousColumn.ReadOnly = true;
        // 
        // statusColumn
        // 
        this.statusColumn.DataPropertyName = (string)StringDecoder.DecodeText643();
        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        this.statusColumn.DefaultCellStyle = dataGridViewCellStyle4;
        this.statusColumn.FillWeight = 200F;
        this.statusColumn.HeaderText = (string)StringDecoder.DecodeText643();
        this.statusColumn.Name = (string)StringDecoder.DecodeText644();
        this.statusColumn.ReadOnly = true;
        // 
        // readinessBindingSource
        // 
        this.readinessBindingSource.DataSource = typeof(MonitorStatusView);
        // 
        // summaryPanel
        // 
        this.summaryPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
        this.summaryPanel.ColumnCount = 2;
        this.summaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
        this.summaryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.summaryPanel.Controls.Add(this.milStatusLabel, 0, 0);
        this.summaryPanel.Controls.Add(this.storedCodesLabel, 1, 0);
        this.summaryPanel.Controls.Add(this.iconPanel, 0, 1);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.summaryPanel.Location = new System.Drawing.Point(0, 549);
        this.summaryPanel.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
        this.summaryPanel.Name = (string)StringDecoder.DecodeText645();
        this.summaryPanel.RowCount = 2;
        this.summaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.summaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.summaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.summaryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.summaryPanel.Size = new System.Drawing.Size(1600, 188);
        this.summaryPanel.TabIndex = 0;
        // 
        // milStatusLabel
        // 
        this.milStatusLabel.AutoSize = true;
        this.milStatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.milStatusLabel.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 10.8F);
        this.milStatusLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.milStatusLabel.Location = new System.Drawing.Point(1, 1);
        this.milStatusLabel.Margin = new System.Windows.Forms.Padding(0);
        this.milStatusLabel.Name = (string)StringDecoder.DecodeText646();
        this.milStatusLabel.Size = new System.Drawing.Size(160, 92);
        this.milStatusLabel.TabIndex = 0;
        this.milStatusLabel.Text = (string)StringDecoder.DecodeText647();
        this.milStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // storedCodesLabel
        // 
        this.storedCodesLabel.AutoSize = true;
        this.storedCodesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.storedCodesLabel.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 10.8F);
        this.storedCodesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.storedCodesLabel.Location = new System.Drawing.Point(166, 1);
        this.storedCodesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.storedCodesLabel.Name = (string)StringDecoder.DecodeText648();
        this.storedCodesLabel.Size = new System.Drawing.Size(1429, 92);
        this.storedCodesLabel.TabIndex = 1;
        this.storedCodesLabel.Text = (string)StringDecoder.DecodeText649();
        this.storedCodesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // iconPanel
        // 
        this.iconPanel.ColumnCount = 3;
        this.summaryPanel.SetColumnSpan(this.iconPanel, 2);
        this.iconPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
        this.iconPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.iconPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
        this.iconPanel.Controls.Add(this.infoIconBox, 0, 0);
        this.iconPanel.Controls.Add(this.noticeLabel, 1, 0);
        this.iconPanel.Controls.Add(this.helpButton, 2, 0);
        this.iconPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.iconPanel.Location = new System.Drawing.Point(1, 94);
        this.iconPanel.Margin = new System.Windows.Forms.Padding(0);
        this.iconPanel.Name = (string)StringDecoder.DecodeText650();
        this.iconPanel.RowCount = 2;
        this.iconPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
        this.iconPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.iconPanel.Size = new System.Drawing.Size(1598, 93);
        this.iconPanel.TabIndex = 3;
        // 
        // infoIconBox
        // 
        this.infoIconBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoIconBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.infoIconBox.Location = new System.Drawing.Point(6, 6);
        this.infoIconBox.Margin = new System.Windows.Forms.Padding(6);
        this.infoIconBox.Name = (string)StringDecoder.DecodeText651();
        this.infoIconBox.Size = new System.Drawing.Size(148, 58);
        this.infoIconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.infoIconBox.TabIndex = 1;
        this.infoIconBox.TabStop = false;
        // 
        // noticeLabel
        // 
        this.noticeLabel.AutoSize = true;
        this.noticeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.noticeLabel.Font = new System.Drawing.Font((string)StringDecoder.DecodeText026(), 11.25F);
        this.noticeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.noticeLabel.Location = new System.Drawing.Point(166, 0);
        this.noticeLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
        this.noticeLabel.Name = (string)StringDecoder.DecodeText652();
        this.noticeLabel.Size = new System.Drawing.Size(1266, 70);
        this.noticeLabel.TabIndex = 0;
        this.noticeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // helpButton
        // 
        this.helpButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.helpButton.FlatAppearance.BorderSize = 0;
        this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.helpButton.Image = ImageResources.Bitmap081;
        this.helpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.helpButton.Location = new System.Drawing.Point(1444, 6);
        this.helpButton.Margin = new System.Windows.Forms.Padding(6);
        this.helpButton.Name = (string)StringDecoder.DecodeText653();
        this.helpButton.Size = new System.Drawing.Size(148, 58);
        this.helpButton.TabIndex = 2;
        this.helpButton.UseVisualStyleBackColor = true;
        this.helpButton.Click += new System.EventHandler(OnInfoClick);
        // 
        // toolStrip
        // 
        this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveButton,
            this.openButton,
            this.exportButton,
            this.saveSeparator,
            this.refreshButton,
            this.refreshSeparator,
            this.clearCodesButton,
            this.clearSeparator,
            this.readinessStandardLabel,
            this.vehicleSelector,
            this.editButton,
            this.editSeparator});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = (string)StringDecoder.DecodeText071();
        this.toolStrip.Size = new System.Drawing.Size(1600, 40);
        this.toolStrip.Stretch = true;
        this.toolStrip.TabIndex = 0;
        // 
        // saveButton
        // 
        this.saveButton.Enabled = false;
        this.saveButton.Image = ImageResources.Bitmap152;
        this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveButton.Name = (string)StringDecoder.DecodeText258();
        this.saveButton.Size = new System.Drawing.Size(101, 37);
        this.saveButton.Text = (string)StringDecoder.DecodeText259();
        this.saveButton.Click += new System.EventHandler(OnSaveClick);
        // 
        // openButton
        // 
        this.openButton.Image = ImageResources.Bitmap113;
        this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openButton.Name = (string)StringDecoder.DecodeText533();
        this.openButton.Size = new System.Drawing.Size(110, 37);
        this.openButton.Text = (string)StringDecoder.DecodeText261();
        this.openButton.Click += new System.EventHandler(OnOpenClick);
        // 
        // exportButton
        // 
        this.exportButton.Enabled = false;
        this.exportButton.Image = ImageResources.Bitmap070;
        this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.exportButton.Name = (string)StringDecoder.DecodeText534();
        this.exportButton.Size = new System.Drawing.Size(118, 37);
        this.exportButton.Text = (string)StringDecoder.DecodeText083();
        this.exportButton.Click += new System.EventHandler(OnExportClick);
        // 
        // saveSeparator
        // 
        this.saveSeparator.Name = (string)StringDecoder.DecodeText076();
        this.saveSeparator.Size = new System.Drawing.Size(6, 40);
        // 
        // refreshButton
        // 
        this.refreshButton.Image = ImageResources.Bitmap145;
        this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.refreshButton.Name = (string)StringDecoder.DecodeText372();
        this.refreshButton.Size = new System.Drawing.Size(130, 37);
        this.refreshButton.Text = (string)StringDecoder.DecodeText373();
        this.refreshButton.Click += new System.EventHandler(OnRefreshClick);
        // 
        // refreshSeparator
        // 
        this.refreshSeparator.Name = (string)StringDecoder.DecodeText079();
        this.refreshSeparator.Size = new System.Drawing.Size(6, 40);
        // 
        // clearCodesButton
        // 
        this.clearCodesButton.Image = ImageResources.Bitmap017;
        this.clearCodesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.clearCodesButton.Name = (string)StringDecoder.DecodeText654();
        this.clearCodesButton.Size = new System.Drawing.Size(265, 37);
        this.clearCodesButton.Text = (string)StringDecoder.DecodeText655();
        this.clearCodesButton.Click += new System.EventHandler(OnClearCodesClick);
        // 
        // clearSeparator
        // 
        this.clearSeparator.Name = (string)StringDecoder.DecodeText323();
        this.clearSeparator.Size = new System.Drawing.Size(6, 40);
        // 
        // readinessStandardLabel
        // 
        this.readinessStandardLabel.Name = (string)StringDecoder.DecodeText656();
        this.readinessStandardLabel.Size = new System.Drawing.Size(109, 37);
        this.readinessStandardLabel.Text = (string)StringDecoder.DecodeText657();
        // 
        // vehicleSelector
        // 
        this.vehicleSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.vehicleSelector.Name = (string)StringDecoder.DecodeText658();
        this.vehicleSelector.Size = new System.Drawing.Size(220, 40);
        this.vehicleSelector.SelectedIndexChanged += new System.EventHandler(OnVehicleChanged);
        // 
        // editButton
        // 
        this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editButton.Image = ImageResources.Bitmap061;
        this.editButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editButton.Name = (string)StringDecoder.DecodeText659();
        this.editButton.Size = new System.Drawing.Size(23, 37);
        this.editButton.Text = (string)StringDecoder.DecodeText078();
        this.editButton.Click += new System.EventHandler(OnEditClick);
        // 
        // editSeparator
        // 
        this.editSeparator.Name = (string)StringDecoder.DecodeText660();
        this.editSeparator.Size = new System.Drawing.Size(6, 40);
        // 
        // balloonToolTip
        // 
        this.balloonToolTip.IsBalloon = true;
        this.balloonToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
        // 
        // ReadinessMonitorControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.toolStripContainer);
        this.Margin = new System.Windows.Forms.Padding(6);
        this.Name = (string)StringDecoder.DecodeText661();
        this.Size = new System.Drawing.Size(1600, 777);
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
        this.toolStripContainer.TopToolStripPanel.PerformLayout();
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.gridLayoutPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.readinessGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.readinessBindingSource)).EndInit();
        this.summaryPanel.ResumeLayout(false);
        this.summaryPanel.PerformLayout();
        this.iconPanel.ResumeLayout(false);
        this.iconPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoIconBox)).EndInit();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Runs once per type. saveFilter is built from defaultExtension, so that assignment must come
    /// first.
    /// </summary>
    static ReadinessMonitorControl()
    {
        appVersion = (string)StringDecoder.DecodeText246();
        defaultExtension = (string)StringDecoder.DecodeText635();
        saveFilter = string.Format((string)StringDecoder.DecodeText636(), defaultExtension);
        reportTitleFormat = (string)StringDecoder.DecodeText637();
    }

    private void OnEditVisibilityChanged(object? sender, EventArgs e)
    {
        // UpdateEditVisibility touches controls, so the validity event handler runs it through
        // TaskRunner on the UI thread.
        TaskRunner.RunOnUiThread(UpdateEditVisibility);
    }

    /// <summary>
    /// Rebuilds the grid and summary from monitorStatus, then judges it against the standard
    /// fetched for the current selection. It must run on the UI thread, and it returns at once when
    /// there is no status.
    /// </summary>
    private async Task LoadStatusAsync()
    {
        MonitorStatus? status = monitorStatus;
        if (status == null)
            return;

        // Binding is suspended during the bulk adds and resumed in finally, even if walking the
        // modules throws.
        readinessBindingSource.SuspendBinding();
        try
        {
            readinessBindingSource.Clear();
            int index = 0;
            foreach (ModuleReadiness module in status)
            {
                // Each module adds a title row, numbered from 0, followed by one row per test.
                readinessBindingSource.Add(new MonitorStatusView(module.GetTitle(index)));
                foreach (TestStatus item in module.GetMonitors().GetTests())
                {
                    readinessBindingSource.Add(new MonitorStatusView(item));
                }
                index++;
            }
        }
        finally
        {
            readinessBindingSource.ResumeBinding();
        }

        milStatusLabel.Text = FormatMilStatus(status);
        UpdateMilBackColor();
        storedCodesLabel.Text = FormatTroubleCodeCount(status);

        ReadinessStandard value = await GetMonitorStatusAsync();
        ReadinessResult? result;
        // The out result is assigned to CurrentStatus whichever branch runs, so a not-ready
        // verdict can still enable the help preview when the result is available.
        if (status.TryEvaluate(value, out result))
        {
            noticeLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleReady;
            infoIconBox.Image = ImageResources.Bitmap063;
        }
        else
        {
            noticeLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady;
            infoIconBox.Image = ImageResources.Bitmap179;
        }
        CurrentStatus = result;
        // Save and export become usable only once a status has been shown.
        saveButton.Enabled = true;
        exportButton.Enabled = true;
    }

    private async void OnEditClick(object sender, EventArgs e)
    {

        try
        {
            // Returns silently when SyncClient does not report Http as valid.
            if (!SyncClient.IsValid.Current.Http)
                return;

            // The currently selected standard is preselected in the chooser and edited by
            // EditExisting.
            ReadinessStandard info = await GetMonitorStatusAsync();
            using (WelmeBex.PopupDialogForm dlg = new WelmeBex.PopupDialogForm())
            {
                WelmeBex.OBD2.Applications.EditEmissionsStandardSelector selector = new WelmeBex.OBD2.Applications.EditEmissionsStandardSelector();
                selector.SelectedStandard = info;
                dlg.SetUserControl(selector);

                // Only Cancel aborts; any other dialog result goes on with the chosen option.
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }

                EmissionsConstantsEditorSelectorOption option = selector.SelectedOption;
                // Any option other than EditExisting or RemoveExisting maps to CreateNew.
                EmissionsStandardAction action = option == EmissionsConstantsEditorSelectorOption.EditExisting ? EmissionsStandardAction.EditExisting : option == EmissionsConstantsEditorSelectorOption.RemoveExisting ? EmissionsStandardAction.RemoveExisting : EmissionsStandardAction.CreateNew;
                // RemoveExisting removes the current standard and saves the rest without opening the
                // editor.
                if (action == EmissionsStandardAction.RemoveExisting)
                {
                    SigningKeyStore.RemoveVehicle(info);
                    // The key store is saved to the standards file before the list is reloaded, so
                    // the selector reflects the saved set.
                    SigningKeyStore.Save(DefaultFilePath);
                    await ReloadStandardsAsync();
                }
                else
                {
                    MonitorOptionsPanel editor = new MonitorOptionsPanel();
                    // EditExisting edits the current vehicle; any other action starts the editor from
                    // a new default value.
                    if (action == EmissionsStandardAction.EditExisting)
                    {
                        editor.Options = info;
                    }
                    else
                    {
                        // New standards start from fixed defaults with every flag false. Nothing
                        // is stored unless the editor dialog returns OK.
                        editor.Options = new ReadinessStandard((string)StringDecoder.DecodeText257(),
                            string.Empty,
                            (string)StringDecoder.DecodeText097(),
                            false,
                            false,
                            false,
                            false,
                            false,
                            false,
                            2);
                    }

                    using (WelmeBex.PopupDialogForm dlgEV = new WelmeBex.PopupDialogForm())
                    {
                        dlgEV.SetUserControl(editor);
                        if (dlgEV.ShowDialog(this) == DialogResult.OK)
                        {
                            // Same order as removal: update the store, save it, then refill the
                            // list and judge the loaded status again.
                            SigningKeyStore.UpdateVehicle(editor.Options);
                            SigningKeyStore.Save(DefaultFilePath);
                            await ReloadStandardsAsync();
                        }
                    }
                }
            }
        }
        catch(Exception ex)
        {
            ShowError(ex);
        }
        
    }
    

    private async void OnExportClick(object sender, EventArgs e)
    {
        try
        {
            appContext.ErrorNotifier.ClearError();

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = (string)StringDecoder.DecodeReportFileName();
                dlg.Filter = (string)StringDecoder.DecodeReportFilter();
                // The report is written only for a confirmed, non-empty file name.
                if (dlg.ShowDialog(this) == DialogResult.OK && !String.IsNullOrEmpty(dlg.FileName))
                {
                    // The standard is fetched after the dialog closes, so a report uses the
                    // selection at the moment of export.
                    ReadinessStandard info = await GetMonitorStatusAsync();
                    WriteTextReport(dlg.FileName, info);
                }
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }

    }

    /// <summary>
    /// Offers the standards again after an edit and judges the loaded status against the
    /// selected one.
    /// </summary>
    private async Task ReloadStandardsAsync()
    {
        // The list is refilled first, so SelectedVehicleId matches the new selector contents
        // before the status is judged again; without a loaded status the second step returns at
        // once.
        await PopulateVehicleListAsync();
        await LoadStatusAsync();
    }

    private async Task PopulateVehicleListAsync()
    {
        suppressStatusUpdate = true;
        try
        {
            string lastid;

            // Last chosen standard name, used to restore the selection after refilling.
            lastid = appContext.Preferences.Configuration.ReadinessStandard;

            // Clearing the items also drops the selection, so the checks below start from
            // SelectedIndex −1.
            vehicleSelector.Items.Clear();

            foreach (ReadinessStandard testinfo in await SigningKeyStore.GetVehiclesAsync())
            {
                int index = vehicleSelector.Items.Add(testinfo);
                // Exact, case-sensitive name match; if several items share the name, the last one
                // added stays selected.
                if (string.Equals(testinfo.Name, lastid))
                {
                    vehicleSelector.SelectedIndex = index;
                }
            }

            // Falls back to the first standard when the saved name is not found. An empty list
            // leaves nothing selected and SelectedVehicleId null.
            if (vehicleSelector.SelectedIndex == -1 && vehicleSelector.Items.Count > 0)
                vehicleSelector.SelectedIndex = 0;
        }
        finally
        {
            // Reset in finally, so a failed key store read does not leave vehicle changes ignored
            // for good.
            suppressStatusUpdate = false;
        }
    }

    private async Task RefreshStatusAsync()
    {
        if (pendingRefresh)
            return;

        pendingRefresh = true;

        try
        {
            try
            {
                // When MainForm.IsLicenseChecked is set, the status is cleared, the method waits
                // 5000 ms and throws with reportTitleFormat; the catch below then clears the
                // display.
                if (MainForm.IsLicenseChecked)
                {
                    monitorStatus = null;
                    await Task.Delay(5000);
                    throw new Exception(reportTitleFormat);
                }

                // The vehicle is read on the thread pool; only the rebuild after it runs on the UI
                // thread.
                monitorStatus = await Task.Run<MonitorStatus>(() => MonitorStatus.Read(connection));

                await TaskRunner.RunOnUiThread(LoadStatusAsync);
            }
            catch
            {
                // Any failure wipes the display on the UI thread before rethrowing, so the
                // caller's catch shows the error.
                await TaskRunner.RunOnUiThread(ClearDisplay);
                throw;
            }
        }
        finally
        {
            // Released in finally, so a failed read does not block later refreshes.
            pendingRefresh = false;
        }

    }

    private async Task UpdateConnectionAsync(ScanTool connection)
    {
        try
        {
            // Same button rules as OnStatusChangedAsync, applied through TaskRunner.
            await TaskRunner.RunOnUiThread(delegate
            {
                refreshButton.Enabled = connection.Connected;
                clearCodesButton.Enabled = refreshButton.Enabled;
                openButton.Enabled = !connection.Connected;
            });

            // Reads only while connected and after UpdateAvailabilityAsync has recorded true;
            // errors are shown here, so Observe never sees them.
            if (connection.Connected && lastAvailability)
            {
                await ReadStatusAsync();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex);
        }
    }

    /// <summary>
    /// WebBrowser helper control that displays the readiness report.
    /// </summary>
    private class ReportBrowser : WebBrowser, WelmeBex.IHasDisplayOptions
    {
        public ReportBrowser()
        {
            // Script errors in the report page are suppressed; 550×300 is the starting size inside
            // the preview dialog.
            ScriptErrorsSuppressed = true;
            this.Size = new System.Drawing.Size(550, 300);
        }

        /// <summary>
        /// The title text of the parent form to use.
        /// </summary>
        public string TitleText
        {
            // Title that this IHasDisplayOptions member offers to the hosting dialog.
            get { return WelmeBex.Resources.General.Strings.ReasonText; }
        }

        /// <summary>
        /// Specifies the icon that will be displayed to the left of the title text.
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return ImageResources.Icon177; }
        }
    }
}
