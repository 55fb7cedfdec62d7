/*
 * A Windows Forms control that sends raw text commands to the host's scan tool and appends each
 * command and its reply to a read-only output box. A request runs on a worker task while the input
 * controls are disabled. Afterwards the controls are re-enabled to match the current connection
 * state. A command file can also be played back one line at a time through the same log path, and
 * the output can be cleared or saved to a file. Attach must run before any button is used, because
 * every handler reads the host it stores. Events from the connection, polling monitor and sync
 * client are passed through TaskRunner.RunOnUiThread before they touch controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

using App.Text;
using Changes;
using Client;
using DeviceListResources;
using Marshalling;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace App.Options
{
    /// <summary>
    /// Terminal for sending raw OBD commands and showing the responses. It has buttons for
    /// clearing and saving the output, playing back a command file and pausing polling.
    /// </summary>
    public class ObdTerminalControl : UserControl, IImageReceiver, IApplyResources, ICommandLogView
    {
        /// <summary>
        /// First entry of the header combo. When it is selected, SendCommand sends no header at
        /// all.
        /// </summary>
        private static readonly string DefaultModuleHeader = (string)StringDecoder.DefaultModuleHeaderText();

        /// <summary>
        /// Stays null until Attach is called. Every handler and helper that talks to the scan tool,
        /// the polling monitor or the error notifier dereferences it.
        /// </summary>
        private IHostContext host;

        private IContainer components = null;
        private ToolStripContainer toolStripContainer;
        private RichTextBox rtbResponse;
        private ToolStrip toolStrip;
        private ToolStripButton btnNew;
        private ToolStripButton btnSave;
        private ToolStripSeparator sepPause;
        private ToolStripButton btnPause;
        private ToolStripSeparator sepPlayFile;
        private ToolStripButton btnOpenPlayFile;
        private ToolStripSeparator sepCommand;
        private ToolStripTextBox txtCommand;
        private ToolStripButton btnRead;
        private ToolStripSeparator sepModuleHeader;
        private ToolStripLabel lblModuleHeader;
        private ToolStripComboBox combModuleHeaders;
        private OpenFileDialog appFileDlg;
        private TableLayoutPanel tableLayoutMain;
        private TableLayoutPanel tableLayoutWarning;
        private PictureBox picWarning;
        private Label lblOrWarning;

        public ObdTerminalControl()
        {
            InitializeComponent();

            ApplyResourceStrings();

            // Save stays disabled until a send or a file play has produced output, and Clear
            // disables it again.
            btnSave.Enabled = false;
            btnPause.Visible = false;
            sepPause.Visible = false;
        }

        public void Attach(IHostContext context)
        {
            host = context;
            // Sets the initial enabled state from the current connection. Later changes arrive
            // through ConnectionStatusChanged.
            EnableControls(host.ScanTool.Connected);
            host.ScanTool.ConnectionStatusChanged += (sender, e) => OnConnectionChanged(sender, e);
            host.PidMonitor.PausedStateChanged += OnPollingStateChanged;

            // The header items are built once here and rebuilt whenever the sync client's validity
            // changes.
            UpdateModuleHeaders();
            SyncClient.IsValid.Changed += OnSyncClientChanged;
        }

        private void UpdateModuleHeaders()
        {
            // Without a valid HTTP state, the separator, label and combo are hidden, and
            // SendCommand also skips reading a header.
            if (!SyncClient.IsValid.Current.Http)
            {
                sepModuleHeader.Visible = false;
                lblModuleHeader.Visible = false;
                combModuleHeaders.Visible = false;
                return;
            }

            // Clearing first keeps repeated calls from duplicating the six entries. Each rebuild
            // resets the selection to the default header.
            combModuleHeaders.Items.Clear();
            combModuleHeaders.Items.AddRange(new[] { DefaultModuleHeader, ModuleHeaders.Header1, ModuleHeaders.Header2, ModuleHeaders.Header3, ModuleHeaders.Header4, ModuleHeaders.Header5 });
            combModuleHeaders.SelectedIndex = 0;
            sepModuleHeader.Visible = true;
            lblModuleHeader.Visible = true;
            combModuleHeaders.Visible = true;
        }

        public void ApplyResourceStrings()
        {
            btnNew.Text = Strings.NewText;
            btnSave.Text = Strings.SaveText;
            btnPause.Text = Strings.PausePollingText;
            btnOpenPlayFile.Text = Strings.PlayFileText;
            btnRead.Text = Strings.ReadText;
            lblModuleHeader.Text = Strings.ModuleHeaderText;
            lblOrWarning.Text = Strings.RawObdCommandWarning;
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme theme)
        {
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(this, theme);

            // Need to reset these back the way they were so the text boxes look correct.
            rtbResponse.BackColor = Color.Black;
            rtbResponse.ForeColor = Color.FromArgb(192, 192, 192);

            txtCommand.BackColor = Color.White;
            txtCommand.ForeColor = Color.Black;
        }

        private void EnableControls(bool enable)
        {
            // The header combo is included so the header cannot be changed while a request or
            // playback is in progress.
            btnRead.Enabled = enable;
            txtCommand.Enabled = enable;
            btnOpenPlayFile.Enabled = enable;
            combModuleHeaders.Enabled = enable;
        }

        private Task ReadCommand(string command)
        {
            return LoadCommandFileAsync(command, this);
        }

        /// <summary>
        /// Plays a command file: each line in turn is sent to the adapter and logged with its
        /// reply. A failing request ends the play.
        /// </summary>
        private async Task LoadCommandFileAsync(string fileName, ICommandLogView log)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                // Each line is sent without a header, and the next line waits for this reply. An
                // empty file sends nothing.
                string response = await Task.Run(() => host.ScanTool.ReadData(line));
                await log.AppendLogAsync(LogEntryKind.Command, line, response, null);
            }
        }

        public async Task AppendLogAsync(LogEntryKind kind, string command, string response, string header)
        {
            await TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    // A header, when given, goes on its own line above the command. Playback
                    // passes null, so its entries show the command alone.
                    if (!string.IsNullOrEmpty(header))
                        command = string.Concat(header, Environment.NewLine, command);

                    UpdateResponse(command, response);
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                }
            });
        }

        private static bool IsCommFormatting(string data)
        {
            // Blank commands, or commands starting with the decoded no-data prefix, are written
            // without a response by UpdateResponse.
            if (string.IsNullOrWhiteSpace(data) || data.StartsWith((string)StringDecoder.NoDataPrefixText()))
                return true;

            return false;
        }

        private async Task SendCommand()
        {
            string commandToSend = txtCommand.Text;
            string header = null;
            if (SyncClient.IsValid.Current.Http)
            {
                // The combo's displayed text is used, so the default entry is mapped back to null
                // just below.
                header = combModuleHeaders.Text;
                if (header == DefaultModuleHeader)
                    header = null;
            }

            // Disabling input stops a second send from starting while this one is awaited.
            EnableControls(false);
            try
            {
                string response = await Task.Run(() => host.ScanTool.ReadData(commandToSend, header));
                UpdateResponse(commandToSend, response);
                btnSave.Enabled = true;
            }
            finally
            {
                // Re-enabling from the live connection state, not simply true, leaves input off if
                // the tool disconnected during the request.
                EnableControls(host.ScanTool.Connected);
            }
        }

        /// <summary>
        /// Writes a command and its response to the output box.
        /// </summary>
        /// <param name="command">The original command that was requested.</param>
        /// <param name="response">The response to the command.</param>
        private void UpdateResponse(string command, string response)
        {
            // Example: an empty command appends only a line break, while an ordinary command is
            // written through the decoded command and response format.
            if (IsCommFormatting(command))
            {
                rtbResponse.AppendText(command);
                rtbResponse.AppendText(Environment.NewLine);
            }
            else
                rtbResponse.AppendText(string.Format((string)StringDecoder.CommandResponseFormat(), command, Environment.NewLine, response));
            // Scrolls to the bottom
            rtbResponse.ScrollToCaret();
        }

        private void SaveLogFromRichTextBoxControl()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // The file name is built from the decoded format and a timestamp of the moment the
                // dialog opens. FileMode.Create below replaces any existing file of that name.
                saveFileDialog.InitialDirectory = host.MyDocumentsPath;
                saveFileDialog.DefaultExt = (string)StringDecoder.LogFileExtension();
                saveFileDialog.Filter = (string)StringDecoder.LogFileFilter();
                saveFileDialog.FileName = string.Format((string)StringDecoder.LogFileNameFormat(), Infrastructure.DirectoryHelper.FormatTimestamp(DateTime.Now));

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (FileStream topStream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    using (StreamWriter sw = new StreamWriter(topStream))
                    {
                        // The text is written after a replacement between two decoded strings,
                        // followed by one extra line ending from WriteLine.
                        sw.WriteLine(rtbResponse.Text.Replace((string)StringDecoder.LineFeedText(), (string)StringDecoder.CarriageReturnLineFeedText()));
                    }
                }
            }
        }

        private void DisplayError(Exception exception)
        {
            host.ErrorNotifier.DisplayError(exception);
        }

        private Task OnConnectionChanged(object sender, WelmeBex.OBD2.ConnectionStatusChangedEventArgs e)
        {
            // The UI work is queued and not awaited, so the returned task is complete before the
            // controls change.
            TaskRunner.RunOnUiThread(() =>
            {
                try
                {
                    EnableControls(e.Connected);
                }
                catch (Exception ex)
                {
                    DisplayError(ex);
                }
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// As an async void handler, any exception left uncaught would escape to the message loop,
        /// so failures are routed to the error notifier here.
        /// </summary>
        private async void OnClickOKButton(object sender, EventArgs e)
        {
            try
            {
                await SendCommand();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private async void OnTextBoxCommandKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the Enter key sends. Other keys are left to the text box.
                if (e.KeyChar == '\r')
                {
                    await SendCommand();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnClickToolStripButtonClear(object sender, EventArgs e)
        {
            try
            {
                rtbResponse.Clear();
                btnSave.Enabled = false;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnClickToolStripButtonSave(object sender, EventArgs e)
        {
            try
            {
                SaveLogFromRichTextBoxControl();
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnClickTogglePause(object sender, EventArgs e)
        {
            try
            {
                // The button's Checked state is not set here; it follows the monitor's
                // PausedStateChanged event through ResetPauseCheckState.
                if (!host.PidMonitor.IsPaused)
                {
                    host.PidMonitor.Pause();
                }
                else
                {
                    host.PidMonitor.Resume();
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnPollingStateChanged(object sender, EventArgs e)
        {
            TaskRunner.RunOnUiThread(ResetPauseCheckState);
        }

        private async void OnClickToolStripButtonPlay(object sender, EventArgs e)
        {
            try
            {
                // The documents folder is only a first default. After a successful pick, the
                // chosen file's folder is remembered for the next play.
                if (string.IsNullOrEmpty(appFileDlg.InitialDirectory))
                    appFileDlg.InitialDirectory = host.MyDocumentsPath;

                if (appFileDlg.ShowDialog(this) != DialogResult.OK)
                    return;

                appFileDlg.InitialDirectory = Path.GetDirectoryName(appFileDlg.FileName);
                EnableControls(false);
                try
                {
                    await ReadCommand(appFileDlg.FileName);
                }
                finally
                {
                    // Save is enabled even when playback fails, because lines before the failure
                    // are already in the output.
                    btnSave.Enabled = true;
                    EnableControls(host.ScanTool.Connected);
                }
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        private void OnSyncClientChanged(object sender, EventArgs e)
        {
            TaskRunner.RunOnUiThread(UpdateModuleHeaders);
        }

        private void ResetPauseCheckState()
        {
            try
            {
                // Checked means polling is running, so it is the inverse of IsPaused.
                btnPause.Checked = !host.PidMonitor.IsPaused;
            }
            catch (Exception ex)
            {
                DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Only the components container is disposed here. The base call disposes the child
                // controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar items in their display order and wires the click and key handlers. It
        /// also lays out a 60-pixel warning row above the response box, which fills the rest. The
        /// button texts set here are replaced right afterward by ApplyResourceStrings in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            toolStripContainer = new ToolStripContainer();
            rtbResponse = new RichTextBox();
            toolStrip = new ToolStrip();
            btnNew = new ToolStripButton();
            btnSave = new ToolStripButton();
            sepPause = new ToolStripSeparator();
            btnPause = new ToolStripButton();
            sepPlayFile = new ToolStripSeparator();
            btnOpenPlayFile = new ToolStripButton();
            sepCommand = new ToolStripSeparator();
            txtCommand = new ToolStripTextBox();
            btnRead = new ToolStripButton();
            sepModuleHeader = new ToolStripSeparator();
            lblModuleHeader = new ToolStripLabel();
            combModuleHeaders = new ToolStripComboBox();
            appFileDlg = new OpenFileDialog();
            tableLayoutMain = new TableLayoutPanel();
            tableLayoutWarning = new TableLayoutPanel();
            picWarning = new PictureBox();
            lblOrWarning = new Label();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            toolStrip.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            tableLayoutWarning.SuspendLayout();
            ((ISupportInitialize)picWarning).BeginInit();
            SuspendLayout();
            //
            // toolStripContainer
            //
            toolStripContainer.ContentPanel.Controls.Add(tableLayoutMain);
            toolStripContainer.ContentPanel.Size = new Size(858, 390);
            toolStripContainer.Dock = DockStyle.Fill;
            toolStripContainer.Location = new Point(0, 0);
            toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            toolStripContainer.Size = new Size(858, 429);
            toolStripContainer.TabIndex = 7;
            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
            //
            // rtbResponse
            //
            rtbResponse.Dock = DockStyle.Fill;
            rtbResponse.Font = new Font((string)StringDecoder.ResponseFontName(), 11.25f);
            rtbResponse.Location = new Point(3, 33);
            rtbResponse.Name = (string)StringDecoder.ResponseBoxName();
            rtbResponse.ReadOnly = true;
            rtbResponse.Size = new Size(852, 354);
            rtbResponse.TabIndex = 4;
            rtbResponse.Text = "";
            //
            // toolStrip
            //
            toolStrip.Dock = DockStyle.None;
            toolStrip.ImageScalingSize = new Size(32, 32);
            toolStrip.Items.AddRange(new ToolStripItem[] { btnNew, btnSave, sepPause, btnPause, sepPlayFile, btnOpenPlayFile, sepCommand, txtCommand, btnRead, sepModuleHeader, lblModuleHeader, combModuleHeaders });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = (string)StringDecoder.DecodeText071();
            toolStrip.Size = new Size(858, 39);
            toolStrip.Stretch = true;
            toolStrip.TabIndex = 0;
            //
            // btnNew
            //
            btnNew.Image = ImageResources.Bitmap104;
            btnNew.ImageTransparentColor = Color.Magenta;
            btnNew.Name = (string)StringDecoder.DecodeText256();
            btnNew.Size = new Size(67, 36);
            btnNew.Text = (string)StringDecoder.DecodeText257();
            btnNew.Click += OnClickToolStripButtonClear;
            //
            // btnSave
            //
            btnSave.Image = ImageResources.Bitmap152;
            btnSave.ImageTransparentColor = Color.Magenta;
            btnSave.Name = (string)StringDecoder.DecodeText258();
            btnSave.Size = new Size(67, 36);
            btnSave.Text = (string)StringDecoder.DecodeText259();
            btnSave.Click += OnClickToolStripButtonSave;
            //
            // sepPause
            //
            sepPause.Name = (string)StringDecoder.PauseSeparatorName();
            sepPause.Size = new Size(6, 39);
            //
            // btnPause
            //
            btnPause.Image = ImageResources.Bitmap117;
            btnPause.ImageTransparentColor = Color.Magenta;
            btnPause.Name = (string)StringDecoder.PauseButtonName();
            btnPause.Size = new Size(114, 36);
            btnPause.Text = (string)StringDecoder.PauseButtonText();
            btnPause.Click += OnClickTogglePause;
            //
            // sepPlayFile
            //
            sepPlayFile.Name = (string)StringDecoder.DecodeText079();
            sepPlayFile.Size = new Size(6, 39);
            //
            // btnOpenPlayFile
            //
            btnOpenPlayFile.Image = ImageResources.Bitmap025;
            btnOpenPlayFile.ImageTransparentColor = Color.Magenta;
            btnOpenPlayFile.Name = (string)StringDecoder.PlayFileButtonName();
            btnOpenPlayFile.Size = new Size(86, 36);
            btnOpenPlayFile.Text = (string)StringDecoder.PlayFileButtonText();
            btnOpenPlayFile.Click += OnClickToolStripButtonPlay;
            //
            // sepCommand
            //
            sepCommand.Name = (string)StringDecoder.DecodeText076();
            sepCommand.Size = new Size(6, 39);
            //
            // txtCommand
            //
            txtCommand.BorderStyle = BorderStyle.FixedSingle;
            txtCommand.Name = (string)StringDecoder.CommandBoxName();
            txtCommand.Size = new Size(200, 39);
            txtCommand.KeyPress += OnTextBoxCommandKeyPress;
            //
            // btnRead
            //
            btnRead.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnRead.Image = ImageResources.Bitmap026;
            btnRead.ImageTransparentColor = Color.Magenta;
            btnRead.Name = (string)StringDecoder.ReadButtonName();
            btnRead.Size = new Size(36, 36);
            btnRead.Text = (string)StringDecoder.ReadButtonText();
            btnRead.Click += OnClickOKButton;
            //
            // sepModuleHeader
            //
            sepModuleHeader.Name = (string)StringDecoder.ModuleHeaderSeparatorName();
            sepModuleHeader.Size = new Size(6, 39);
            //
            // lblModuleHeader
            //
            lblModuleHeader.Name = (string)StringDecoder.ModuleHeaderLabelName();
            lblModuleHeader.Size = new Size(91, 36);
            lblModuleHeader.Text = (string)StringDecoder.ModuleHeaderLabelText();
            //
            // combModuleHeaders
            //
            combModuleHeaders.Name = (string)StringDecoder.ModuleHeaderComboName();
            combModuleHeaders.Size = new Size(121, 39);
            //
            // tableLayoutMain
            //
            tableLayoutMain.ColumnCount = 1;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutMain.Controls.Add(rtbResponse, 0, 1);
            tableLayoutMain.Controls.Add(tableLayoutWarning, 0, 0);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(0, 0);
            tableLayoutMain.Name = (string)StringDecoder.DecodeText087();
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutMain.Size = new Size(858, 390);
            tableLayoutMain.TabIndex = 5;
            //
            // tableLayoutWarning
            //
            tableLayoutWarning.ColumnCount = 2;
            tableLayoutWarning.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            tableLayoutWarning.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutWarning.Controls.Add(picWarning, 0, 0);
            tableLayoutWarning.Controls.Add(lblOrWarning, 1, 0);
            tableLayoutWarning.Dock = DockStyle.Fill;
            tableLayoutWarning.Location = new Point(3, 0);
            tableLayoutWarning.Margin = new Padding(3, 0, 3, 0);
            tableLayoutWarning.Name = (string)StringDecoder.DecodeText188();
            tableLayoutWarning.RowCount = 1;
            tableLayoutWarning.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutWarning.Size = new Size(852, 60);
            tableLayoutWarning.TabIndex = 5;
            //
            // picWarning
            //
            picWarning.Dock = DockStyle.Fill;
            picWarning.Image = ImageResources.Bitmap178;
            picWarning.Location = new Point(3, 3);
            picWarning.Name = (string)StringDecoder.DecodeText189();
            picWarning.Size = new Size(24, 24);
            picWarning.SizeMode = PictureBoxSizeMode.CenterImage;
            picWarning.TabIndex = 0;
            picWarning.TabStop = false;
            //
            // lblOrWarning
            //
            lblOrWarning.AutoSize = true;
            lblOrWarning.Dock = DockStyle.Fill;
            lblOrWarning.Location = new Point(33, 0);
            lblOrWarning.Name = (string)StringDecoder.DecodeText190();
            lblOrWarning.Size = new Size(816, 30);
            lblOrWarning.TabIndex = 1;
            lblOrWarning.TextAlign = ContentAlignment.MiddleLeft;
            //
            // ObdTerminalControl
            //
            Controls.Add(toolStripContainer);
            Name = (string)StringDecoder.ControlName();
            Size = new Size(858, 429);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutWarning.ResumeLayout(false);
            tableLayoutWarning.PerformLayout();
            ((ISupportInitialize)picWarning).EndInit();
            ResumeLayout(false);
        }
    }
}
