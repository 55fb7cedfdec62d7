/*
 * Shows a live log of the scan tool's traffic. Scan tool events are turned into text, stored with
 * a timestamp in a locked master list, and appended to a read-only rich text box through a
 * delegate handed to ThreadHelper.SyncExecute. Initialize must run before events arrive, because
 * it takes the status display, preferences and scan tool from the context and subscribes to the
 * scan tool's events. The text box is trimmed as it grows, while the master list keeps every entry
 * until the user clears it. Toolbar buttons pause appending, clear both logs, pass a chosen file
 * name to ShowLogToFile, and flip the preference that hides traffic while polling.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Utilities;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using System.Collections.Generic;
using WelmeBex.OBD2.Interfaces;

namespace WelmeBex.OBD2.Applications
{
    public partial class RawDataDisplay : UserControl ,IPage , ISupportColorThemes
    {
        /// <summary>
        /// Guards ResponseList, which device event handlers add to and bNew_Click clears.
        /// </summary>
        object SyncLock = new object();

        public void Initialize(IContext context)
        {
            // Forcing the handle means the IsHandleCreated check in LogText passes even before the
            // page is first shown.
            CreateHandle();

            StatusDisplay = context.StatusDisplay;
            Prefs = context.Preferences;
            Device = context.ScanTool;

            Device.DataTransactionOccurred += device_DataTransactionOccurred;
            Device.ConnectionDebugMessageAvailable += device_ConnectionDebugMessageAvailable;

            MyDocsPath = context.MyDocumentsPath;

            // A checked bClear is the inverse of ShowDeviceTrafficWhenPageActive, and updateImage
            // then sets the matching icon.
            bClear.Checked = !Prefs.General.ShowDeviceTrafficWhenPageActive;
            updateImage();




        }

        ScanTool Device;
        Preferences Prefs;
        IErrorDisplay StatusDisplay;
        string MyDocsPath;


        /// <summary>
        /// 10000 is only the starting capacity, so the list keeps growing past it.
        /// </summary>
        List<LogData> ResponseList = new List<LogData>(10000);
        /// <summary>
        /// ScrollToCaret runs only when ShouldRefresh allows it.
        /// </summary>
        RefreshLimiter refresh = new RefreshLimiter(100);


        //Our Constructor gets called 
        public RawDataDisplay()
        {

            //This method does all our initialization work
            InitializeComponent();
        }

        public void SetColorMode(ColorTheme theme)
        {
            Themer.RecurseControlColorTheme(this, theme);
            // Set after theming so the log keeps light grey text on black under any theme.
            this.rtbLog.BackColor = Color.Black;
            this.rtbLog.ForeColor = Color.FromArgb(192, 192, 192);
        }


        private void UpdateExceptionData(Exception ex)
        {
            StatusDisplay.DisplayError(ex);
        }


        private void updateImage()
        {
            if (bClear.Checked)
                bClear.Image = Properties.Resources.Checked24x24;
            else
                bClear.Image = Properties.Resources.UnChecked24x24;
        }


        /// <summary>
        /// Unlike device transactions, these messages skip the polling filter and go to the display
        /// every time.
        /// </summary>
        public void WriteToLog(string message)
        {
            // store in the master log
            lock (SyncLock)
            {
                ResponseList.Add(new LogData(DateTime.UtcNow, message));
            }
            LogText(message);

        }

        void LogText(string e)
        {
            // Pausing only skips the display step, so entries still reach ResponseList while
            // bPause is checked.
            MethodInvoker mi = delegate
            {
                try
                {
                    if ((IsHandleCreated == true) &&
                        (bPause.Checked == false))
                    {

                        rtbLog.AppendText(string.Format(Strings.DeviceCmdResponse, e, Environment.NewLine));

                        // Past 1000 lines, the first 100 lines are removed. For example, if each
                        // of those lines is 20 characters, ipos = 100 × (20 + 1) = 2100, where the
                        // +1 counts each newline.
                        string[] lines = rtbLog.Lines;
                        if (lines.Length > 1000)
                        {
                            int ipos = 0;
                            for (int i = 0; i < 100; i++)
                                ipos += lines[i].Length + 1;

                            // ReadOnly is lifted only around the removal of the selection. The
                            // removed lines don't go to the clipboard (Cut put them there). Mono's
                            // Select starts from the last selection's length, and given that same
                            // length again selects nothing, so the selection is cleared first.
                            rtbLog.ReadOnly = false;
                            rtbLog.DeselectAll();
                            rtbLog.Select(0, ipos);
                            rtbLog.SelectedText = string.Empty;
                            rtbLog.ReadOnly = true;
                        }


                        // We only update the display if the page is active
                        if (bActive)
                            if (refresh.ShouldRefresh)
                                rtbLog.ScrollToCaret();

                    }
                }
                catch (Exception)
                {
                    // ignore any display exceptions
                }

            };

            ThreadHelper.SyncExecute(this, mi);

        }

        void device_ConnectionDebugMessageAvailable(object sender, ConnectingEventArgs e)
        {
            try { WriteToLog(e.Message); }
            catch (Exception ex) { UpdateExceptionData(ex); }
        }

        void device_DataTransactionOccurred(object sender, DataTransactionEventArgs e)
        {
            string buffer;

            try
            {

                // With no reply, only the sent command is logged; otherwise the sent command and
                // the received reply are formatted together.
                if (e.DataSentOnly == true)
                {
                    buffer = e.DataSent;
                }
                else
                {
                    buffer = string.Format(Strings.DebugCmdResponse,
                        e.DataSent, e.DataReceived); ;
                }


                lock (SyncLock)
                {
                    // Stored before filtering, with the event's own timestamp, so the master list
                    // holds every transaction, including ones that are never displayed.
                    ResponseList.Add(new LogData(e.TimeStamp, buffer));
                }




                // Detailed messages are never displayed. Any other message is hidden only when the
                // page is inactive, polling is enabled, ShowDeviceTrafficWhenPageActive is true
                // and the tool is not connecting.
                if ((e.DebugLevel != MessageDebugLevel.Detailed))
                    if ((bActive == true) ||
                        (Prefs.General.PollingPIDsEnabled == false) ||
                        (Prefs.General.ShowDeviceTrafficWhenPageActive == false) ||
                        (e.Connecting == true))
                    {
                        LogText(buffer);
                    }



            }
            catch (Exception ex) { UpdateExceptionData(ex); }
        }

        /// <summary>
        /// Saves the Diagnostic Log to a text file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfDialog = new SaveFileDialog())
                {
                    sfDialog.InitialDirectory = MyDocsPath;
                    sfDialog.DefaultExt = Strings.TxtExt;
                    sfDialog.Filter = Strings.TextFilesFilter;
                    // The default name embeds a timestamp from LogsPage.GetDateTimeStamp.
                    sfDialog.FileName = string.Format(Strings.diagFileName, LogsPage.GetDateTimeStamp(DateTime.Now));
                    if (sfDialog.ShowDialog() == DialogResult.OK)
                    {
                        ShowLogToFile(sfDialog.FileName);
                    }
                }

            }
            catch (Exception ex) { UpdateExceptionData(ex); }
        }


        /// <summary>
        /// Writes every entry of the master list, displayed or not, one line each: its time stamp
        /// and its text. An existing file of the name is replaced.
        /// </summary>
        private void ShowLogToFile(string fileName)
        {
            lock (SyncLock)
            {
                using (StreamWriter writer = new StreamWriter(fileName, false))
                {
                    foreach (LogData entry in ResponseList)
                        writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}", entry.TimeStamp, entry.Text);
                }
            }
        }

        /// <summary>
        /// One entry of the master list: when it happened and what was sent or received.
        /// </summary>
        private class LogData
        {
            public LogData(DateTime timeStamp, string text)
            {
                TimeStamp = timeStamp;
                Text = text;
            }

            public DateTime TimeStamp { get; private set; }

            public string Text { get; private set; }
        }

        /// <summary>
        /// Clears the Diagnostic Log
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bNew_Click(object sender, EventArgs e)
        {

            try
            {
                // Both logs are cleared under the lock so a handler cannot add to ResponseList
                // between the two steps.
                lock (SyncLock)
                {
                    rtbLog.Clear();
                    ResponseList.Clear();
                }
            }
            catch (Exception ex) { UpdateExceptionData(ex); }
        }





        private void bPause_Click(object sender, EventArgs e)
        {
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already flipped Checked before Click fires, so the preference
                // follows the new state.
                if (Prefs != null) Prefs.General.ShowDeviceTrafficWhenPageActive = !bClear.Checked;
                updateImage();
            }
            catch (Exception ex) { StatusDisplay.DisplayError(ex); }
        }

        /// <summary>
        /// Set through PageActive and read by the device event handlers and the display delegate.
        /// </summary>
        private bool bActive;
        public bool PageActive
        {
            get
            {
                return (bActive);
            }
            set
            {
                bActive = value;
            }
        }

        public void PageReactivated()
        {
        }

        public bool IsPageActive
        {
            get { return PageActive; }
        }

        public Task SetPageActiveAsync(bool isActive)
        {
            PageActive = isActive;
            return Task.CompletedTask;
        }

        public Task SetPageReactivatedAsync()
        {
            PageReactivated();
            return Task.CompletedTask;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the designer's component container before the base class disposes the
                // control.
                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton bSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton bNew;
        private ToolStripButton bPause;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton bClear;
        private RichTextBox rtbLog;

        /// <summary>
        /// bPause and bClear use CheckOnClick, so their Checked state is what LogText and
        /// bClear_Click read.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RawDataDisplay));
            this.toolStripContainer1 = new ToolStripContainer();
            this.rtbLog = new RichTextBox();
            this.toolStrip1 = new ToolStrip();
            this.bNew = new ToolStripButton();
            this.bSave = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.bPause = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.bClear = new ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.rtbLog);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // rtbLog
            // 
            resources.ApplyResources(this.rtbLog, "rtbLog");
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.ReadOnly = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.bNew,
                this.bSave,
                this.toolStripSeparator1,
                this.bPause,
                this.toolStripSeparator2,
                this.bClear});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Stretch = true;
            // 
            // bNew
            // 
            this.bNew.Image = Properties.Resources.New32x32;
            resources.ApplyResources(this.bNew, "bNew");
            this.bNew.Name = "bNew";
            this.bNew.Click += new EventHandler(this.bNew_Click);
            // 
            // bSave
            // 
            this.bSave.Image = Properties.Resources.Save32x32;
            resources.ApplyResources(this.bSave, "bSave");
            this.bSave.Name = "bSave";
            this.bSave.Click += new EventHandler(this.bSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // bPause
            // 
            this.bPause.CheckOnClick = true;
            this.bPause.Image = Properties.Resources.Pause32x32;
            resources.ApplyResources(this.bPause, "bPause");
            this.bPause.Name = "bPause";
            this.bPause.Click += new EventHandler(this.bPause_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // bClear
            // 
            this.bClear.CheckOnClick = true;
            this.bClear.Image = Properties.Resources.UnChecked24x24;
            resources.ApplyResources(this.bClear, "bClear");
            this.bClear.Name = "bClear";
            this.bClear.Click += new EventHandler(this.bClear_Click);
            // 
            // RawDataDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "RawDataDisplay";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
