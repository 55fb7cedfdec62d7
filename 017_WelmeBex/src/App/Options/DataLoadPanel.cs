using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Markers;
using ConfigurationStore;
using Marshalling;
using PidModel;
using AxisScalingType;

namespace App.Options {
    public partial class DataLoadPanel: UserControl,WelmeBex.Resources.IApplyResources {
        private async Task InitializeAsync(DataSource source) {
                    try {
                        // Values load only once, while the source is ready and nothing has loaded
                        // yet.
                        if (source.IsReady() && source.GetStatus() == LoadStatus.None) {
                            activePids = vehicleSession.ConnectionManager.GetPidManager().GetActivePids();
                            pidValues = new Dictionary<EditablePid, NamedValue>();
                            await TaskRunner.RunOnUiThread(PopulateValues);
                        }
                    }
                    catch (Exception exception) {
                        this.ShowError(exception);
                    }
        }

        private async Task LoadDataAsync(DataSource source) {
            try {
                if (source.HasChanged()) {
                    activePids = vehicleSession.ConnectionManager.GetPidManager().GetActivePids();
                    await TaskRunner.RunOnUiThread(RefreshValues);
                }
            } catch (Exception exception) {
                ShowError(exception);
            }
        }
    }
}
