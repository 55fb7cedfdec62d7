/*
 * Hosts four tabbed diagnostic displays and keeps vehicle communication enabled on at most one of
 * them: the display on the selected tab, and only while the page itself is active. The constructor
 * builds the controls, then hands the shared context to each child display. Setting PageActive and
 * changing tabs both go through UpdateTabPage, which recomputes every child's flag from pageActive
 * and the selected tab index. Errors from a tab change are sent to the status display, which must
 * also implement IErrorDisplay.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.OBD2;

namespace WelmeBex.OBD2.Applications
{
  public class MonitorsPage : UserControl, IPage, ISupportColorThemes
  {
    private ScanTool scanTool;

    private Preferences preferences;

    private IErrorDisplay statusDisplay;

    private string MyDocumentsPath;

    /// <summary>
    /// Values must match tabControl.SelectedIndex, so their order has to follow the order the tab
    /// pages are added in InitializeComponent. None (-1) is the index TabControl reports when no
    /// tab is selected, and in that case no child matches.
    /// </summary>
    private enum TabPageNames
    {
      None = -1,
      MonitoringTests = 0,
      OxygenSensors = 1,
      OnBoardMonitoring = 2,
      VehicleInformation = 3
    }
    /// <summary>
    /// Starts false, so no child talks to the vehicle until the host sets PageActive.
    /// </summary>
    private bool pageActive = false;

    /// <summary>Create a new MonitorPage.</summary>
    /// <param name="context">The application context.</param>
    public MonitorsPage(IContext context)
    {
      // Must run first, because the child displays are created here and would still be null for
      // the Initialize calls below.
      InitializeComponent();

      scanTool = context.ScanTool;
      statusDisplay = context.StatusDisplay;
      preferences = context.Preferences;
      MyDocumentsPath = context.MyDocumentsPath ;

      // Every child display gets the same context, so they share the scan tool, preferences and
      // status display with this page.
      emissionsReadiness.Initialize(context);
      oxygenSensors.Initialize(context);
      onBoardMonitoring.Initialize(context);
      vehicleInformation.Initialize(context);
    }

    /// <summary>Sets the color mode for the page.</summary>
    /// <param name="theme">The color mode for the page.</param>
    public void SetColorMode(ColorTheme theme)
    {
      Themer.SetPageTheme(this, theme);
    }

    #region Page Display

    /// <summary>Display an error message.</summary>
    /// <param name="e">The Exception to be displayed.</param>
    private void DisplayError(Exception e)
    {
      ((IErrorDisplay)statusDisplay).DisplayError(e);
    }

    /// <summary>Update the controls on the current tab page.</summary>
    private void UpdateTabPage()
    {
      // Each flag is recomputed rather than toggled, so at most one child is ever active. For
      // example, pageActive true with SelectedIndex 1 enables only oxygenSensors, while pageActive
      // false disables all four whatever tab is shown.
      emissionsReadiness.PageActive = pageActive &&
        ActiveTabPage == TabPageNames.MonitoringTests;
      oxygenSensors.PageActive = pageActive &&
        ActiveTabPage == TabPageNames.OxygenSensors;
      onBoardMonitoring.PageActive = pageActive &&
        ActiveTabPage == TabPageNames.OnBoardMonitoring;
      vehicleInformation.PageActive = pageActive &&
        ActiveTabPage == TabPageNames.VehicleInformation;
    }

    #endregion

    #region Properties

    /// <summary>Get the active tab page.</summary>
    private TabPageNames ActiveTabPage
    {
      // A raw cast: any index other than 0–3 gives a value that matches no child in UpdateTabPage,
      // so all children stay inactive.
      get { return (TabPageNames)tabControl.SelectedIndex; }
    }

    /// <summary>Enable or disable the page for ACTIVE communication.</summary>
    public bool PageActive
    {
      get { return pageActive; }
      set
      {
        // The field is stored before UpdateTabPage runs, because that method reads it to set the
        // children.
        pageActive = value;
        UpdateTabPage();
      }
    }

    #endregion

    #region Public Methods

    /// <summary>Called when a page is reactivated.</summary>
    public void PageReactivated()
    {
      // Nothing to do
    }

    /// <summary><see cref="IPage.IsPageActive"/>.</summary>
    public bool IsPageActive
    {
      get { return PageActive; }
    }

    /// <summary><see cref="IPage.SetPageActiveAsync"/>: the host awaits it when it shows or hides the page.</summary>
    public Task SetPageActiveAsync(bool isActive)
    {
      PageActive = isActive;
      return Task.CompletedTask;
    }

    /// <summary><see cref="IPage.SetPageReactivatedAsync"/>.</summary>
    public Task SetPageReactivatedAsync()
    {
      PageReactivated();
      return Task.CompletedTask;
    }

    #endregion

    #region Event Handlers

    /// <summary>Respond to the change in the selected tab.</summary>
    /// <param name="sender">The event source.</param>
    /// <param name="e">The event data.</param>
    private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Clearing first stops an error from the previous tab from lingering. Exceptions thrown by a
      // child's PageActive setter are shown in the status display instead of escaping the event
      // handler.
      try
      {
        ((IErrorDisplay)statusDisplay).ClearError();
        UpdateTabPage();
      }
      catch (Exception exception) { DisplayError(exception); }
    }

    #endregion

    #region Designer Fix Up

    protected override void Dispose(bool disposing)
    {
      // Only the container, which owns the imageList, is disposed here; the tab pages and child
      // displays are released by base.Dispose through the Controls collection.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>Required designer variable.</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>The TabControl control.</summary>
    private System.Windows.Forms.TabControl tabControl;

    /// <summary>The Monitoring Tests TabPage.</summary>
    private System.Windows.Forms.TabPage monitoringTestsTabPage;

    /// <summary>The emissions readiness display.</summary>
    private EmissionsReadiness emissionsReadiness;

    /// <summary>The Oxygen Sensors TabPage.</summary>
    private System.Windows.Forms.TabPage oxygenSensorsTabPage;

    /// <summary>The oxygen sensors display.</summary>
    private OxygenSensors oxygenSensors;

    /// <summary>The tab images.</summary>
    private System.Windows.Forms.ImageList imageList;

    /// <summary>The On-Board Monitoring TabPage.</summary>
    private System.Windows.Forms.TabPage onBoardMonitoringTabPage;

    /// <summary>The On-Board Monitoring Test Results controls.</summary>
    private OnBoardMonitoring onBoardMonitoring;

    /// <summary>The Vehicle Information TabPage.</summary>
    private System.Windows.Forms.TabPage vehicleInformationTabPage;

    /// <summary>The vehicle information display.</summary>
    private VehicleInformation vehicleInformation;

    #endregion
    #region Designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorsPage));
            tabControl = new System.Windows.Forms.TabControl();
            monitoringTestsTabPage = new System.Windows.Forms.TabPage();
            emissionsReadiness = new EmissionsReadiness();
            oxygenSensorsTabPage = new System.Windows.Forms.TabPage();
            oxygenSensors = new OxygenSensors();
            onBoardMonitoringTabPage = new System.Windows.Forms.TabPage();
            onBoardMonitoring = new OnBoardMonitoring();
            vehicleInformationTabPage = new System.Windows.Forms.TabPage();
            vehicleInformation = new VehicleInformation();
            imageList = new System.Windows.Forms.ImageList(components);
            tabControl.SuspendLayout();
            monitoringTestsTabPage.SuspendLayout();
            oxygenSensorsTabPage.SuspendLayout();
            onBoardMonitoringTabPage.SuspendLayout();
            vehicleInformationTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Controls.Add(monitoringTestsTabPage);
            tabControl.Controls.Add(oxygenSensorsTabPage);
            tabControl.Controls.Add(onBoardMonitoringTabPage);
            tabControl.Controls.Add(vehicleInformationTabPage);
            tabControl.ImageList = imageList;
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.SelectedIndexChanged += new EventHandler(TabControl_SelectedIndexChanged);
            // 
            // monitoringTestsTabPage
            // 
            monitoringTestsTabPage.BackColor = System.Drawing.SystemColors.MenuBar;
            monitoringTestsTabPage.Controls.Add(emissionsReadiness);
            resources.ApplyResources(monitoringTestsTabPage, "monitoringTestsTabPage");
            monitoringTestsTabPage.Name = "monitoringTestsTabPage";
            monitoringTestsTabPage.UseVisualStyleBackColor = true;
            // 
            // emissionsReadiness
            // 
            resources.ApplyResources(emissionsReadiness, "emissionsReadiness");
            emissionsReadiness.Name = "emissionsReadiness";
            // 
            // oxygenSensorsTabPage
            // 
            oxygenSensorsTabPage.Controls.Add(oxygenSensors);
            resources.ApplyResources(oxygenSensorsTabPage, "oxygenSensorsTabPage");
            oxygenSensorsTabPage.Name = "oxygenSensorsTabPage";
            oxygenSensorsTabPage.UseVisualStyleBackColor = true;
            // 
            // oxygenSensors
            // 
            resources.ApplyResources(oxygenSensors, "oxygenSensors");
            oxygenSensors.Name = "oxygenSensors";
            // 
            // onBoardMonitoringTabPage
            // 
            onBoardMonitoringTabPage.Controls.Add(onBoardMonitoring);
            resources.ApplyResources(onBoardMonitoringTabPage, "onBoardMonitoringTabPage");
            onBoardMonitoringTabPage.Name = "onBoardMonitoringTabPage";
            onBoardMonitoringTabPage.UseVisualStyleBackColor = true;
            // 
            // onBoardMonitoring
            // 
            resources.ApplyResources(onBoardMonitoring, "onBoardMonitoring");
            onBoardMonitoring.Name = "onBoardMonitoring";
            // 
            // vehicleInformationTabPage
            // 
            vehicleInformationTabPage.Controls.Add(vehicleInformation);
            resources.ApplyResources(vehicleInformationTabPage, "vehicleInformationTabPage");
            vehicleInformationTabPage.Name = "vehicleInformationTabPage";
            vehicleInformationTabPage.UseVisualStyleBackColor = true;
            // 
            // vehicleInformation
            // 
            resources.ApplyResources(vehicleInformation, "vehicleInformation");
            vehicleInformation.Name = "vehicleInformation";
            // 
            // imageList
            // 
            imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            imageList.Images.SetKeyName(0, resources.GetString("imageList.Images"));
            imageList.Images.SetKeyName(1, resources.GetString("imageList.Images1"));
            imageList.Images.SetKeyName(2, resources.GetString("imageList.Images2"));
            imageList.Images.SetKeyName(3, resources.GetString("imageList.Images3"));
            // 
            // MonitorsPage
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl);
            Name = "MonitorsPage";
            tabControl.ResumeLayout(false);
            monitoringTestsTabPage.ResumeLayout(false);
            oxygenSensorsTabPage.ResumeLayout(false);
            onBoardMonitoringTabPage.ResumeLayout(false);
            vehicleInformationTabPage.ResumeLayout(false);
            ResumeLayout(false);

    }

    #endregion
  }
}
