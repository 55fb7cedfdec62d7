namespace DocumentViewer {
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WelmeBex.Controls;
    using WelmeBex.Core;
    using WelmeBex.Interfaces;
    using WelmeBex.OBD2;
    using Strings = WelmeBex.Resources.General.Strings;

    public partial class DiagnosticsView {
        /// <summary>
        /// Asks the user to confirm functions that affect vehicle operation; the note about the
        /// vehicle is shown only when the connection reports it is not verified.
        /// </summary>
        private async Task ConfirmVehicleWarningAsync() {
            Markers.ConfirmationDialog confirmation = new Markers.ConfirmationDialog();
            confirmation.SetMessage(Strings.FunctionsAffectingVehicleOperationWarning);
            confirmation.SetVehicleNoteVisible(!context.Controller.GetConnection().IsVerifiedVehicle());

            using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm(false)) {
                warningForm.SetUserControl(confirmation);
                // The choice is saved and the view reloaded only when the user answers Yes.
                if (warningForm.ShowDialog(this) == DialogResult.Yes) {
                    context.Settings.Vehicle.OperationWarning = confirmation.GetChoice();
                    await ReloadAsync();
                }
            }
        }

        /// <summary>
        /// Updates the buttons for the document, then saves it only when it has data and a refresh
        /// is pending.
        /// </summary>
        private async Task RunScanAsync(Changes.ScanDocument document) {
            ButtonUpdater updater = new ButtonUpdater();
            updater.viewer = this;
            updater.document = document;

            try {
                await Marshalling.TaskRunner.RunOnUiThread(new Action(updater.UpdateButtons));

                if (updater.document.HasData()) {
                    if (pendingRefresh) {
                        await SaveIfNeededAsync();
                    }
                }
                else {
                    isBusy = false;
                }
            }
            catch (Exception e) {
                ShowError(e);
            }
        }
    }
}
