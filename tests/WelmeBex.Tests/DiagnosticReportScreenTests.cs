using System.IO;
using System.Windows.Forms;
using App.Options;
using WelmeBex.OBD2.Applications.Diagnostics;
using Xunit;
using DiagnosticReport = WelmeBex.Utilities.OBD2.DiagnosticReport;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The diagnostic report (job 15) as the running program shows it: MainForm's Diagnostics
    /// page hosts WelmeBex.OBD2.Applications.Diagnostics.DiagnosticReportViewer (the DocumentViewer
    /// of another version stays unjoined), here in the program's host read from the adapter
    /// stand-in.
    /// </summary>
    public class DiagnosticReportScreenTests : HostedScreensTestBase
    {
        [Fact]
        public void TheReportIsReadFromTheCarSavedAndOpenedAgain()
        {
            string file = Path.Combine(folder, "scan.drt");
            using (DiagnosticReportViewer viewer = new DiagnosticReportViewer())
            using (Show(viewer))
            {
                viewer.Initialize(NewHost(true));
                Field<ToolStripButton>(viewer, "reReadToolStripButton").PerformClick();
                System.Reflection.PropertyInfo report = viewer.GetType().GetProperty("Report", Members);
                WaitFor(() => report.GetValue(viewer) != null);
                Assert.True(Field<ToolStripButton>(viewer, "saveToolStripButton").Enabled);
                Assert.Empty(errors);
                viewer.GetType().GetMethod("SaveReport", Members, null, new[] { typeof(string) }, null).Invoke(viewer, new object[] { file });
            }

            using (DiagnosticReportViewer viewer = new DiagnosticReportViewer())
            using (Show(viewer))
            {
                viewer.Initialize(NewHost(false));
                DiagnosticReport opened = (DiagnosticReport)viewer.GetType().GetMethod("LoadReport", Members, null, new[] { typeof(string) }, null).Invoke(viewer, new object[] { file });

                Assert.Equal("JTDKB20U293123456", opened.VehicleFingerPrint);
                Assert.Contains(opened.TroubleCodes.Codes, code => code.Code == "P0420");
                Assert.Equal(2, opened.MonitorStatus.NumberOfTroubleCodes);
                Assert.NotEmpty(opened.Service06Results);
                Assert.NotEmpty(opened.PIDResults);
            }
        }
    }
}
