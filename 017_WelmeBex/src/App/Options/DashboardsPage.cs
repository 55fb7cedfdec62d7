using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.OBD2.Applications;

namespace App.Options
{
	/// <summary>
	/// The Dashboards page: shows one dashboard layout from the dashboard folder, the one the
	/// Settings page chose, and steps through the others on ShowNextDashboard. It is the layout
	/// holder the dashboard editor changes, and its tool bar opens that editor. While active it
	/// asks the PID monitor for the readings its items show.
	/// </summary>
	public class DashboardsPage : UserControl, IPage, IImageReceiver, WelmeBex.Utilities.IReadPIDs
	{
		private readonly IHostContext host;
		private DashboardLayout dashboardLayout;
		private bool isPageActive;

		public DashboardsPage(IHostContext host)
		{
			this.host = host;
			Dock = DockStyle.Fill;
			host.PidMonitor.RegisterPIDReader(this);
			ToolStrip toolStrip = new ToolStrip();
			toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip.Items.Add(WelmeBex.OBD2.Applications.Properties.Resources.DashboardEditorCaption, WelmeBex.OBD2.Applications.Properties.Resources.DashboardEditor32x32, OnEditorClick);
			Controls.Add(toolStrip);
		}

		private void OnEditorClick(object sender, EventArgs e)
		{
			try
			{
				DashboardEditor.Show(host, this);
			}
			catch (Exception ex)
			{
				host.ErrorNotifier.DisplayError(ex);
			}
		}

		/// <summary>
		/// The PIDs the items of the shown dashboard read, while the page is active.
		/// </summary>
		public WelmeBex.OBD2.PID[] RequiredPIDs
		{
			get
			{
				if (!isPageActive || dashboardLayout == null)
					return null;
				return dashboardLayout.Items.Select(item => item.Value).Where(value => value != null)
					.SelectMany(value => value.GetRequiredPIDs()).Distinct().ToArray();
			}
		}

		public event EventHandler RequiredPIDsChanged;

		private void OnItemsChanged(object sender, EventArgs e)
		{
			OnRequiredPIDsChanged();
		}

		private void OnRequiredPIDsChanged()
		{
			EventHandler handler = RequiredPIDsChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// The host of the Dashboards page the control sits on; null off such a page.
		/// </summary>
		internal static IHostContext FindHost(Control control)
		{
			while (control != null && !(control is DashboardsPage))
				control = control.Parent;
			return control == null ? null : ((DashboardsPage)control).host;
		}

		public DashboardLayout DashboardLayout
		{
			get
			{
				return dashboardLayout;
			}
		}

		public bool IsPageActive
		{
			get
			{
				return isPageActive;
			}
		}

		/// <summary>
		/// Replaces the layout shown; the new one takes the page's whole area.
		/// </summary>
		public void SetDashboard(DashboardLayout layout)
		{
			if (dashboardLayout != null)
			{
				dashboardLayout.ItemsChanged -= OnItemsChanged;
				Controls.Remove(dashboardLayout);
			}
			dashboardLayout = layout;
			if (layout != null)
			{
				layout.ItemsChanged += OnItemsChanged;
				layout.Dock = DockStyle.Fill;
				layout.Initialize(host);
				Controls.Add(layout);
				// Below the tool bar, which keeps the top edge.
				layout.BringToFront();
				host.Preferences.General.DashboardSettings.CustomDashboardFilePath = layout.FileName;
			}
			OnRequiredPIDsChanged();
		}

		/// <summary>
		/// Shows the dashboard after (or before) the current one in the folder, going round at the
		/// ends.
		/// </summary>
		public void ShowNextDashboard(bool goForward)
		{
			try
			{
				DashFileInfo[] files = DashboardEditor.GetAllDashboardFiles();
				if (files.Length == 0)
					return;
				int current = Array.FindIndex(files, file => dashboardLayout != null && string.Equals(file.FullName, dashboardLayout.FileName, StringComparison.OrdinalIgnoreCase));
				int next = goForward ? current + 1 : current - 1;
				next = (next % files.Length + files.Length) % files.Length;
				Open(files[next].FullName);
			}
			catch (Exception ex)
			{
				host.ErrorNotifier.DisplayError(ex);
			}
		}

		/// <summary>
		/// An activation opens the dashboard the Settings page chose when it is not the one shown,
		/// if its file is there.
		/// </summary>
		public Task SetPageActiveAsync(bool isActive)
		{
			isPageActive = isActive;
			OnRequiredPIDsChanged();
			try
			{
				string fileName = host.Preferences.General.DashboardSettings.CustomDashboardFilePath;
				if (isActive && (dashboardLayout == null || !string.Equals(fileName, dashboardLayout.FileName, StringComparison.OrdinalIgnoreCase)) && File.Exists(fileName))
					Open(fileName);
			}
			catch (Exception ex)
			{
				host.ErrorNotifier.DisplayError(ex);
			}
			return Task.CompletedTask;
		}

		public Task SetPageReactivatedAsync()
		{
			return Task.CompletedTask;
		}

		public void Receive(ColorTheme image)
		{
			Themer.RecurseControlColorTheme(this, image);
		}

		private void Open(string fileName)
		{
			SetDashboard(DashboardLayout.Load(fileName));
		}
	}
}
