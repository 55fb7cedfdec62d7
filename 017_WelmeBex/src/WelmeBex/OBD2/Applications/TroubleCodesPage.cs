/*
 * Shows the engine's trouble codes in a grouped list, reads and clears them through the scan tool,
 * saves and reopens them as XML files, and exports a text or HTML report. Initialize must run
 * first: it takes the scan tool, status display and document folder from the context and
 * subscribes to connection and demo-unlock events. Every read or load replaces the troubleCodes
 * field, which the save, report and list-selection handlers then use. UpdateStatus recomputes
 * which buttons are enabled from the connection state and edition flags whenever either changes.
 * Reads go through ThreadHelper.AsyncExecute, and the list is refreshed afterwards inside
 * ThreadHelper.SyncExecute on this control.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using Infragistics.Win.Misc;
using WelmeBex.Utilities.Html;
using WelmeBex.Utilities;
using TroubleCodeStatus = Readiness.TroubleCodeStatus;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    /// <exclude />
    public partial class TroubleCodesPage : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Written as the Version attribute of the root element by SaveTroubleCodes.
        /// </summary>
        private const string TroubleCodesFileVersion = "1.00";

        /// <summary>
        /// Used without a dot both as the dialogs' default extension and inside the file filter
        /// pattern.
        /// </summary>
        private const string TroubleCodesFileExtension = "dtc";

        /// <summary>
        /// Name of the root XML element; LoadTroubleCodes looks for this name and returns null if
        /// it is absent.
        /// </summary>
        private const string ContextNodeName = "TroubleCodes";

        private const string CultureInfoNodeName = "Culture";

        private const string VersionNodeName = "Version";

        /// <summary>
        /// These four strings are both the list view group keys and the image list keys, so one
        /// category string selects both a group and its icon.
        /// </summary>
        private const string NoDtcCatName = NoDtcCategories.None;

        private const string WarningDtcCatName = NoDtcCategories.Stored;

        private const string PendingDtcCatName = NoDtcCategories.Pending;

        private const string PermanentDtcCatName = NoDtcCategories.Permanent;

        /// <summary>
        /// Built once by the static constructor from TroubleCodesFileExtension.
        /// </summary>
        private static readonly string TroubleCodesFileFilter;

        /// <summary>
        /// Set by Initialize; every handler that reaches the engine dereferences it, so none of
        /// them may run before Initialize.
        /// </summary>
        private ScanTool scantool;

        private IErrorDisplay statusdisplay;

        private IContext context;

        /// <summary>
        /// The most recent codes from a read or a load, or null if neither has succeeded;
        /// LoadTroubleCodes can also leave it null when the file has no TroubleCodes root.
        /// </summary>
        private TroubleCodes troubleCodes;

        /// <summary>
        /// Changed only through the PageActive setter; an automatic read on connect happens only
        /// while this is true.
        /// </summary>
        private bool pageactive = false;

        static TroubleCodesPage()
        {
            // Both placeholders take the same value, giving "Trouble Code Files (*.dtc)|*.dtc":
            // the text before the bar is shown in the dialog, and the pattern after it filters the
            // files.
            TroubleCodesFileFilter = string.Format("Trouble Code Files (*.{0})|*.{0}", TroubleCodesFileExtension);
        }

        /// <summary>
        /// Constructs a new <b>TroubleCodesPage</b> object.
        /// </summary>
        public TroubleCodesPage()
        {
            InitializeComponent();

            // The four groups are added in a fixed order, each keyed by its category string and
            // titled with the status description.
            troubleCodesListView.Items.Clear();
            troubleCodesListView.Groups.Add(new ListViewGroup(NoDtcCatName, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.None)));
            troubleCodesListView.Groups.Add(new ListViewGroup(WarningDtcCatName, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Stored)));
            troubleCodesListView.Groups.Add(new ListViewGroup(PendingDtcCatName, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Pending)));
            troubleCodesListView.Groups.Add(new ListViewGroup(PermanentDtcCatName, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Permanent)));

            // Image keys match the group keys above, which lets AddTroubleCodeToList pass the
            // category string as the item's image key.
            troubleCodesImageList.Images.Add(NoDtcCatName, Resources.NoDTC24x24);
            troubleCodesImageList.Images.Add(WarningDtcCatName, Resources.Warning24x24);
            troubleCodesImageList.Images.Add(PendingDtcCatName, Resources.PendingDTC24x24);
            troubleCodesImageList.Images.Add(PermanentDtcCatName, Resources.PermanentDTC24x24);
        }

        /// <summary>
        /// Sets the color mode of the user control.
        /// </summary>
        /// <param name="theme">The <see cref="ColorTheme">theme</see> to use.</param>
        public void SetColorMode(ColorTheme theme)
        {
            Themer.RecurseControlColorTheme(this, theme);
        }

        /// <summary>
        /// Initializes the user control with an <see cref="IContext">interface context</see>, giving it access to the <see cref="ScanTool">ScanTool object</see> and other shared system elements.
        /// </summary>
        /// <param name="context">The system <see cref="IContext">interface context</see>.</param>
        public void Initialize(IContext context)
        {
            // The context, status display and scan tool are stored before anything else, because
            // the handlers subscribed below use them as soon as they fire.
            this.context = context;
            statusdisplay = this.context.StatusDisplay;

            scantool = this.context.ScanTool;
            scantool.ConnectionStatusChanged += OnConnectionStatusChanged;
            // The unlock event is only subscribed in the demo edition, since only there can
            // unlocking change the button state.
            if (Client.SyncClient.IsValid.Current?.IsValid != true)
                Client.SyncClient.IsValid.Changed += OnDemoCodeUnlocked;

            // Sets the initial button state, as the connection may already be open when the page
            // is initialized.
            UpdateStatus(scantool.Connected);

            // In the pro edition, the decoder is pointed at a custom trouble code file in the
            // user's documents folder.
            if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
                DTCDecoder.CustomTroubleCodeFileName = Path.Combine(this.context.MyDocumentsPath, TroubleCodesLoader.TroubleCodesFileName);
        }

        private void DisplayError(Exception e)
        {
            statusdisplay.DisplayError(e);
        }

        /// <summary>
        /// The save, read and clear buttons are disabled before the read starts, so the user cannot
        /// start a second read or save while this one is running. Only UpdateStatus turns read and
        /// clear back on, once the read finishes.
        /// </summary>
        private void ReadTroubleCodes()
        {
            readButton.Enabled = false;
            stopButton.Enabled = false;
            saveButton.Enabled = false;
            // The scan tool read runs inside the delegate passed to AsyncExecute. On failure,
            // troubleCodes keeps its previous value and the error is reported.
            ThreadHelper.AsyncExecute(delegate
            {
                try
                {
                    troubleCodes = scantool.ReadTroubleCodes();
                }
                catch (Exception e)
                {
                    DisplayError(e);
                }
                finally
                {
                    // In finally, so the list is refreshed and the buttons are recomputed whether
                    // the read succeeded or threw.
                    ThreadHelper.SyncExecute(this, delegate
                    {
                        try
                        {
                            DisplayTroubleCodes();
                            UpdateStatus(scantool.Connected);
                        }
                        catch (Exception e)
                        {
                            DisplayError(e);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Refills the list from troubleCodes in the order of its Codes, so a row's index is its
        /// code's index; with no codes it shows the single "no codes" row. Saving is possible
        /// again once there are codes to save.
        /// </summary>
        private void DisplayTroubleCodes()
        {
            troubleCodesListView.BeginUpdate();
            try
            {
                troubleCodesListView.Items.Clear();
                if (troubleCodes != null)
                {
                    if (troubleCodes.TotalCodes == 0)
                        AddTroubleCodeToList(TroubleCode.None);
                    else
                        foreach (TroubleCode tc in troubleCodes.Codes)
                            AddTroubleCodeToList(tc);
                }
                saveButton.Enabled = troubleCodes != null;
            }
            finally
            {
                troubleCodesListView.EndUpdate();
            }
        }

        /// <summary>
        /// Each item is added to the list's Items and then to its status group. For a Pending code,
        /// grpname is "Pending" and the image key is also "Pending", so the item lands in the
        /// Pending group with the PendingDTC24x24 icon. Any status outside the four known values
        /// falls back to the None group and icon.
        /// </summary>
        private void AddTroubleCodeToList(TroubleCode tc)
        {
            string grpname;
            switch (tc.Status)
            {
                case TroubleCodeStatus.None: grpname = NoDtcCatName; break;
                case TroubleCodeStatus.Stored: grpname = WarningDtcCatName; break;
                case TroubleCodeStatus.Pending: grpname = PendingDtcCatName; break;
                case TroubleCodeStatus.Permanent: grpname = PermanentDtcCatName; break;
                default:
                    grpname = NoDtcCatName;
                    break;
            }
            var lvi = new ListViewItem(tc.Code, GetStringFromCategory(tc.Status));
            troubleCodesListView.Items.Add(lvi);
            troubleCodesListView.Groups[grpname].Items.Add(lvi);
        }

        /// <summary>
        /// Writes a human-readable report of troubleCodes. It throws InvalidOperationException
        /// before opening the file when nothing has been read or loaded, so no empty file is left
        /// behind. FileMode.Create overwrites an existing file.
        /// </summary>
        private void SaveTroubleCodesReport(string filename)
        {
            var tc = troubleCodes;
            if (tc == null) throw new InvalidOperationException(Resources.TroubleCodesNotRetrievedErrorMessage);
            using (var fs = new FileStream(filename, FileMode.Create))
            {
                using (var sw = new StreamWriter(fs))
                {
                    // The extension is lowercased before comparing, so "report.HTM" gives HTML.
                    // Only ".htm" matches: "report.html" or any other extension takes the plain
                    // text branch.
                    if (Path.GetExtension(filename).ToLower().Equals(".htm"))
                    {
                        var html = new HTMLPage(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                        html.Add(new HTMLLine());
                        html.Add(new HTMLLine(string.Format("{0} {1}", WelmeBex.Resources.General.Strings.DateText, DateTime.Now)));
                        html.Add(new HTMLLine());
                        // The date line goes first, then the lines that HTMLGenerator builds from
                        // the codes.
                        html.AddRange(HTMLGenerator.Generate(tc));
                        sw.Write(html.ToHTML());
                    }
                    else
                    {
                        sw.WriteLine(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                        sw.WriteLine(string.Format("{0}", WelmeBex.Resources.General.Strings.TroubleCodeReportText));
                        sw.WriteLine(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                        // Header lines use the MILStatusText format with a label and a value; here
                        // the label is the date text and the value is the current time.
                        sw.WriteLine(string.Format(WelmeBex.Resources.General.Strings.MILStatusText, WelmeBex.Resources.General.Strings.DateText, DateTime.Now));
                        sw.WriteLine(string.Format(WelmeBex.Resources.General.Strings.MILStatusText, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Stored), tc.StoredCodes));
                        sw.WriteLine(string.Format(WelmeBex.Resources.General.Strings.MILStatusText, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Pending), tc.PendingCodes));
                        sw.WriteLine(string.Format(WelmeBex.Resources.General.Strings.MILStatusText, WelmeBex.Resources.ResourceUtilities.GetDescription(TroubleCodeStatus.Permanent), tc.PermanentCodes));
                        sw.WriteLine(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                        sw.WriteLine();
                        // The column header and per-code rows are written only when there is at
                        // least one code; otherwise the report ends after the summary counts.
                        if (tc.TotalCodes > 0)
                        {
                            // Columns are left-aligned in widths of 10, 15, 10 and 30 characters,
                            // and the row format below uses the same widths so rows line up under
                            // the header.
                            sw.WriteLine(string.Format("{0,-10}{1,-15}{2,-10}{3,-30}", WelmeBex.Resources.General.Strings.CodeText, WelmeBex.Resources.General.Strings.TypeText, WelmeBex.Resources.General.Strings.StatusText, WelmeBex.Resources.General.Strings.DescriptionText));
                            sw.WriteLine(WelmeBex.Resources.General.Strings.TroubleCodeReportText);
                            foreach (var tc2 in tc.Codes)
                                sw.WriteLine("{0,-10}{1,-15}{2,-10}{3,-30}", tc2.Code, tc2.CodeType.ToString().PadRight(10, ' '), tc2.Status, tc2.Description);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes troubleCodes as XML to filename, overwriting an existing file. It returns without
        /// writing anything when no codes have been read or loaded.
        /// </summary>
        private void SaveTroubleCodes(string filename)
        {
            var tc = troubleCodes;
            if (tc != null)
            {
                using (var fs = new FileStream(filename, FileMode.Create))
                {
                    // Namespaces are turned off and the output is indented by two spaces, with
                    // UTF-8 encoding.
                    var xml = new XmlTextWriter(fs, Encoding.UTF8);
                    xml.Formatting = System.Xml.Formatting.Indented;
                    xml.Indentation = 2;
                    xml.Namespaces = false;
                    xml.WriteStartDocument();
                    // Values are written with the invariant culture. Its name is stored in the
                    // Culture attribute so LoadTroubleCodes can parse the file with the same
                    // culture it was written in.
                    CultureInfo ci = CultureInfo.InvariantCulture;
                    xml.WriteStartElement(ContextNodeName);
                    xml.WriteAttributeString(CultureInfoNodeName, ci.Name);
                    xml.WriteAttributeString(VersionNodeName, TroubleCodesFileVersion);
                    // The codes' own elements go inside the root element, between the two
                    // attributes and the closing tag.
                    tc.ToXml(xml, ci);
                    xml.WriteEndElement();
                    // Closing the writer flushes the buffered XML into the stream before the using
                    // block disposes it.
                    xml.Close();
                }
            }
        }

        /// <summary>
        /// Reads a file written by SaveTroubleCodes. Returns null when no TroubleCodes element is
        /// found among the document's top-level nodes, and the caller stores that null as
        /// troubleCodes.
        /// </summary>
        private TroubleCodes LoadTroubleCodes(string filename)
        {
            TroubleCodes tc = null;
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                var xml = new XmlDocument();
                // With no resolver, the document does not fetch external DTDs or entities named in
                // the file while loading.
                xml.XmlResolver = null;
                xml.Load(fs);
                XmlNode root = XmlHelper.GetNodeByName(ContextNodeName, xml.ChildNodes);
                if (root != null)
                {
                    // The Culture attribute written on save decides how FromXml parses the stored
                    // values.
                    CultureInfo cult = CultureInfo.GetCultureInfo(root.Attributes[CultureInfoNodeName].Value);
                    tc = TroubleCodes.FromXml(root, cult);
                }
            }

            return tc;
        }

        /// <summary>
        /// Read and clear need both a connection and a non-demo edition, while load is allowed only
        /// when disconnected. For example, a connected demo edition gets all three disabled, and a
        /// disconnected pro edition gets only load enabled.
        /// </summary>
        private void UpdateStatus(bool engineconnected)
        {
            readButton.Enabled = engineconnected && Client.SyncClient.IsValid.Current?.IsValid == true;
            stopButton.Enabled = engineconnected && Client.SyncClient.IsValid.Current?.IsValid == true;
            loadButton.Enabled = !engineconnected;
        }

        /// <summary>
        /// Same mapping as the switch in AddTroubleCodeToList; it returns the key used for the
        /// item's icon.
        /// </summary>
        private string GetStringFromCategory(TroubleCodeStatus status)
        {
            string category;
            switch (status)
            {
                case TroubleCodeStatus.None:
                    category = NoDtcCatName;
                    break;
                case TroubleCodeStatus.Stored:
                    category = WarningDtcCatName;
                    break;
                case TroubleCodeStatus.Pending:
                    category = PendingDtcCatName;
                    break;
                case TroubleCodeStatus.Permanent:
                    category = PermanentDtcCatName;
                    break;
                default:
                    category = NoDtcCatName;
                    break;
            }
            return category;
        }

        /// <summary>
        /// Clears the trouble codes on the connected engine.
        /// </summary>
        public static bool ClearTroubleCodes(IWin32Window owner, ScanTool scantool)
        {
            // Static, so a caller only needs an owner window and a scan tool, not a page instance.
            var cleared = false;
            bool engineIsRunning;
            try
            {
                engineIsRunning = scantool.IsEngineRunning();
            }
            catch
            {
                // If the engine state cannot be read, it is treated as running, so the stronger
                // warning is still shown.
                engineIsRunning = true;
            }

            // While the engine is running, the user must confirm twice; answering No to the first
            // warning returns false without asking again.
            if (engineIsRunning)
            {
                string text = string.Format(Resources.ClearTroubleCodesEngineRunningWarning, App.Options.MainForm.AppTitle);
                if (MessageBox.Show(owner, text, Resources.ClearTroubleCodesCaption, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return false;
                }
            }

            if (MessageBox.Show(owner, Resources.ClearTroubleCodesMessage, Resources.ClearTroubleCodesCaption, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Any exception from the scan tool is not caught here, so it reaches the caller
                // and cleared stays false.
                scantool.ClearTroubleCodes();
                cleared = true;
            }
            return cleared;
        }

        private string FolderPath
        {
            get { return context.MyDocumentsPath; }
        }

        private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedEventArgs e)
        {
            // All work runs inside SyncExecute on this control, because the handler changes
            // buttons and may start a read.
            ThreadHelper.SyncExecute(this, delegate
            {
                try
                {
                    UpdateStatus(e.Connected);
                    // An automatic read follows a connect only while the page is active and
                    // outside the demo edition; a disconnect just updates the buttons.
                    if (e.Connected && pageactive && Client.SyncClient.IsValid.Current?.IsValid == true)
                        ReadTroubleCodes();
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                }
            });
        }

        private void OnTroubleCodesListViewSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a single selection is handled, and nothing happens until codes exist.
                if (troubleCodesListView.SelectedIndices.Count == 1 && troubleCodes != null)
                {
                    TroubleCode tc;
                    // With zero codes, TroubleCode.None is shown for whichever row is selected.
                    if (troubleCodes.TotalCodes == 0)
                    {
                        tc = TroubleCode.None;
                    }
                    else
                    {
                        // The selected row index is used directly as an index into Codes, so the
                        // list rows must be in the same order as troubleCodes.Codes.
                        tc = troubleCodes.Codes[troubleCodesListView.SelectedIndices[0]];
                    }
                    troubleCodeInformation.SetTroubleCode(tc);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
            return;
        }

        private void OnReadTroubleCodesToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                statusdisplay.ClearError();
                // Exceptions caught here are only those thrown while starting the read; errors
                // during the read itself are reported inside ReadTroubleCodes.
                ReadTroubleCodes();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnSaveTroubleCodesToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                statusdisplay.ClearError();
                // The dialog opens in the documents folder with the .dtc filter; cancelling writes
                // nothing.
                using (var sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = FolderPath;
                    sfd.FileName = Resources.TroubleCodeReportsFileName;
                    sfd.DefaultExt = TroubleCodesFileExtension;
                    sfd.Filter = TroubleCodesFileFilter;
                    if (sfd.ShowDialog(this) == DialogResult.OK)
                        SaveTroubleCodes(sfd.FileName);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnLoadTroubleCodesToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                context.StatusDisplay.ClearError();
                using (var ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = FolderPath;
                    ofd.FileName = Resources.TroubleCodeReportsFileName;
                    ofd.DefaultExt = TroubleCodesFileExtension;
                    ofd.Filter = TroubleCodesFileFilter;
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        // The loaded codes replace troubleCodes before the list is redrawn, so
                        // saving or exporting afterwards uses the file's codes.
                        troubleCodes = LoadTroubleCodes(ofd.FileName);
                        DisplayTroubleCodes();
                    }
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnSaveReportToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                statusdisplay.ClearError();
                // Unlike the XML save, this dialog sets no starting folder and takes its file name
                // and filter from resources. The chosen extension decides between HTML and text in
                // SaveTroubleCodesReport.
                using (var sfd = new SaveFileDialog())
                {
                    sfd.FileName = Resources.TroubleCodesFileName;
                    sfd.Filter = Resources.TroubleCodeFilesFilter;
                    // If no codes are present, SaveTroubleCodesReport throws, and the error is
                    // shown through the catch below.
                    if (sfd.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(sfd.FileName))
                        SaveTroubleCodesReport(sfd.FileName);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnClearTroubleCodesToolStripButtonClick(object sender, EventArgs e)
        {
            try
            {
                statusdisplay.ClearError();
                // The codes are read again only after a confirmed clear, so the list shows the
                // engine's state after clearing.
                if (ClearTroubleCodes(this, scantool))
                    ReadTroubleCodes();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnDemoCodeUnlocked(object sender, EventArgs e)
        {
            try
            {
                UnlockDemoMode();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        /// <summary>
        /// Recomputes the button state from the current connection and edition flags; it is public
        /// and can also be called directly.
        /// </summary>
        public void UnlockDemoMode()
        {
            UpdateStatus(scantool.Connected);
        }

        // ***********************************************************************
        // Behavior.
        // ***********************************************************************

        /// <summary>
        /// Sets the activity mode of the <see cref="TroubleCodesPage"/>.
        /// </summary>
        /// <value>
        /// <b>true</b> if the page is active; <b>false</b> if the page is
        /// inactive.
        /// </value>
        /// <remarks>
        /// This property is used to determine if background communications with
        /// the engine should be performed, or whether communications should be
        /// limited to user initiated events only.
        /// </remarks>
        public bool PageActive
        {
            set
            {
                // Only an actual change acts, so setting the same value again never starts a
                // duplicate read.
                if (pageactive != value)
                {
                    pageactive = value;
                    // A read starts when the page becomes active while connected. Because
                    // ShouldUpdate always returns true, only the connection and pageactive decide
                    // this. The setter reads scantool, so Initialize must have run before the page
                    // is activated.
                    if (scantool.Connected && pageactive && ShouldUpdate)
                        ReadTroubleCodes();
                }
            }
        }

        /// <summary>
        /// Gets whether pid data should be updated or not.
        /// </summary>
        private bool ShouldUpdate
        {
            get { return true; }
        }
    }
}
