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

    public partial class DiagnosticsView {
        private async Task OpenFileAsync() {
            try {
                context.ErrorDisplay.ClearError();

                using (OpenFileDialog dialog = new OpenFileDialog()) {
                    // An empty remembered directory falls back to the default one.
                    if (string.IsNullOrEmpty(lastDirectory)) {
                        lastDirectory = DefaultDirectory;
                    }

                    dialog.InitialDirectory = lastDirectory;
                    dialog.FileName = (string)App.Text.StringDecoder.DefaultFileName();
                    dialog.DefaultExt = DefaultExtension;
                    dialog.Filter = FileFilter;

                    if (dialog.ShowDialog(this) == DialogResult.OK) {
                        // The document is loaded and shown before the directory is remembered, so
                        // a failed load keeps the previous directory.
                        var document = await ReadDocumentAsync(dialog.FileName);
                        await SetDocumentAsync(document, false);
                        lastDirectory = Path.GetDirectoryName(dialog.FileName);
                    }
                }
            }
            catch (Exception e) {
                ShowError(e);
            }
        }
    }
}
