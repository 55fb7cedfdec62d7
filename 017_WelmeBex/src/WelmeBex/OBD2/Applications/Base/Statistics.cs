/*
 * The Logs page's statistics tab: the mean, minimum and maximum of every PID the monitor has read
 * since the last reset, live or from a played-back log. The figures are collected by a
 * PIDStatisticsCalculator listening to the PID monitor and shown in metric units, in which they
 * are collected; the grid is refreshed once a second while the control is visible.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications.Base
{
    using Strings = WelmeBex.Resources.General.Strings;
    public class Statistics : UserControl, ISupportColorThemes
    {
        private IContext context;
        private PIDStatisticsCalculator calculator;
        private DataGridView grid;
        private Button resetButton;
        private Timer refreshTimer;
        private TableLayoutPanel tableLayoutPanel;

        public Statistics()
        {
            InitializeComponent();
        }

        public void Initialize(IContext context)
        {
            this.context = context;
            calculator = new PIDStatisticsCalculator(context.ScanTool, context.PidMonitor);
            refreshTimer.Start();
        }

        public void SetColorMode(ColorTheme theme)
        {
            Themer.SetPageTheme(this, theme);
        }

        /// <summary>
        /// Rewrites the grid from a snapshot of the collected figures, one row per PID.
        /// </summary>
        internal void RefreshStatistics()
        {
            PIDStatistics[] statistics = calculator.GetStatistics();
            grid.Rows.Clear();
            foreach (PIDStatistics pidStatistics in statistics)
            {
                grid.Rows.Add(pidStatistics.PID.Description,
                    Format(pidStatistics.RunningMean.HasMean, pidStatistics.RunningMean.Mean),
                    Format(pidStatistics.RunningMinMax.HasMin, pidStatistics.RunningMinMax.Min),
                    Format(pidStatistics.RunningMinMax.HasMax, pidStatistics.RunningMinMax.Max));
            }
        }

        private static string Format(bool hasValue, double value)
        {
            return hasValue ? value.ToString("0.###", CultureInfo.CurrentCulture) : string.Empty;
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Visible && calculator != null)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                refreshTimer.Stop();
                context.StatusDisplay.DisplayError(ex);
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            try
            {
                context.StatusDisplay.ClearError();
                calculator.Clear();
                RefreshStatistics();
            }
            catch (Exception ex)
            {
                context.StatusDisplay.DisplayError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                refreshTimer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            grid = new DataGridView();
            resetButton = new Button();
            refreshTimer = new Timer();
            tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(resetButton, 0, 0);
            tableLayoutPanel.Controls.Add(grid, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // resetButton
            // 
            resetButton.AutoSize = true;
            resetButton.Image = Properties.Resources.Refresh24x24;
            resetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            resetButton.Name = "resetButton";
            resetButton.Text = Strings.ResetText;
            resetButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            resetButton.Click += new EventHandler(resetButton_Click);
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("NameColumn", Strings.NameText);
            grid.Columns.Add("MeanColumn", Strings.MeanText);
            grid.Columns.Add("MinimumColumn", Strings.MinimumText);
            grid.Columns.Add("MaximumColumn", Strings.MaximumText);
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            // 
            // refreshTimer
            // 
            refreshTimer.Interval = 1000;
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            // 
            // Statistics
            // 
            Controls.Add(tableLayoutPanel);
            Name = "Statistics";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
        }
    }
}
