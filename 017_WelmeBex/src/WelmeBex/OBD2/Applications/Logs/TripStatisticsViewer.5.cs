/*
 * Shows trip statistics in a user control. Initialize stores the context, subscribes to vehicle
 * changes when Licensing.IsProVersion is true, and gives the bar graph saved or default settings.
 * It redraws at once only if IsActive was already set. UpdateVisibility refreshes the saved trip
 * source's time before delegating.
 */
using System;
using System.Windows.Forms;

using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
    public partial class TripStatisticsViewer : UserControl, ISupportColorThemes
    {
        #region IsActive

        /// <summary>
        /// Every assignment of true redraws, even if the control was already active; false only
        /// records the state.
        /// </summary>
        internal bool IsActive
        {
            get { return this.isActive; }
            set
            {
                this.isActive = value;

                if (this.isActive)
                    this.UpdateDisplay();
            }
        }

        #endregion

        #region IContext

        internal void Initialize(IContext context )
        {
            this.context = context;

            if (WelmeBex.OBD2.Applications.Licensing.IsProVersion)
                this.context.VehicleManagement.SelectedVehicleChanged += new EventHandler(this.VehicleManagement_SelectedVehicleChanged);

            this.statisticsDisplay.Initialize( (IErrorDisplay)context.StatusDisplay );

            try
            {
                var settingsPath = this.SettingsFilePath;

                if (string.IsNullOrEmpty(settingsPath) == false)
                    this.graphSettings = TripGraphSettings.Load(settingsPath);
            }
            catch { }

            // An empty path or any failure while loading leaves this null, so default settings are
            // used.
            if (this.graphSettings == null)
                this.graphSettings = new TripGraphSettings();

            this.statisticsDisplay.BarGraph.GraphSettings = this.graphSettings;

            this.UpdateGroupTabs();

            // Errors here go to AddError instead of escaping Initialize.
            if (this.isActive == true)
            {
                try
                {
                    this.UpdateDisplay();
                }
                catch (Exception ex)
                {
                    this.AddError(ex);
                }
            }
        }

        #endregion

        #region Visibility

        internal void UpdateVisibility(bool value)
        {
            // Refreshes only when being shown and a saved trip source exists.
            if (value && this.savedTripSource != null)
                this.savedTripSource.RefreshTime();

            this.UpdateVisibilityCore(value);
        }

        #endregion

        #region IColorTheme

        public void ApplyColorTheme(ColorTheme theme)
        {
        }

        #endregion
    }

}
