/*
 * Shows the result of an update check in a two-row table, with a status label above a reason
 * label. Loading the control hands the check to ThreadHelper.AsyncExecute, and the result is
 * written back through ThreadHelper.SyncExecute with this control. If an update is reported, a
 * nested UpdateAvailableControl replaces the reason label in the same table cell. That control
 * shows the new version, a get-update button and, when release notes exist, a link that opens them
 * in a modal popup browser. Any exception during the check sets both labels to error texts
 * instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.OBD2;
using Downloader = App.Options.Downloader;

namespace WelmeBex.OBD2.Applications
{
    using WelmeBex.OBD2.Applications.Properties;
    public partial class UpdateChecker : UserControl, IHasDisplayOptions
    {
        /// <summary>
        /// Dispose frees this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tlp;
        private Label lblStatus;
        private Label lblReason;

        public UpdateChecker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns at once; the check and all label changes happen inside the delegates passed to
        /// ThreadHelper.
        /// </summary>
        private void PerformUpdateCheckAsync()
        {
            ThreadHelper.AsyncExecute(delegate
            {
                try
                {
                    // If CheckForUpdate throws, the success branch is skipped and the catch block
                    // writes the error texts.
                    Downloader ui = App.Options.UpdateChecker.CheckForUpdatesAsync().GetAwaiter().GetResult();
                    ThreadHelper.SyncExecute(this,
                        delegate
                        {
                            if (ui.IsUpdateAvailable)
                            {
                                this.lblStatus.Text = Resources.UpdateCheckNewVersionAvailableStatus;
                                var uac = new UpdateAvailableControl(ui);
                                uac.Dock = DockStyle.Fill;
                                // The row and column are read before lblReason is removed, so the
                                // new control lands in exactly its cell (row 1, column 0 from
                                // InitializeComponent) and the status label stays above it.
                                var row = this.tlp.GetRow(this.lblReason);
                                var col = this.tlp.GetColumn(this.lblReason);
                                this.tlp.Controls.Remove(this.lblReason);
                                this.tlp.Controls.Add(uac, col, row);
                            }
                            else
                            {
                                // With no update, both labels are kept and only their texts
                                // change.
                                this.lblStatus.Text = Resources.UpdateCheckNoneAvailableStatus;
                                this.lblReason.Text = Resources.UpdateCheckNoneAvailableReason;
                            }
                        });
                }
                catch (Exception)
                {
                    ThreadHelper.SyncExecute(this, delegate
                    {
                        this.lblStatus.Text = Resources.UpdateCheckErrorStatus;
                        this.lblReason.Text = Resources.UpdateCheckErrorReason;
                    });
                }
            });
        }

        /// <summary>
        /// Each load of the control starts one update check.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PerformUpdateCheckAsync();
        }

        /// <summary>
        /// Caption and icon both come from the project resources.
        /// </summary>
        public string TitleText { get { return Properties.Resources.UpdateCheckerCaption; } }
        public Icon Icon { get { return Properties.Resources.CheckForUpdates; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions come from the resource file through ApplyResources; only the cell
        /// placement and the white status background are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateChecker));
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.tlp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp
            // 
            resources.ApplyResources(this.tlp, "tlp");
            this.tlp.Controls.Add(this.lblStatus, 0, 0);
            this.tlp.Controls.Add(this.lblReason, 0, 1);
            this.tlp.Name = "tlp";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblReason
            // 
            resources.ApplyResources(this.lblReason, "lblReason");
            this.lblReason.Name = "lblReason";
            // 
            // UpdateChecker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlp);
            this.Name = "UpdateChecker";
            this.tlp.ResumeLayout(false);
            this.tlp.PerformLayout();
            this.ResumeLayout(false);

        }

        private partial class UpdateAvailableControl : Control
        {
            /// <summary>
            /// Kept so the release-notes link reads the notes at click time, and so the download
            /// and install handlers can be attached to it.
            /// </summary>
            private Downloader m_updateInfo;
            private TableLayoutPanel tlp = new TableLayoutPanel();
            private Label lblUpdateAvailable = new Label();
            private Button btnGetUpdate = new Button();
            private Button btnCancelDownload = new Button();
            private ProgressBar progressBar = new ProgressBar();

            /// <summary>
            /// Builds its children only when UpdateAvailable is true; otherwise it stays empty. The
            /// rows are 26 px for the text, 36 px for the button, and auto-sized for the link.
            /// </summary>
            public UpdateAvailableControl(Downloader updateInfo)
            {
                m_updateInfo = updateInfo;
                if (updateInfo.IsUpdateAvailable)
                {
                    this.tlp.RowCount = 3;
                    this.tlp.ColumnCount = 1;
                    this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
                    this.tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
                    this.tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    this.tlp.Dock = DockStyle.Fill;
                    this.Controls.Add(this.tlp);

                    if (!string.IsNullOrEmpty(updateInfo.Checksum))
                    {
                        // Raises RowCount from 3 to 4 and adds another AutoSize style; the link
                        // itself is placed in row 2.
                        this.tlp.RowCount++;
                        this.tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        var link = new LinkLabel();
                        link.Text = Resources.ReleaseNotesText;
                        // Errors from writing the file or opening the popup are passed to
                        // ShowError rather than escaping the click handler.
                        link.Click += new EventHandler(delegate(object sender, EventArgs e)
                        {
                            try
                            {
                                Show(m_updateInfo.Checksum, Resources.ReleaseNotesText);
                            }
                            catch (Exception ex)
                            {
                                ShowError(ex);
                            }
                        });
                        this.tlp.Controls.Add(link, 0, 2);
                    }

                    this.lblUpdateAvailable.Dock = DockStyle.Fill;
                    // The version is formatted into the resource string's placeholder.
                    this.lblUpdateAvailable.Text =
                        string.Format(Resources.UpdateCheckNewVersionAvailableReason,
                            updateInfo.LatestVersion.ToString());
                    this.tlp.Controls.Add(this.lblUpdateAvailable, 0, 0);

                    this.btnGetUpdate.Text = Resources.GetUpdateText;
                    this.btnGetUpdate.Dock = DockStyle.Left;
                    this.tlp.Controls.Add(this.btnGetUpdate, 0, 1);
                    this.btnGetUpdate.Click += new EventHandler(btnUpdate_Click);

                    // The progress handler is attached to the update held in m_updateInfo; the
                    // download's end is awaited in btnUpdate_Click.
                    m_updateInfo.DownloadProgress +=
                        new EventHandler<ProgressChangedEventArgs>(updateInfo_DownloadProgress);
                }
            }

            /// <summary>
            /// Puts a cancel button and a progress bar in the button's row, downloads the installer
            /// and starts it (the program then closes); a cancel or an error is shown in the label.
            /// </summary>
            private async void btnUpdate_Click(object sender, EventArgs e)
            {
                var cancellation = new System.Threading.CancellationTokenSource();
                var progressPanel = new TableLayoutPanel();
                progressPanel.ColumnCount = 2;
                progressPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
                progressPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                progressPanel.Dock = DockStyle.Fill;
                this.btnCancelDownload.Text = Resources.CancelText;
                this.btnCancelDownload.Dock = DockStyle.Fill;
                this.btnCancelDownload.Click += delegate { cancellation.Cancel(); };
                this.progressBar.Dock = DockStyle.Fill;
                progressPanel.Controls.Add(this.btnCancelDownload, 0, 0);
                progressPanel.Controls.Add(this.progressBar, 1, 0);
                this.tlp.Controls.Remove(this.btnGetUpdate);
                this.tlp.Controls.Add(progressPanel, 0, 1);
                try
                {
                    await m_updateInfo.Update(this, cancellation.Token);
                    this.btnCancelDownload.Enabled = false;
                    m_updateInfo.RunInstaller();
                }
                catch (OperationCanceledException)
                {
                    this.lblUpdateAvailable.Text = Resources.CancelledText;
                    progressPanel.Visible = false;
                }
                catch (Exception ex)
                {
                    this.lblUpdateAvailable.Text = ex.Message;
                    progressPanel.Visible = false;
                }
            }

            private void updateInfo_DownloadProgress(object sender, ProgressChangedEventArgs e)
            {
                ThreadHelper.SyncExecute(this, delegate { this.progressBar.Value = e.ProgressPercentage; });
            }

            private void ShowError(Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            /// <summary>
            /// GetTempFileName creates an empty .tmp file. ChangeExtension then derives a sibling
            /// name with the resource extension, for example tmpA1.tmp becomes tmpA1 plus that
            /// extension. The HTML is written there, so the browser opens a local file.
            /// </summary>
            public static void Show(string html, string dialogTitleBarText)
            {
                string tempFileName = Path.GetTempFileName();
                string htmlFileName = Path.ChangeExtension(tempFileName, Resources.HtmlFileExtension);
                try
                {
                    using (StreamWriter writer = new StreamWriter(htmlFileName))
                    {
                        writer.Write(html);
                    }

                    using (var wb = new WebBrowser())
                    {
                        using (PopupDialogForm popup = new PopupDialogForm())
                        {
                            wb.Size = new Size(640, 480);
                            popup.SetUserControl(wb);
                            wb.Navigate(htmlFileName);
                            popup.Text = dialogTitleBarText;
                            // Blocks until the popup closes; the using blocks then dispose the popup
                            // first and the browser after it.
                            popup.ShowDialog();
                        }
                    }
                }
                finally
                {
                    File.Delete(htmlFileName);
                    File.Delete(tempFileName);
                }
            }
        }
    }
}
