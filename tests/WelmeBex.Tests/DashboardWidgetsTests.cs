using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Options;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The dashboard widgets of App.Options on a dashboard layout (WelmeBex.OBD2.Applications.
    /// DashboardLayout), as the Dashboards page shows them and the dashboard editor adds them.
    /// </summary>
    public class DashboardWidgetsTests : HostedScreensTestBase
    {
        private static IDashboardItem NewItem(string typeName)
        {
            return (IDashboardItem)Activator.CreateInstance(typeof(DashboardLayout).Assembly.GetType(typeName, true));
        }

        private static T Get<T>(object item, string property)
        {
            return (T)item.GetType().GetProperty(property, Members).GetValue(item);
        }

        private static void Set(object item, string property, object value)
        {
            item.GetType().GetProperty(property, Members).SetValue(item, value);
        }

        private static PID ReadingOf(IDashboardItem item)
        {
            return ((PIDLoggableItem)item.Value).PID;
        }

        [Fact]
        public void TheWidgetsKeepTheirReadingsAndSettingsInTheDashboardFile()
        {
            DashboardLayout layout = new DashboardLayout();
            layout.Size = new Size(800, 600);
            layout.AutoScale = false;
            IDashboardItem gauge = NewItem("App.Options.GaugePanel");
            gauge.Value = new PIDLoggableItem(PID.SAE.VehicleSpeed);
            Set(gauge, "MaxValue", 180);
            Set(gauge, "MinValue", 20);
            IDashboardItem bar = NewItem("App.Options.PowerBarControl");
            bar.Value = new PIDLoggableItem(PID.SAE.EngineCoolantTemperature);
            Set(bar, "LabelText", "Coolant");
            IDashboardItem editor = NewItem("App.Options.NumericValueEditor");
            editor.Value = new PIDLoggableItem(PID.SAE.IntakeManifoldPressure);
            Set(editor, "TypeName", 3);
            IDashboardItem linear = NewItem("App.Options.LinearGaugeControl");
            linear.Value = new PIDLoggableItem(PID.SAE.ThrottlePosition);
            IDashboardItem readout = NewItem("App.Options.ReadoutPanel");
            readout.Value = new PIDLoggableItem(PID.SAE.EngineRPM);
            foreach (IDashboardItem item in new[] { gauge, bar, editor, linear, readout })
            {
                layout.Add(item);
            }
            string file = Path.Combine(folder, "widgets.dash");
            layout.Save(file);

            IDashboardItem[] loaded = DashboardLayout.Load(file).Items;

            Assert.Equal(new[] { PID.SAE.VehicleSpeed, PID.SAE.EngineCoolantTemperature, PID.SAE.IntakeManifoldPressure, PID.SAE.ThrottlePosition, PID.SAE.EngineRPM },
                loaded.Select(ReadingOf));
            Assert.Equal(20, Get<int>(loaded[0], "MinValue"));
            Assert.Equal(180, Get<int>(loaded[0], "MaxValue"));
            Assert.Equal("Coolant", Get<string>(loaded[1], "LabelText"));
            Assert.Equal(3, Get<int>(loaded[2], "TypeName"));
        }

        [Fact]
        public void TheLinearGaugesMajorTicksStayOnItsScale()
        {
            IDashboardItem linear = NewItem("App.Options.LinearGaugeControl");
            Set(linear, "MinValue", 0.0);
            Set(linear, "DistanceBetweenMajorTicks", 7.0);

            // Two whole steps of 7 fit in 0..15, centred with half a unit spare at each end.
            Assert.Equal(new[] { 0.5, 7.5, 14.5 }, (double[])typeof(WelmeBex.Controls.LinearGauge).GetField("_MajorTicks", Members).GetValue(linear));
        }

        [Fact]
        public void TheDashboardsPageHasTheMonitorPollItsWidgetsReadingsWhileItIsShown()
        {
            IHostContext host = NewHost(false);
            DashboardLayout layout = new DashboardLayout();
            IDashboardItem bar = NewItem("App.Options.PowerBarControl");
            bar.Value = new PIDLoggableItem(PID.SAE.EngineCoolantTemperature);
            layout.Add(bar);
            using (DashboardsPage page = new DashboardsPage(host))
            using (Show(page))
            {
                page.SetDashboard(layout);
                Assert.DoesNotContain(PID.SAE.EngineCoolantTemperature, host.PidMonitor.MonitoredPIDs);

                Run(page.SetPageActiveAsync(true));
                Assert.Contains(PID.SAE.EngineCoolantTemperature, host.PidMonitor.MonitoredPIDs);

                // A widget added in the editor is polled too.
                IDashboardItem gauge = NewItem("App.Options.GaugePanel");
                gauge.Value = new PIDLoggableItem(PID.SAE.VehicleSpeed);
                layout.Add(gauge);
                Assert.Contains(PID.SAE.VehicleSpeed, host.PidMonitor.MonitoredPIDs);

                // The value the monitor reads shows on the widget of that reading only.
                host.PidMonitor.DispatchPIDResponse(new GenericPIDResponse(PID.SAE.EngineCoolantTemperature, 72.5, DateTime.Now));
                Assert.Equal(72.5, Get<double>(bar, "CurrentValue"), 3);

                Run(page.SetPageActiveAsync(false));
                Assert.DoesNotContain(PID.SAE.VehicleSpeed, host.PidMonitor.MonitoredPIDs);
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void AReadoutDisposedWithItsParentTakesNoMoreValues()
        {
            IHostContext host = NewHost(false);
            IDashboardItem readout = NewItem("App.Options.ReadoutPanel");
            readout.Value = new PIDLoggableItem(PID.SAE.EngineRPM);
            readout.Consume(host);
            Panel parent = new Panel();
            parent.Controls.Add(readout.OwnerControl);
            FieldInfo value = typeof(MetricLabel).GetField("numericValue", Members);
            host.PidMonitor.DispatchPIDResponse(new GenericPIDResponse(PID.SAE.EngineRPM, 800, DateTime.Now));
            Assert.Equal(800, (double)value.GetValue(readout), 3);

            // The parent disposes its controls through Control.Dispose.
            parent.Dispose();
            host.PidMonitor.DispatchPIDResponse(new GenericPIDResponse(PID.SAE.EngineRPM, 3000, DateTime.Now));
            Assert.Equal(800, (double)value.GetValue(readout), 3);
            Assert.Empty(errors);
        }
    }
}
