using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.OBD2.Applications.Properties;
using WelmeBex.Utilities;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications {
	public class AboutPage : UserControl, ISupportColorThemes {
		private IContext context;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private WelmeBex.Controls.Gauge versionGauge;
		private System.Windows.Forms.Label lProductName;
		private System.Windows.Forms.Label lCopyright;
		private System.Windows.Forms.Label lCompany;
		private System.Windows.Forms.LinkLabel lWebsite;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRight;
		private System.Windows.Forms.Button btnLicense;
		private System.Windows.Forms.Label lVersion;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnCheckForUpdates;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCredits;
		private System.Windows.Forms.Label lCredits;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private static Assembly assembly = Assembly.GetExecutingAssembly();

		public AboutPage() {
			InitializeComponent();

			Version version = Version;
			versionGauge.FormatString = Properties.Resources.VersionFormatString;

			// The major and minor parts are formatted into a string and parsed back with a culture
			// named in resources, with user overrides off, so the decimal separator does not
			// depend on the user's settings. The gauge range set in InitializeComponent is 0 to
			// 10, so a result such as 2.1 puts the needle just past the 2 tick.
			versionGauge.CurrentValue = double.Parse(String.Format(Properties.Resources.VersionSliderFormatString, version.Major, 
                version.Minor), new CultureInfo(Properties.Resources.CultureFieldConvert, false));

			lVersion.Text = String.Format(Properties.Resources.VersionLabelFormatString, version.ToString());

			// Disables animations after startup
			versionGauge.RefreshInterval = Int32.MaxValue;

			// Loads preset from memory
			try {
				// The preset is held as text, so it is written into a memory stream first. Flush
				// pushes the buffered characters into the stream, and Seek rewinds it so
				// LoadPreset reads from the start. If anything here throws, the empty catch leaves
				// the designer's gauge settings in place.
				using (MemoryStream ms = new MemoryStream()) 
                using (StreamWriter sw = new StreamWriter(ms)) {
					sw.Write(WelmeBex.Utilities.Properties.Files.DefaultRadialGauge);
					sw.Flush();
					ms.Seek(0, SeekOrigin.Begin);
					versionGauge.LoadPreset(ms);
					versionGauge.ShowValue = false;
				}
			} catch { }

			lProductName.Text = App.Options.MainForm.AppTitle;
			lCopyright.Text = Copyright;
			lCompany.Text = Company;
			lWebsite.Text = WelmeBex.Utilities.Html.HTMLGenerator.WebsiteUrl;

			// If it is a demo version, disables the check for updates button.
			if (Client.SyncClient.IsValid.Current?.IsValid != true) {
				btnCheckForUpdates.Enabled = false;
				// This handler is attached only when the program starts as a demo. It re-checks
				// the license on every key update, so entering a valid key enables the button
				// without reopening the page.
				Client.SyncClient.IsValid.Changed += new EventHandler(delegate(object sender, EventArgs e) { btnCheckForUpdates.Enabled = Client.SyncClient.IsValid.Current?.IsValid == true; });
			}
		}

		/// <summary>
		/// Stores the context used later by the error display and the update check. It then fills
		/// the credits for the preferred culture.
		/// </summary>
		public void Initialize(IContext context) {
			this.context = context;
			lCredits.Text = WelmeBex.Common.Localization.GetAboutPageCredits(context.Preferences.General.Culture);

			string url = WelmeBex.Common.Localization.GetAboutPageCreditsLink(context.Preferences.General.Culture);
			// If there is no link for the text, then don't make it a link.
			if (String.IsNullOrEmpty(url)) {
				linkLabel1.Visible = false;
				// Clearing the text also makes the click handler skip opening anything.
				linkLabel1.Text = String.Empty;
			} else {
				linkLabel1.Visible = true;
				linkLabel1.Text = url;
			}
		}

		private String Copyright {
			get { return Infrastructure.AssemblyInfo.GetCopyright(assembly); }
		}

		private String Company {
			get { return Infrastructure.AssemblyInfo.GetCompany(assembly); }
		}

		private Version Version {
			get { return assembly.GetName().Version; }
		}

		private void DisplayError(Exception e) {
			context.StatusDisplay.DisplayError(e);
		}

		private void btnLink_Click(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				// Starting a process on a URL opens it through the shell. Failures are shown in a
				// message box rather than the context's status display, so this works even before
				// Initialize.
				Process.Start(new ProcessStartInfo(lWebsite.Text));
			} catch (Exception ex) {
				MessageBox.Show(String.Format(Properties.Resources.WebBrowserError, ex.Message), Properties.Resources.ErrorCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				if (!String.IsNullOrEmpty(linkLabel1.Text)) {
					Process.Start(new ProcessStartInfo(linkLabel1.Text));
				}
			} catch (Exception ex) {
				MessageBox.Show(String.Format(Properties.Resources.WebBrowserError, ex.Message), Properties.Resources.ErrorCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs the program named in resources, passing the help file's path under the startup
		/// folder formatted into the resource argument template. It does not wait for that program,
		/// and start failures propagate to the caller.
		/// </summary>
		public static void ShowHelpFile() {
			Process process = new Process();
			process.StartInfo.CreateNoWindow = false;
			process.StartInfo.FileName = WelmeBex.OBD2.Applications.Properties.Resources.HelpProcessStartInfoFileName;
			string baseDirectory = Application.StartupPath;
			string helpFileLocation = Path.Combine(baseDirectory, App.Options.MainForm.HelpFileName);
			string argument = string.Format(WelmeBex.OBD2.Applications.Properties.Resources.HelpProcessStartInfoArgument, helpFileLocation);
			process.StartInfo.Arguments = argument;
			process.Start();
		}

		// This method checks for updates if open the website for updates. This is called when the check for updates button is clicked or under tools.
		public static void CheckForUpdates(IWin32Window owner, IContext context) {
			string UpdateURL = WelmeBex.Common.Localization.GetUpdateLink(context.Preferences.General.Culture);

			// If the updateURL is not populated then run the embedded update checker.
			if (!String.IsNullOrEmpty(UpdateURL)) {
				Process.Start(new ProcessStartInfo(UpdateURL));
			} else {				
				// The finally block disposes the dialog even if creating the checker or showing
				// the dialog throws. Its one button (OK) closes it.
				PopupDialogForm dialog = new PopupDialogForm(DialogButtons.OK);
				try {
					UpdateChecker checker = new UpdateChecker();
					dialog.SetUserControl(checker);
					dialog.ShowDialog(owner);
				} finally {
					if (dialog != null) {
						dialog.Dispose();
						dialog = null;
					}
				}
			}
		}

		// Shows the license manager/validation popup
		public static void ShowLicenseManager(System.Windows.Forms.IWin32Window owner) {
			PopupDialogForm dialog = new PopupDialogForm(false);
			try {
				LicenseKeyValidation validation = new LicenseKeyValidation(true);
				dialog.SetUserControl(validation);
				dialog.ShowDialog(owner);
			} finally {
				if (dialog != null) {
					dialog.Dispose();
					dialog = null;
				}
			}
		}

		private void btnLicense_Click(Object sender, EventArgs e) {
			try {
				ShowLicenseManager(this);
			} catch (Exception ex) {
				DisplayError(ex);
			}
		}

		private void HelpButton_Click(object sender, System.EventArgs e) {
			try {
				AboutPage.ShowHelpFile();
			} catch (Exception ex) {
				DisplayError(ex);
			}
		}

		private void btnCheckForUpdates_Click(object sender, System.EventArgs e) {
			try {
				CheckForUpdates(this, this.context);
			} catch (Exception ex) {
				DisplayError(ex);
			}
		}

		/// <summary>
		/// Disposes the designer's component container before the base control cleans up.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout, in which each control takes its localized text and sizes from the
		/// resource manager. Layout is suspended while controls are added. The gauge's CurrentValue
		/// of 1 is overwritten by the constructor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutPage));
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.lCopyright = new System.Windows.Forms.Label();
			this.versionGauge = new WelmeBex.Controls.Gauge();
			this.tableLayoutPanelCredits = new System.Windows.Forms.TableLayoutPanel();
			this.lCompany = new System.Windows.Forms.Label();
			this.lCredits = new System.Windows.Forms.Label();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.lProductName = new System.Windows.Forms.Label();
			this.lWebsite = new System.Windows.Forms.LinkLabel();
			this.tableLayoutPanelRight = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnLicense = new System.Windows.Forms.Button();
			this.btnCheckForUpdates = new System.Windows.Forms.Button();
			this.lVersion = new System.Windows.Forms.Label();
			this.tableLayoutPanelMain.SuspendLayout();
			this.tableLayoutPanelCredits.SuspendLayout();
			this.tableLayoutPanelRight.SuspendLayout();
			this.tableLayoutPanelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
			this.tableLayoutPanelMain.Controls.Add(this.lCopyright, 2, 2);
			this.tableLayoutPanelMain.Controls.Add(this.versionGauge, 1, 1);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCredits, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.lProductName, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.lWebsite, 0, 2);
			this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelRight, 2, 1);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			// 
			// lCopyright
			// 
			resources.ApplyResources(this.lCopyright, "lCopyright");
			this.lCopyright.Name = "lCopyright";
			// 
			// versionGauge
			// 
			this.versionGauge.AllowDesignTime = true;
			resources.ApplyResources(this.versionGauge, "versionGauge");
			this.versionGauge.BackColor = System.Drawing.Color.Transparent;
			this.versionGauge.BackColor1 = System.Drawing.Color.Transparent;
			this.versionGauge.BackColor2 = System.Drawing.Color.Transparent;
			this.versionGauge.BorderColor1 = System.Drawing.Color.Gray;
			this.versionGauge.BorderColor2 = System.Drawing.Color.Gray;
			this.versionGauge.BorderWidth = 8;
			this.versionGauge.BottomLabel = null;
			this.versionGauge.CurrentValue = 1D;
			this.versionGauge.DigitalDisplayMultiplier = 1D;
			this.versionGauge.DisplayName = "Version";
			this.versionGauge.MaintainAspectRatio = true;
			this.versionGauge.MaxValue = 10;
			this.versionGauge.MinValue = 0;
			this.versionGauge.Name = "versionGauge";
			this.versionGauge.NeedleColor1 = System.Drawing.Color.Red;
			this.versionGauge.NeedleColor2 = System.Drawing.Color.Pink;
			this.versionGauge.NumberFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.versionGauge.NumberOfDecimalsDisplay = 2;
			this.versionGauge.NumberOfMinorTicks = 4;
			this.versionGauge.NumberOfTicks = 10;
			this.versionGauge.RedLineColor = System.Drawing.Color.Red;
			this.versionGauge.RedLineColorLow = System.Drawing.Color.Yellow;
			this.versionGauge.RedLineStartValue = 0F;
			this.versionGauge.ShowName = true;
			this.versionGauge.ShowTicks = true;
			this.versionGauge.ShowValue = true;
			this.versionGauge.StartAngle = 120F;
			this.versionGauge.SweepAngle = 300F;
			this.versionGauge.TextColor = System.Drawing.Color.Black;
			this.versionGauge.TickLength = 10;
			// 
			// tableLayoutPanelCredits
			// 
			resources.ApplyResources(this.tableLayoutPanelCredits, "tableLayoutPanelCredits");
			this.tableLayoutPanelCredits.Controls.Add(this.lCompany, 0, 2);
			this.tableLayoutPanelCredits.Controls.Add(this.lCredits, 0, 0);
			this.tableLayoutPanelCredits.Controls.Add(this.linkLabel1, 0, 1);
			this.tableLayoutPanelCredits.Name = "tableLayoutPanelCredits";
			// 
			// lCompany
			// 
			resources.ApplyResources(this.lCompany, "lCompany");
			this.lCompany.Name = "lCompany";
			// 
			// lCredits
			// 
			resources.ApplyResources(this.lCredits, "lCredits");
			this.lCredits.Name = "lCredits";
			// 
			// linkLabel1
			// 
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// lProductName
			// 
			resources.ApplyResources(this.lProductName, "lProductName");
			this.tableLayoutPanelMain.SetColumnSpan(this.lProductName, 3);
			this.lProductName.Name = "lProductName";
			// 
			// lWebsite
			// 
			resources.ApplyResources(this.lWebsite, "lWebsite");
			this.tableLayoutPanelMain.SetColumnSpan(this.lWebsite, 2);
			this.lWebsite.LinkColor = System.Drawing.Color.FromArgb(0, 0, 192);
			this.lWebsite.Name = "lWebsite";
			this.lWebsite.TabStop = true;
			this.lWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnLink_Click);
			// 
			// tableLayoutPanelRight
			// 
			resources.ApplyResources(this.tableLayoutPanelRight, "tableLayoutPanelRight");
			this.tableLayoutPanelRight.Controls.Add(this.tableLayoutPanelButtons, 0, 1);
			this.tableLayoutPanelRight.Controls.Add(this.lVersion, 0, 3);
			this.tableLayoutPanelRight.Name = "tableLayoutPanelRight";
			// 
			// tableLayoutPanelButtons
			// 
			resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
			this.tableLayoutPanelButtons.Controls.Add(this.btnHelp, 1, 0);
			this.tableLayoutPanelButtons.Controls.Add(this.btnLicense, 1, 1);
			this.tableLayoutPanelButtons.Controls.Add(this.btnCheckForUpdates, 1, 2);
			this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
			// 
			// btnHelp
			// 
			resources.ApplyResources(this.btnHelp, "btnHelp");
			this.btnHelp.Image = Properties.Resources.Help24x24;
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.HelpButton_Click);
			// 
			// btnLicense
			// 
			resources.ApplyResources(this.btnLicense, "btnLicense");
			this.btnLicense.Image = Properties.Resources.License24x24;
			this.btnLicense.Name = "btnLicense";
			this.btnLicense.UseVisualStyleBackColor = true;
			this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
			// 
			// btnCheckForUpdates
			// 
			resources.ApplyResources(this.btnCheckForUpdates, "btnCheckForUpdates");
			this.btnCheckForUpdates.Image = Properties.Resources.CheckForUpdates24x24;
			this.btnCheckForUpdates.Name = "btnCheckForUpdates";
			this.btnCheckForUpdates.UseVisualStyleBackColor = true;
			this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
			// 
			// lVersion
			// 
			resources.ApplyResources(this.lVersion, "lVersion");
			this.lVersion.Name = "lVersion";
			// 
			// AboutPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Name = "AboutPage";
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.tableLayoutPanelCredits.ResumeLayout(false);
			this.tableLayoutPanelCredits.PerformLayout();
			this.tableLayoutPanelRight.ResumeLayout(false);
			this.tableLayoutPanelRight.PerformLayout();
			this.tableLayoutPanelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region ISupportColorThemes Members

		/// <summary>
		/// Applies the theme to each direct child control, then applies the theme's gauge colors to
		/// the version gauge.
		/// </summary>
		public void SetColorMode(ColorTheme theme) {
			foreach (Control control in this.Controls)
				Themer.SetControlColorTheme(control, theme);
			Themer.SetGaugeTheme(this.versionGauge, theme.GaugeTheme);
		}

		#endregion

	}
}
