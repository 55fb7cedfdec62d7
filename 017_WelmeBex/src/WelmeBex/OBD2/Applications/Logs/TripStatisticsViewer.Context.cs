/*
 * Shows trip statistics in a user control. Initialize stores the context, subscribes to vehicle
 * changes when the licence's Pro flag is set and to the trips the trip manager stores, and gives
 * the bar graph saved or default settings. It redraws at once only if IsActive was already set.
 */
using System;
using System.Windows.Forms;

using WelmeBex.Interfaces;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications.Logs
{
    public partial class TripStatisticsViewer : UserControl, ISupportColorThemes
    {
        #region IsActive

        /// <summary>
        /// Every assignment of true redraws, even if the control was already active; false only
        /// records the state. PageActive sets it.
        /// </summary>
        internal bool IsActive
        {
            get { return this.pageActive; }
            set
            {
                this.pageActive = value;

                if (this.pageActive)
                    this.RefreshStatistics();
            }
        }

        #endregion

        #region IContext

        /// <summary>
        /// Initializes this form for use
        /// </summary>
        /// <param name="context">Global application context (caller must dispose)</param>
        public void Initialize(IContext context )
        {
            this.appContext = context;

            if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
                this.appContext.VehicleManagement.ActiveVehicleChanged += this.VehicleManagement_SelectedVehicleChanged;

            // The trip manager reports each trip it stores through this event.
            TripManager.ErrorOccurred += this.OnStatisticsUpdated;

            this.barGraph.Initialize(context.StatusDisplay);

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

            this.barGraph.GraphSettings.Apply(this.graphSettings);

            this.ApplyColors();

            // Errors here go to the status display instead of escaping Initialize.
            if (this.pageActive == true)
            {
                try
                {
                    this.RefreshStatistics();
                }
                catch (Exception ex)
                {
                    this.ShowError(ex);
                }
            }
        }

        private void VehicleManagement_SelectedVehicleChanged(object sender, EventArgs e)
        {
            this.OnStatisticsUpdated(sender, e);
        }

        #endregion

        #region IColorTheme

        /// <summary>
        /// Themes the controls, then puts the trip graph settings' own colours back on top.
        /// </summary>
        public void ApplyColorTheme(ColorTheme theme)
        {
            Themer.SetPageTheme(this, theme);
            this.ApplyColors();
        }

        #endregion
    }

}
