using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Options;
using App.Text;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using __n5dc3fea3890dcf88c183a102;

namespace App.Settings.Views
{
    public partial class CustomizationPage : UserControl, IPage, IImageReceiver,
        IApplyResources, IResettable
    {
        /// <summary>
        /// Async void because it is started from UI events; loading state and status text are
        /// always reset in finally.
        /// </summary>
        private async void LoadCustomizations()
        {
            this.moduleComboBox.Items.Clear();
            var customization = this.ActiveCustomization;
            if (customization == null || !customization.__n70970a8eff89de09276faf7b())
            {
                this.ShowRequirementMessage();
                return;
            }
            this.SetLoading(true);
            this.SetStatusText(Strings.ReadingDataText);
            try
            {
                // A fresh store replaces any earlier one on every load, so groups cached for a
                // previous vehicle are dropped.
                this.configurationStore = new ConfigurationStore();
                foreach (var module in customization.__n421f3ad5e2a32eee962550ab())
                {
                    // Modules are read one after another, each on a worker thread, so the UI stays
                    // responsive; a module is stored only if it returned at least one group, so
                    // empty modules never appear in the combo box.
                    var groups = await Task.Run(() => ReadSettingGroups(module.__nb74ea98354e532073bd218af()));
                    if (groups.Count > 0) this.configurationStore.__n3ac12dbd11f9d02a6e425e22(module, groups);
                }
                this.lastModuleId = this.context.cZCiA.__n53381d6cafd77548990024b4().__n3e7a7dc355930d9343cd6bd5();
                var modules = this.configurationStore.__n421f3ad5e2a32eee962550ab();
                if (modules.Count == 0)
                {
                    this.ShowMessage(Strings.NoAvailableCustomizationsForThisVehicleText);
                    return;
                }
                this.moduleComboBox.Items.AddRange(modules.Select(module => new CustomizationItem(module)).ToArray());
                // Selecting the first entry raises the selection change that loads that module's
                // settings.
                if (this.moduleComboBox.Items.Count > 0)
                    this.moduleComboBox.SelectedIndex = 0;
            }
            finally
            {
                this.SetStatusText(null);
                this.SetLoading(false);
            }
        }
        private async Task ReloadHistory()
        {
            // Binding is suspended while the list is rebuilt so the grid does not refresh for
            // every added record; it resumes even if reading fails.
            this.historyBindingSource.SuspendBinding();
            try
            {
                this.historyBindingSource.Clear();
                // Newest entries come first.
                var records = (await this.context.cZCif.__n812ae1ee29a4df132d49170b()).OrderByDescending(entry => entry.__n2bb3be4633c56244e206f700);
                foreach (var record in records)
                    this.historyBindingSource.Add(new SettingChange(record));
            }
            finally
            {
                this.historyBindingSource.ResumeBinding();
            }
        }

        private async Task LoadModuleSettings(__n68aa2e2ee5dff96e3355e6c7 module, bool reload)

        {
            if (this.ActiveCustomization != null)
            {
                var store = this.configurationStore;
                if (store != null)
                {
                    ReadOnlyCollection<SettingGroup> groups;
                    // Cached groups are reused unless the caller asks for a reload; a reload
                    // overwrites the stored groups for this module.
                    if ((groups = store.__n8b00377494151ef9691f0979(module)) == null || reload)
                    {
                        var loaded = await Task.Run(() => ReadModuleSettingGroups(module.__nb74ea98354e532073bd218af()));
                        store.__n3ac12dbd11f9d02a6e425e22(module, loaded);
                        // The groups are read back from the store after adding, so the page shows
                        // what the store holds.
                        this.PopulateCustomizations(store.__n8b00377494151ef9691f0979(module));
                    }
                    else
                        this.PopulateCustomizations(groups);
                }
            }
        }
        private async void ApplyChanges()
        {
            try
            {
                if (this.ActiveCustomization == null)
                    return;
                // Only visible panels with a chosen setting count; the confirmation shows this
                // count, and nothing happens when it is zero.
                var selected = this.panels.VisiblePanels.Where(panel => panel.SelectedSetting != null).ToList();
                if (selected.Count > 0 &&
                    MessageBox.Show(this, string.Format((string)StringDecoder.fje(),
                                                           selected.Count), Strings.ApplyChangesCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    this.SetStatusText(Strings.ApplyingChangesEllipsisText);
                    this.SetLoading(true);
                    try
                    {
                        var updates = new List<StatusUpdate>(selected.Count);
                        var failures = 0;
                        try
                        {
                            foreach (var panel in selected)
                            {
                                var setting = panel.SelectedSetting;
                                // Settings are applied one at a time in panel order, and each
                                // result is shown on its panel as soon as it arrives.
                                var status = await Task.Run(() => ApplySetting(setting));
                                panel.ShowStatus(status);
                                updates.Add(status);
                                if (!status.__n3637c4e41f92194b90b55167())
                                    failures++;
                            }
                        }
                        finally
                        {
                            // Runs in a finally block so results already collected are recorded
                            // even if a later setting throws partway through.
                            await this.context.cZCif.__nd745af42639b459cd2e9de18(updates);
                        }
                        // Failures are counted and reported together once after all settings have
                        // been tried, instead of stopping at the first one.
                        if (failures > 0)
                            MessageBox.Show(this, string.Format((string)StringDecoder.fjf(), failures), (string)StringDecoder.fjg(),
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        this.SetStatusText(null);
                        this.SetLoading(false);
                    }
                }
            }
            catch (Exception e)
            {
                this.HandleError(e);
            }
        }
    }
}
