using System.Linq;
using System.Windows.Forms;
using App.Options;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// Tools > PID inspector (App.Options.PidView): the PIDs the vehicle supports beside the PIDs
    /// the monitor polls.
    /// </summary>
    public class PidInspectorTests : HostedScreensTestBase
    {
        [Fact]
        public void TheInspectorListsTheSupportedAndTheMonitoredPids()
        {
            IHostContext host = NewHost(true);
            using (PidView inspector = new PidView())
            using (Show(inspector))
            using (DashboardsPage dashboards = new DashboardsPage(host))
            {
                Call(inspector, "AttachHost", host);
                BindingSource supported = Field<BindingSource>(inspector, "SupportedStatusStripItem");
                BindingSource monitored = Field<BindingSource>(inspector, "MonitoringStatusStripItem");

                // The example car supports vehicle speed (01 0D) but no fuel pressure (01 0A).
                Assert.Contains(supported.Cast<PidRow>(), row => row.PID == PID.SAE.VehicleSpeed.IdName);
                Assert.DoesNotContain(supported.Cast<PidRow>(), row => row.PID == PID.SAE.FuelPressure.IdName);
                Assert.Empty(monitored);

                // A reading the program starts polling shows in the monitored list.
                DashboardLayout layout = new DashboardLayout();
                IDashboardItem gauge = (IDashboardItem)System.Activator.CreateInstance(typeof(DashboardLayout).Assembly.GetType("App.Options.GaugePanel", true));
                gauge.Value = new PIDLoggableItem(PID.SAE.VehicleSpeed);
                layout.Add(gauge);
                dashboards.SetDashboard(layout);
                layout.Initialize(host);
                Run(dashboards.SetPageActiveAsync(true));
                WaitFor(() => monitored.Count > 0);
                Assert.Equal(PID.SAE.VehicleSpeed.IdName, Assert.Single(monitored.Cast<PidRow>()).PID);
                Assert.Empty(errors);
            }
        }
    }
}
