namespace App.Options
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WelmeBex.Resources;
    using App.Text;
    using Changes;
    using Client;
    using ConfigurationStore;
    using DeviceListResources;
    using Marshalling;

    public partial class ReadinessMonitorControl : UserControl, IImageReceiver, IApplyResources
    {
        private async Task LoadStatusAsync()
        {
            // With no data read yet, the existing display is left untouched.
            ReadinessStatus status = readinessData;
            if (status == null)
                return;

            // Binding is suspended while rows are rebuilt so the grid is not refreshed for every
            // added row; ResumeBinding sits in the finally so a failing module does not leave the
            // grid frozen.
            readinessBindingSource.SuspendBinding();
            try
            {
                readinessBindingSource.Clear();
                int index = 0;
                // Each module contributes one header row, numbered by its position, followed by
                // its monitor rows, so the list is flat with headers interleaved.
                foreach (ModuleReadiness module in status)
                {
                    readinessBindingSource.Add(new MonitorStatusView(module.CreateHeader(index)));
                    foreach (MonitorItem item in module.GetMonitorGroup().GetItems())
                    {
                        readinessBindingSource.Add(new MonitorStatusView(item));
                    }
                    index++;
                }
            }
            finally
            {
                readinessBindingSource.ResumeBinding();
            }

            milStatusLabel.Text = FormatMilStatus(status);
            UpdateMilBackColor();
            storedCodesLabel.Text = FormatTroubleCodeCount(status);

            ReadinessValue value = await GetMonitorStatusAsync();
            ReadinessResult result;
            // The result from TryEvaluate is stored whether or not the vehicle is judged ready.
            if (status.TryEvaluate(value, out result))
            {
                noticeLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleReady;
                infoIconBox.Image = ImageResources.Bitmap063;
            }
            else
            {
                noticeLabel.Text = WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady;
                infoIconBox.Image = ImageResources.Bitmap179;
            }
            CurrentStatus = result;
            // Save and export become usable only once a status has been loaded.
            saveButton.Enabled = true;
            exportButton.Enabled = true;
        }

        private async void btnCreateManually_Click(object sender, EventArgs e)
        {

            try
            {
                // Nothing happens unless the HTTP client is currently valid.
                if (!SyncClient.IsValid.Current.Http)
                    return;

                ReadinessValue info = await GetMonitorStatusAsync();
                using (WelmeBex.PopupDialogForm dlg = new WelmeBex.PopupDialogForm())
                {
                    VehicleSourceSelector selector = new VehicleSourceSelector();
                    selector.Vehicle = info;
                    dlg.SetUserControl(selector);

                    if (dlg.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return;
                    }

                    ValueSource source = selector.Source;
                    // Second keeps the current vehicle as it is: it is selected and saved without
                    // opening the editor.
                    if (source == ValueSource.Second)
                    {
                        VehicleStore.SelectVehicle(info);
                        VehicleStore.Save(DefaultFilePath);
                        await RefreshStatusAsync();
                    }
                    else
                    {
                        MonitorOptionsPanel editor = new MonitorOptionsPanel();
                        // First edits the current vehicle; any other source starts the editor from
                        // a new default value.
                        if (source == ValueSource.First)
                        {
                            editor.Options = info;
                        }
                        else
                        {
                            editor.Options = new ReadinessValue(StringDecoder.DecodeText257(),
                                string.Empty,
                                StringDecoder.DecodeText097(),
                                false,
                                false,
                                false,
                                false,
                                false,
                                false,
                                2);
                        }

                        using (WelmeBex.PopupDialogForm dlgEV = new WelmeBex.PopupDialogForm())
                        {
                            dlgEV.SetContent(editor);
                            // The store is changed and saved only when the editor is confirmed
                            // with OK; cancelling leaves it untouched.
                            if (dlgEV.ShowDialog(this) == DialogResult.OK)
                            {
                                VehicleStore.UpdateVehicle(editor.Options);
                                VehicleStore.Save(DefaultFilePath);
                                await RefreshStatusAsync();
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ShowError(ex);
            }
            
        }
        

        private async void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                appContext.ErrorDisplay.ClearError();

                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.FileName = StringDecoder.DecodeReportFileName();
                    dlg.Filter = StringDecoder.DecodeReportFilter();
                    if (dlg.ShowDialog(this) == DialogResult.OK && !String.IsNullOrEmpty(dlg.FileName))
                    {
                        ReadinessValue info = await GetMonitorStatusAsync();
                        WriteTextReport(dlg.FileName, info);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }

        }

        private async Task PopulateVehicleListAsync()
        {
            // Filling the selector raises selection changes; this flag is set so those changes do
            // not trigger status updates, and it is reset even if loading the list fails.
            suppressStatusUpdate = true;
            try
            {
                string lastid;

                lastid = appContext.Settings.LastVehicle.Id;

                vehicleSelector.Items.Clear();

                foreach (VehicleOption testinfo in await VehicleStore.GetVehiclesAsync())
                {
                    int index = vehicleSelector.Items.Add(testinfo);
                    if (ReadinessValue.IdsEqual(testinfo.GetId(), lastid))
                    {
                        vehicleSelector.SelectedIndex = index;
                    }
                }

                // If the last used vehicle is not in the list, the first entry is selected so the
                // list is never left without a selection when it has items.
                if (vehicleSelector.SelectedIndex == -1 && vehicleSelector.Items.Count > 0)
                    vehicleSelector.SelectedIndex = 0;
            }
            finally
            {
                suppressStatusUpdate = false;
            }
        }

        /// <summary>
        /// Reentrancy guard: a refresh requested while one is running is dropped rather than
        /// queued, and the flag is always cleared in the finally so later refreshes are not blocked
        /// after a failure.
        /// </summary>
        private async Task RefreshStatusAsync()
        {
            if (pendingRefresh)
                return;

            pendingRefresh = true;

            try
            {
                try
                {
                    // When this flag is set, the cached status is discarded, the method waits five
                    // seconds and then fails, so the display is cleared and no status is read.
                    if (MainForm.IsLicenseChecked)
                    {
                        readinessData = null;
                        await Task.Delay(5000);
                        throw new Exception(reportTitleFormat);
                    }

                    // The read runs on a worker thread; only the loading of the result into the
                    // controls goes through TaskRunner.
                    readinessData = await Task.Run<ReadinessStatus>(dataProvider.GetReader().ReadReadiness);

                    await TaskRunner.RunOnUiThread(LoadStatusAsync);
                }
                catch
                {
                    await TaskRunner.RunOnUiThread(ClearDisplay);
                    throw;
                }
            }
            finally
            {
                pendingRefresh = false;
            }

        }

        private async Task UpdateConnectionAsync(IVehicleConnection connection)
        {
            ButtonStateUpdater updater = new ButtonStateUpdater();
            updater.owner = this;
            updater.connection = connection;

            try
            {
                await TaskRunner.RunOnUiThread(updater.UpdateButtons);

                // A status read follows only when the connection is up and the last availability
                // check succeeded.
                if (updater.connection.IsConnected() && lastAvailability)
                {
                    await ReadStatusAsync();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
    }
}
