namespace DocumentViewer {
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WelmeBex.Controls;
    using WelmeBex.Core;
    using WelmeBex.Interfaces;
    using WelmeBex.OBD2;
    using WelmeBex.OBD2.Definitions;
    using WelmeBex.Resources;
    using WelmeBex.Utilities;
    using Strings = WelmeBex.Resources.General.Strings;

    public partial class DiagnosticsView {
        /// <summary>
        /// Lets the user pick a stored diagnostics record for the current vehicle and loads it;
        /// nothing happens when no vehicle is selected.
        /// </summary>
        private async Task LoadDataReportAsync() {
            try {
                context.ErrorDisplay.ClearError();

                var vehicle = context.DataStore.GetCurrentVehicle();
                if (vehicle != null) {
                    var records = await context.DataStore.GetClient().ListRecordsAsync(vehicle, Markers.BatchMarkers.Diagnostics);

                    // The picker is shown inside a warning form, and the record is opened only
                    // when the dialog returns OK.
                    using (WelmeBex.PopupDialogForm warningForm = new WelmeBex.PopupDialogForm()) {
                        Pickers.RecordPicker picker = new Pickers.RecordPicker();
                        picker.Initialize((IErrorDisplay)context.ErrorDisplay, vehicle, records, DeviceListResources.ImageResources.Bitmap050);
                        warningForm.SetUserControl(picker);

                        if (warningForm.ShowDialog(this) == DialogResult.OK) {
                            using (Stream stream = await context.DataStore.GetClient().OpenRecordAsync(picker.GetSelectedRecord())) {
                                // A stream that cannot be read is skipped silently, leaving the
                                // current document unchanged.
                                if (stream.CanRead) {
                                    var document = await Changes.ScanDocument.LoadAsync(stream, (Devices.ScanController)context.Controller);
                                    await SetDocumentAsync(document, false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e) {
                ShowError(e);
            }
        }
    }
}
