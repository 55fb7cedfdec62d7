using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Html;
using WelmeBex.Utilities.OBD2;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The diagnostic report: built from a scan as the report page builds it, saved and opened
    /// again, and rendered as HTML.
    /// </summary>
    public class DiagnosticReportTests
    {
        [Fact]
        public void ReportOfAScanIsSavedOpenedAndRendered()
        {
            DiagnosticReport report;
            using (var car = new CarStandIn())
            {
                car.Connect();
                ScanTool tool = car.ScanTool;
                PIDResultCollection pids = new PIDResultCollection();
                pids.Add(tool.ReadPID(PID.SAE.EngineCoolantTemperature));
                // This car has no oxygen sensor tests (CAN), so the report holds none.
                report = new DiagnosticReport(tool.GetFingerPrint().Value, tool.ReadMonitorStatus(), tool.ReadTroubleCodes(), tool.ReadFreezeFrame(),
                    null, tool.ReadService06Results(), tool.ReadService09Results(), pids);
            }

            XmlDocument document = new XmlDocument();
            using (XmlWriter writer = document.CreateNavigator().AppendChild())
            {
                writer.WriteStartElement("DiagnosticReportFile");
                report.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            DiagnosticReport opened = DiagnosticReport.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);

            Assert.Equal("JTDKB20U293123456", opened.VehicleFingerPrint);
            Assert.Equal(report.VehicleIdentifier.CalIds, opened.VehicleIdentifier.CalIds);
            Assert.Equal(report.TroubleCodes.Codes.Select(c => c.Code), opened.TroubleCodes.Codes.Select(c => c.Code));
            Assert.Equal(report.MonitorStatus.NumberOfTroubleCodes, opened.MonitorStatus.NumberOfTroubleCodes);
            Assert.Equal(report.FreezeFrame.Data.Count, opened.FreezeFrame.Data.Count);
            Assert.Equal(report.Service06Results.Count, opened.Service06Results.Count);
            Assert.Null(opened.Service05Results);
            Assert.All(opened.PIDResults, response => Assert.Equal(88, response.Value, 3));
            Assert.Equal(report.CreatedDate, opened.CreatedDate);

            string html = HTMLGenerator.Generate(opened, "WelmeBex", "Company", null).ToHTML();
            Assert.Contains("JTDKB20U293123456", html);
            Assert.Contains("P0420", html);
            Assert.EndsWith("</body></html>", html);
        }

        [Fact]
        public void PageEncodesItsTextAndGathersEachStyleOnce()
        {
            HTMLPage page = new HTMLPage("A & B");
            HTMLTable first = new HTMLTable(new[] { "Code" });
            first.AddRow(new[] { "<P0420>" });
            page.Add(first);
            page.Add(new HTMLTable(new[] { "Other" }));
            page.NewLine();

            string html = page.ToHTML();

            Assert.Contains("<title>A &amp; B</title>", html);
            Assert.Contains("<td>&lt;P0420&gt;</td>", html);
            Assert.Contains("<br/>", html);
            Assert.Single(html.Split(new[] { "border-collapse" }, System.StringSplitOptions.None).Skip(1));
        }
    }
}
