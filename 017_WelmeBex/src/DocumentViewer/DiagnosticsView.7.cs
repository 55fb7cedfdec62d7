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

    public partial class DiagnosticsView : System.Windows.Forms.UserControl, WelmeBex.Resources.IApplyResources {
        /// <summary>
        /// Builds the HTML report for the given document and shows it in the embedded browser by
        /// writing it to a temporary file and navigating there.
        /// </summary>
        private async Task ExportReportAsync(Changes.ScanDocument document) {
            var readiness = await Changes.ReadinessLoader.LoadAsync(context.Settings.Reports.ReadinessSource);
            var report = Reports.ReportBuilder.Build(document,
                (DiagnosticsResult.ResultSource)context.DataStore,
                App.Options.MainForm.AppTitle,
                CompanyName,
                readiness,
                context.Controller.GetProfile().GetDescription());

            string path = TempFilePath;
            // The writer is disposed before navigating so the file is complete and closed when the
            // browser opens it.
            using (StreamWriter writer = new StreamWriter(path)) {
                writer.Write(report.ToHtml(false));
            }

            // Script errors in the generated page are hidden instead of raising dialogs over the
            // view.
            browser.ScriptErrorsSuppressed = true;
            browser.Navigate(path);
        }

        private async Task<Changes.ScanDocument> ReadDocumentAsync(String path) {
            // The stream stays open until loading finishes, because the await runs inside the
            // using block.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
                return await Changes.ScanDocument.LoadAsync(stream, (Devices.ScanController)context.Controller);
            }
        }
    }
}
