/*
 * Shows a modal dialog that lists the current license and its plugin features in a grouped
 * two-column list. Its toolbar can activate, refresh the license record, copy the activation code,
 * show credits and download plugin content. PopulateList rebuilds the list from
 * ((UpdateClient)SyncClient.IsValid).Current on load, after a refresh completes and after a
 * download finishes. A refresh disables the four toolbar buttons and fetches the record
 * asynchronously, then re-enables them on the UI thread. A download pauses PidMonitor and runs
 * DownloadItemsAsync on a worker task behind a cancellable progress dialog.
 */
using App.Options;
using App.Text;
using App.Updates;
using Client;
using DeviceListResources;
using Licensing;
using Marshalling;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace App.Activation
{
    public class LicenseInfoForm : Form, IApplyResources
    {
        /// <summary>
        /// Static captions and messages, each assigned once by the static constructor before the
        /// type is first used.
        /// </summary>
        private static readonly string LicenseGroupText;
        private static readonly string PluginsGroupText;
        private static readonly string InstalledText;
        /// <summary>
        /// Host context from the caller; supplies DownloadRequest and Notifier to the download
        /// worker and is handed to the about page.
        /// </summary>
        private readonly IHostContext host;
        private IContainer components;
        private TableLayoutPanel layoutPanel;
        private ListView listView;
        private Panel buttonPanel;
        private Button okButton;
        private ToolStripContainer toolStripContainer;
        private ToolStrip toolStrip;
        private ToolStripButton activateButton;
        private ToolStripSeparator activateSeparator;
        private ToolStripButton refreshButton;
        private ToolStripSeparator refreshSeparator;
        private ToolStripButton copyButton;
        private ToolStripSeparator downloadSeparator;
        private ToolStripButton downloadButton;
        private ToolStripButton creditsButton;
        private ToolStripSeparator creditsSeparator;
        private static readonly string FieldColumnText;
        private static readonly string ValueColumnText;
        private static readonly string DownloadTitleText;
        private static readonly string DownloadingText;
        private static readonly string DownloadFailedText;
        private static readonly string ActivationCodeLabel;
        private static readonly string CopiedCaption;
        private static readonly string CopiedText;
        private static readonly string NoUpdatesCaption;
        private static readonly string NoUpdatesText;

        /// <summary>
        /// InitializeComponent must run first because the KeyUp wiring and ApplyResourceStrings
        /// both touch controls it creates; the list itself is filled later in OnLoad.
        /// </summary>
        internal LicenseInfoForm(IHostContext k)
        {
            host = k;
            InitializeComponent();
            listView.KeyUp += new KeyEventHandler(OnListKeyUp);
            ApplyResourceStrings();
        }

        /// <summary>
        /// Called after InitializeComponent, so these resource strings replace the caption, OK and
        /// Refresh texts the designer set.
        /// </summary>
        public void ApplyResourceStrings()
        {
            Text = Strings.LicenseManagerCaption;
            okButton.Text = Strings.OKText;
            refreshButton.Text = Strings.RefreshText;
        }

        /// <summary>
        /// Clear drops both items and columns, so each call re-adds the two columns instead of
        /// stacking duplicates. With no current license the list stays empty and the download
        /// button is hidden.
        /// </summary>
        private void PopulateList()
        {
            listView.Clear();
            if (((UpdateClient)SyncClient.IsValid).Current == null)
            {
                downloadButton.Visible = false;
                return;
            }

            // Download is offered only when at least one feature is Valid, the same filter
            // OnDownloadClick applies before looking for updates.
            downloadButton.Visible = ((UpdateClient)SyncClient.IsValid).Current.Features.Any(x => x.Valid);
            downloadSeparator.Visible = downloadButton.Visible;
            listView.Columns.Add(FieldColumnText, 200);
            listView.Columns.Add(ValueColumnText, 300);
            ListViewGroup listViewGroup = new ListViewGroup(LicenseGroupText);
            listView.Groups.Add(listViewGroup);
            // Every row is added to listView.Items and also to a group, because a ListView shows
            // grouped items only when they belong to its Items collection.
            ListViewItem l = new ListViewItem(new string[]
            {
                Strings.LicenseTypeCaption,
                ((UpdateClient)SyncClient.IsValid).Current.Edition.ToString()
            });
            listView.Items.Add(l);
            listViewGroup.Items.Add(l);
            // Only Trial editions get the expiry and days-remaining rows.
            if (((UpdateClient)SyncClient.IsValid).Current.Edition == LicenseType2.Trial)
            {
                DateTime d = ((UpdateClient)SyncClient.IsValid).Current.ExpirationDate.ToLocalTime();
                l = new ListViewItem(new string[]
                {
                    Strings.ExpiresOnCaption,
                    d.ToShortDateString()
                });
                listView.Items.Add(l);
                listViewGroup.Items.Add(l);
                // TimeSpan.Days truncates toward zero: an expiry 2.7 days ahead shows 2, and one
                // already past gives a negative count that is clamped to 0.
                int num = (d - DateTime.Now).Days;
                if (num < 0)
                {
                    num = 0;
                }

                l = new ListViewItem(new string[]
                {
                    Strings.DaysRemainingCaption,
                    num.ToString()
                });
                listView.Items.Add(l);
                listViewGroup.Items.Add(l);
            }

            // The product id is shown in dash-separated blocks of 6 characters; this row is the
            // one the copy actions look for.
            l = new ListViewItem(new string[]
            {
                Strings.ActivationCodeText,
                ProductKeys.AddDashesEvery(((UpdateClient)SyncClient.IsValid).Current.ProductId, 6)
            });
            listView.Items.Add(l);
            listViewGroup.Items.Add(l);
            l = new ListViewItem(new string[]
            {
                Strings.NameText,
                ((UpdateClient)SyncClient.IsValid).Current.Customer.Name
            });
            listView.Items.Add(l);
            listViewGroup.Items.Add(l);
            l = new ListViewItem(new string[]
            {
                Strings.CompanyText,
                ((UpdateClient)SyncClient.IsValid).Current.Customer.Company
            });
            listView.Items.Add(l);
            listViewGroup.Items.Add(l);
            l = new ListViewItem(new string[]
            {
                Strings.EmailText,
                ((UpdateClient)SyncClient.IsValid).Current.Customer.Email
            });
            listView.Items.Add(l);
            listViewGroup.Items.Add(l);
            // The plugins group is created only when the license has at least one feature, so no
            // empty group header appears.
            if (((UpdateClient)SyncClient.IsValid).Current.Features.Any())
            {
                ListViewGroup listViewGroup2 = new ListViewGroup(PluginsGroupText);
                listView.Groups.Add(listViewGroup2);
                foreach (LicenseInfo plugin in ((UpdateClient)SyncClient.IsValid).Current.Features)
                {
                    // Every plugin after the first is preceded by a blank row as a visual
                    // separator; three plugins produce two blank rows.
                    if (listViewGroup2.Items.Count > 0)
                    {
                        l = new ListViewItem();
                        listView.Items.Add(l);
                        listViewGroup2.Items.Add(l);
                    }

                    l = new ListViewItem(new string[]
                    {
                        Strings.NameText,
                        plugin.Owner
                    });
                    listView.Items.Add(l);
                    listViewGroup2.Items.Add(l);
                    // A plugin reads as available only when it is both Active and IsUsable.
                    string text = plugin.Active && plugin.IsUsable ? Strings.YesText : Strings.NoText;
                    l = new ListViewItem(new string[]
                    {
                        Strings.AvailableText,
                        text
                    });
                    listView.Items.Add(l);
                    listViewGroup2.Items.Add(l);
                    if (plugin.Trial)
                    {
                        l = new ListViewItem(new string[]
                        {
                            Strings.ExpiresOnCaption,
                            plugin.Expiry.ToLocalTime().ToShortDateString()
                        });
                        listView.Items.Add(l);
                        listViewGroup2.Items.Add(l);
                    }

                    // The installed row appears only for Valid plugins, the same set the download
                    // button works on, and reports whether DocumentDownloader has the package
                    // cached.
                    if (plugin.Valid)
                    {
                        string text2 = DocumentDownloader.IsCached(plugin) ? Strings.YesText : Strings.NoText;
                        l = new ListViewItem(new string[]
                        {
                            InstalledText,
                            text2
                        });
                        listView.Items.Add(l);
                        listViewGroup2.Items.Add(l);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the form modally over owner k and disposes it when closed; the dialog result is
        /// not used.
        /// </summary>
        internal static void ShowLicenseDialog(IWin32Window k, IHostContext l)
        {
            using (LicenseInfoForm f = new LicenseInfoForm(l))
            {
                f.ShowDialog(k);
            }
        }

        /// <summary>
        /// Precondition: k is non-empty, since k[0] supplies the first progress message;
        /// OnDownloadClick returns before calling this when there is nothing to download.
        /// </summary>
        private async Task DownloadAsync(LicenseInfo[] k)
        {
            ProgressPanel progress = new ProgressPanel
            {
                TitleText = DownloadTitleText
            };
            progress.SetMinimum(0);
            // Each item owns 100 progress steps. With 3 items, the second at 40 percent reports 1
            // * 100 + 40 = 140 of 300.
            progress.SetMaximum(k.Length * 100);
            progress.SetMessage(DownloadingText + (string)StringDecoder.DecodeText767() + k[0].Owner);
            using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.Cancel))
            {
                dialog.SetUserControl(progress);
                // PidMonitor stays paused for the whole download and is resumed in the finally
                // block even when the dialog or the worker throws.
                MainForm.ConfigurationHolder.PidMonitor.Pause();
                try
                {
                    using (CancellationTokenSource cancellation = new CancellationTokenSource())
                    {
                        // The worker starts before ShowDialog because ShowDialog blocks until the
                        // worker closes the dialog or the user cancels. On cancel the token is
                        // signalled, and await waits for the worker to stop before the token
                        // source and dialog are disposed.
                        Task task = Task.Run(() => DownloadItemsAsync(k, progress, dialog, cancellation));
                        if (dialog.ShowDialog(this) == DialogResult.Cancel)
                        {
                            cancellation.Cancel();
                        }

                        await task;
                    }

                    // Rebuilding the list updates the installed rows for the packages just
                    // installed.
                    PopulateList();
                }
                finally
                {
                    MainForm.ConfigurationHolder.PidMonitor.Resume();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool task, so every progress and dialog update goes through
        /// TaskRunner.RunOnUiThread. Cancellation is checked between items and is also passed into
        /// each package download.
        /// </summary>
        private async Task DownloadItemsAsync(LicenseInfo[] items, ProgressPanel progress, WelmeBex.PopupDialogForm dialog, CancellationTokenSource cancellation)
        {
            try
            {
                string language = MainForm.ConfigurationHolder.DataSource.EngineSettings.Culture.Name;
                for (int index = 0; index < items.Length; index++)
                {
                    if (cancellation.IsCancellationRequested)
                    {
                        break;
                    }

                    LicenseInfo item = items[index];
                    // The first item's message was set in DownloadAsync before the dialog opened,
                    // so only later items update it here.
                    if (index > 0)
                    {
                        string message = DownloadingText + (string)StringDecoder.DecodeText767() + item.Owner;
                        await TaskRunner.RunOnUiThread<string>(() =>
                        {
                            progress.SetMessage(message);
                            return message;
                        });
                    }

                    try
                    {
                        // The callback maps the item's percentage into the overall range. A
                        // package is installed only when the returned path exists on disk.
                        string result = await DocumentDownloader.DownloadPackageAsync(item, new ProgressHandler(new ProgressCallback((percent, received, total) => UpdateProgress(progress, index * 100 + percent))), host.DownloadRequest, cancellation.Token, language);
                        if (File.Exists(result))
                        {
                            DocumentDownloader.InstallPackage(item, result);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (LicenseLoadException ex)
                    {
                        // A license load failure is logged as a warning with its described error
                        // and as an error with its message, then a generic error is shown. The
                        // loop continues with the next item, as it does for any other exception.
                        host.Notifier.LogWarning(string.Format((string)StringDecoder.DecodeText1429(), UpdateClient.DescribeError(ex, out ActivationError code)));
                        host.Notifier.LogError(ex.Message);
                        UiHelpers.ShowError(new Exception((string)StringDecoder.DecodeText1430()), null);
                    }
                    catch (Exception ex2)
                    {
                        UiHelpers.ShowError(ex2, null);
                    }
                }

                // The progress dialog is closed on the UI thread after the loop ends, whether it
                // completed or was cancelled, which releases ShowDialog in DownloadAsync.
                await TaskRunner.RunOnUiThread(new Action(dialog.Close));
            }
            catch (Exception ex3)
            {
                UiHelpers.ShowError(ex3, DownloadFailedText);
            }
        }

        /// <summary>
        /// Copies the second column of the first row whose first column equals ActivationCodeLabel;
        /// nothing is copied when no row matches. Both callers swallow any exception raised here.
        /// </summary>
        private void CopyActivationCode()
        {
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Text == ActivationCodeLabel)
                {
                    Clipboard.SetText(item.SubItems[1].Text);
                    break;
                }
            }
        }

        /// <summary>
        /// Posts the update to the UI thread without waiting for it. Values at or above the maximum
        /// are pinned to the maximum, and any exception while setting the value is ignored.
        /// </summary>
        private void UpdateProgress(ProgressPanel k, int l)
        {
            TaskRunner.RunOnUiThread(delegate
            {
                try
                {
                    if (l < k.GetMaximum())
                    {
                        k.SetValue(l);
                        return;
                    }

                    k.SetValue(k.GetMaximum());
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// The list is filled once the form loads, after the constructor has finished building the
        /// controls.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            PopulateList();
        }

        /// <summary>
        /// Setting DialogResult ends this modal dialog once the handler returns; the activation
        /// dialog is opened first, owned by whichever form is active. Errors are ignored.
        /// </summary>
        private void OnActivateClick(object k, EventArgs l)
        {
            try
            {
                DialogResult = DialogResult.OK;
                ActivationForm.ShowActivationDialog(ActiveForm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does nothing without a current license. The four buttons stay disabled until
        /// OnRefreshCompleted re-enables them, which blocks overlapping actions while the fetch
        /// runs. ContinueWith fires whether the fetch succeeds or faults.
        /// </summary>
        private void OnRefreshClick(object k, EventArgs l)
        {
            LicenseLoadResult license = ((UpdateClient)SyncClient.IsValid).Current;
            if (license != null)
            {
                refreshButton.Enabled = false;
                activateButton.Enabled = false;
                copyButton.Enabled = false;
                downloadButton.Enabled = false;
                SyncClient.IsValid.FetchRecordAsync(license.ProductId, license.Customer).ContinueWith(new Action<Task<VersionInfo>>(OnRefreshCompleted));
            }
        }

        /// <summary>
        /// The confirmation appears only if the copy did not throw.
        /// </summary>
        private void OnCopyClick(object k, EventArgs l)
        {
            try
            {
                CopyActivationCode();
                MessageBox.Show(this, CopiedText, CopiedCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
            }
        }

        /// <summary>
        /// As an async void handler, it catches every exception so none escape to the UI message
        /// loop. Downloading is refused while the scan tool is connected.
        /// </summary>
        private async void OnDownloadClick(object k, EventArgs l)
        {
            try
            {
                if (MainForm.ConfigurationHolder.ScanTool.Connected)
                {
                    MessageBox.Show(this, Strings.MustDisconnectBeforeDownloadContentForProductText, Strings.DownloadRequiresDisconnectText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                LicenseInfo[] plugins = ((UpdateClient)SyncClient.IsValid).Current.Features.Where(x => x.Valid).ToArray();
                if (plugins.Length == 0)
                {
                    return;
                }

                downloadButton.Enabled = false;
                try
                {
                    // FindUpdatesAsync narrows the valid features to those with content to fetch
                    // for the current culture; an empty result shows the no-updates message
                    // instead.
                    plugins = await DocumentDownloader.FindUpdatesAsync(plugins, MainForm.ConfigurationHolder.DataSource.EngineSettings.Culture.Name);
                    if (plugins.Length != 0)
                    {
                        await DownloadAsync(plugins);
                        return;
                    }

                    MessageBox.Show(this, NoUpdatesText, NoUpdatesCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                finally
                {
                    // The button is re-enabled only after DownloadAsync, including its modal
                    // progress dialog, has finished or thrown.
                    downloadButton.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                UiHelpers.ShowError(ex, null);
            }
        }

        /// <summary>
        /// Ctrl+C in the list copies the activation code silently, without the confirmation the
        /// toolbar button shows.
        /// </summary>
        private void OnListKeyUp(object k, KeyEventArgs l)
        {
            try
            {
                if (l.Control && l.KeyCode == Keys.C)
                {
                    CopyActivationCode();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The about page is initialised with the host context and shown in an OK-only popup that
        /// is disposed when closed.
        /// </summary>
        private void OnCreditsClick(object k, EventArgs l)
        {
            try
            {
                WelmeBex.OBD2.Applications.AboutPage page = new WelmeBex.OBD2.Applications.AboutPage();
                page.Initialize(host);
                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK))
                {
                    dialog.SetUserControl(page);
                    dialog.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                UiHelpers.ShowError(ex, null);
            }
        }

        /// <summary>
        /// Disposes designer-owned components before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a toolbar over a one-column table: the list fills the top row and the OK button
        /// sits in a fixed 34-pixel bottom row. OK is both AcceptButton and CancelButton, so Enter
        /// and Esc close with OK; with ControlBox off there is no title-bar close button. Toolbar
        /// order is activate, credits, refresh, download, copy.
        /// </summary>
        private void InitializeComponent()
        {
            layoutPanel = new TableLayoutPanel();
            listView = new ListView();
            buttonPanel = new Panel();
            okButton = new Button();
            toolStripContainer = new ToolStripContainer();
            toolStrip = new ToolStrip();
            activateButton = new ToolStripButton();
            activateSeparator = new ToolStripSeparator();
            creditsButton = new ToolStripButton();
            creditsSeparator = new ToolStripSeparator();
            refreshButton = new ToolStripButton();
            refreshSeparator = new ToolStripSeparator();
            copyButton = new ToolStripButton();
            downloadSeparator = new ToolStripSeparator();
            downloadButton = new ToolStripButton();
            layoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            toolStrip.SuspendLayout();
            SuspendLayout();
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            layoutPanel.Controls.Add(listView, 0, 0);
            layoutPanel.Controls.Add(buttonPanel, 0, 1);
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.Location = new Point(0, 0);
            layoutPanel.Name = (string)StringDecoder.DecodeText106();
            layoutPanel.RowCount = 2;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            layoutPanel.Size = new Size(632, 367);
            layoutPanel.TabIndex = 0;
            listView.Dock = DockStyle.Fill;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.Location = new Point(3, 3);
            listView.Name = (string)StringDecoder.DecodeText567();
            listView.Size = new Size(626, 327);
            listView.TabIndex = 1;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Top;
            buttonPanel.Location = new Point(3, 333);
            buttonPanel.Margin = new Padding(3, 0, 3, 0);
            buttonPanel.Name = (string)StringDecoder.DecodeText1241();
            buttonPanel.Size = new Size(626, 34);
            buttonPanel.TabIndex = 2;
            okButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(542, 4);
            okButton.Margin = new Padding(3, 0, 3, 0);
            okButton.Name = (string)StringDecoder.DecodeText350();
            okButton.Size = new Size(75, 25);
            okButton.TabIndex = 0;
            okButton.Text = (string)StringDecoder.DecodeText351();
            okButton.UseVisualStyleBackColor = true;
            toolStripContainer.ContentPanel.Controls.Add(layoutPanel);
            toolStripContainer.ContentPanel.Size = new Size(632, 367);
            toolStripContainer.Dock = DockStyle.Fill;
            toolStripContainer.Location = new Point(0, 0);
            toolStripContainer.Name = (string)StringDecoder.DecodeText069();
            toolStripContainer.Size = new Size(632, 392);
            toolStripContainer.TabIndex = 1;
            toolStripContainer.Text = (string)StringDecoder.DecodeText1608();
            toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
            toolStrip.Dock = DockStyle.None;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                activateButton,
                activateSeparator,
                creditsButton,
                creditsSeparator,
                refreshButton,
                refreshSeparator,
                downloadButton,
                downloadSeparator,
                copyButton
            });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = (string)StringDecoder.DecodeText071();
            toolStrip.Size = new Size(632, 25);
            toolStrip.Stretch = true;
            toolStrip.TabIndex = 0;
            activateButton.Image = ImageResources.Bitmap002;
            activateButton.ImageTransparentColor = Color.Magenta;
            activateButton.Name = (string)StringDecoder.DecodeText1734();
            activateButton.Size = new Size(81, 22);
            activateButton.Text = (string)StringDecoder.DecodeText003();
            activateButton.Click += new EventHandler(OnActivateClick);
            activateSeparator.Name = (string)StringDecoder.DecodeText076();
            activateSeparator.Size = new Size(6, 25);
            creditsButton.Image = ImageResources.Bitmap137;
            creditsButton.ImageTransparentColor = Color.Magenta;
            creditsButton.Name = (string)StringDecoder.DecodeText1735();
            creditsButton.Size = new Size(122, 22);
            creditsButton.Text = (string)StringDecoder.DecodeText1706();
            creditsButton.Click += new EventHandler(OnCreditsClick);
            creditsSeparator.Name = (string)StringDecoder.DecodeText660();
            creditsSeparator.Size = new Size(6, 25);
            refreshButton.Image = ImageResources.Bitmap143;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = (string)StringDecoder.DecodeText372();
            refreshButton.Size = new Size(66, 22);
            refreshButton.Text = (string)StringDecoder.DecodeText373();
            refreshButton.Click += new EventHandler(OnRefreshClick);
            refreshSeparator.Name = (string)StringDecoder.DecodeText079();
            refreshSeparator.Size = new Size(6, 25);
            copyButton.Image = ImageResources.Bitmap027;
            copyButton.ImageTransparentColor = Color.Magenta;
            copyButton.Name = (string)StringDecoder.DecodeText1736();
            copyButton.Size = new Size(143, 22);
            copyButton.Text = (string)StringDecoder.DecodeText1737();
            copyButton.Click += new EventHandler(OnCopyClick);
            downloadSeparator.Name = (string)StringDecoder.DecodeText323();
            downloadSeparator.Size = new Size(6, 25);
            downloadButton.Image = ImageResources.Bitmap055;
            downloadButton.ImageTransparentColor = Color.Magenta;
            downloadButton.Name = (string)StringDecoder.DecodeText1738();
            downloadButton.Size = new Size(128, 22);
            downloadButton.Text = (string)StringDecoder.DecodeText1739();
            downloadButton.Click += new EventHandler(OnDownloadClick);
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = okButton;
            ClientSize = new Size(632, 392);
            ControlBox = false;
            Controls.Add(toolStripContainer);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = (string)StringDecoder.DecodeText1740();
            ShowIcon = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = (string)StringDecoder.DecodeText1741();
            layoutPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
        }
        /// <summary>
        /// Loads all static texts once, before any instance or static member of the form is used.
        /// </summary>
        static LicenseInfoForm()
        {
            LicenseGroupText = (string)StringDecoder.DecodeText1723();
            PluginsGroupText = (string)StringDecoder.DecodeText1724();
            InstalledText = (string)StringDecoder.DecodeText1725();
            FieldColumnText = (string)StringDecoder.DecodeText014();
            ValueColumnText = (string)StringDecoder.DecodeText344();
            DownloadTitleText = (string)StringDecoder.DecodeText1726();
            DownloadingText = (string)StringDecoder.DecodeText1727();
            DownloadFailedText = (string)StringDecoder.DecodeText1728();
            ActivationCodeLabel = (string)StringDecoder.DecodeText1729();
            CopiedCaption = (string)StringDecoder.DecodeText1730();
            CopiedText = (string)StringDecoder.DecodeText1731();
            NoUpdatesCaption = (string)StringDecoder.DecodeText1732();
            NoUpdatesText = (string)StringDecoder.DecodeText1733();
        }
        /// <summary>
        /// Runs on a worker thread as a continuation, so all UI work is marshalled through
        /// TaskRunner.RunOnUiThread.
        /// </summary>
        private void OnRefreshCompleted(Task<VersionInfo> x)
        {
            Action method;
            method = delegate
            {
                try
                {
                    PopulateList();
                    // On failure the error is described and shown. If the client no longer reports
                    // IsValid, this form is closed and the activation dialog is opened instead.
                    if (x.IsFaulted)
                    {
                        string text = UpdateClient.DescribeError(x.Exception, out _);
                        MessageBox.Show(this, text, Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (!((UpdateClient)SyncClient.IsValid).IsValid)
                        {
                            Close();
                            Hide();
                            ActivationForm.ShowActivationDialog(ActiveForm);
                        }
                    }
                    else
                    {
                        // On success a message is shown only when the returned label is non-empty.
                        string label = x.Result.Label;
                        if (!string.IsNullOrEmpty(label))
                        {
                            MessageBox.Show(this, label, Strings.ActivationSuccessfulText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Strings.ErrorText, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    // Re-enabled in finally so the toolbar recovers even when PopulateList or a
                    // message box throws.
                    refreshButton.Enabled = true;
                    activateButton.Enabled = true;
                    copyButton.Enabled = true;
                    downloadButton.Enabled = true;
                }
            };
            TaskRunner.RunOnUiThread(method);
        }
    }
}
