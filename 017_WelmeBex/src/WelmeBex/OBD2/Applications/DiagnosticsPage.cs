/*
 * Hosts the diagnostic tool's tabbed views in one user control and keeps at most one monitored
 * view running at a time. The constructor passes the shared context to each child view, and it
 * drops the reports and on-board tests tabs outside the pro edition. Whenever this page's own
 * active flag or the selected tab changes, onTabChanged recomputes every child's PageActive from
 * both. Errors from switching tabs go to the context's status display, and log messages are
 * forwarded to the raw data view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;

using WelmeBex.Interfaces;
using WelmeBex.OBD2.Logging;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Page hosting the diagnostics tabs.</summary>
	public class DiagnosticsPage : UserControl, IPage, ISupportColorThemes
	{
		/// <summary>
		/// ScanTool object</summary>
		ScanTool m_tool;
		/// <summary>
		/// Preferences dialog object</summary>
		Preferences m_preferences;
		/// <summary>
		/// Status display for writing out critical error messages</summary>
		IErrorDisplay m_errorDisplay;
		/// <summary>
		/// Full path name of user's MyDocumentsPath folder</summary>
		string myDocumentsPath;
		/// <summary>
		/// Indicates if this page is active (currently selected) or not</summary>
		bool m_isActive;

		System.ComponentModel.IContainer components;		
        TabControl tabControl1;
		TabPage tabCodes;
		TroubleCodesPage m_troubleCodesPage;
		TabPage tabFreezeFrame;
		PIDMonitorData m_monitorDataPage;
		TabPage tabPIDs;
		FreezeFrameDisplay m_freezeFramePage;
        RawDataDisplay rawDataPage;
        ImageList monitorDataTabImages;
		TabPage tabConsole;
		Console m_console;
		TabPage tabRaw;
		WelmeBex.OBD2.Applications.Diagnostics.DiagnosticReportViewer report;
		TabPage tabReports;
		TabPage tabOnBoard;
		OnBoardMonitoring onBoardTests1;

		/// <summary>
		/// Constructor for the Diagnostics page.</summary>
		/// <param name="context">An instance of the Context class</param>
		public DiagnosticsPage(WelmeBex.Interfaces.IContext context)
		{
			// This must run first, because it creates the child controls that the Initialize calls
			// below rely on.
			InitializeComponent();
			
			// Initialize local class data 
			m_tool = context.ScanTool;
			m_errorDisplay = context.StatusDisplay;
			m_preferences = context.Preferences;
			this.myDocumentsPath = context.MyDocumentsPath;

			m_troubleCodesPage.Initialize(context);
			m_monitorDataPage.Initialize(context);
			m_freezeFramePage.Initialize(context);
			m_console.Initialize(context);
            rawDataPage.Initialize(context);
		
			// Only enable the Reports and On Board Tests pages if running the Pro version
			if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
			{
				report.Initialize(context);
				onBoardTests1.Initialize(context);
			}
			else
			{
				// Removing these tabs leaves report and onBoardTests1 uninitialized. onTabChanged
				// still sets their PageActive, but always to false, since a removed tab can never
				// be the selected one.
				this.tabControl1.TabPages.Remove(this.tabReports);
				this.tabControl1.TabPages.Remove(this.tabOnBoard);
			}
		}	

		/// <summary>
		/// Update the color theme for this page.</summary>
		public void SetColorMode(ColorTheme theme)
		{
			Themer.SetPageTheme( this, theme );
		}

		void DisplayException(Exception e)
		{
			m_errorDisplay.DisplayError(e);
		}

		/// <summary>
		/// Set the active tab page, which monitor is running</summary>
		void onTabChanged()
		{
			// Each flag is this page's own state ANDed with whether that view's tab is selected.
			// For example, if the page is active and tabCodes is selected, only the trouble codes
			// view gets true. Setting PageActive false on this page turns every view off. The
			// console has no flag here and is left unchanged.
			m_monitorDataPage.PageActive = m_isActive && 
				(this.tabControl1.SelectedTab == tabPIDs);
			m_troubleCodesPage.PageActive = m_isActive &&
				(this.tabControl1.SelectedTab == tabCodes);
			m_freezeFramePage.PageActive = m_isActive &&
				(this.tabControl1.SelectedTab == tabFreezeFrame);
            rawDataPage.PageActive = m_isActive &&
                (this.tabControl1.SelectedTab == tabRaw);
			this.report.PageActive = m_isActive &&
				(this.tabControl1.SelectedTab == tabReports);
			this.onBoardTests1.PageActive = m_isActive &&
				(this.tabControl1.SelectedTab == tabOnBoard);
		}

		/// <summary>
		/// Write a message to the communications log file.</summary>
		/// <param name="message">The message to write.</param>
		public void WriteToLog(string message)
		{
			rawDataPage.WriteToLog(message);
		}

		/// <summary>
		/// <see cref="IPage.PageActive"/>.</summary>
		public bool PageActive
		{
			get => m_isActive;
	        set
			{
				// Store the value before calling onTabChanged, because onTabChanged reads
				// m_isActive.
				m_isActive = value;
				onTabChanged();
			}
		}

		/// <summary>
		/// Called when the app returns from a hibernate, so we can start connecting again.</summary>
		public void PageReactivated() { }

		/// <summary>
		/// <see cref="IPage.IsPageActive"/>.</summary>
		public bool IsPageActive => PageActive;

		/// <summary>
		/// <see cref="IPage.SetPageActiveAsync"/>: the host awaits it when it shows or hides the page.</summary>
		public Task SetPageActiveAsync(bool isActive)
		{
			PageActive = isActive;
			return Task.CompletedTask;
		}

		/// <summary>
		/// <see cref="IPage.SetPageReactivatedAsync"/>.</summary>
		public Task SetPageReactivatedAsync()
		{
			PageReactivated();
			return Task.CompletedTask;
		}

		void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Clearing first drops an error left over from the previous tab. A new exception
				// is shown on the status display instead of escaping the event handler.
				m_errorDisplay.ClearError();
				onTabChanged();
			}
			catch (Exception ex)
			{
				DisplayException(ex);
			}
		}

		/// <summary>Release resources.</summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the ImageList. The child controls are disposed through the base
			// call, because they sit in the Controls collection.
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticsPage));
            tabControl1 = new System.Windows.Forms.TabControl();
            tabCodes = new System.Windows.Forms.TabPage();
            m_troubleCodesPage = new TroubleCodesPage();
            tabFreezeFrame = new System.Windows.Forms.TabPage();
            m_freezeFramePage = new FreezeFrameDisplay();
            tabPIDs = new System.Windows.Forms.TabPage();
            m_monitorDataPage = new PIDMonitorData();
            tabConsole = new System.Windows.Forms.TabPage();
            m_console = new Console();
            tabRaw = new System.Windows.Forms.TabPage();
            rawDataPage = new RawDataDisplay();
            tabReports = new System.Windows.Forms.TabPage();
            report = new WelmeBex.OBD2.Applications.Diagnostics.DiagnosticReportViewer();
            tabOnBoard = new System.Windows.Forms.TabPage();
            onBoardTests1 = new OnBoardMonitoring();
            monitorDataTabImages = new System.Windows.Forms.ImageList(components);
            tabControl1.SuspendLayout();
            tabCodes.SuspendLayout();
            tabFreezeFrame.SuspendLayout();
            tabPIDs.SuspendLayout();
            tabConsole.SuspendLayout();
            tabRaw.SuspendLayout();
            tabReports.SuspendLayout();
            tabOnBoard.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabCodes);
            tabControl1.Controls.Add(tabFreezeFrame);
            tabControl1.Controls.Add(tabPIDs);
            tabControl1.Controls.Add(tabReports);
            tabControl1.Controls.Add(tabOnBoard);
            tabControl1.Controls.Add(tabConsole);
            tabControl1.Controls.Add(tabRaw);
            tabControl1.ImageList = monitorDataTabImages;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.SelectedIndexChanged += new EventHandler(TabControl1_SelectedIndexChanged);
            // 
            // tabCodes
            // 
            tabCodes.BackColor = SystemColors.MenuBar;
            tabCodes.Controls.Add(m_troubleCodesPage);
            resources.ApplyResources(tabCodes, "tabCodes");
            tabCodes.Name = "tabCodes";
            tabCodes.UseVisualStyleBackColor = true;
            // 
            // m_troubleCodesPage
            // 
            resources.ApplyResources(m_troubleCodesPage, "m_troubleCodesPage");
            m_troubleCodesPage.Name = "m_troubleCodesPage";
            // 
            // tabFreezeFrame
            // 
            tabFreezeFrame.Controls.Add(m_freezeFramePage);
            resources.ApplyResources(tabFreezeFrame, "tabFreezeFrame");
            tabFreezeFrame.Name = "tabFreezeFrame";
            tabFreezeFrame.UseVisualStyleBackColor = true;
            // 
            // m_freezeFramePage
            // 
            resources.ApplyResources(m_freezeFramePage, "m_freezeFramePage");
            m_freezeFramePage.Name = "m_freezeFramePage";
            // 
            // tabPIDs
            // 
            tabPIDs.Controls.Add(m_monitorDataPage);
            resources.ApplyResources(tabPIDs, "tabPIDs");
            tabPIDs.Name = "tabPIDs";
            tabPIDs.UseVisualStyleBackColor = true;
            // 
            // m_monitorDataPage
            // 
            resources.ApplyResources(m_monitorDataPage, "m_monitorDataPage");
            m_monitorDataPage.Name = "m_monitorDataPage";
            m_monitorDataPage.PageActive = false;
            // 
            // tabConsole
            // 
            tabConsole.Controls.Add(m_console);
            resources.ApplyResources(tabConsole, "tabConsole");
            tabConsole.Name = "tabConsole";
            tabConsole.UseVisualStyleBackColor = true;
            // 
            // m_console
            // 
            resources.ApplyResources(m_console, "m_console");
            m_console.Name = "m_console";
            // 
            // tabRaw
            // 
            tabRaw.Controls.Add(rawDataPage);
            resources.ApplyResources(tabRaw, "tabRaw");
            tabRaw.Name = "tabRaw";
            tabRaw.UseVisualStyleBackColor = true;
            // 
            // rawDataPage
            // 
            resources.ApplyResources(rawDataPage, "rawDataPage");
            rawDataPage.Name = "rawDataPage";
            rawDataPage.PageActive = false;
            // 
            // tabReports
            // 
            tabReports.Controls.Add(report);
            resources.ApplyResources(tabReports, "tabReports");
            tabReports.Name = "tabReports";
            tabReports.UseVisualStyleBackColor = true;
            // 
            // report
            // 
            resources.ApplyResources(report, "report");
            report.Name = "report";
            // 
            // tabOnBoard
            // 
            tabOnBoard.Controls.Add(onBoardTests1);
            resources.ApplyResources(tabOnBoard, "tabOnBoard");
            tabOnBoard.Name = "tabOnBoard";
            tabOnBoard.UseVisualStyleBackColor = true;
            // 
            // onBoardTests1
            // 
            resources.ApplyResources(onBoardTests1, "onBoardTests1");
            onBoardTests1.Name = "onBoardTests1";
            // 
            // monitorDataTabImages
            // 
            monitorDataTabImages.ImageStream = (ImageListStreamer)resources.GetObject("monitorDataTabImages.ImageStream");
            monitorDataTabImages.TransparentColor = Color.Transparent;
            monitorDataTabImages.Images.SetKeyName(0, resources.GetString("monitorDataTabImages.Images"));
            monitorDataTabImages.Images.SetKeyName(1, resources.GetString("monitorDataTabImages.Images1"));
            monitorDataTabImages.Images.SetKeyName(2, resources.GetString("monitorDataTabImages.Images2"));
            monitorDataTabImages.Images.SetKeyName(3, resources.GetString("monitorDataTabImages.Images3"));
            monitorDataTabImages.Images.SetKeyName(4, resources.GetString("monitorDataTabImages.Images4"));
            monitorDataTabImages.Images.SetKeyName(5, resources.GetString("monitorDataTabImages.Images5"));
            monitorDataTabImages.Images.SetKeyName(6, resources.GetString("monitorDataTabImages.Images6"));
            // 
            // DiagnosticsPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Name = "DiagnosticsPage";
            tabControl1.ResumeLayout(false);
            tabCodes.ResumeLayout(false);
            tabFreezeFrame.ResumeLayout(false);
            tabPIDs.ResumeLayout(false);
            tabConsole.ResumeLayout(false);
            tabRaw.ResumeLayout(false);
            tabReports.ResumeLayout(false);
            tabOnBoard.ResumeLayout(false);
            ResumeLayout(false);

        }
		#endregion
	}
}
