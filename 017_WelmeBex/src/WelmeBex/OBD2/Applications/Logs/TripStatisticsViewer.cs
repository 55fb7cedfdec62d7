/*
 * Shows trip statistics for one chosen period as a bar graph and a grid, and refreshes whenever
 * the user changes the period type, the value shown, the page or the graph settings. Every refresh
 * reads the checked radio buttons through the TripDisplayItem and TimeFrame properties, together
 * with the shared timeFrameOffset. It then fetches a TripStatisticsCollection for the active
 * vehicle and passes it to ShowStatistics. Initialize must run before any handler, because every
 * path goes through appContext. Grid deletes are checked and confirmed in BeforeRowsDeleted, and
 * the delete button's state follows both the selected tab and the grid's selected rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using WelmeBex.Plotting;
using WelmeBex;
using Infragistics.Win.UltraWinTabControl;
using WelmeBex.Utilities;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications.Logs
{
    using WelmeBex.OBD2.Applications.Properties;
    /// <summary>
    /// Class that displays all the trip statistics on a bar graph and grid
    /// </summary>
    public partial class TripStatisticsViewer : System.Windows.Forms.UserControl, ISupportColorThemes
    {
        private IContext appContext;
        /// <summary>
        /// Number of periods back from the current one: 0 is the current period and Previous adds
        /// one. Next and the time frame handlers bring it back toward 0 and never let it drop below
        /// 0.
        /// </summary>
        private int timeFrameOffset;
        /// <summary>
        /// Colors and options shared by ApplyColors, the settings dialog and the bar graph;
        /// replaced as a whole only through Apply after the dialog returns OK.
        /// </summary>
        private TripGraphSettings graphSettings;
        private bool pageActive;
        /// <summary>
        /// Trips taken from the rows the user chose to delete, stored by grid_BeforeRowsDeleted
        /// before the confirmation prompt.
        /// </summary>
        private List<TripStatistics> tripsToDelete;
        private System.ComponentModel.IContainer components;
        private BarGraph barGraph;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel timeFrameTableLayoutPanel;
        private RadioButton daysRadioButton;
        private RadioButton weeksRadioButton;
        private RadioButton monthsRadioButton;
        private RadioButton yearsRadioButton;
        private TableLayoutPanel displayItemTableLayoutPanel;
        private RadioButton fuelUsedRadioButton;
        private RadioButton distanceRadioButton;
        private RadioButton fuelEconomyRadioButton;
        private RadioButton maxSpeedRadioButton;
        private RadioButton idleRadioButton;
        private RadioButton maxRpmRadioButton;
        private Button previousButton;
        private Button nextButton;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private Button settingsButton;
        private UltraTabControl tabControl;
        private UltraTabSharedControlsPage sharedControlsPage;
        private UltraTabPageControl graphTabPage;
        private UltraTabPageControl gridTabPage;
        private TableLayoutPanel gridTableLayoutPanel;
        private UltraGrid grid;
        private UltraDataSource dataSource;
        private Button deleteButton;

        public TripStatisticsViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the buttons in a fixed order and falls back to Distance when none of the named
        /// buttons is checked, so it always returns a value.
        /// </summary>
        private TripDisplayItem TripDisplayItem => maxRpmRadioButton.Checked ? TripDisplayItem.MaxRpm
            : idleRadioButton.Checked ? TripDisplayItem.Idle
            : maxSpeedRadioButton.Checked ? TripDisplayItem.MaxSpeed
            : fuelEconomyRadioButton.Checked ? TripDisplayItem.FuelEconomy
            : fuelUsedRadioButton.Checked ? TripDisplayItem.FuelConsumed : TripDisplayItem.Distance;

        /// <summary>
        /// Falls back to Days when no other time frame button is checked.
        /// </summary>
        private TimeFrame TimeFrame => yearsRadioButton.Checked ? TimeFrame.Year
            : monthsRadioButton.Checked ? TimeFrame.Month
            : weeksRadioButton.Checked ? TimeFrame.Week : TimeFrame.Day;

        private UnitSystem UnitSystem => appContext.ScanTool.UnitSystem;

        /// <summary>
        /// Keeps the settings file in its own subfolder named after this control, under the
        /// application's private local storage.
        /// </summary>
        private string SettingsFilePath => appContext.GetPrivateLocalFilePath(Path.Combine(nameof(TripStatisticsViewer), TripGraphSettings.FileName));

        /// <summary>
        /// Gets/sets a value indicating if this page is the active/current page being displayed to the user
        /// This way the page can update itself as needed while its the current page
        /// </summary>
        public bool PageActive
        {
            get => pageActive;
            set => IsActive = value;
        }

        /// <summary>
        /// The vehicle filter depends on the mode: test mode uses the configured VIN, the pro
        /// version uses the active vehicle's VIN, and otherwise vehicleId stays null. The pro
        /// version with no active vehicle also leaves it null.
        /// </summary>
        private void RefreshStatistics()
        {
            string vehicleId = null;
            if (appContext.ScanTool.IsTestMode)
            {
                vehicleId = appContext.ScanTool.VehicleIdentification?.VIN;
            }
            else if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
            {
                Vehicle vehicle = appContext.VehicleManagement.ActiveVehicle;
                if (vehicle != null)
                    vehicleId = vehicle.Vin;
            }
            TripStatisticsCollection statistics = TripManager.GetTripStatistics(TimeFrame, timeFrameOffset, vehicleId);
            ShowStatistics(statistics);
        }

        /// <summary>
        /// Plots the average trip of each group in the period and lists every trip of the period in
        /// the grid, one row each in time order with the trip in the row's Tag.
        /// </summary>
        private void ShowStatistics(TripStatisticsCollection statistics)
        {
            barGraph.Clear();
            var data = new BarGraphData();
            data.YPlotLabel = GetValueLabel();
            data.TimeFrame = statistics.TimeFrame;
            data.MinDate = statistics.MinDate;
            data.MaxDate = statistics.MaxDate;
            data.Color = graphSettings.GraphColor;
            data.SecondaryColor = graphSettings.GraphColor2;
            foreach (TripStatisticsGroup group in statistics)
                data.AddPoint(group.StartTime, GetValue(group.GetAverageStatistics()));
            data.Title = TripStatistics.GetTimeFrameString(statistics.TimeFrame, statistics.MinDate, statistics.MaxDate);
            barGraph.PlotData(data, 0);

            dataSource.SuspendBindingNotifications();
            dataSource.Rows.Clear();
            foreach (TripStatisticsGroup group in statistics)
            {
                foreach (TripStatistics trip in group)
                {
                    UltraDataRow row = dataSource.Rows.Add(new object[] {
                        trip.StartTime.ToShortDateString(),
                        trip.StartTime.ToString("dddd"),
                        trip.StartTime.ToShortTimeString(),
                        trip.IsInProgress ? string.Empty : trip.Duration.ToString(@"h\:mm\:ss"),
                        string.Empty,
                        GetDataLabel(trip, TripDisplayItem.Distance),
                        GetDataLabel(trip, TripDisplayItem.FuelConsumed),
                        string.Empty,
                        GetDataLabel(trip, TripDisplayItem.FuelEconomy) });
                    row.Tag = trip;
                }
            }
            dataSource.ResumeBindingNotifications();
        }

        private PlotLabel GetValueLabel()
        {
            var nameUnits = TripStatistics.GetNameUnits(TripDisplayItem, UnitSystem);
            return new PlotLabel(nameUnits.Name, nameUnits.UnitName);
        }

        /// <summary>
        /// Builds a value-plus-units label for one trip, converting the stored value into the
        /// current unit system before formatting it to two places.
        /// </summary>
        private string GetDataLabel(TripStatistics trip, TripDisplayItem displayItem)
        {
            switch (displayItem)
            {
                case TripDisplayItem.FuelConsumed:
                case TripDisplayItem.FuelEconomy:
                case TripDisplayItem.MaxSpeed:
                    // The trip converts its stored fuel, economy and speed into the unit system
                    // and names the matching units.
                    return string.Format(Resources.TripDataLabelFormat, trip.GetDisplayItemValue(displayItem, UnitSystem).ToString("F2"),
                        TripStatistics.GetNameUnits(displayItem, UnitSystem).UnitName);
                case TripDisplayItem.MaxRpm:
                    // Engine speed is the same in every unit system.
                    return string.Format(Resources.TripDataLabelFormat, trip.MaxRpm.ToString("F2"), Resources.RpmUnits);
                case TripDisplayItem.Idle:
                    return string.Format(Resources.TripDataLabelFormat, trip.IdleTime.ToString("F2"),
                        WelmeBex.Resources.Units.Strings.SecondsShort);
                case TripDisplayItem.Distance:
                // Distance and any display item not matched above use this branch, so every enum
                // value gets a label.
                default:
                    return string.Format(Resources.TripDataLabelFormat, trip.GetDisplayItemValue(TripDisplayItem.Distance, UnitSystem).ToString("F2"),
                        TripStatistics.GetNameUnits(TripDisplayItem.Distance, UnitSystem).UnitName);
            }
        }

        private double GetValue(TripStatistics trip)
        {
            // A null trip yields 0, so a missing trip gives a zero value instead of throwing.
            if (trip == null)
                return 0d;
            return trip.GetDisplayItemValue(TripDisplayItem, UnitSystem);
        }

        /// <summary>
        /// Pushes graphSettings colors onto the panels, the buttons and the grid. Call it again
        /// after graphSettings changes, because nothing else updates these controls.
        /// </summary>
        private void ApplyColors()
        {
            mainTableLayoutPanel.BackColor = graphSettings.BackgroundColor;
            gridTableLayoutPanel.BackColor = mainTableLayoutPanel.BackColor;
            var selectedColor = graphSettings.ButtonSelectedColor;
            daysRadioButton.FlatAppearance.CheckedBackColor = selectedColor;
            weeksRadioButton.FlatAppearance.CheckedBackColor = selectedColor;
            monthsRadioButton.FlatAppearance.CheckedBackColor = selectedColor;
            yearsRadioButton.FlatAppearance.CheckedBackColor = selectedColor;
            // Casts every child to RadioButton, so the panel must hold only radio buttons or an
            // InvalidCastException is thrown. Each call also creates a new bold Font from the
            // current one.
            foreach (Control control in displayItemTableLayoutPanel.Controls)
            {
                var radioButton = (RadioButton)control;
                radioButton.FlatStyle = FlatStyle.Flat;
                radioButton.BackColor = graphSettings.BackgroundColor;
                radioButton.FlatAppearance.CheckedBackColor = selectedColor;
                radioButton.Font = new Font(radioButton.Font, FontStyle.Bold);
            }
            grid.DisplayLayout.Appearance.BackColor = mainTableLayoutPanel.BackColor;
            tabControl.Appearance.BackColor = mainTableLayoutPanel.BackColor;
        }

        private void ShowError(Exception ex)
        {
            appContext.StatusDisplay.DisplayError(ex);
        }

        /// <summary>
        /// Changing the time frame resets to the current period (offset 0), so Next is disabled and
        /// Previous enabled. CheckedChanged also fires for the button being unchecked, so only the
        /// newly checked one refreshes, which avoids two fetches per click.
        /// </summary>
        private void daysRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                timeFrameOffset = 0;
                nextButton.Enabled = false;
                previousButton.Enabled = true;
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void weeksRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                timeFrameOffset = 0;
                nextButton.Enabled = false;
                previousButton.Enabled = true;
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void monthsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                timeFrameOffset = 0;
                nextButton.Enabled = false;
                previousButton.Enabled = true;
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void yearsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                timeFrameOffset = 0;
                nextButton.Enabled = false;
                previousButton.Enabled = true;
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// The value buttons keep the current period offset and only refresh for the button that
        /// became checked.
        /// </summary>
        private void fuelUsedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void distanceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void fuelEconomyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void maxSpeedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void idleRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void maxRpmRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                    RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Moving back one period. Example: offset 0 becomes 1, Next becomes usable, and the
        /// statistics for one period earlier are shown.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                timeFrameOffset++;
                nextButton.Enabled = true;
                RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            try
            {
                appContext.StatusDisplay.ClearError();
                // Example: offset 1 becomes 0, the clamp runs and Next is disabled, because 0 is
                // the current period and nothing later exists to page to.
                timeFrameOffset--;
                if (timeFrameOffset <= 0)
                {
                    timeFrameOffset = 0;
                    nextButton.Enabled = false;
                }
                RefreshStatistics();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void settingsButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (var dialog = new PopupDialogForm())
                {
                    var configuration = new TripStatisticsConfiguration();
                    // The dialog edits a clone, so Cancel leaves graphSettings as it was; only OK
                    // copies the result back.
                    configuration.Initialize(appContext, graphSettings.Clone());
                    dialog.SetUserControl(configuration);
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        var settings = configuration.GetSettings();
                        // Order matters: apply first, then update the graph and colors, then save,
                        // so the file holds the settings now on screen before the refresh redraws
                        // with them.
                        graphSettings.Apply(settings);
                        barGraph.GraphSettings.Apply(settings);
                        ApplyColors();
                        graphSettings.Save(SettingsFilePath);
                        RefreshStatistics();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void OnStatisticsUpdated(object sender, EventArgs e)
        {
            // The refresh and its error handling both run inside the SafeInvoke delegate, so a
            // failure is shown through the status display instead of escaping to the event's
            // sender.
            ThreadHelper.SyncExecute(this, delegate
            {
                try
                {
                    RefreshStatistics();
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                }
            });
        }

        private void grid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                // An empty list cancels the whole delete silently. Otherwise the grid's own prompt
                // is replaced by a Yes/No message box, and No cancels.
                tripsToDelete = GetTripsToDelete(e.Rows);
                if (tripsToDelete.Count == 0)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.DisplayPromptMsg = false;
                    if (MessageBox.Show(this, Resources.DeleteSelectedItemMessage, Resources.DeleteDashboardControlCaption,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        e.Cancel = true;
                    else
                    {
                        // Confirmed: the trips' stored files go with their rows.
                        foreach (var trip in tripsToDelete)
                            trip.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Each row's list object is an UltraDataRow whose Tag holds its TripStatistics. A single
        /// trip that can't be deleted (still in progress, or with no stored file) empties the list,
        /// so nothing is deleted.
        /// </summary>
        private List<TripStatistics> GetTripsToDelete(UltraGridRow[] rows)
        {
            var trips = new List<TripStatistics>();
            foreach (var row in rows)
            {
                var trip = (TripStatistics)((UltraDataRow)row.ListObject).Tag;
                if (!trip.CanDelete)
                {
                    trips.Clear();
                    break;
                }
                trips.Add(trip);
            }
            return trips;
        }

        /// <summary>
        /// Deletes the selected trips through the grid, whose BeforeRowsDeleted asks first.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                grid.DeleteSelectedRows();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void tabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Delete is usable only while the grid tab is shown and at least one grid row is
                // selected.
                deleteButton.Enabled = e.Tab.TabPage == gridTabPage && grid.Selected.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                // Follows the grid selection alone; the tab is not checked here because this event
                // comes from the grid.
                deleteButton.Enabled = grid.Selected.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Form change color schemes using the specified color theme
        /// </summary>
        /// <param name="theme">Color theme to use in display</param>
        public void SetColorMode(ColorTheme theme)
        {
            this.ApplyColorTheme(theme);
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created objects and may be null, so it is disposed only
            // when present and only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
