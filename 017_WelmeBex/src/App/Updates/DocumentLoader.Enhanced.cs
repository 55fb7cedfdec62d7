using App.Options;
using App.Text;
using Changes;
using Channels;
using Client;
using ConfigurationStore;
using Controls;
using DiagnosticsResult;
using Licensing;
using Marshalling;
using WelmeBex.Controls;
using WelmeBex.OBD2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.OBD2.Definitions;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.WebServices;
using Vehicles;

namespace App.Updates
{
    /// <summary>
    /// The connection to an add-on profile's enhanced networks: the profile workflow pages, the
    /// rescan prompt, the network picker and the enhanced-session warnings. Its profile model
    /// (VehicleProfile, VehicleNetwork, channels, the adapter store) stands nowhere in this
    /// program, so this part stays out of the build.
    /// </summary>
    internal partial class DocumentLoader
    {
        private void ProcessSelectedDevice(Control owner, VehicleProfile profile, UploadBatch currentAdapter, bool includeHidden)
        {
            // Only the first network of the profile is confirmed; a user refusal throws
            // OperationCanceledException before any dialog opens.
            this.ConfirmEnhancedConnection(owner, profile.GetNetworks().First<VehicleNetwork>());
            ScanProgressForm progressForm = null;
            // progressForm is assigned from the call that also receives this callback, so the
            // callback uses a null-conditional in case it runs before the assignment is visible.
            progressForm = this.ShowProgressForm(owner, false, true, delegate ()
            {
                if (this.services.Vehicle.GetConnection().GetState() == ConnectionState.Connected)
                {
                    progressForm?.SetMessage((string)StringDecoder.ScanInProgress());
                    Task.Run(async delegate ()
                    {
                        try
                        {
                            ProfileScanResult result = null;
                            try
                            {
                                // The finally runs even when Scan throws, so the scan is stopped,
                                // the progress form closed and the failure message shown; the
                                // exception then reaches the outer catch and is displayed as well.
                                result = profile.Scan(this.services.Vehicle, includeHidden);
                            }
                            finally
                            {
                                await this.BeginScan();
                                // Results are applied only when the scan succeeded and returned at
                                // least one item; an empty successful result skips ApplyAsync but
                                // still reports completion.
                                if (result != null && result.Succeeded() && result.GetItems().Count > 0)
                                {
                                    await this.services.Adapter.ApplyAsync(owner, result.GetItems(), false);
                                }
                                this.CloseProgressForm(progressForm);
                                // Message boxes must be shown on the UI thread, and the progress
                                // form is closed first so the message is not hidden behind it.
                                await TaskRunner.RunOnUiThread(delegate ()
                                {
                                    if (result == null || !result.Succeeded())
                                    {
                                        DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanFailedCaption, (string)StringDecoder.ScanFailedMessage(), null);
                                        return;
                                    }
                                    if (result.GetChangeCount() > 0)
                                    {
                                        DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanCompleteCaption, (string)StringDecoder.ScanChangesMessage(), delegate ()
                                        {
                                            // When the scan produced changes, closing the message
                                            // starts a new progress dialog without network
                                            // selection being skipped.
                                            this.ShowProgressForm(owner, false, false, null);
                                        });
                                        return;
                                    }
                                    DialogHelper.ShowMessage(owner, WelmeBex.Resources.General.Strings.ScanCompleteCaption, (string)StringDecoder.ScanNoChangesMessage(), null);
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            this.services.ErrorNotifier.DisplayError(ex);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Returns true only when the user agreed and the rescan was started; callers treat true as
        /// having taken over the scan.
        /// </summary>
        private bool ConfirmRescan(Control owner, VehicleProfile profile, UploadBatch currentAdapter, bool includeHidden)
        {
            if (MessageBox.Show(owner, string.Concat(new string[]
            {
                (string)StringDecoder.RescanPromptStart(),
                currentAdapter.GetName(),
                (string)StringDecoder.RescanPromptEnd()
            }), Strings.ScanRequiredCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }
            this.ProcessSelectedDevice(owner, profile, currentAdapter, includeHidden);
            return true;
        }

        private VehicleNetwork SelectScanTarget(Control owner)
        {
            VehicleProfile profile = this.services.Profiles.GetSelected();
            // Target selection is offered only for a selected profile with channels and a data
            // source mode that supports scanning; otherwise null means a plain scan.
            if (profile != null && profile.GetChannels().Count > 0 && ConnectionModes.SupportsScan(this.services.DataSource.Current.Mode))
            {
                Workflow workflow = profile.GetWorkflow();
                if (workflow.HasChoices())
                {
                    if (PagedSelectionDialog.ShowPaged(owner, workflow) == DialogResult.OK)
                    {
                        profile.ApplyWorkflow(workflow);
                    }
                    else
                    {
                        // Cancelling the workflow pages aborts the whole scan.
                        throw new OperationCanceledException();
                    }
                }
                UploadBatch currentAdapter = this.services.Adapter.GetCurrent();
                // When a rescan is accepted the picker is not shown, and cancelling here stops the
                // caller from starting a second scan.
                if (currentAdapter != null && profile.HasPendingScan() && this.ConfirmRescan(owner, profile, currentAdapter, false))
                {
                    throw new OperationCanceledException();
                }
                using (WelmeBex.PopupDialogForm dialog = new WelmeBex.PopupDialogForm(true))
                {
                    NetworkPicker picker = new NetworkPicker();
                    picker.Initialize(this.services.Adapter.GetCurrent(), profile, DialogResult.Abort, () => this.ConfirmRescan(owner, profile, currentAdapter, true));
                    dialog.SetUserControl(picker);
                    DialogResult dialogResult = dialog.ShowDialog(owner);
                    if (DialogResult.OK == dialogResult)
                    {
                        VehicleNetwork selectedNetwork = picker.GetSelectedNetwork();
                        return (selectedNetwork == null) ? null : this.ConfirmEnhancedConnection(owner, selectedNetwork);
                    }
                    // Abort also disconnects the adapter before cancelling; any other result just
                    // cancels.
                    if (DialogResult.Abort == dialogResult)
                    {
                        this.services.Adapter.Disconnect();
                        throw new OperationCanceledException();
                    }
                    throw new OperationCanceledException();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the network only after every required confirmation; the second warning is asked
        /// only for networks needing an elevated session, and any refusal throws
        /// OperationCanceledException.
        /// </summary>
        private VehicleNetwork ConfirmEnhancedConnection(Control owner, VehicleNetwork network)
        {
            if (MessageBox.Show(owner, Strings.ConnectingToEnhancedNetworkWarning, Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                if (network.RequiresElevatedSession())
                {
                    if (MessageBox.Show(owner, Strings.ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning, Strings.WarningText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        return network;
                    }
                }
                else
                {
                    return network;
                }
            }
            throw new OperationCanceledException();
        }

        /// <summary>
        /// Returns null, not an empty list, when there is no profile store or no networks;
        /// hasEnhanced is true if any network is enhanced.
        /// </summary>
        internal List<IChannel> GetDiscoveredDevices(out bool hasEnhanced)
        {
            hasEnhanced = false;
            VehicleNetwork[] networks = this.services.Vehicle.GetSession().GetProfile()?.GetDefinition().GetNetworks();
            if (this.services.Profiles != null && networks != null && networks.Length != 0)
            {
                hasEnhanced = Enumerable.Any<VehicleNetwork>(networks, (VehicleNetwork x) => x.IsEnhanced());
                // Channels of all networks are flattened into one list in network order;
                // duplicates across networks are kept.
                return Enumerable.ToList<IChannel>(Enumerable.SelectMany<VehicleNetwork, NetworkChannel>(networks, (VehicleNetwork x) => x.GetChannels()));
            }
            return null;
        }
    }
}
