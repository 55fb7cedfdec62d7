using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using App.Text;
using DeviceListResources;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System.Collections.Generic;
using Markers;
using Marshalling;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Html;
using WelmeBex.Controls;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace App.Options
{
    public partial class TroubleCodeControl : UserControl, IImageReceiver, IApplyResources
    {
        /// <summary>
        /// The DocType attribute to embed in XML trouble code reports.
        /// </summary>
        private static readonly string ExportAppName = (string)StringDecoder.DecodeText246();
        /// <summary>
        /// The default extension that trouble code report files should have.
        /// </summary>
        private static readonly string DefaultExtension = (string)StringDecoder.DecodeText902();
        /// <summary>
        /// The filter that trouble code report files should conform to.
        /// </summary>
        private static readonly string FileDialogFilter =
            string.Format((string)StringDecoder.DecodeText903(), DefaultExtension);

        /// <summary>
        /// The keys of the images shown beside the trouble codes of each type.
        /// </summary>
        private static class ImageKeys
        {
            /// <summary>
            /// The image key for trouble codes of unknown type.
            /// </summary>
            public static readonly string Default;
            /// <summary>
            /// The image key for current trouble codes.
            /// </summary>
            public static readonly string Current;
            /// <summary>
            /// The image key for pending trouble codes.
            /// </summary>
            public static readonly string Pending;
            /// <summary>
            /// The image key for historical trouble codes.
            /// </summary>
            public static readonly string Historical;
            /// <summary>
            /// The image key for permanent trouble codes.
            /// </summary>
            public static readonly string Permanent;
            /// <summary>
            /// The image key for warnings.
            /// </summary>
            public static readonly string Warning;

            /// <summary>
            /// Initializes the fields of this class.
            /// </summary>
            static ImageKeys()
            {
                // The image keys use the same decoded strings as the group names, so each type's
                // image key equals its group name.
                Default = (string)StringDecoder.DecodeText1483();
                Current = (string)StringDecoder.DecodeText1484();
                Pending = (string)StringDecoder.DecodeText1485();
                Historical = (string)StringDecoder.DecodeText1486();
                Permanent = (string)StringDecoder.DecodeText1487();
                Warning = (string)StringDecoder.DecodeText1488();
            }
        } // ImageKeys

        /// <summary>
        /// The names of the list item groups.
        /// </summary>
        private static class GroupKeys
        {
            /// <summary>
            /// The name of the group that contains trouble codes of unknown type.
            /// </summary>
            public static readonly string Default;
            /// <summary>
            /// The name of the group that contains current trouble codes.
            /// </summary>
            public static readonly string Current;
            /// <summary>
            /// The name of the group that contains pending trouble codes.
            /// </summary>
            public static readonly string Pending;
            /// <summary>
            /// The name of the group that contains historical trouble codes.
            /// </summary>
            public static readonly string Historical;
            /// <summary>
            /// The name of the group that contains permanent trouble codes.
            /// </summary>
            public static readonly string Permanent;
            /// <summary>
            /// The name of the group that contains warnings.
            /// </summary>
            public static readonly string Warning;

            /// <summary>
            /// Initializes the fields of this class.
            /// </summary>
            static GroupKeys()
            {
                // These must stay equal to the names used when the groups are created, or
                // AddCodeItem's lookup fails.
                Default = (string)StringDecoder.DecodeText1483();
                Current = (string)StringDecoder.DecodeText1484();
                Pending = (string)StringDecoder.DecodeText1485();
                Historical = (string)StringDecoder.DecodeText1486();
                Permanent = (string)StringDecoder.DecodeText1487();
                Warning = (string)StringDecoder.DecodeText1488();
            }
        } // GroupKeys

        /// <summary>
        /// The object used to display and clear errors.
        /// </summary>
        private IErrorNotifier errorDisplay;
        /// <summary>
        /// The context this control is bound to.
        /// </summary>
        private IHostContext vehicleSession;
        /// <summary>
        /// The scan tool the codes are read through.
        /// </summary>
        private ScanTool connection;
        /// <summary>
        /// The report shown: the last one read or the one opened from a file.
        /// </summary>
        private TroubleCodeReport currentReport;
        /// <summary>
        /// The report of the read in progress, shown once the read completes.
        /// </summary>
        private TroubleCodeReport moduleCodes;
        /// <summary>
        /// Raised on each disconnect, so the next connection (perhaps to another vehicle) counts
        /// as a changed session.
        /// </summary>
        private int sessionVersion;
        private bool hasPendingRead;
        /// <summary>
        /// The connection state seen the last time it changed.
        /// </summary>
        private bool lastConnectionState;
        /// <summary>
        /// The object that animates the status image while an operation is running.
        /// </summary>
        private AnimationTimer busyIndicator;
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer;
        private ToolStrip mainToolStrip;
        private ToolStripButton refreshButton;
        private ToolStripButton saveButton;
        private ToolStripButton clearButton;
        private ToolStripSeparator secondSeparator;
        private ToolStripSeparator firstSeparator;
        private TableLayoutPanel codesLayout;
        private Label codesLabel;
        /// <summary>
        /// The element responsible for displaying the list of trouble codes visible 
        /// within this control.
        /// </summary>
        private PidListView codesListView;
        private ImageList statusImages;
        private WelmeBex.OBD2.Applications.TroubleCodeInformation messagePanel;
        private Label detailsLabel;
        private ToolStripButton openButton;
        private ToolStripButton exportButton;
        private Label additionalInfoLabel;
        private Splitter splitter;
        private TableLayoutPanel additionalLayout;
        private PidListView additionalInfoListView;
        private ColumnHeader descriptionColumn;
        private ColumnHeader valueColumn;
        private Panel contentPanel;
        private ToolStripSeparator thirdSeparator;
        private ToolStripLabel statusLabel;

        /// <summary>
        /// Initializes a new instance of this class.
        /// </summary>
        public TroubleCodeControl() : base()
        {
            // This is set before anything else so IsSessionChanged sees the "never read" value
            // until a read records a real version.
            this.lastVersion = -1;
            this.InitializeComponents();
            this.ApplyResourceStrings();
            this.codesListView.Items.Clear();
            // Groups appear in the order added: unknown, current, warning, pending, historical,
            // permanent.
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Default,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.None)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Current,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.Stored)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Warning,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.Current)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Pending,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.Pending)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Historical,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.Historical)));
            this.codesListView.Groups.Add(new ListViewGroup(GroupKeys.Permanent,
                EnumResourceExtensions.GetDescription(TroubleCodeStatus.Permanent)));
            this.statusImages.Images.Add(ImageKeys.Default, ImageResources.Bitmap107);
            this.statusImages.Images.Add(ImageKeys.Current, ImageResources.Bitmap178);
            // Warnings reuse the image for current codes, so in the list the two are told apart
            // only by their group.
            this.statusImages.Images.Add(ImageKeys.Warning, ImageResources.Bitmap178);
            this.statusImages.Images.Add(ImageKeys.Pending, ImageResources.Bitmap118);
            this.statusImages.Images.Add(ImageKeys.Historical, ImageResources.Bitmap119);
            this.statusImages.Images.Add(ImageKeys.Permanent, ImageResources.Bitmap082);
            // This runs before busyIndicator is assigned. The null path only touches the label and
            // its image.
            this.SetStatusMessage(null);
            // The timer writes each animation frame to the status label through SetStatusImage.
            this.busyIndicator =
                AnimationTimer.Create(new ImageHandler(this.SetStatusImage));
        }

        /// <summary>
        /// The version of the connection's session seen the last time the trouble 
        /// codes were read.
        /// </summary>
        private int lastVersion;

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme set)
        {
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, set);
        }

        /// <summary>
        /// Binds this control to the specified context.
        /// </summary>
        /// <param name="set">
        /// The context to use to configure this control.</param>
        public void BindSession(IHostContext set)
        {
            this.vehicleSession = set;
            // Every handler that shows or clears errors uses this notifier, so BindSession must
            // run before any button can be clicked.
            this.errorDisplay = this.vehicleSession.ErrorNotifier;
            this.connection =
                this.vehicleSession.ScanTool;
            // Subscribe to the connection changes of the scan tool.
            this.connection.ConnectionStatusChanged +=
                async (sender, e) => await this.OnConnectionChangedAsync(e);
            // The initial button state follows the connection state at bind time. Later changes go
            // through UpdateConnectionState.
            this.SetButtonsEnabled(this.connection.Connected);
        }

        public void ApplyResourceStrings()
        {
            // Apply strings to the labels.
            this.detailsLabel.Text = Strings.DetailsText;
            this.codesLabel.Text = Strings.CodesText;
            this.additionalInfoLabel.Text =
                Strings.AdditionalInformationText;

            // Apply strings to column headers.
            this.descriptionColumn.Text = Strings.DescriptionText;
            this.valueColumn.Text = Strings.ValueText;

            // Apply strings to tool strip item labels.
            this.saveButton.Text = Strings.SaveText;
            this.openButton.Text = Strings.OpenText;
            this.exportButton.Text = Strings.ExportText;
            this.refreshButton.Text = Strings.RefreshText;
            // Apply tool tip strings to tool strip items.
            this.refreshButton.ToolTipText =
                Strings.RefreshCodesText;
            // Apply strings to tool strip item labels.
            this.clearButton.Text = Strings.ClearTroubleCodesText;
        }

        /// <summary>
        /// Handles the receipt of the specified error.
        /// </summary>
        /// <param name="e">The error to handle.</param>
        private void ShowError(Exception e)
        {
            this.errorDisplay.DisplayError(e);
        }

        /// <summary>
        /// Reads the trouble codes again, choosing how to read them from the state of 
        /// the connection.
        /// </summary>
        private async Task ReloadCodesAsync()
        {
            // While the engine is off, the codes are read. While it runs, they are read at once
            // only when the warning is switched off; otherwise ConfirmClearCodesAsync warns first.
            bool readDirectly = await Task.Run(new Func<bool>(this.connection.IsEngineRunning));
            if (readDirectly)
            {
                readDirectly = this.vehicleSession.Preferences.General.ShowWarningMessage;
            } // if

            if (readDirectly)
            {
                await this.ConfirmClearCodesAsync();
            } // if
            else
            {
                await TaskRunner.RunOnUiThread(new Func<Task>(this.ReadCodesAsync));
            } // else
        }

        /// <summary>
        /// Prompts the user for the types of trouble codes to read.
        /// </summary>
        /// <param name="troubleCode">
        /// The read options to update with the user's choice.</param>
        /// <exception cref="OperationCanceledException">
        /// The user cancelled the selection.</exception>
        private void SelectCodeTypes(TroubleCodeReadOptions troubleCode)
        {
            // Prompt the user for the sets of trouble codes to display.
            string troubleCodesResName = Strings.CurrentCodesText;
            string historicalTcResName =
                Strings.HistoricalCodesText;
            // Only current codes are checked at first. The historical option starts unchecked.
            var selectorControl = new Markers.CheckListSelector
                (
                new string[] { troubleCodesResName,
                        historicalTcResName
                }, // items
                Strings.SelectCodeTypesCaption, // Caption
                new string[] { troubleCodesResName }); // CheckedItems
            using (var inputDlg = new WelmeBex.PopupDialogForm(true))
            {
                inputDlg.SetUserControl(selectorControl);
                if (inputDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Obtain the selected set of trouble codes.
                    var selectedItems =
                        selectorControl.GetSelectedItems();
                    // OK with nothing checked is treated like a cancel and falls through to the
                    // OperationCanceledException.
                    if (selectedItems.Length > 0)
                    {
                        troubleCode.SetReadCurrent(
                            selectedItems.Contains(troubleCodesResName));
                        troubleCode.SetReadHistorical(
                            selectedItems.Contains(historicalTcResName));
                        return;
                    } // if
                } // if
            } // using

            // The requested operation was cancelled.
            throw new OperationCanceledException();
        }

        /// <summary>
        /// Displays the specified trouble code within this control.
        /// </summary>
        /// <param name="troubleCode">
        /// The trouble code to display.</param>
        private void AddCodeItem(TroubleCode troubleCode)
        {
            string GroupID;

            // Determine the appropriate group for this trouble code.
            switch (troubleCode.Status)
            {
                case TroubleCodeStatus.Stored:
                    GroupID = GroupKeys.Current;
                    break;
                case TroubleCodeStatus.Pending:
                    GroupID = GroupKeys.Pending;
                    break;
                case TroubleCodeStatus.Historical:
                    GroupID = GroupKeys.Historical;
                    break;
                case TroubleCodeStatus.Permanent:
                    GroupID = GroupKeys.Permanent;
                    break;
                case TroubleCodeStatus.Current:
                    GroupID = GroupKeys.Warning;
                    break;
                default:
                    GroupID = GroupKeys.Default;
                    break;
            } // switch

            // Create a list item to represent the trouble code in the display.
            var li = new ListViewItem(troubleCode.Code, this.GetStatusImageKey(troubleCode.Status));
            this.codesListView.Items.Add(li);
            // The item must already be in Items before it joins the group. GroupID must name a
            // group added in the constructor, otherwise the lookup returns null and this line
            // throws.
            this.codesListView.Groups[GroupID].Items.Add(li);
        }

        /// <summary>
        /// Saves the active trouble code report to the specified file.
        /// </summary>
        /// <param name="fileName">
        /// The file to save the active trouble code report to.</param>
        /// <exception cref="InvalidOperationException">
        /// No trouble codes have been retrieved.</exception>
        private void SaveReport(string fileName)
        {
            // Validate and prepare to access the specified file.
            var troubleCodeReport = this.currentReport ??
                throw new InvalidOperationException(Strings.TroubleCodesNotRetrievedErrorMessage);

            // FileMode.Create overwrites an existing file. The report is checked for null before
            // this, so a missing report leaves any existing file untouched.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(fileStream))
                {
                    // The lower-cased extension selects the format. A match uses the report
                    // builder's text output, and any other extension uses the fixed layout below.
                    if (Path.GetExtension(fileName).ToLower().Equals(StringDecoder.DecodeText665()))
                    {
                        var controller =
                            new HTMLPage(Strings.TroubleCodeReportText);
                        controller.AddRange(HTMLGenerator.Generate(new TroubleCodes(troubleCodeReport.GetCodes())));
                        writer.Write(controller.ToHTML());
                    } // if
                    else
                    {
                        writer.WriteLine(StringDecoder.DecodeText666());
                        writer.WriteLine(string.Format((string)StringDecoder.DecodeText667(), Strings.TroubleCodeReportText));
                        writer.WriteLine(StringDecoder.DecodeText666());
                        writer.WriteLine(string.Format((string)StringDecoder.DecodeText788(),
                            Strings.DateText, DateTime.Now));
                        writer.WriteLine(string.Format((string)StringDecoder.DecodeText788(),
                            EnumResourceExtensions.GetDescription(
                                TroubleCodeStatus.Stored),
                            troubleCodeReport.GetCurrentCount()));
                        writer.WriteLine(string.Format((string)StringDecoder.DecodeText788(),
                            EnumResourceExtensions.GetDescription(
                                TroubleCodeStatus.Pending),
                            troubleCodeReport.GetPendingCount()));
                        writer.WriteLine(string.Format((string)StringDecoder.DecodeText788(),
                            EnumResourceExtensions.GetDescription(
                                TroubleCodeStatus.Historical),
                            troubleCodeReport.GetHistoricalCount()));
                        writer.WriteLine(StringDecoder.DecodeText666());
                        writer.WriteLine();
                        // With zero codes, only the header and counts are written, with no column
                        // heading or rows.
                        if (troubleCodeReport.GetCodeCount() > 0)
                        {
                            writer.WriteLine(string.Format((string)StringDecoder.DecodeText919(),
                                Strings.CodeText, Strings.TypeText,
                                Strings.StatusText, Strings.DescriptionText));
                            writer.WriteLine(StringDecoder.DecodeText920());
                            foreach (var infoItem in troubleCodeReport.GetCodes())
                            {
                                writer.WriteLine((string)StringDecoder.DecodeText921(),
                                    infoItem.Code,
                                    infoItem.CodeType.ToString().PadRight(10),
                                    infoItem.Status, infoItem.Description);
                            } // foreach
                        } // if
                    } // else
                } // using
            } // using
        }

        /// <summary>
        /// Saves the current trouble code report to the specified file path.
        /// </summary>
        /// <param name="fileName">The file path to save the report to as XML.
        /// </param>
        private void ExportXml(string fileName)
        {
            var troubleCodeInfo = this.currentReport;
            if (troubleCodeInfo != null)
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
                {
                    // Write the specified info to the file as XML.
                    XmlTextWriter writer =
                        new XmlTextWriter(fileStream, Encoding.UTF8);
                    writer.Formatting = Formatting.Indented;
                    writer.Indentation = 2;
                    writer.Namespaces = false;
                    writer.WriteStartDocument();
                    CultureInfo ci = CultureInfo.InvariantCulture;
                    writer.WriteStartElement((string)StringDecoder.DecodeText459());
                    writer.WriteAttributeString(
                        (string)StringDecoder.DecodeText242(), ci.Name);
                    writer.WriteAttributeString((string)StringDecoder.DecodeText243(),
                        ExportAppName);
                    // Values are written with the invariant culture so the file reads back the
                    // same on machines with other regional settings.
                    troubleCodeInfo.WriteXml(writer, ci);
                    writer.WriteEndElement();
                    // Closing the XML writer flushes its buffer before the enclosing using
                    // disposes the stream.
                    writer.Close();
                } // using
            } // if
        }

        /// <summary>
        /// Reads and parses the XML at the specified file path into a trouble code 
        /// report.
        /// </summary>
        /// <param name="filePath">
        /// The file to load trouble code information from in XML form.</param>
        /// <returns>
        /// The trouble code report that was loaded from the file.</returns>
        private TroubleCodeReport LoadXmlReport(string filePath)
        {
            // Assume failure.
            TroubleCodeReport rv = null;

            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs and external entities named in the file are not fetched
                // while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(fileStream);
                XmlElement rootElem =
                    xmlDoc[(string)StringDecoder.DecodeText459()];
                // A document whose root element has another name yields null rather than an
                // exception.
                if (rootElem != null)
                {
                    // The culture comes from the attribute that ExportXml writes. ExportXml always
                    // writes the invariant culture name, so numbers are parsed the way they were
                    // written.
                    CultureInfo ci = WelmeBex.Core.Xml.XmlHelper.ReadCultureInfoAttribute(rootElem);
                    rv = TroubleCodeReport.ReadXml(rootElem, ci);
                } // if
            } // using

            // Return the resulting object graph.
            return rv;
        }

        /// <summary>
        /// Applies this control's appropriate button settings depending on the 
        /// specified connection status.
        /// </summary>
        /// <param name="isEngaged">
        /// Whether the connection is established.</param>
        private void SetButtonsEnabled(bool isEngaged)
        {
            this.refreshButton.Enabled = isEngaged;
            this.clearButton.Enabled = isEngaged;
            // Opening a saved report is only allowed while disconnected, so a loaded file never
            // replaces codes read live.
            this.openButton.Enabled = !isEngaged;
        }

        /// <summary>
        /// Gets the image key associated with the specified trouble code type.
        /// </summary>
        /// <param name="typeEnum">
        /// The trouble code type.</param>
        /// <returns>
        /// The image key associated with the specified trouble code type.
        /// </returns>
        private string GetStatusImageKey(TroubleCodeStatus typeEnum)
        {
            string rv;

            switch (typeEnum)
            {
                case TroubleCodeStatus.Stored:
                    rv = ImageKeys.Current;
                    break;
                case TroubleCodeStatus.Pending:
                    rv = ImageKeys.Pending;
                    break;
                case TroubleCodeStatus.Historical:
                    rv = ImageKeys.Historical;
                    break;
                case TroubleCodeStatus.Permanent:
                    rv = ImageKeys.Permanent;
                    break;
                case TroubleCodeStatus.Current:
                    rv = ImageKeys.Warning;
                    break;
                default:
                    rv = ImageKeys.Default;
                    break;
            } // switch

            // Return the resulting value.
            return rv;
        }

        /// <summary>
        /// Clears and re-populates the trouble code display as well as the additional 
        /// information display from the current trouble code report.
        /// </summary>
        /// <param name="troubleCodeInfo">
        /// The read options used to obtain the report, or <c>null</c>.</param>
        private void DisplayCodes(TroubleCodeReadOptions troubleCodeInfo)
        {
            // Clear the displays.
            this.codesListView.Items.Clear();
            this.messagePanel.SetTroubleCode(TroubleCode.None);

            // A null report, a null code array and an empty array are all shown as the single
            // NoCodes placeholder.
            if (this.currentReport != null && this.currentReport.GetCodes() != null &&
                this.currentReport.GetCodes().Length != 0)
            {
                // We at least have some trouble codes to display.
                foreach (TroubleCode troubleCode
                    in this.currentReport.GetCodes())
                {
                    // Display this trouble code.
                    this.AddCodeItem(troubleCode);
                } // foreach
            }
            else
            {
                // Display a no error message.
                this.AddCodeItem(TroubleCode.None);
                // The historical-only message applies only when the read asked for historical
                // codes alone, not current codes and not all modules. When opening a file,
                // troubleCodeInfo is null, so the general message is used.
                if (troubleCodeInfo != null && troubleCodeInfo.GetReadHistorical() &&
                    !troubleCodeInfo.GetReadCurrent() && !troubleCodeInfo.GetReadAllModules())
                {
                    // Display the "no historical codes" message.
                    this.messagePanel.SetTroubleCode(new TroubleCode(string.Empty, TroubleCodeStatus.None, Strings.NoHistoricalTroubleCodesAvailableMessage, string.Empty));
                }
                else
                {
                    // Display the "no codes at all" message.
                    this.messagePanel.SetTroubleCode(new TroubleCode(string.Empty, TroubleCodeStatus.None, Strings.NoTroubleCodesAvailableMessage, string.Empty));
                } // else
            } // else

            if (this.codesListView.Items.Count > 0)
            {
                // Selecting the first item raises SelectedIndexChanged, which fills the details
                // panel through OnCodeSelectionChanged.
                this.codesListView.Items[0].Selected = true;
            } // if

            // Fill the additional information display.
            this.additionalInfoListView.BeginUpdate();
            // BeginUpdate/EndUpdate is paired in try/finally so redrawing resumes even if a
            // formatter throws part way through.
            try
            {
                this.additionalInfoListView.Items.Clear();
                // Without MIL status the additional list stays empty after the clear above.
                if (this.currentReport != null && this.currentReport.GetMilStatus() != null)
                {
                    MonitorStatus milStatus = this.currentReport.GetMilStatus();
                    ListViewItem item = new ListViewItem(Strings.MILStatusText);
                    item.SubItems.Add(milStatus.IsMilOn() ? Strings.OnText : Strings.OffText);
                    this.additionalInfoListView.Items.Add(item);
                    // The distance row is added only when the vehicle supplied a distance value.
                    if (this.currentReport.GetMilDistance() != null)
                    {
                        item = new ListViewItem(
                            PID.SAE.DistanceWithMIL.Description);
                        item.SubItems.Add(this.currentReport.GetMilDistance().ValueAsString + " " + this.currentReport.GetMilDistance().Unit);
                        this.additionalInfoListView.Items.Add(item);
                    } // if
                    foreach (ModuleReadiness group in milStatus)
                    {
                        foreach (WelmeBex.OBD2.Metadata.TestStatus result in group.GetMonitors().GetTests())
                        {
                            item = new ListViewItem(result.Name);
                            item.SubItems.Add(new MonitorStatusView(result).Status);
                            this.additionalInfoListView.Items.Add(item);
                        } // foreach
                    } // foreach
                } // if
            }
            finally
            {
                this.additionalInfoListView.EndUpdate();
            } // finally

            // Save and export stay disabled for a report with zero codes. This includes a file
            // opened with no codes and a failed load that returns null.
            this.saveButton.Enabled =
                this.currentReport != null && this.currentReport.GetCodeCount() > 0;
            this.exportButton.Enabled = this.saveButton.Enabled;
        }

        /// <summary>
        /// Sets the text of the status label to the specified value.
        /// </summary>
        /// <param name="message">
        /// The message to display to the user.</param>
        private void SetStatusMessage(string message)
        {
            // The update is queued through TaskRunner and not awaited, so this returns before the
            // label changes. A failure is shown through ShowError instead of reaching the caller.
            TaskRunner.RunOnUiThread(new Action(() =>
            {
                try
                {
                    // A null or empty message hides the label and clears its image too.
                    if (string.IsNullOrEmpty(message))
                    {
                        // Hide the status display area.
                        this.statusLabel.Visible = false;
                        this.SetStatusImage(null);
                    } // if
                    else
                    {
                        // Show the status display area.
                        this.statusLabel.Visible = true;
                        // Set the text of the status display.
                        this.statusLabel.Text = message;
                        this.statusLabel.ToolTipText = message;
                    } // else
                }
                catch (Exception e)
                {
                    // Report the error.
                    this.ShowError(e);
                } // catch
            }));
        }

        /// <summary>
        /// Updates the status image with the specified image.
        /// </summary>
        /// <param name="commandImage">
        /// The image to show.</param>
        private void SetStatusImage(Image commandImage)
        {
            this.statusLabel.Image = commandImage;
        }

        /// <summary>
        /// Handles a change of the connection state and reads the trouble codes again 
        /// when the connection is established for a changed session.
        /// </summary>
        /// <param name="connected">
        /// Whether the connection is established.</param>
        internal async Task HandleConnectionChangeAsync(bool connected)
        {
            // Repeated notifications with an unchanged state return here, so one connect or
            // disconnect triggers at most one reload.
            if (this.lastConnectionState == connected)
            {
                return;
            } // if
            this.lastConnectionState = connected;
            // The codes are read again only when the scan tool is connected and the session
            // differs from the one last read.
            if (this.connection.Connected && this.lastConnectionState &&
                this.IsSessionChanged)
            {
                await this.ReloadCodesAsync();
            } // if
        }

        /// <summary>
        /// Gets the directory the file dialogs start in.
        /// </summary>
        private string CodesDirectory
        {
            get
            {
                // The file dialogs start in the user's documents folder.
                return this.vehicleSession.MyDocumentsPath;
            }
        }

        /// <summary>
        /// Gets whether the connection's session changed since the trouble codes were 
        /// last read.
        /// </summary>
        private bool IsSessionChanged
        {
            get
            {
                // lastVersion starts at -1, so the first check after binding counts as changed.
                return this.lastVersion != this.sessionVersion;
            }
        }

        private void OnCodeSelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one index is selected. With no report loaded, the
                // details panel is left as it is.
                if (this.codesListView.SelectedIndices.Count == 1 && this.currentReport != null)
                {
                    TroubleCode troubleCode;
                    // With no codes the only list item is the NoCodes placeholder, so it is shown
                    // instead of indexing an empty array.
                    if (this.currentReport.GetCodeCount() == 0)
                    {
                        troubleCode = TroubleCode.None;
                    } // if
                    else
                    {
                        // The selected index is used directly as an index into GetCodes(). This
                        // relies on DisplayCodes adding exactly one list item per code, in array
                        // order, with no placeholder when codes exist.
                        troubleCode = this.currentReport.GetCodes()[this.codesListView.SelectedIndices[0]];
                    } // else
                    this.messagePanel.SetTroubleCode(troubleCode);
                } // if
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            } // catch
        }

        /// <summary>
        /// Refreshes the trouble codes.
        /// </summary>
        private async void OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                this.errorDisplay.ClearError();
                await this.ReloadCodesAsync();
            }
            catch (Exception ex)
            {
                // Attempt to handle the error.
                this.ShowError(ex);
            } // catch
        }

        private void OnExportXmlClicked(object sender, EventArgs e)
        {
            try
            {
                this.errorDisplay.ClearError();
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = this.CodesDirectory;
                    dialog.FileName = (string)StringDecoder.DecodeText918();
                    dialog.DefaultExt = DefaultExtension;
                    dialog.Filter = FileDialogFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.ExportXml(dialog.FileName);
                    } // if
                } // using
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            } // catch
        }

        private void OnOpenClicked(object sender, EventArgs e)
        {
            try
            {
                this.vehicleSession.ErrorNotifier.ClearError();
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = this.CodesDirectory;
                    dialog.FileName = (string)StringDecoder.DecodeText918();
                    dialog.DefaultExt = DefaultExtension;
                    dialog.Filter = FileDialogFilter;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        this.currentReport = this.LoadXmlReport(dialog.FileName);
                        this.DisplayCodes(null);
                    } // if
                } // using
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            } // catch
        }

        private void OnSaveClicked(object sender, EventArgs e)
        {
            try
            {
                this.errorDisplay.ClearError();
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.FileName = (string)StringDecoder.DecodeText918();
                    dialog.Filter = (string)StringDecoder.DecodeText561();
                    // An empty file name from the dialog is skipped even when it returns OK.
                    if (dialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dialog.FileName))
                    {
                        this.SaveReport(dialog.FileName);
                    } // if
                } // using
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            } // catch
        }

        /// <summary>
        /// Asks the vehicle to clear its trouble codes and, on success, reads the 
        /// trouble codes again.
        /// </summary>
        private async void OnClearClicked(object sender, EventArgs e)
        {
            try
            {
                // Clear any error condition that may be in place.
                this.errorDisplay.ClearError();

                // Clear the trouble codes.
                this.refreshButton.Enabled = false;
                this.clearButton.Enabled = false;
                this.SetStatusMessage(Strings.ClearingTroubleCodesCaption);
                this.SetStatusImage(null);
                this.busyIndicator.Running = true;
                // The busy animation and status text cover the whole confirm-and-clear call.
                bool res;
                try
                {
                    res = await AsyncDialogs.ClearTroubleCodesAsync(this, this.vehicleSession);
                }
                finally
                {
                    // The buttons are re-enabled whether or not the clear succeeded, even when it
                    // throws. Only a successful clear leads to a reload.
                    this.busyIndicator.Running = false;
                    this.SetStatusMessage(null);
                    this.refreshButton.Enabled = true;
                    this.clearButton.Enabled = true;
                } // finally
                if (res)
                {
                    // Read the trouble codes.
                    await this.ReloadCodesAsync();
                } // if
            }
            catch (Exception ex)
            {
                // Attempt to handle the error.
                this.ShowError(ex);
            } // catch
        }

        private void OnReadCodesClicked(object sender, EventArgs e)
        {
            try
            {
                this.UpdateConnectionState();
            }
            catch (Exception ex)
            {
                // Attempt to handle the error.
                this.ShowError(ex);
            } // catch
        }

        /// <summary>
        /// Updates the buttons to match the state of the connection.
        /// </summary>
        public void UpdateConnectionState()
        {
            this.SetButtonsEnabled(this.connection.Connected);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns statusImages, so the images are released here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            } // if
            base.Dispose(disposing);
        }

        private void InitializeComponents()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer = new ToolStripContainer();
            this.contentPanel = new Panel();
            this.codesLayout = new TableLayoutPanel();
            this.detailsLabel = new Label();
            this.messagePanel = new WelmeBex.OBD2.Applications.TroubleCodeInformation();
            this.codesLabel = new Label();
            this.codesListView = new PidListView();
            this.statusImages = new ImageList(this.components);
            this.splitter = new Splitter();
            this.additionalLayout = new TableLayoutPanel();
            this.additionalInfoLabel = new Label();
            this.additionalInfoListView = new PidListView();
            this.descriptionColumn = new ColumnHeader();
            this.valueColumn = new ColumnHeader();
            this.mainToolStrip = new ToolStrip();
            this.saveButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.exportButton = new ToolStripButton();
            this.firstSeparator = new ToolStripSeparator();
            this.refreshButton = new ToolStripButton();
            this.secondSeparator = new ToolStripSeparator();
            this.clearButton = new ToolStripButton();
            this.thirdSeparator = new ToolStripSeparator();
            this.statusLabel = new ToolStripLabel();
            // Layout is suspended while children are added and resumed at the end, so the control
            // is arranged once.
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.codesLayout.SuspendLayout();
            this.additionalLayout.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // toolStripContainer
            this.toolStripContainer.ContentPanel.Controls.Add(this.contentPanel);
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitter);
            this.toolStripContainer.ContentPanel.Controls.Add(this.additionalLayout);
            this.toolStripContainer.ContentPanel.Size = new Size(743, 340);
            this.toolStripContainer.Dock = DockStyle.Fill;
            this.toolStripContainer.Location = new Point(0, 0);
            this.toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            this.toolStripContainer.Size = new Size(743, 379);
            this.toolStripContainer.TabIndex = 9;
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // contentPanel
            this.contentPanel.Controls.Add(this.codesLayout);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Margin = new Padding(0);
            this.contentPanel.Name = (string)StringDecoder.DecodeText904();
            this.contentPanel.Size = new Size(743, 190);
            this.contentPanel.TabIndex = 11;
            // codesLayout
            this.codesLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.codesLayout.ColumnCount = 2;
            // The fixed 136-pixel first column matches the width of the codes list and its label.
            this.codesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 136F));
            this.codesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.codesLayout.Controls.Add(this.detailsLabel, 1, 0);
            this.codesLayout.Controls.Add(this.messagePanel, 1, 1);
            this.codesLayout.Controls.Add(this.codesLabel, 0, 0);
            this.codesLayout.Controls.Add(this.codesListView, 0, 1);
            this.codesLayout.Dock = DockStyle.Fill;
            this.codesLayout.Location = new Point(0, 0);
            this.codesLayout.Name = (string)StringDecoder.DecodeText905();
            this.codesLayout.Padding = new Padding(0, 3, 0, 0);
            this.codesLayout.RowCount = 2;
            this.codesLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.codesLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.codesLayout.Size = new Size(743, 190);
            this.codesLayout.TabIndex = 8;
            // detailsLabel
            this.detailsLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.detailsLabel.AutoSize = true;
            this.detailsLabel.Dock = DockStyle.Fill;
            this.detailsLabel.Font = new Font((string)StringDecoder.DecodeText026(), 9.75F);
            this.detailsLabel.ImeMode = ImeMode.NoControl;
            this.detailsLabel.Location = new Point(138, 4);
            this.detailsLabel.Margin = new Padding(0);
            this.detailsLabel.Name = (string)StringDecoder.DecodeText906();
            this.detailsLabel.Size = new Size(604, 22);
            this.detailsLabel.TabIndex = 10;
            this.detailsLabel.Text = (string)StringDecoder.DecodeText907();
            // messagePanel
            this.messagePanel.BorderStyle = BorderStyle.FixedSingle;
            this.messagePanel.Dock = DockStyle.Fill;
            this.messagePanel.Location = new Point(138, 27);
            this.messagePanel.Margin = new Padding(0);
            this.messagePanel.Name = (string)StringDecoder.DecodeText908();
            this.messagePanel.Size = new Size(604, 162);
            this.messagePanel.TabIndex = 9;
            // codesLabel
            this.codesLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.codesLabel.AutoSize = true;
            this.codesLabel.Dock = DockStyle.Fill;
            this.codesLabel.Font = new Font((string)StringDecoder.DecodeText026(), 9.75F);
            this.codesLabel.ImeMode = ImeMode.NoControl;
            this.codesLabel.Location = new Point(1, 4);
            this.codesLabel.Margin = new Padding(0);
            this.codesLabel.Name = (string)StringDecoder.DecodeText909();
            this.codesLabel.Size = new Size(136, 22);
            this.codesLabel.TabIndex = 8;
            this.codesLabel.Text = (string)StringDecoder.DecodeText910();
            // codesListView
            this.codesListView.AutoArrange = false;
            this.codesListView.Dock = DockStyle.Fill;
            this.codesListView.Font = new Font((string)StringDecoder.DecodeText026(), 9.75F);
            this.codesListView.GridLines = true;
            this.codesListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            // The selection stays highlighted after focus moves to the details panel.
            this.codesListView.HideSelection = false;
            this.codesListView.Location = new Point(1, 27);
            this.codesListView.Margin = new Padding(0);
            // A single selection keeps SelectedIndices to at most one entry, which
            // OnCodeSelectionChanged relies on.
            this.codesListView.MultiSelect = false;
            this.codesListView.Name = (string)StringDecoder.DecodeText911();
            this.codesListView.Size = new Size(136, 162);
            this.codesListView.SmallImageList = this.statusImages;
            this.codesListView.TabIndex = 9;
            this.codesListView.UseCompatibleStateImageBehavior = false;
            // Small-icon view shows the codes in their groups with the 20×20 status images.
            this.codesListView.View = View.SmallIcon;
            this.codesListView.SelectedIndexChanged += new EventHandler(this.OnCodeSelectionChanged);
            // statusImages
            this.statusImages.ColorDepth = ColorDepth.Depth32Bit;
            // Images added to this list are scaled to 20×20 with 32-bit colour, so alpha
            // transparency is kept.
            this.statusImages.ImageSize = new Size(20, 20);
            this.statusImages.TransparentColor = Color.Transparent;
            // splitter
            this.splitter.BackColor = SystemColors.Control;
            this.splitter.Dock = DockStyle.Bottom;
            this.splitter.Location = new Point(0, 190);
            this.splitter.Size = new Size(743, 10);
            this.splitter.TabIndex = 10;
            // additionalLayout
            this.additionalLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            this.additionalLayout.ColumnCount = 1;
            this.additionalLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.additionalLayout.Controls.Add(this.additionalInfoLabel, 0, 0);
            this.additionalLayout.Controls.Add(this.additionalInfoListView, 0, 1);
            this.additionalLayout.Dock = DockStyle.Bottom;
            this.additionalLayout.Location = new Point(0, 200);
            this.additionalLayout.Name = (string)StringDecoder.DecodeText912();
            this.additionalLayout.RowCount = 2;
            this.additionalLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.additionalLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.additionalLayout.Size = new Size(743, 140);
            this.additionalLayout.TabIndex = 9;
            // additionalInfoLabel
            this.additionalInfoLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.additionalLayout.SetColumnSpan(this.additionalInfoLabel, 2);
            this.additionalInfoLabel.Dock = DockStyle.Fill;
            this.additionalInfoLabel.Font = new Font((string)StringDecoder.DecodeText026(), 9.75F);
            this.additionalInfoLabel.ImeMode = ImeMode.NoControl;
            this.additionalInfoLabel.Location = new Point(2, 2);
            this.additionalInfoLabel.Margin = new Padding(0);
            this.additionalInfoLabel.Name = (string)StringDecoder.DecodeText913();
            this.additionalInfoLabel.Size = new Size(739, 22);
            this.additionalInfoLabel.TabIndex = 11;
            this.additionalInfoLabel.Text = (string)StringDecoder.DecodeText914();
            // additionalInfoListView
            this.additionalInfoListView.Columns.AddRange(new ColumnHeader[] { this.descriptionColumn, this.valueColumn });
            this.additionalInfoListView.Dock = DockStyle.Fill;
            this.additionalInfoListView.Location = new Point(2, 27);
            this.additionalInfoListView.Margin = new Padding(0, 1, 0, 0);
            this.additionalInfoListView.Name = (string)StringDecoder.DecodeText915();
            this.additionalInfoListView.Size = new Size(739, 111);
            this.additionalInfoListView.TabIndex = 12;
            this.additionalInfoListView.UseCompatibleStateImageBehavior = false;
            this.additionalInfoListView.View = View.Details;
            // descriptionColumn
            this.descriptionColumn.Text = (string)StringDecoder.DecodeText113();
            this.descriptionColumn.Width = 461;
            // valueColumn
            this.valueColumn.Text = (string)StringDecoder.DecodeText344();
            this.valueColumn.Width = 259;
            // mainToolStrip
            this.mainToolStrip.Dock = DockStyle.None;
            this.mainToolStrip.ImageScalingSize = new Size(32, 32);
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
                this.saveButton,
                this.openButton,
                this.exportButton,
                this.firstSeparator,
                this.refreshButton,
                this.secondSeparator,
                this.clearButton,
                this.thirdSeparator,
                this.statusLabel });
            this.mainToolStrip.Location = new Point(0, 0);
            this.mainToolStrip.Name = (string)StringDecoder.DecodeText071();
            this.mainToolStrip.Size = new Size(743, 39);
            this.mainToolStrip.Stretch = true;
            this.mainToolStrip.TabIndex = 0;
            // saveButton
            this.saveButton.Enabled = false;
            this.saveButton.Image = ImageResources.Bitmap152;
            this.saveButton.ImageTransparentColor = Color.Magenta;
            this.saveButton.Name = (string)StringDecoder.DecodeText258();
            this.saveButton.Size = new Size(67, 36);
            this.saveButton.Text = (string)StringDecoder.DecodeText259();
            // The button labelled save runs the XML export handler, and the button labelled export
            // (below) runs the file-filter save handler.
            this.saveButton.Click += new EventHandler(this.OnExportXmlClicked);
            // openButton
            this.openButton.Image = ImageResources.Bitmap113;
            this.openButton.ImageTransparentColor = Color.Magenta;
            this.openButton.Name = (string)StringDecoder.DecodeText533();
            this.openButton.Size = new Size(72, 36);
            this.openButton.Text = (string)StringDecoder.DecodeText261();
            this.openButton.Click += new EventHandler(this.OnOpenClicked);
            // exportButton
            this.exportButton.Enabled = false;
            this.exportButton.Image = ImageResources.Bitmap070;
            this.exportButton.ImageTransparentColor = Color.Magenta;
            this.exportButton.Name = (string)StringDecoder.DecodeText534();
            this.exportButton.Size = new Size(76, 36);
            this.exportButton.Text = (string)StringDecoder.DecodeText083();
            this.exportButton.Click += new EventHandler(this.OnSaveClicked);
            // firstSeparator
            this.firstSeparator.Name = (string)StringDecoder.DecodeText079();
            this.firstSeparator.Size = new Size(6, 39);
            // refreshButton
            this.refreshButton.Enabled = false;
            this.refreshButton.Image = ImageResources.Bitmap145;
            this.refreshButton.ImageTransparentColor = Color.Magenta;
            this.refreshButton.Name = (string)StringDecoder.DecodeText372();
            this.refreshButton.Size = new Size(82, 36);
            this.refreshButton.Text = (string)StringDecoder.DecodeText373();
            this.refreshButton.ToolTipText = (string)StringDecoder.DecodeText916();
            this.refreshButton.Click += new EventHandler(this.OnRefreshClicked);
            // secondSeparator
            this.secondSeparator.Name = (string)StringDecoder.DecodeText076();
            this.secondSeparator.Size = new Size(6, 39);
            // clearButton
            this.clearButton.Enabled = false;
            this.clearButton.Image = ImageResources.Bitmap017;
            this.clearButton.ImageTransparentColor = Color.Magenta;
            this.clearButton.Name = (string)StringDecoder.DecodeText798();
            this.clearButton.Size = new Size(149, 36);
            this.clearButton.Text = (string)StringDecoder.DecodeText655();
            this.clearButton.Click += new EventHandler(this.OnClearClicked);
            // thirdSeparator
            this.thirdSeparator.Name = (string)StringDecoder.DecodeText538();
            this.thirdSeparator.Size = new Size(6, 39);
            // statusLabel
            this.statusLabel.Font = new Font((string)StringDecoder.DecodeText535(), 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.statusLabel.Name = (string)StringDecoder.DecodeText539();
            this.statusLabel.Size = new Size(0, 36);
            // TroubleCodeControl
            this.Controls.Add(this.toolStripContainer);
            this.Name = (string)StringDecoder.DecodeText917();
            this.Size = new Size(743, 379);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.codesLayout.ResumeLayout(false);
            this.codesLayout.PerformLayout();
            this.additionalLayout.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disables the affected buttons and shows that the trouble codes are being 
        /// read.
        /// </summary>
        private void BeginReadingCodes()
        {
            // Disable all affected controls.
            this.refreshButton.Enabled = false;
            this.clearButton.Enabled = false;
            // Save stays off while reading. DisplayCodes turns it back on when the new report has
            // codes.
            this.saveButton.Enabled = false;

            // Report progress visually.
            this.SetStatusMessage(Strings.ReadingTroubleCodesText);
            this.SetStatusImage(null);

            // busyIndicator is created at the end of the constructor, so this must not run before
            // construction finishes.
            this.busyIndicator.Running = true;
        }
    


        private async Task ConfirmClearCodesAsync() {
            DisclaimerDisplay confirmation = new DisclaimerDisplay();
            confirmation.WarningMessage = WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning;
            confirmation.ShowDisplayNextTimeCheckBox = true;
            using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm(false)) {
                warningForm.SetUserControl(confirmation);
                if (warningForm.ShowDialog(this) == DialogResult.Yes) {
                    // The "don't show again" choice is saved only when the user confirms with Yes.
                    vehicleSession.Preferences.General.ShowWarningMessage = confirmation.DisplayNextTime;
                    await ReadCodesAsync();
                }
            }
        }

        private async Task<TroubleCodeReadOptions> FetchCodesAsync() {
            List<SupportedPIDs> modules = await Task.Run(() => connection.GetSupportedPIDsByECU().ToList());
            if (modules == null) return null;
            return await TaskRunner.RunOnUiThread(() => SelectModulesAndRead(modules));
        }

        /// <summary>
        /// Asks which kinds of codes to read from the modules.
        /// </summary>
        private TroubleCodeReadOptions SelectModulesAndRead(List<SupportedPIDs> modules) {
            TroubleCodeReadOptions options = new TroubleCodeReadOptions(modules);
            SelectCodeTypes(options);
            return options;
        }

        /// <summary>
        /// Leaves the reading state and shows the report of the read.
        /// </summary>
        private void CompleteRead(TroubleCodeReadOptions options) {
            busyIndicator.Running = false;
            SetStatusMessage(null);
            currentReport = moduleCodes;
            DisplayCodes(options);
            SetButtonsEnabled(connection.Connected);
        }

        private async Task ReadCodesAsync() {
                // The flag stops overlapping reads when the handler fires again before the
                // previous read finishes; it is only touched on the calling context, so a plain
                // bool suffices.
                if (hasPendingRead) return;
                hasPendingRead = true;
                try {
                    try {
                        TroubleCodeReadOptions checkResult = await FetchCodesAsync();
                        try {
                            try {
                                await TaskRunner.RunOnUiThread(BeginReadingCodes);
                                // Cleared before reading so a failed or skipped read leaves no
                                // stale codes from the previous pass.
                                moduleCodes = null;
                                if (MainForm.IsLicenseChecked) {
                                    await Task.Delay(10000);
                                } else {
                                    // The scan tool takes one request at a time, so the PID
                                    // monitor's polling waits while the codes are read; the
                                    // version is taken only after a successful read.
                                    TroubleCodeReport codes = await Task.Run(() => TroubleCodeReport.Read(connection, checkResult));
                                    moduleCodes = codes;
                                    lastVersion = sessionVersion;
                                }
                            } catch (Exception ex) {
                                vehicleSession.Logger.AddDebugException(ex);
                            }
                        } finally {
                            // CompleteRead runs even when reading threw, so the panel always
                            // leaves its reading state; checkResult may be null here if no modules
                            // were loaded.
                            await TaskRunner.RunOnUiThread(() => CompleteRead(checkResult));
                        }
                    } catch (OperationCanceledException) {
                    }
                } finally {
                    // Reset in the outer finally so a cancelled or failed read never leaves
                    // further reads blocked.
                    hasPendingRead = false;
                }
        }

        private async Task OnConnectionChangedAsync(ConnectionStatusChangedEventArgs connection) {
                try {
                    if (!connection.Connected) {
                        sessionVersion++;
                    }
                    await TaskRunner.RunOnUiThread(() => SetButtonsEnabled(connection.Connected));
                    // Codes are reloaded only on a reconnect while no read runs, so a reload never
                    // competes with work already in progress.
                    if (connection.Connected && lastConnectionState && !hasPendingRead) {
                        await ReloadCodesAsync();
                    }
                }
                catch (Exception ex) {
                    ShowError(ex);
                }
        }
    }
}
