/*
 * Hosts the logging views as tabs of one tab control and hands each view the shared app context.
 * The constructor must call InitializeComponent first, because that creates every sub-view the
 * later Initialize calls use. In the standard edition the graphs and data maps tabs are removed,
 * and those two views are never initialized. Both the page's own active flag and the selected tab
 * feed UpdateSubPagesActive, so only the visible data maps, trip statistics or fuel analysis view
 * is marked active. On exit, NotifyClosing passes the close notice on to the data logging and fuel
 * analysis views.
 */
namespace WelmeBex.OBD2.Applications
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Threading.Tasks;
  using System.Windows.Forms;

  using WelmeBex.Interfaces;
  using WelmeBex.OBD2.Applications.Base;
  using WelmeBex.OBD2.Applications.Logs;

  /// <summary>
  /// Implementation of <see cref="IPage"/> that controls the Logging tab.
  /// </summary>
  public class LogsPage : UserControl, ISupportColorThemes, IPage
  {
    //Private Field Attributes
    IContext context;      // Main app context, used to enable component events

    /// <summary>
    /// Combined with the selected tab in UpdateSubPagesActive, so no sub-view is active while this
    /// page is hidden.
    /// </summary>
    Boolean pageActive;     // Whether this is the currently active page

    IContainer components;
    TabControl tabLogsMain;
    TabPage tpFuelAnalysis;
    TabPage tpDataLogging;
    ImageList ilMainIcons;
    TabPage tpStatistics;
    DataLogging dl;
    TabPage tpGraphs;
    Logs.GraphingPage gp;
    Logs.DataMaps dm;
    TabPage tpDataMaps;
    TabPage tpTripStatistics;
    Logs.TripStatisticsViewer tsv;
    Logs.FuelAnalysis tca;

    /// <summary>
    /// Initializes a new instance of the LogPage class.
    /// </summary>
    /// <param name="context">App context for component event propogation</param>
    public LogsPage(IContext context)
    {
      InitializeComponent();

      // Must be stored before InitializeStatistics runs, since that passes this.context to the new
      // Statistics view.
      this.context = context;

      // Initialize Statistics component
      this.InitializeStatistics();

      // Initialize Datalogging component
      this.dl.Initialize(this.context);

      // Initialize Trip Statistics component
      this.tsv.Initialize(this.context);

      // Initialize Fuel Analysis component
      this.tca.Initialize(this.context);

      // Initialize Pro components
      if (Client.SyncClient.IsValid.Current?.IsEnabled == true)
      {
        this.gp.Initialize(this.context);
        this.dm.Initialize(this.context);
      }
      else
      {
        // The removed tabs can never be selected, so UpdateSubPagesActive always leaves
        // dm.PageActive false in this edition.
        this.tabLogsMain.TabPages.Remove(this.tpGraphs);
        this.tabLogsMain.TabPages.Remove(this.tpDataMaps);
      }

    }

    private void InitializeStatistics()
    {
      // Built here rather than in InitializeComponent. Because it is docked to fill its tab, the
      // fixed size is replaced once layout runs.
      Statistics statistics = new Statistics();
      statistics.Dock = DockStyle.Fill;
      statistics.Location = new Point(0, 0);
      statistics.Margin = new Padding(2);
      statistics.Size = new Size(672, 374);
      statistics.TabIndex = 0;
      this.tpStatistics.Controls.Add(statistics);
      statistics.Initialize(this.context);
    }

    /// <summary>
    /// Sets the current color scheme.
    /// </summary>
    /// <param name="theme">New color scheme</param>
    public void SetColorMode(ColorTheme theme)
    {
      Themer.SetPageTheme(this, theme);
    }

    /// <summary>
    /// Converts the given time into a pre-defined string.
    /// </summary>
    /// <param name="time">Time to create string from</param>
    /// <returns>String containing formatted date</returns>
    public static String GetDateTimeStamp(DateTime time)
    {
      // Depends only on the argument and two GlobalData constants. Minutes and seconds are not
      // part of the result.
      return String.Format("{4}{0}-{1:00}-{2:00}-{3:00}{5}", time.Year, time.Month, time.Day, time.Hour, GlobalData.LOG_FILE_NAME_APPEND, GlobalData.LOG_EXTENSION);
    }

    /// <summary>
    /// Force files to close if they are open.
    /// </summary>
    public void NotifyClosing()
    {
      // Only these two views receive the close notice.
      this.dl.NotifyClosing();
      this.tca.NotifyClosing();
    }

    /// <summary>
    /// Displays error in context status bar.
    /// </summary>
    /// <param name="e">Exception containing error</param>
    void DisplayError(Exception e)
    {
      this.context.StatusDisplay.DisplayError(e);
    }

    //Public Properties and Methods

    void TabLogsMain_SelectedIndexChanged(object sender, System.EventArgs @as)
    {
      // Errors are shown in the status bar instead of escaping the event handler.
      try
      {
        this.context.StatusDisplay.ClearError();
        this.UpdateSubPagesActive();
      }
      catch (Exception  e)
      {
        this.DisplayError(e);
      }
    }

    /// <summary>
    /// Gets or sets whether this is the currently active tab.
    /// </summary>
    public Boolean PageActive
    {
      get { return this.pageActive; }
      // Setting the flag recomputes sub-view activity at once.
      set { this.pageActive = value; this.UpdateSubPagesActive(); }
    }

    /// <summary>
    /// Called when this page is selected after already being active.
    /// </summary>
    public void PageReactivated()
    {
      // Do nothing
    }

    /// <summary>
    /// <see cref="IPage.IsPageActive"/>.
    /// </summary>
    public bool IsPageActive
    {
      get { return this.PageActive; }
    }

    /// <summary>
    /// <see cref="IPage.SetPageActiveAsync"/>: the host awaits it when it shows or hides the page.
    /// </summary>
    public Task SetPageActiveAsync(bool isActive)
    {
      this.PageActive = isActive;
      return Task.CompletedTask;
    }

    /// <summary>
    /// <see cref="IPage.SetPageReactivatedAsync"/>.
    /// </summary>
    public Task SetPageReactivatedAsync()
    {
      this.PageReactivated();
      return Task.CompletedTask;
    }

    /// <summary>
    /// Disposes of the page, optionally disposing of managed resources.
    /// </summary>
    /// <param name="disposing">whether to dispose managed resources also</param>
    protected override void Dispose(Boolean disposing)
    {
      //Clean up any resources being used.
      if (disposing && (components != null))
      {
        // Holds the icon ImageList created in InitializeComponent.
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    void UpdateSubPagesActive()
    {
      // Graphs, data logging and statistics have no activity flag set here.
      this.dm.PageActive = this.PageActive && this.tabLogsMain.SelectedTab == this.tpDataMaps;
      this.tsv.PageActive = this.PageActive && this.tabLogsMain.SelectedTab == this.tpTripStatistics;
      this.tca.PageActive = this.PageActive && this.tabLogsMain.SelectedTab == this.tpFuelAnalysis;
    }

    /// <summary>
    /// Designer-style layout that creates every tab and sub-view, binds the tab icons from
    /// resources and hooks tab selection changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(LogsPage));
      this.tabLogsMain = new TabControl();
      this.tpGraphs = new TabPage();
      this.gp = new Logs.GraphingPage();
      this.tpDataMaps = new TabPage();
      this.dm = new Logs.DataMaps();
      this.tpFuelAnalysis = new TabPage();
      this.tpDataLogging = new TabPage();
      this.dl = new DataLogging();
      this.tpStatistics = new TabPage();
      this.tpTripStatistics = new TabPage();
      this.tsv = new Logs.TripStatisticsViewer();
      this.ilMainIcons = new ImageList(this.components);
      this.tca = new Logs.FuelAnalysis();
      this.tabLogsMain.SuspendLayout();
      this.tpGraphs.SuspendLayout();
      this.tpDataMaps.SuspendLayout();
      this.tpFuelAnalysis.SuspendLayout();
      this.tpDataLogging.SuspendLayout();
      this.tpTripStatistics.SuspendLayout();
      this.SuspendLayout();
      resources.ApplyResources(this.tabLogsMain, "tabLogsMain");
      this.tabLogsMain.Controls.Add(this.tpGraphs);
      this.tabLogsMain.Controls.Add(this.tpDataMaps);
      this.tabLogsMain.Controls.Add(this.tpFuelAnalysis);
      this.tabLogsMain.Controls.Add(this.tpDataLogging);
      this.tabLogsMain.Controls.Add(this.tpStatistics);
      this.tabLogsMain.Controls.Add(this.tpTripStatistics);
      this.tabLogsMain.ImageList = this.ilMainIcons;
      this.tabLogsMain.Name = "tabLogsMain";
      this.tabLogsMain.SelectedIndex = 0;
      this.tabLogsMain.SelectedIndexChanged += new EventHandler(this.TabLogsMain_SelectedIndexChanged);
      this.tpGraphs.Controls.Add(this.gp);
      resources.ApplyResources(this.tpGraphs, "tpGraphs");
      this.tpGraphs.Name = "tpGraphs";
      this.tpGraphs.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.gp, "gp");
      this.gp.Name = "gp";
      this.tpDataMaps.Controls.Add(this.dm);
      resources.ApplyResources(this.tpDataMaps, "tpDataMaps");
      this.tpDataMaps.Name = "tpDataMaps";
      this.tpDataMaps.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.dm, "dm");
      this.dm.Name = "dm";
      this.dm.PageActive = false;
      this.tpFuelAnalysis.Controls.Add(this.tca);
      resources.ApplyResources(this.tpFuelAnalysis, "tpFuelAnalysis");
      this.tpFuelAnalysis.Name = "tpFuelAnalysis";
      this.tpFuelAnalysis.UseVisualStyleBackColor = true;
      this.tpDataLogging.Controls.Add(this.dl);
      resources.ApplyResources(this.tpDataLogging, "tpDataLogging");
      this.tpDataLogging.Name = "tpDataLogging";
      this.tpDataLogging.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.dl, "dl");
      this.dl.Name = "dl";
      resources.ApplyResources(this.tpStatistics, "tpStatistics");
      this.tpStatistics.Name = "tpStatistics";
      this.tpStatistics.UseVisualStyleBackColor = true;
      this.tpTripStatistics.Controls.Add(this.tsv);
      resources.ApplyResources(this.tpTripStatistics, "tpTripStatistics");
      this.tpTripStatistics.Name = "tpTripStatistics";
      this.tpTripStatistics.UseVisualStyleBackColor = true;
      resources.ApplyResources(this.tsv, "tsv");
      this.tsv.Name = "tsv";
      this.tsv.PageActive = false;
      this.ilMainIcons.ImageStream = ((ImageListStreamer)(resources.GetObject("ilMainIcons.ImageStream")));
      this.ilMainIcons.TransparentColor = Color.Transparent;
      this.ilMainIcons.Images.SetKeyName(0, resources.GetString("ilMainIcons.Images"));
      this.ilMainIcons.Images.SetKeyName(1, resources.GetString("ilMainIcons.Images1"));
      this.ilMainIcons.Images.SetKeyName(2, resources.GetString("ilMainIcons.Images2"));
      this.ilMainIcons.Images.SetKeyName(3, resources.GetString("ilMainIcons.Images3"));
      this.ilMainIcons.Images.SetKeyName(4, resources.GetString("ilMainIcons.Images4"));
      this.ilMainIcons.Images.SetKeyName(5, resources.GetString("ilMainIcons.Images5"));
      resources.ApplyResources(this.tca, "tca");
      this.tca.Name = "tca";
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.tabLogsMain);
      this.DoubleBuffered = true;
      this.Name = "LogsPage";
      this.tabLogsMain.ResumeLayout(false);
      this.tpGraphs.ResumeLayout(false);
      this.tpDataMaps.ResumeLayout(false);
      this.tpFuelAnalysis.ResumeLayout(false);
      this.tpDataLogging.ResumeLayout(false);
      this.tpTripStatistics.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
