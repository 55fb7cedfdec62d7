using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Marshalling;

namespace App.Options
{
    public partial class FreezeFrameView : UserControl, IImageReceiver, WelmeBex.Resources.IApplyResources
    {
        internal class SettingValueItem : FreezeFrameRow
        {
            private readonly ChangeInfo change;

            public SettingValueItem(String name, ChangeInfo change) :
                base(name, change.GetDefinition().GetDescription())
            {
                this.change = change;
            }

            public override String Units => change.GetUnits();

            public override String Value => Changes.ChangeInfo.FormatValue(change, false, ValueFormat.None);
        }

        private async Task LoadFreezeFrameAsync()
        {
            // A load already in progress makes this call return, so overlapping refreshes never
            // read twice.
            if (isBusy)
                return;

            isBusy = true;
            try
            {
                var loadState = new FrameLoadState();
                loadState.owner = this;
                await TaskRunner.RunOnUiThread(BeginReadingData);
                // Cleared before reading so a failed read leaves no earlier frame for FinishLoad
                // to use.
                loadState.data = null;
                try
                {
                    loadState.data = await Task.Run<Changes.FreezeFrameData>(ReadFreezeFrame);
                    lastKnownState = connection.GetCurrent().GetState();
                    // A frame without freeze-frame codes counts as no frame; FreezeFrame and the
                    // grid get null.
                    if (!HasFreezeFrameCodes(loadState.data))
                        loadState.data = null;
                    FreezeFrame = loadState.data;
                    await TaskRunner.RunOnUiThread(loadState.PopulateGridFromData);
                }
                finally
                {
                    // FinishLoad runs on the UI thread even when the read or grid fill throws.
                    await TaskRunner.RunOnUiThread(loadState.FinishLoad);
                }
            }
            finally
            {
                // Cleared in the outer finally so a failure never leaves later loads blocked.
                isBusy = false;
            }
        }

        private async Task SaveSettingsAsync(SettingValue setting)
        {
            var updater = new ButtonStateUpdater();
            updater.owner = this;
            updater.setting = setting;
            try
            {
                await TaskRunner.RunOnUiThread(updater.UpdateButtonStates);
                // Refreshes only when the setting is enabled and auto refresh is on; errors are
                // shown instead of thrown.
                if (updater.setting.IsEnabled() && autoRefreshEnabled)
                    await RefreshFreezeFrameAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
    }
}
