/*
 * Checks for an application update as soon as the control loads and shows the outcome in a bold
 * status row above a reason row. On load, DoUpdateCheckAsync awaits
 * UpdateChecker.CheckForUpdatesAsync. When an update exists, the reason label is swapped for an
 * UpdateAvailablePanel; otherwise or on error, only the label texts change. The panel offers a
 * get-update button, which it replaces with a cancel button and progress bar while
 * Downloader.Update runs. It then starts the installer. Progress events are marshalled onto the
 * control's thread to move the bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using App.Text;
using DeviceListResources;

namespace App.Options
{
    public class UpdateCheckerForm : UserControl, IHasDisplayOptions, IApplyResources
    {
        private readonly IHostContext m_Program;

        private IContainer components = null;
        private TableLayoutPanel m_TableLayout;
        private Label m_StatusLabel;
        private Label m_UpToDateLabel;

        /// <summary>
        /// InitializeComponent must run before ApplyResourceStrings, which writes to a label it
        /// creates.
        /// </summary>
        public UpdateCheckerForm(IHostContext program)
        {
            m_Program = program;
            InitializeComponent();
            ApplyResourceStrings();
        }

        public void ApplyResourceStrings()
        {
            m_StatusLabel.Text = Strings.CheckingForUpdatesText;
        }


        /// <summary>
        /// Rewrites the labels according to the outcome. Any exception from the check or from
        /// building the panel ends in the error status and reason texts instead of propagating.
        /// </summary>
        private async Task DoUpdateCheckAsync()
        {
            try
            {
                Downloader update = await UpdateChecker.CheckForUpdatesAsync(true);

                if (update.IsUpdateAvailable)
                {
                    m_StatusLabel.Text = Strings.UpdateCheckNewVersionAvailableStatus;

                    var child = new UpdateAvailablePanel(update, m_Program)
                    {
                        Dock = DockStyle.Fill,
                    };

                    // The panel takes over the exact cell the reason label occupied, so the
                    // label's position is read before it is removed.
                    int row = m_TableLayout.GetRow(m_UpToDateLabel);
                    int column = m_TableLayout.GetColumn(m_UpToDateLabel);
                    m_TableLayout.Controls.Remove(m_UpToDateLabel);
                    m_TableLayout.Controls.Add(child, column, row);
                }
                else
                {
                    m_StatusLabel.Text = Strings.UpdateCheckNoneAvailableStatus;
                    m_UpToDateLabel.Text = Strings.UpdateCheckNoneAvailableReason;
                }
            }
            catch (Exception )
            {
                m_StatusLabel.Text = Strings.UpdateCheckErrorStatus;
                m_UpToDateLabel.Text = Strings.UpdateCheckErrorReason;
            }
        }

        public string TitleText => Strings.UpdateCheckerCaption;

        public Icon Icon => ImageResources.Icon014;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because this override is async void, failures here cannot reach a caller. Anything
        /// escaping, such as an exception from base.OnLoad, is reported through
        /// UiHelpers.ShowError.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                await DoUpdateCheckAsync();
            }
            catch (Exception ex)
            {
                UiHelpers.ShowError(ex, null);
            }
        }

        private void InitializeComponent()
        {
            m_TableLayout = new TableLayoutPanel();
            m_StatusLabel = new Label();
            m_UpToDateLabel = new Label();
            m_TableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // m_TableLayout
            // 
            m_TableLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            m_TableLayout.ColumnCount = 1;
            m_TableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayout.Controls.Add(m_StatusLabel, 0, 0);
            m_TableLayout.Controls.Add(m_UpToDateLabel, 0, 1);
            m_TableLayout.Dock = DockStyle.Fill;
            m_TableLayout.Location = new Point(0, 0);
            m_TableLayout.Margin = new Padding(4, 4, 4, 4);
            m_TableLayout.Name = (string)StringDecoder.DecodeText067();
            m_TableLayout.RowCount = 2;
            m_TableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 43F));
            m_TableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayout.Size = new Size(453, 151);
            m_TableLayout.TabIndex = 0;
            // 
            // m_StatusLabel
            // 
            m_StatusLabel.AutoSize = true;
            m_StatusLabel.BackColor = Color.White;
            m_StatusLabel.Dock = DockStyle.Fill;
            m_StatusLabel.Font = new Font((string)StringDecoder.DecodeText026(), 8.25F, FontStyle.Bold);
            m_StatusLabel.Location = new Point(1, 1);
            m_StatusLabel.Margin = new Padding(0);
            m_StatusLabel.Name = (string)StringDecoder.DecodeStatusLabelName();
            m_StatusLabel.Size = new Size(451, 43);
            m_StatusLabel.TabIndex = 0;
            m_StatusLabel.Text = (string)StringDecoder.DecodeStatusLabelText();
            m_StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_UpToDateLabel
            // 
            m_UpToDateLabel.AutoSize = true;
            m_UpToDateLabel.Dock = DockStyle.Fill;
            m_UpToDateLabel.Location = new Point(21, 57);
            m_UpToDateLabel.Margin = new Padding(20, 12, 20, 2);
            m_UpToDateLabel.Name = (string)StringDecoder.DecodeReasonLabelName();
            m_UpToDateLabel.Size = new Size(411, 91);
            m_UpToDateLabel.TabIndex = 1;
            // 
            // UpdateCheckerForm
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_TableLayout);
            Margin = new Padding(0);
            Name = (string)StringDecoder.DecodeUpdateCheckerFormName();
            Size = new Size(453, 151);
            m_TableLayout.ResumeLayout(false);
            m_TableLayout.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Built only for an available update. Row 0 holds the version message and row 1 the
        /// get-update button, which is later replaced by the cancel/progress strip. Row 2 holds an
        /// optional link.
        /// </summary>
        private class UpdateAvailablePanel : Control
        {
            private readonly Downloader m_Update;
            private readonly IHostContext m_Program;
            private readonly TableLayoutPanel m_TableLayout = new TableLayoutPanel();
            private readonly Label m_Label = new Label();
            private readonly Button m_GetUpdateButton = new Button();
            private readonly Button m_CancelButton = new Button();

            private readonly ProgressBar m_DownloadProgress = new ProgressBar();
            
            public UpdateAvailablePanel(Downloader update, IHostContext program)
            {
                m_Update = update;
                m_Program = program;
                
                // Without an available update the panel stays empty.
                if (update.IsUpdateAvailable)
                {
                    m_TableLayout.RowCount = 3;
                    m_TableLayout.ColumnCount = 1;

                    m_TableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                    m_TableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36));
                    m_TableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                    m_TableLayout.Dock = DockStyle.Fill;
                    Controls.Add(m_TableLayout);

                    // Only a non-empty Checksum adds the link and one more auto-sized row.
                    // Clicking the link hands that same string to ShowReleaseNotes.
                    if (!string.IsNullOrEmpty(m_Update.Checksum))
                    {
                        m_TableLayout.RowCount++;
                        m_TableLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                        var releaseNotesLink = new LinkLabel()
                        {
                            Text = Strings.ReleaseNotesText,
                        };
                        releaseNotesLink.Click += ReleaseNotesLink_Click;
                        m_TableLayout.Controls.Add(releaseNotesLink, 0, 2);
                    }

                    m_Label.Dock = DockStyle.Fill;
                    m_Label.Text = string.Format(Strings.UpdateCheckNewVersionAvailableReason, m_Update.LatestVersion.ToString());
                    m_TableLayout.Controls.Add(m_Label, 0, 0);
                    
                    m_GetUpdateButton.Text = Strings.GetUpdateText;
                    m_GetUpdateButton.Dock = DockStyle.Left;
                    m_TableLayout.Controls.Add(m_GetUpdateButton, 0, 1);
                    m_GetUpdateButton.Click += GetUpdateButton_ClickAsync;

                    // Once a download runs, its progress events drive the bar through
                    // Update_ProgressChanged.
                    m_Update.DownloadProgress += Update_ProgressChanged;
                }
            }
            
            /// <summary>
            /// Writes the given text to a temporary .htm file and shows it in a modal window
            /// holding a 640x480 browser.
            /// </summary>
            public static void ShowReleaseNotes(string releaseNotes, string titleText)
            {
                string tempName = Path.GetTempFileName();
                // GetTempFileName creates an empty file on disk, and the .htm name is a second
                // path, so the finally block deletes both.
                string tempFilename = Path.ChangeExtension(tempName, @"htm");
                try
                {
                    // The writer is disposed before navigation so the text is flushed to the file
                    // the browser reads.
                    using (StreamWriter writer = new StreamWriter(tempFilename))
                    {
                        writer.Write(releaseNotes);
                    }

                    using (var wb = new WebBrowser())
                    {
                        wb.Size = new Size(640, 480);
                        using (Form notesForm = new Form())
                        {
                            notesForm.InitializeWithMainAppSizeAndPosition();
                            notesForm.Controls.Add(wb);
                            wb.Navigate(tempFilename);
                            notesForm.Text = titleText;
                            // ShowDialog blocks until the window closes, so the file still exists
                            // while the browser loads it.
                            notesForm.ShowDialog();
                        }
                    }
                }
                finally
                {
                    File.Delete(tempFilename);
                    File.Delete(tempName);
                }
            }

            /// <summary>
            /// Shows the exception message in place of the version message.
            /// </summary>
            private void HandleGetUpdateException(Exception ex)
            {
                m_Label.Text = ex.Message;
            }
            
            /// <summary>
            /// Swaps the button for a cancel/progress strip, awaits the download and then starts
            /// the installer. If the download is cancelled, the cancelled text is shown; if it
            /// fails, its message is shown. In both cases the strip is hidden.
            /// </summary>
            private async void GetUpdateButton_ClickAsync(object sender, EventArgs e)
            {
                try
                {
                    m_GetUpdateButton.Enabled = false;
                    // Removing the button means it cannot be clicked again, so the cancel handler
                    // below is attached only once.
                    m_TableLayout.Controls.Remove(m_GetUpdateButton);

                    var cancellationSource = new CancellationTokenSource();

                    // set up cancel button and layout
                    {
                        m_CancelButton.Text = Strings.CancelText;
                        m_CancelButton.Dock = DockStyle.Fill;
                        // The lambda keeps this call's cancellation source reachable for the
                        // cancel button.
                        m_CancelButton.Click += (s, ev) => cancellationSource.Cancel();

                        m_DownloadProgress.Dock = DockStyle.Fill;
                        m_DownloadProgress.Value = 0;
                        m_DownloadProgress.Maximum = 100;

                        var progressObjectsLayout = new TableLayoutPanel()
                        {
                            ColumnCount = 2,
                            RowCount = 1,
                        };

                        progressObjectsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
                        progressObjectsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                        progressObjectsLayout.Dock = DockStyle.Fill;
                        progressObjectsLayout.Controls.Add(m_CancelButton, 0, 0);
                        progressObjectsLayout.Controls.Add(m_DownloadProgress, 1, 0);

                        // The 80-pixel cancel button and the bar fill row 1, where the get-update
                        // button was.
                        m_TableLayout.Controls.Add(progressObjectsLayout, 0, 1);
                    }

                    try
                    {
                        await m_Update.Update(this, cancellationSource.Token);

                        // Cancel is disabled once the download completes, before the installer
                        // starts.
                        m_CancelButton.Enabled = false;

                        m_Update.RunInstaller();
                    }
                    catch (OperationCanceledException)
                    {
                        m_Label.Text = Strings.CancelledText;
                        m_CancelButton.Visible = false;
                        m_DownloadProgress.Visible = false;
                    }
                    catch (Exception downloadException)
                    {
                        m_Label.Text = downloadException.Message;
                        m_CancelButton.Visible = false;
                        m_DownloadProgress.Visible = false;
                    }

                }
                catch (Exception ex)
                {
                    // Catches failures while building the strip, or from the inner handlers
                    // themselves.
                    HandleGetUpdateException(ex);
                }
            }

            private void Update_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                // Invoke runs the assignment on the thread that owns this control and waits for it
                // to finish.
                Invoke(new Action(() =>
                {
                    try
                    {
                        // ProgressBar.Value throws for numbers outside 0..Maximum (100 here),
                        // which the empty catch swallows.
                        m_DownloadProgress.Value = e.ProgressPercentage;
                    }
                    catch
                    {
                        // ignore any problems while updating the progress
                    }
                }));
            }

            private void ReleaseNotesLink_Click(object sender, EventArgs e)
            {
                try
                {
                    // The Checksum string becomes the page content, and the link's own text
                    // becomes the window title.
                    ShowReleaseNotes(m_Update.Checksum, Strings.ReleaseNotesText);
                }
                catch (Exception ex)
                {
                    HandleGetUpdateException(ex);
                }
            }
        }
    }
}
