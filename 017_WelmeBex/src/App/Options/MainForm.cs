/*
 * Runs the main window of an OBD-II scan tool. The constructor builds the scan tool, PID monitor,
 * fuel calculator, data logger and playback services, bundles them in a ServiceHost that the pages
 * and plug-ins share, and stacks every page in one panel where only one is visible at a time.
 * Pages are switched from the navigation bar, the Window menu and plug-in menu items, all through
 * SwitchPageAsync, and OnLoad restores the page that was last visible. Events from the scan tool,
 * PID monitor, playback and licence client are passed to the UI thread through
 * TaskRunner.RunOnUiThread, mostly via InvokeOnUiThread, so that any exception ends in
 * DisplayExceptionStatus and the status bar. A one-second timer refreshes the status text, the
 * vehicle-loading splash, the day or night theme and the periodic licence revalidation, and on
 * closing the services are shut down and four settings stores are saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Standard.Licensing.Validation;
using App.Text;
using App.Updates;
using Client;
using DeviceListResources;
using Licensing;
using Security;
using Strings = WelmeBex.Resources.General.Strings;

namespace App.Options {
    public partial class MainForm : Form, IErrorNotifier, WelmeBex.Interfaces.IErrorDisplay, Marshalling.DownloadRequest, WelmeBex.Plugin.IPluginHost, WelmeBex.Interfaces.IColorTheme, WelmeBex.Interfaces.IWindowManager, WelmeBex.Resources.IApplyResources, IRedrawable, WelmeBex.Utilities.IStatusLog, WelmeBex.Utilities.Logging.ILoggingManagerSettingsProvider, WelmeBex.Utilities.IReadPIDs, WelmeBex.PIDPlugin.IPIDPluginContext, WelmeBex.PIDPlugin.IErrorHandler {
        /// <summary>
        /// A static copy of the ServiceHost, assigned by the constructor right after the host is
        /// built. AppPaths.ExportPath and PluginsPath read it through ConfigurationHolder, so they
        /// dereference null if they are used before that step.
        /// </summary>
        private static IHostContext configurationHolder;
        private ServiceHost host;
        /// <summary>
        /// This window's own settings: size, place and state, the page last shown
        /// (SensorSettings.Title), debug logging, update checks, disclaimer acceptance and log
        /// folder choices. The pages' settings live in host.Preferences instead.
        /// </summary>
        private PollingModel preferences;
        private WelmeBex.OBD2.ScanTool scanTool;
        private WelmeBex.Utilities.Logging.LoggingManager dataLogger;
        private WelmeBex.Utilities.DataLoggingPlayback playback;
        private StatusBarController statusBar;
        private AppPaths appPaths;
        /// <summary>
        /// Maps each page name to its page control, for the five built-in pages and for every
        /// plug-in page added through AddPage. SwitchPageAsync looks names up here, and
        /// Dictionary.Add throws on a name that is already present.
        /// </summary>
        private Dictionary<string, Control> pageControls;
        /// <summary>
        /// Maps each page name to its Window menu item. SwitchPageAsync checks the item of the page
        /// it shows and unchecks all the others.
        /// </summary>
        private Dictionary<string, ToolStripMenuItem> pageMenuItems;
        private WelmeBex.OBD2.Applications.SetupPage settingsPage;
        private WelmeBex.OBD2.Applications.DiagnosticsPage diagnosticsPage;
        private ReadinessPage readinessPage;
        private DashboardsPage dashboardsPage;
        private WelmeBex.OBD2.Applications.LogsPage logsPage;
        private PluginCollection pluginCollection;
        private WelmeBex.OBD2.Applications.SensorCalibration sensorCalibration;
        /// <summary>
        /// Non-null once CheckForBetaTimeBomb finds a failed signature or licensing-assembly check.
        /// From then on, each timer tick works with it: the first tick logs a notice, and the
        /// window closes once its expiry has passed.
        /// </summary>
        private TrialExpiry betaTimeBomb;
        /// <summary>
        /// Set true only by the constructor's last step. OnLoad and OnClosing treat false as a
        /// half-built window whose services may be null.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// True from just before InitializeComponent until OnLoad has restored the saved placement.
        /// While it is true, OnSizeChanged and OnLocationChanged record nothing and
        /// HandleUpdateNotice holds back its message box.
        /// </summary>
        private bool isFormLoading;
        /// <summary>
        /// Set by HandleApplicationExiting. Once it is true, DisplayExceptionStatus drops every
        /// exception, so nothing is shown on a window that is being torn down.
        /// </summary>
        private bool isClosing;
        /// <summary>
        /// Keeps ShowUpdateRequired to one dialog at a time. It is set and cleared only inside the
        /// callback posted to the UI thread.
        /// </summary>
        private bool isShowingUpdateRequired;
        /// <summary>
        /// True while RunLicenseAndSettingsValidation runs. The timer keeps ticking while that
        /// method's message boxes are open, and this flag stops those ticks from starting it a
        /// second time.
        /// </summary>
        private bool isValidating;
        private bool isSkinEditorOpen;
        /// <summary>
        /// Time of the last revalidation attempt, written in a finally block even when the attempt
        /// throws. The timer waits validationInterval after it before trying again.
        /// </summary>
        private DateTime lastValidation;
        /// <summary>
        /// Width of the navigation column, saved when ListViewVisible hides the column and written
        /// back when it is shown again.
        /// </summary>
        private float lastNavBarWidth;
        /// <summary>
        /// Last status reported by the scan tool, set by ConnectionStateValue on the calling
        /// thread. UpdateDeviceButtons chooses the states of Connect and Disconnect from it.
        /// </summary>
        private WelmeBex.Interfaces.ConnectionStatus connectionState;
        /// <summary>
        /// Text that stands in the error panel whenever the error text is cleared or set empty (see
        /// ErrorText).
        /// </summary>
        private string fatalError;
        /// <summary>
        /// Message box held back by HandleUpdateNotice while the window is still loading. OnLoad
        /// runs it once, after the window is visible, and then clears it.
        /// </summary>
        private Action pendingUpdateNotice;
        private string pluginDataFolder;
        private WelmeBex.OBD2.Applications.MessageDispatcher messageFilter;
        /// <summary>
        /// Mean PID response time in milliseconds, fed by HandleResponseTiming.
        /// </summary>
        private RunningAverage responseTimeAverage;
        /// <summary>
        /// Limits how often HandleResponseTiming rewrites the rate panel. Every sample still goes
        /// into the average; only the display is skipped.
        /// </summary>
        private WelmeBex.Utilities.RefreshLimiter statusThrottle;
        /// <summary>
        /// Modal popup about loading vehicle data, opened and closed by the timer tick. It is
        /// non-null from its creation until the tick that disposes it.
        /// </summary>
        private WelmeBex.PopupDialogForm splashForm;

        /// <summary>
        /// The preferences are read before the controls are built, the services before the pages
        /// that take them, and the plug-in context before the plug-ins that read it. Any failure
        /// leaves isInitialized false, so OnLoad closes the window at once.
        /// </summary>
        public MainForm() {
            // Each step below depends on the ones before it. An exception at any step jumps to the
            // catch and leaves the remaining fields null, which is why OnClosing checks
            // isInitialized before touching host, dataLogger or the pages.
            try {
                mainForm = this;
                // Runs before LoadPreferences so that, when the reset switch is given, the deleted
                // file is not read on this start.
                ResetPreferencesIfRequested(Environment.GetCommandLineArgs());
                LoadPreferences();
                // From here until OnLoad has restored the saved layout, size and place changes
                // (the designer's own among them) are not written into the preferences.
                isFormLoading = true;
                // Creates every menu item, status panel and the timer; nothing below may touch a
                // control before this call.
                InitializeComponent();
                pageControls = new Dictionary<string, Control>();
                pageMenuItems = new Dictionary<string, ToolStripMenuItem>();
                // Gives eleven of the designer's status panels a name, so the rest of the class
                // reaches them through StatusBarController by role rather than by panel field.
                // statusPanel12 gets no name here.
                statusBar = new StatusBarController(sbLabelBar, new Dictionary<string, global::App.Common.StatusPanel> {
                    { StatusBarController.StatusBarNames.Interface, statusPanel01 },
                    { StatusBarController.StatusBarNames.Ecu, statusPanel02 },
                    { StatusBarController.StatusBarNames.Rate, statusPanel03 },
                    { StatusBarController.StatusBarNames.Voltage, statusPanel04 },
                    { StatusBarController.StatusBarNames.Error, statusPanel05 },
                    { StatusBarController.StatusBarNames.Playback, statusPanel06 },
                    { StatusBarController.StatusBarNames.Status, statusPanel07 },
                    { StatusBarController.StatusBarNames.Vehicle, statusPanel08 },
                    { StatusBarController.StatusBarNames.Simulation, statusPanel09 },
                    { StatusBarController.StatusBarNames.Notification, statusPanel10 },
                    { StatusBarController.StatusBarNames.DebugLog, statusPanel11 }
                });
                // Clicking the vehicle name in the status bar opens the vehicle manager, the same
                // as the Tools menu item does.
                statusBar.VehicleClicked += new EventHandler(HandleVehicleSelectionRequested);
                // Built before the DebugLogger, because its LogsPath getter creates the logs
                // folder that the logger writes to.
                appPaths = new AppPaths();
                // The vehicle database and the user-defined PIDs are read from the program's data
                // folder before the services that use them are built.
                if (!WelmeBex.Utilities.VehicleManagement.VehicleDatabase.IsInitialized)
                    WelmeBex.Utilities.VehicleManagement.VehicleDatabase.Initialize(AppDataDirectory);
                // User-defined PIDs are kept in a subfolder of the data directory named after the
                // UserPIDManager type.
                WelmeBex.OBD2.UserPIDManager.Initialize(Path.Combine(AppDataDirectory, nameof(WelmeBex.OBD2.UserPIDManager)));
                // One logger is shared by the scan tool, the PID monitor, playback and the host,
                // so debug and status messages from all of them end up in the same log.
                WelmeBex.Utilities.Logging.DebugLogger logger = new WelmeBex.Utilities.Logging.DebugLogger(new WelmeBex.Utilities.Logging.MessageLog(), appPaths.LogsPath, AppTitle, productVersion.ToString(), productVersion.ToString());
                // Each service takes the ones built before it. The PID monitor polls through the
                // scan tool, the fuel calculator reads the monitor, and trips, vehicles, logging
                // and playback take all three.
                scanTool = new WelmeBex.OBD2.ScanTool(logger);
                WelmeBex.Utilities.PIDMonitor pidMonitor = new WelmeBex.Utilities.PIDMonitor(scanTool, logger);
                WelmeBex.Utilities.Fuel.FuelCalculator fuelCalculator = new WelmeBex.Utilities.Fuel.FuelCalculator(pidMonitor, scanTool);
                // Reads the choices that OnClosing writes back to the same path with
                // FuelCalculator.Save.
                fuelCalculator.Load(FuelCalculatorFilePath);
                WelmeBex.Utilities.TripManager.Initialize(scanTool, pidMonitor, fuelCalculator, AppDataDirectory);
                VehicleManagement vehicleManagement = new VehicleManagement(scanTool, pidMonitor, fuelCalculator, this);
                dataLogger = new WelmeBex.Utilities.Logging.LoggingManager(AppDataDirectory, scanTool, pidMonitor, fuelCalculator, this, this);
                playback = new WelmeBex.Utilities.DataLoggingPlayback(scanTool, pidMonitor, logger);
                messageFilter = new WelmeBex.OBD2.Applications.MessageDispatcher();
                // This window is passed in several roles, among them error display, status log,
                // colour theme and window manager, so the pages reach the window only through the
                // host's interfaces. Analytics get a NullAnalytics, whose tracking calls do
                // nothing.
                host = new ServiceHost(preferences, new WelmeBex.OBD2.Applications.Preferences(ApplicationPreferencesFilePath), this, scanTool, pidMonitor, fuelCalculator, vehicleManagement, logger, dataLogger, playback, messageFilter, AppDataDirectory, UserDocumentsDirectory, this, this, this, new NullAnalytics(preferences), this);
                responseTimeAverage = new RunningAverage();
                statusThrottle = new WelmeBex.Utilities.RefreshLimiter(500);
                // From this point on, AppPaths.ExportPath and PluginsPath can be read.
                configurationHolder = host;
                // Must come before OnLoad and the menu handlers, which call
                // DocumentLoader.Instance to connect and disconnect.
                DocumentLoader.Initialize(host);
                DocumentDownloader.Initialize(appPaths, new ServiceSettings());
                // The saved language and number format, as Tools > Preferences applies them.
                WelmeBex.Common.Localization.SetCulture(host.Preferences.General.Culture);
                // The PID monitor is given the same culture, so the values it formats follow the
                // chosen number format.
                pidMonitor.SetCulture(host.Preferences.General.Culture);
                // Reads the host's services, so it has to follow the host. Plug-ins loaded by
                // LoadPages see this Context.
                SetupPluginContext();
                // The built-in links and pages come first, so LoadPages can count them and tell
                // whether plug-ins added any.
                InitializeViewsAndPages();
                LoadPages();
                // PID plug-ins are loaded only with a valid licence; OnClosing uninitializes them
                // under the same test.
                if (SyncClient.IsValid.Current.IsValid)
                    InitializeMonitors();
                // Handlers are attached only after the pages and the status bar exist, because
                // each handler writes to those controls.
                scanTool.ConnectionStatusChanged += HandleConnectionStatusChanged;
                pidMonitor.NewPIDResponseArrived += HandlePidValueChanged;
                pidMonitor.NewPIDTimingAvailable += HandleResponseTiming;
                // Registers this window as a PID reader, so the monitor also polls RequiredPIDs,
                // the control-module voltage shown in the status bar.
                pidMonitor.RegisterPIDReader(this);
                playback.RecordedPlaybackChanged += HandlePlaybackStateChanged;
                vehicleManagement.ActiveVehicleChanged += HandleVehicleListChanged;
                SyncClient.IsValid.Changed += OnVehicleChanged;
                ((UpdateClient)SyncClient.IsValid).Changed += HandleReactivationRequired;
                // Picks the vehicle before UpdateVehicleName below, so the status bar opens with
                // that vehicle's name.
                vehicleManagement.SelectLastConnectedVehicle();
                // Starts or stops the data logger and creates the sensor calibration control,
                // according to the licence.
                UpdateOnLicenseChanged();
                // If debug logging was saved as on, ticking the menu item here raises
                // CheckedChanged once; see UpdateDebugLogging.
                UpdateDebugLogging();
                UpdateVehicleName();
                UpdateDeviceButtons();
                // Runs only once all pages exist, because ApplyColorScheme touches every built-in
                // page and would throw on a null one.
                ApplyResourceStrings();
                ApplyColorScheme(ColorTheme);
                Text = AppCaption;
                isInitialized = true;
            }
            catch (Exception ex) {
                // Shows the full exception text, stack trace included, because the logger and the
                // status bar may not exist yet.
                MessageBox.Show(ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the status bar's interface and ECU lamps, the Connect and Disconnect items and the
        /// PIDs the monitor reads for the status bar in step with the adapter; the vehicle
        /// answering or the connection ending goes on to HandleConnectionChangedAsync.
        /// </summary>
        private void HandleConnectionStatusChanged(object sender, WelmeBex.OBD2.ConnectionStatusChangedEventArgs e) {
            // The status bar lamps change only when the status differs from the last one.
            ConnectionStateValue = e.ConnectionStatus;
            // Only a full connection or its end goes through the async handler; intermediate
            // states such as Connecting or ConnectedToInterface just refresh the menu items. The
            // returned task is not awaited, and the handler catches its own exceptions.
            if (e.Connected || e.ConnectionStatus == WelmeBex.Interfaces.ConnectionStatus.NotConnected)
                HandleConnectionChangedAsync(this, new Changes.ChangeEventArgs(e.Connected));
            else
                InvokeOnUiThread(UpdateDeviceButtons);
            // Whether the battery voltage can be read is known only once connected.
            RaiseRequiredPIDsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The crash report of the Notifier: written to the debug log.
        /// </summary>
        public void Fatal(string message, Marshalling.FirebaseSubject subject) {
            // host is null if the constructor failed before building it, and the message is then
            // dropped.
            host?.Logger.AddDebugMessage(message);
        }

        /// <summary>
        /// Goes through ReportError and DisplayError to DisplayExceptionStatus, the same path that
        /// every other error takes.
        /// </summary>
        void WelmeBex.Utilities.IStatusLog.LogError(Exception ex) {
            ReportError(ex);
        }

        /// <summary>
        /// Logged as a plain status message, not as an error.
        /// </summary>
        void WelmeBex.Utilities.IStatusLog.AddMessage(string message) {
            LogInfo(message);
        }

        void WelmeBex.Utilities.IStatusLog.AddDebugMessage(string message) {
            host?.Logger.AddDebugMessage(message);
        }

        /// <summary>
        /// Handlers for the plug-in host's ApplicationClosing event are stored in PageActivated.
        /// OnClosing raises that event, so plug-ins that subscribe here hear that the window is
        /// closing.
        /// </summary>
        event EventHandler WelmeBex.Plugin.IPluginHost.ApplicationClosing {
            add {
                PageActivated += value;
            }
            remove {
                PageActivated -= value;
            }
        }

        /// <summary>
        /// Goes through ErrorText, so an empty or null value shows FatalError instead.
        /// </summary>
        string IErrorNotifier.ErrorMessage {
            set {
                ErrorText = value;
            }
        }

        /// <summary>
        /// Null until the constructor has built the host.
        /// </summary>
        public static IHostContext ConfigurationHolder {
            get {
                return configurationHolder;
            }
        }

        /// <summary>
        /// args[0] is the program path, so the scan starts at 1. Each argument is lower-cased and
        /// stripped of leading and trailing dashes before the comparison, so "--Name", "-name" and
        /// "name" all match the same decoded switch. Any exception, such as one from a locked file,
        /// is swallowed so that start-up goes on.
        /// </summary>
        private void ResetPreferencesIfRequested(string[] args) {
            try {
                if (args != null && args.Length > 1) {
                    for (int index = 1; index < args.Length; index++) {
                        if (args[index].ToLower().Trim('-') == (string)StringDecoder.DecodeText771()) {
                            string path = PreferencesFilePath;
                            if (File.Exists(path))
                                File.Delete(path);
                        }
                    }
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Runs three checks, and a failure in any of them creates a TrialExpiry. The checks are
        /// this assembly's own strong-name signature, the referenced licensing assembly (loaded by
        /// full name and signed with licensingPublicKeyToken), and a loaded assembly whose file
        /// name is licensingFileName (signed with StrongNameVerifier.PublicKeyToken). OnLoad calls
        /// it only while betaTimeBomb is null.
        /// </summary>
        private void CheckForBetaTimeBomb() {
            if (StrongNameVerifier.IsSignatureInvalid) {
                betaTimeBomb = new TrialExpiry();
            }
            else {
                // Loading the reference first makes sure the licensing assembly is among the
                // AppDomain.GetAssemblies results below, even if nothing has used it yet.
                AssemblyName reference = Assembly.GetExecutingAssembly().GetReferencedAssemblies()
                    .Where(name => name.FullName.Equals(licensingAssemblyName, StringComparison.OrdinalIgnoreCase))
                    .FirstOrDefault();
                if (reference != null)
                    Assembly.Load(reference);
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                Assembly licensingAssembly = assemblies
                    .Where(assembly => assembly.FullName.Equals(licensingAssemblyName, StringComparison.OrdinalIgnoreCase))
                    .FirstOrDefault();
                // A missing assembly counts as a failure, just like a wrong signature.
                if (licensingAssembly == null || StrongNameVerifier.IsUnsignedBy(licensingAssembly, licensingPublicKeyToken)) {
                    betaTimeBomb = new TrialExpiry();
                }
                else {
                    Assembly licensingFile = assemblies
                        .Where(assembly => Path.GetFileName(assembly.Location).Equals(licensingFileName, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();
                    if (licensingFile == null || StrongNameVerifier.IsUnsignedBy(licensingFile, StrongNameVerifier.PublicKeyToken))
                        betaTimeBomb = new TrialExpiry();
                }
            }
            // IsLicenseChecked is set here only when a check failed; the timer then sets it again
            // on every tick.
            if (betaTimeBomb != null)
                IsLicenseChecked = true;
        }

        private void InitializeViewsAndPages() {
            // Links appear in the order they are added. The page names also serve as the keys of
            // pageControls and pageMenuItems. Exit has no page, so SwitchPageAsync closes the
            // window for it.
            navLinkBar.AddLink(Strings.SettingsText, PageNames.Settings, (Image)ImageResources.Bitmap159);
            navLinkBar.AddLink(Strings.DiagnosticsText, PageNames.Diagnostics, (Image)ImageResources.Bitmap052);
            navLinkBar.AddLink(Strings.MonitorsText, PageNames.Monitors, (Image)ImageResources.Bitmap096);
            navLinkBar.AddLink(Strings.DashboardsText, PageNames.Dashboards, (Image)ImageResources.Bitmap031);
            navLinkBar.AddLink(Strings.LogsText, PageNames.Logs, (Image)ImageResources.Bitmap094);
            navLinkBar.AddLink(Strings.ExitText, PageNames.Exit, (Image)ImageResources.Bitmap068, true);
            navLinkBar.LinkClicked += new EventHandler<NavLinkEventArgs>(navLinkBar_LinkClicked);
            navLinkBar.Font = Font;
            // Every page is built with the same host, so they all share one scan tool, one PID
            // monitor and one set of preferences.
            settingsPage = new WelmeBex.OBD2.Applications.SetupPage(host);
            // Day or Night picked on its general panel, or its skin edited there, re-themes the window.
            settingsPage.ColorModeChanged += HandleSkinThemeChanged;
            diagnosticsPage = new WelmeBex.OBD2.Applications.DiagnosticsPage(host);
            readinessPage = new ReadinessPage(host);
            dashboardsPage = new DashboardsPage(host);
            logsPage = new WelmeBex.OBD2.Applications.LogsPage(host);
            pageControls.Add(PageNames.Settings, settingsPage);
            pageControls.Add(PageNames.Diagnostics, diagnosticsPage);
            pageControls.Add(PageNames.Monitors, readinessPage);
            pageControls.Add(PageNames.Dashboards, dashboardsPage);
            pageControls.Add(PageNames.Logs, logsPage);
            // Layout is suspended while the five pages are docked and hidden, so the container
            // lays out only once.
            pnlPageContainer.SuspendLayout();
            SetupControlUI(settingsPage);
            SetupControlUI(diagnosticsPage);
            SetupControlUI(readinessPage);
            SetupControlUI(dashboardsPage);
            SetupControlUI(logsPage);
            pnlPageContainer.ResumeLayout();
            // The Settings page's menu item is mnuDesktop, and its Click handler is
            // OnSettingsClickAsync.
            pageMenuItems.Add(PageNames.Settings, mnuDesktop);
            pageMenuItems.Add(PageNames.Diagnostics, mnuDiagnostics);
            pageMenuItems.Add(PageNames.Monitors, mnuMonitors);
            pageMenuItems.Add(PageNames.Dashboards, mnuDashboards);
            pageMenuItems.Add(PageNames.Logs, mnuLogs);
            // Customize has a menu item and a name but no page in pageControls, so it is kept
            // hidden.
            mnuCustomize.Visible = false;
        }

        /// <summary>
        /// The question box is shown on the UI thread and owned by this window. Yes passes true to
        /// the request and any other answer passes false; a failure to show the box goes to the
        /// status bar.
        /// </summary>
        private void ShowConfirmation(Prompts.ConfirmationRequest request) {
            Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                try {
                    bool accepted = MessageBox.Show(this, request.GetMessage(), request.GetCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
                    request.SetResult(accepted);
                }
                catch (Exception ex) {
                    DisplayExceptionStatus(ex);
                }
            }));
        }

        /// <summary>
        /// Sets every menu caption from the current resource strings. The constructor calls it, and
        /// Redraw reaches it again through RecurseApplyResources, because the form implements
        /// IApplyResources.
        /// </summary>
        public void ApplyResourceStrings() {
            mnuFile.Text = Strings.FileText;
            mnuView.Text = Strings.ViewText;
            mnuWindow.Text = Strings.WindowText;
            mnuConnection.Text = Strings.ConnectionText;
            mnuTools.Text = Strings.ToolsText;
            mnuHelp.Text = Strings.HelpText;
            mnuDesktop.Text = Strings.SettingsText;
            mnuDiagnostics.Text = Strings.DiagnosticsText;
            mnuMonitors.Text = Strings.MonitorsText;
            mnuDashboards.Text = Strings.DashboardsText;
            mnuLogs.Text = Strings.LogsText;
            mnuCustomize.Text = Strings.CustomizeText;
            mnuExit.Text = Strings.ExitText;
            mnuStatusBar.Text = Strings.StatusBarText;
            mnuListView.Text = Strings.ListViewText;
            mnuConnect.Text = Strings.ConnectText;
            mnuDisconnect.Text = Strings.DisconnectText;
            mnuVehicleManager.Text = Strings.VehicleManagerCaption;
            mnuCalibrateSensor.Text = Strings.SensorCalibrationText;
            mnuPreferences.Text = Strings.PreferencesText;
            mnuUserDefinedSensors.Text = Strings.UserDefinedPIDsText;
            mnuPIDInspector.Text = Strings.PIDInspectorText;
            mnuPowerSaveSettings.Text = Strings.PowerSaveSettingsText;
            mnuPluginManager.Text = Strings.PluginManagerText;
            mnuSkinEditor.Text = Strings.SkinEditorText;
            mnuContents.Text = Strings.ContentsText;
            mnuLicense.Text = Strings.LicenseText;
            mnuCheckForUpdates.Text = Strings.UpdatesText;
            mnuDebugLogEnabled.Text = Strings.EnabledText;
            mnuPrivacyPolicy.Text = Strings.PrivacyPolicyText;
            mnuLicenseAgreement.Text = Strings.LicenseAgreementText;
            mnuSaveDebugLog.Text = Strings.SaveDebugLogCaption;
            mnuDebugLog.Text = (string)StringDecoder.DecodeText770();
        }

        /// <summary>
        /// Called after the language changes. It relabels the navigation links by their page names,
        /// then walks every control from this window down, so each one that implements
        /// IApplyResources (this window included) rereads its strings.
        /// </summary>
        public void Redraw() {
            navLinkBar.SetLinkText(Strings.SettingsText, PageNames.Settings);
            navLinkBar.SetLinkText(Strings.DiagnosticsText, PageNames.Diagnostics);
            navLinkBar.SetLinkText(Strings.MonitorsText, PageNames.Monitors);
            navLinkBar.SetLinkText(Strings.DashboardsText, PageNames.Dashboards);
            navLinkBar.SetLinkText(Strings.LogsText, PageNames.Logs);
            navLinkBar.SetLinkText(Strings.ExitText, PageNames.Exit);
            RecurseApplyResources(this);
        }

        /// <summary>
        /// Depth-first: a control applies its own strings before its children do.
        /// </summary>
        private void RecurseApplyResources(Control control) {
            WelmeBex.Resources.IApplyResources applyResources = control as WelmeBex.Resources.IApplyResources;
            if (applyResources != null)
                applyResources.ApplyResourceStrings();
            foreach (Control child in control.Controls)
                RecurseApplyResources(child);
        }

        /// <summary>
        /// The navigation bar and each built-in page get the scheme first. ColorThemeChanged is
        /// raised last, so its subscribers see the window already re-themed.
        /// </summary>
        private void ApplyColorScheme(WelmeBex.OBD2.Applications.ColorTheme scheme) {
            navLinkBar.Receive(scheme);
            dashboardsPage.Receive(scheme);
            logsPage.SetColorMode(scheme);
            settingsPage.SetColorMode(scheme);
            diagnosticsPage.SetColorMode(scheme);
            readinessPage.Receive(scheme);
            RaiseStateChanged(new WelmeBex.OBD2.Applications.ColorThemeChangedEventArgs(scheme));
        }

        /// <summary>
        /// The single place where errors from the window's handlers end up, and the order of the
        /// checks matters. Nothing at all is shown while closing, and update-required errors open
        /// their dialog. Device, timeout and OBD errors only add a status message and leave the
        /// error panel alone. Any other exception is logged as a status message and as a debug
        /// exception, and its text goes to the error panel.
        /// </summary>
        private void DisplayExceptionStatus(Exception exception) {
            if (isClosing)
                return;
            Changes.UpdateRequiredException updateRequired = exception as Changes.UpdateRequiredException;
            if (updateRequired != null) {
                ShowUpdateRequired(updateRequired);
                return;
            }
            if (exception is Obd.DeviceException || exception is TimeoutException || exception is Obd.ObdBaseException) {
                host?.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Error, exception.Message));
                return;
            }
            if (host != null) {
                host.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Error, exception.Message));
                host.Logger.AddDebugException(exception);
            }
            string message = exception.Message;
            // Two decoded substrings are removed from the text before it reaches the error panel.
            if (!string.IsNullOrEmpty(message))
                message = message.Replace((string)StringDecoder.DecodeText768(), string.Empty).Replace((string)StringDecoder.DecodeText769(), string.Empty);
            // Goes through ErrorText, so an empty message shows FatalError.
            ErrorText = message;
        }

        /// <summary>
        /// Errors whose severity is Ignore show nothing.
        /// </summary>
        private void ShowUpdateRequired(Changes.UpdateRequiredException exception) {
            if (exception.GetSeverity() == Updating.UpdatePolicy.Ignore)
                return;
            // The flag is tested and set inside the UI-thread callback, so two update-required
            // errors raised together still open only one dialog.
            Marshalling.TaskRunner.RunOnUiThread(new Func<Task>(async () => {
                if (isShowingUpdateRequired)
                    return;
                isShowingUpdateRequired = true;
                try {
                    try {
                        using (var childForm = new WelmeBex.PopupDialogForm(false)) {
                            childForm.StartPosition = FormStartPosition.CenterParent;
                            childForm.Owner = this;
                            // The exception's details and help link are passed to the dialog,
                            // which reports the user's choice in ConnectionErrorDisplayAction.
                            var childControl = new WelmeBex.OBD2.Applications.ConnectionErrorDisplay(ConnectionErrorKind.Communication, exception.Message, ((Changes.IDetailedException)exception).GetDetails(), exception.HelpLink);
                            childForm.SetUserControl(childControl);
                            childForm.ShowDialog(this);
                            // The error that led here is cleared once the dialog closes.
                            ClearErrorText();
                            // Reconnect opens the connection progress form; any other choice runs
                            // BeginScan, the same call the Disconnect item makes.
                            if (childControl.ConnectionErrorDisplayAction == ConnectionErrorAction.Reconnect)
                                DocumentLoader.Instance.ShowProgressForm(this, true, false, null);
                            else
                                await DocumentLoader.Instance.BeginScan();
                        }
                    }
                    catch (Exception ex) {
                        DisplayExceptionStatus(ex);
                    }
                }
                finally {
                    // Cleared in finally, so a dialog that fails does not block later
                    // update-required errors.
                    isShowingUpdateRequired = false;
                }
            }));
        }

        /// <summary>
        /// Deferred UI updates go through here, so an exception thrown on the UI thread is shown in
        /// the status bar instead of escaping the message loop.
        /// </summary>
        private void InvokeOnUiThread(Action action) {
            Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                try {
                    action();
                }
                catch (Exception ex) {
                    DisplayExceptionStatus(ex);
                }
            }));
        }

        /// <summary>
        /// Only runs when automatic switching is on, and compares time of day only. Day runs from
        /// DayStart up to, but not including, NightStart: with 07:00 and 19:00, 06:59 is Night,
        /// 07:00 is Day and 19:00 is Night. If DayStart is not before NightStart, no time passes
        /// both tests and the mode stays Night. The scheme is reapplied only when the mode actually
        /// changes, so the once-a-second calls otherwise do nothing.
        /// </summary>
        private void UpdateThemeForTime(DateTime now) {
            if (host != null && host.Preferences.General.ColorModeSwitching.AutoSwitch) {
                ThemeMode mode;
                if (now.TimeOfDay >= host.Preferences.General.ColorModeSwitching.DayStart.TimeOfDay && now.TimeOfDay < host.Preferences.General.ColorModeSwitching.NightStart.TimeOfDay)
                    mode = ThemeMode.Day;
                else
                    mode = ThemeMode.Night;
                if (mode != host.Preferences.General.ColorMode) {
                    host.Preferences.General.ColorMode = mode;
                    ApplyColorScheme(ColorTheme);
                }
            }
        }

        /// <summary>
        /// Creates the download folder under the data directory and returns a file path inside it;
        /// the file itself is not created.
        /// </summary>
        private static string EnsureUpdateDownloadPath() {
            string downloadPath = Path.Combine(AppDataDirectory, (string)StringDecoder.DecodeText222());
            Infrastructure.DirectoryHelper.EnsureDirectory(downloadPath);
            return Path.Combine(downloadPath, (string)StringDecoder.DecodeText270());
        }

        private void LoadPreferences() {
            // Given both the current path and the legacy path.
            preferences = new PollingModel(PreferencesFilePath, LegacyPreferencesFilePath);
        }

        /// <summary>
        /// The error panel then shows FatalError if one is set, since ErrorText falls back to it;
        /// only when no FatalError is set does the panel end up empty.
        /// </summary>
        public void ClearError() {
            ClearErrorText();
        }

        private void ClearErrorText() {
            InvokeOnUiThread(new Action(ResetErrorText));
        }

        public void DisplayError(Exception ex) {
            DisplayExceptionStatus(ex);
        }

        /// <summary>
        /// Called by the timer while the licence is invalid. The data logger is stopped for the
        /// duration and restarted only if it was logging before; without a logger, wasEnabled is
        /// never read.
        /// </summary>
        private void RunLicenseAndSettingsValidation() {
            try {
                isValidating = true;
                bool hasLogger = dataLogger != null;
                bool wasEnabled = true;
                if (hasLogger) {
                    wasEnabled = dataLogger.LoggingEnabled;
                    dataLogger.Stop();
                }
                // Tested again because the licence may have become valid since the timer checked
                // it.
                if (!((UpdateClient)SyncClient.IsValid).IsValid) {
                    LicenseLoadResult licenseValidationStatus = ((UpdateClient)SyncClient.IsValid).Current;
                    // Each failure adds its message, a decoded separator and its remedy, followed
                    // by a blank line, all in one message box.
                    if (licenseValidationStatus != null && licenseValidationStatus.Failures.Any()) {
                        StringBuilder stringBuilder = new StringBuilder();
                        foreach (IValidationFailure failure in licenseValidationStatus.Failures) {
                            stringBuilder.Append(failure.Message);
                            stringBuilder.Append((string)StringDecoder.DecodeText767());
                            stringBuilder.AppendLine(failure.HowToResolve);
                            stringBuilder.AppendLine();
                        }
                        MessageBox.Show(this, stringBuilder.ToString(), Strings.InvalidLicenseFileCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // The licence dialog opens whenever the licence is invalid, whether or not any
                    // failures are listed.
                    HelpActions.ShowLicense(this, host);
                }
                if (hasLogger && wasEnabled)
                    dataLogger.Start();
            }
            finally {
                // Written in finally, so even a failed attempt delays the next one by
                // validationInterval.
                lastValidation = DateTime.Now;
                isValidating = false;
            }
        }

        /// <summary>
        /// The content panel is padded by the bar's height while the bar is shown, so the bottom of
        /// the pages is not covered by it. The designer's padding of 23 matches the bar's height of
        /// 23.
        /// </summary>
        private bool StatusBarVisible {
            get {
                return sbLabelBar.Visible;
            }
            set {
                sbLabelBar.Visible = value;
                if (value)
                    tscTopContainer.ContentPanel.Padding = new Padding(0, 0, 0, sbLabelBar.Height);
                else
                    tscTopContainer.ContentPanel.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// Hidden means the navigation column has width 0. Hiding saves the current width (84 from
        /// the designer the first time) and showing writes it back, so the width goes 84, 0, 84.
        /// </summary>
        private bool ListViewVisible {
            get {
                return tlpMainContent.ColumnStyles[0].Width != 0f;
            }
            set {
                if (value) {
                    tlpMainContent.ColumnStyles[0].Width = lastNavBarWidth;
                }
                else {
                    lastNavBarWidth = tlpMainContent.ColumnStyles[0].Width;
                    tlpMainContent.ColumnStyles[0].Width = 0f;
                }
            }
        }

        /// <summary>
        /// Only the navigation panel and the status bar can be toggled; other modes are ignored.
        /// </summary>
        public void ToggleWindowMode(Desktop.WindowMode onWindowMode) {
            switch (onWindowMode) {
                case Desktop.WindowMode.ListViewPanel:
                    ListViewVisible = !ListViewVisible;
                    break;
                case Desktop.WindowMode.StatusBar:
                    StatusBarVisible = !StatusBarVisible;
                    break;
            }
        }

        /// <summary>
        /// Sets the state outright, unlike ToggleWindowMode.
        /// </summary>
        public void SetWindowMode(Desktop.WindowMode windowMode, bool isOn) {
            switch (windowMode) {
                case Desktop.WindowMode.ListViewPanel:
                    ListViewVisible = isOn;
                    break;
                case Desktop.WindowMode.StatusBar:
                    StatusBarVisible = isOn;
                    break;
            }
        }

        public Form TopLevelForm {
            get {
                return this;
            }
        }

        public void ChangeDashboard(bool goForward) {
            dashboardsPage.ShowNextDashboard(goForward);
        }

        /// <summary>
        /// The sensor calibration, user-defined PID and plug-in manager items, and their separator,
        /// are shown only with a valid licence.
        /// </summary>
        private void UpdateOnLicenseChanged() {
            bool isLicensed = SyncClient.IsValid.Current.IsValid;
            mnuCalibrateSensor.Visible = isLicensed;
            mnuUserDefinedSensors.Visible = isLicensed;
            mnuPluginManager.Visible = isLicensed;
            toolStripSeparator13.Visible = isLicensed;
            // && binds tighter than ||, so the plug-in manager is hidden when there is no plug-in
            // collection, or when the collection holds no page plug-ins and no PID plug-ins exist.
            // One PID plug-in alone keeps the item visible for a licensed user.
            if (pluginCollection == null || pluginCollection.Plugins.Count == 0 && !WelmeBex.OBD2.Plugins.PIDPluginManager.HasPlugins)
                mnuPluginManager.Visible = false;
            // Data logging is a licensed feature.
            if (isLicensed)
                dataLogger?.Start();
            else
                dataLogger?.Stop();
            // The calibration control is made once and reused while the licence stays valid;
            // losing the licence drops it and turns test mode off.
            if (host != null) {
                if (isLicensed) {
                    if (sensorCalibration == null) {
                        sensorCalibration = new WelmeBex.OBD2.Applications.SensorCalibration();
                        sensorCalibration.Initialize(host);
                        return;
                    }
                }
                else {
                    sensorCalibration = null;
                    scanTool.IsTestMode = false;
                }
            }
        }

        /// <summary>
        /// Pages start hidden and fill the container, so showing one only means setting Visible.
        /// </summary>
        private void SetupControlUI(Control control) {
            control.Dock = DockStyle.Fill;
            control.Visible = false;
            pnlPageContainer.Controls.Add(control);
        }

        /// <summary>
        /// A name that is neither a known page nor Exit does nothing.
        /// </summary>
        private async Task SwitchPageAsync(string destinationPageName) {
            if (pageControls.ContainsKey(destinationPageName)) {
                Control control = pageControls[destinationPageName];
                Control visibleControl = null;
                // The visible page is taken to be the first visible child of the container; this
                // method keeps at most one visible.
                foreach (Control candidate in pnlPageContainer.Controls) {
                    if (candidate.Visible) {
                        visibleControl = candidate;
                        break;
                    }
                }
                // Choosing the page already shown only tells that page it was reactivated; nothing
                // is hidden or saved.
                if (control == visibleControl) {
                    WelmeBex.Interfaces.IPage page = control as WelmeBex.Interfaces.IPage;
                    if (page != null)
                        await page.SetPageReactivatedAsync();
                }
                else {
                    // The old page is hidden before it is told it is inactive, and the new page is
                    // shown before it is told it is active.
                    if (visibleControl != null) {
                        visibleControl.Visible = false;
                        WelmeBex.Interfaces.IPage previousPage = visibleControl as WelmeBex.Interfaces.IPage;
                        if (previousPage != null)
                            await previousPage.SetPageActiveAsync(false);
                    }
                    control.Visible = true;
                    // Saved so that OnLoad can reopen this page on the next start; Exit never
                    // reaches this line, so it is never saved.
                    preferences.SensorSettings.Title = destinationPageName;
                    // Checks the menu item for this page and unchecks every other one, plug-in
                    // pages included.
                    foreach (KeyValuePair<string, ToolStripMenuItem> keyValuePair in pageMenuItems)
                        keyValuePair.Value.Checked = keyValuePair.Key.Equals(destinationPageName);
                    WelmeBex.Interfaces.IPage nextPage = control as WelmeBex.Interfaces.IPage;
                    if (nextPage != null)
                        await nextPage.SetPageActiveAsync(true);
                    // A page that implements IResettable is reset every time the window switches
                    // to it, after it has been activated.
                    IResettable resettable = control as IResettable;
                    if (resettable != null)
                        resettable.Reset();
                }
            }
            else if (destinationPageName == PageNames.Exit) {
                // Close runs OnClosing, which may cancel the exit.
                Close();
            }
        }

        /// <summary>
        /// Shows the vehicle's Name, or its trimmed full model name when the name is blank; no
        /// active vehicle gives an empty name. Nothing changes while host is null.
        /// </summary>
        private void UpdateVehicleName() {
            if (host != null) {
                WelmeBex.Utilities.VehicleManagement.Vehicle vehicle = host.VehicleManagement.ActiveVehicle;
                if (vehicle != null) {
                    string name = vehicle.Name;
                    if (string.IsNullOrWhiteSpace(name))
                        name = vehicle.FullModelName.Trim();
                    statusBar.VehicleName = name;
                    return;
                }
                statusBar.VehicleName = string.Empty;
            }
        }

        /// <summary>
        /// One preference drives the menu check, file logging, the Save item and the status bar
        /// icon. Setting Checked to a new value raises CheckedChanged, whose handler writes the
        /// same value back and calls this method again. The second pass sets Checked to the value
        /// it already has, so no further event is raised and the loop ends there.
        /// </summary>
        private void UpdateDebugLogging() {
            bool enabled = preferences.EngineSettings.LogErrors;
            mnuDebugLogEnabled.Checked = enabled;
            host.Logger.IsFileLoggingEnabled = enabled;
            mnuSaveDebugLog.Enabled = enabled;
            statusBar.DebugLogging = enabled;
        }

        /// <summary>
        /// Runs only with a valid licence, with update checks on, and when at least 7 whole days
        /// have passed since LastSync. TimeSpan.Days truncates, so 6 days 23 hours gives 6 and no
        /// check is made.
        /// </summary>
        private async Task CheckLicenseAsync() {
            if (((UpdateClient)SyncClient.IsValid).IsValid && preferences.EngineSettings.CheckUpdates && (DateTime.UtcNow - preferences.EngineSettings.LastSync).Days >= 7) {
                try {
                    Downloader result = await UpdateChecker.CheckForUpdatesAsync(false);
                    // LastSync moves only when no update is found, so an update that is still
                    // available is announced again at every later start.
                    if (!result.IsUpdateAvailable) {
                        preferences.EngineSettings.LastSync = DateTime.UtcNow;
                    }
                    else {
                        string message = string.Format(Strings.UpdateCheckNewVersionAvailableReason, result.LatestVersion);
                        // Clicking the notification opens the update check.
                        statusBar.ShowNotification(Strings.UpdateAvailableText, message, new Action(ShowUpdateCheck));
                    }
                }
                catch (Exception ex) {
                    // A failed check goes only to the debug log; nothing is shown to the user.
                    host.Logger.AddDebugException(ex);
                }
            }
        }

        private string PreferencesFilePath {
            get {
                // A decoded file name inside the data directory; ResetPreferencesIfRequested
                // deletes this same path.
                return Path.Combine(AppDataDirectory, (string)StringDecoder.DecodeText766());
            }
        }

        /// <summary>
        /// The preferences the pages and Tools > Preferences edit, kept beside this window's own.
        /// </summary>
        private string ApplicationPreferencesFilePath {
            get {
                return Path.Combine(AppDataDirectory, nameof(WelmeBex.OBD2.Applications.Preferences));
            }
        }

        /// <summary>
        /// The Settings page's fuel calculator choices, kept beside the preferences.
        /// </summary>
        private string FuelCalculatorFilePath {
            get {
                return Path.Combine(AppDataDirectory, nameof(WelmeBex.Utilities.Fuel.FuelCalculator));
            }
        }

        private string LegacyPreferencesFilePath {
            get {
                return Path.Combine(AppDataDirectory, (string)StringDecoder.DecodeText765());
            }
        }

        /// <summary>
        /// The field is updated at once on the calling thread and the status bar lamps later on the
        /// UI thread; an unchanged value does nothing.
        /// </summary>
        public WelmeBex.Interfaces.ConnectionStatus ConnectionStateValue {
            set {
                if (connectionState != value) {
                    connectionState = value;
                    InvokeOnUiThread(() => statusBar.ConnectionState = value);
                }
            }
        }

        /// <summary>
        /// The Ready text is turned into an empty string, which hides the Status panel. The panel
        /// is written only when its text changes, because the timer sets this property every
        /// second.
        /// </summary>
        public string StatusText {
            set {
                InvokeOnUiThread(() => {
                    string text = value;
                    if (text.Equals(Strings.ReadyText))
                        text = string.Empty;
                    if (!statusBar.StatusText.Equals(text))
                        statusBar.StatusText = text;
                });
            }
        }

        /// <summary>
        /// With a file name, the text is the playing-back message, a decoded separator and the
        /// name; without one, it is the message alone.
        /// </summary>
        private void SetPlaybackText(string fileName) {
            if (string.IsNullOrEmpty(fileName)) {
                StatusText = Strings.PlayingBackDataText;
                return;
            }
            StatusText = Strings.PlayingBackDataText + (string)StringDecoder.DecodeText760() + fileName;
        }

        /// <summary>
        /// Empty or null text shows FatalError instead, so clearing the error never hides a fatal
        /// one.
        /// </summary>
        private string ErrorText {
            set {
                InvokeOnUiThread(() => {
                    string text = value;
                    if (string.IsNullOrEmpty(text))
                        text = FatalError;
                    statusBar.ErrorText = text;
                });
            }
        }

        /// <summary>
        /// Receives the rounded average response time from HandleResponseTiming. While connected,
        /// the value is formatted into the rate panel with a decoded pattern; otherwise a null text
        /// hides that panel.
        /// </summary>
        public int ConnectionTime {
            set {
                InvokeOnUiThread(() => {
                    if (scanTool.Connected) {
                        statusBar.RateText = string.Format((string)StringDecoder.DecodeText1470(), value);
                        return;
                    }
                    statusBar.RateText = null;
                });
            }
        }

        /// <summary>
        /// Writes the same rate panel as ConnectionTime, with a different decoded pattern. When the
        /// timing mode is not UpdateTime, HandleResponseTiming passes it the PIDs per second,
        /// rounded to one decimal.
        /// </summary>
        public double VoltageValue {
            set {
                InvokeOnUiThread(() => {
                    if (scanTool.Connected) {
                        statusBar.RateText = string.Format((string)StringDecoder.DecodeText1469(), value);
                        return;
                    }
                    statusBar.RateText = null;
                });
            }
        }

        /// <summary>
        /// Setting it clears the error text, which makes the error panel show the new fatal text
        /// straight away.
        /// </summary>
        private string FatalError {
            get {
                return fatalError;
            }
            set {
                fatalError = value;
                ClearError();
            }
        }

        /// <summary>
        /// This is async void, so exceptions after the first await are caught here and shown rather
        /// than lost. The timer is started first, so its ticks also run while the disclaimer and
        /// usage prompts are open.
        /// </summary>
        protected override async void OnLoad(EventArgs e) {
            try {
                tmrDevice.Enabled = true;
                if (isInitialized) {
                    // A saved page that no longer exists, such as a removed plug-in's page, falls
                    // back to Settings.
                    if (!pageControls.ContainsKey(preferences.SensorSettings.Title))
                        preferences.SensorSettings.Title = PageNames.Settings;
                    await SwitchPageAsync(preferences.SensorSettings.Title);
                    navLinkBar.SelectLink(preferences.SensorSettings.Title);
                    // Connecting at start-up also needs a valid licence.
                    if (host.Preferences.General.ConnectOnStartup && ((UpdateClient)SyncClient.IsValid).IsValid)
                        DocumentLoader.Instance.ShowProgressForm(this, false, false, null);
                    DialogHelper.ShowDisclaimer(this, preferences);
                    DialogHelper.ShowUsagePrompt(this, preferences);
                    // The Load event is raised only after the first page is active and the prompts
                    // are done.
                    base.OnLoad(e);
                    // OnClosing always stores true after saving the placement, so this is false
                    // only for preferences that have never been through a close. In that case the
                    // designer's placement is recorded instead.
                    if (preferences.SensorSettings.ShowOnStart) {
                        SuspendLayout();
                        // The saved place is kept: Mono places a window by its StartPosition
                        // after OnLoad.
                        StartPosition = FormStartPosition.Manual;
                        Size = preferences.SensorSettings.WindowSize;
                        Location = preferences.SensorSettings.Location;
                        // A window that was closed minimized reopens in the normal state.
                        if (preferences.SensorSettings.WindowState == FormWindowState.Minimized)
                            WindowState = FormWindowState.Normal;
                        else
                            WindowState = preferences.SensorSettings.WindowState;
                        ResumeLayout();
                    }
                    else {
                        preferences.SensorSettings.WindowSize = Size;
                        preferences.SensorSettings.Location = Location;
                    }
                    // The licensing checks run once per window, after the placement is restored.
                    if (betaTimeBomb == null)
                        CheckForBetaTimeBomb();
                    Visible = true;
                    // From here on, changes of size and place are recorded in the preferences.
                    isFormLoading = false;
                    // An update notice that arrived while loading is shown now, once.
                    if (pendingUpdateNotice != null) {
                        pendingUpdateNotice();
                        pendingUpdateNotice = null;
                    }
                    // Awaited last, so a slow or failing update check does not hold up the rest of
                    // loading.
                    await CheckLicenseAsync();
                }
                else {
                    // A failed constructor leaves nothing to show, so the window is closed before
                    // it appears.
                    Close();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// A half-built window closes without prompting or saving, since host and the services may
        /// be null.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (!isInitialized) {
                base.OnClosing(e);
                return;
            }
            bool closeAllowed = true;
            // The exit prompt is skipped when isAppAutomaticallyClosing is set.
            if (host.Preferences.General.PromptOnExit && !isAppAutomaticallyClosing) {
                using (var childForm = new WelmeBex.PopupDialogForm(true)) {
                    WelmeBex.Controls.DisclaimerDisplay closeFormPrompt = new WelmeBex.Controls.DisclaimerDisplay { WarningMessage = Strings.ConfirmExitText, ShowDisplayNextTimeCheckBox = true };
                    childForm.SetUserControl(closeFormPrompt);
                    if (childForm.ShowDialog(this) == DialogResult.Cancel)
                        closeAllowed = false;
                    // The show-next-time choice is saved whether the user confirmed or cancelled.
                    host.Preferences.General.PromptOnExit = closeFormPrompt.DisplayNextTime;
                }
            }
            if (!closeAllowed) {
                e.Cancel = true;
                // Reselects the link of the page that is still shown, in case the close came from
                // the Exit link.
                navLinkBar.SelectLink(preferences.SensorSettings.Title);
                return;
            }
            base.OnClosing(e);
            // Logging stops before the adapter is disconnected. The disconnect, the PID monitor
            // shutdown and the logger shutdown each run in their own try, so one failure cannot
            // stop the saves below.
            dataLogger.Stop();
            dataLogger.Shutdown();
            try {
                if (scanTool.Connected)
                    scanTool.Disconnect();
            }
            catch {
            }
            try {
                host.PidMonitor.Shutdown();
            }
            catch {
            }
            try {
                host.Logger.Shutdown();
            }
            catch {
            }
            logsPage.NotifyClosing();
            // Only the window state is saved here; size and place were recorded as they changed,
            // and only in the normal state.
            preferences.SensorSettings.WindowState = WindowState;
            preferences.SensorSettings.ShowOnStart = true;
            // Four stores are written: this window's preferences, the application preferences, the
            // logging configuration and the fuel calculator.
            preferences.Save();
            host.Preferences.Save(ApplicationPreferencesFilePath);
            dataLogger.SaveConfiguration();
            host.FuelCalculator.Save(FuelCalculatorFilePath);
            // Uses the same licence test under which the constructor loaded the PID plug-ins.
            if (SyncClient.IsValid.Current.IsValid)
                UninitializeMonitors();
            try {
                // Raises PageActivated, which holds the plug-in host's ApplicationClosing
                // handlers; a failing subscriber cannot stop the close.
                RaisePageActivated(EventArgs.Empty);
            }
            catch {
            }
            // Hides the window at once while the rest of the close runs.
            Visible = false;
        }

        protected override void OnSizeChanged(EventArgs e) {
            // Size is recorded only in the normal state, so maximizing does not overwrite the size
            // to restore. preferences is null until LoadPreferences has run, so any size change
            // before then is skipped.
            if (!isFormLoading && WindowState == FormWindowState.Normal && preferences != null)
                preferences.SensorSettings.WindowSize = Size;

            base.OnSizeChanged(e);
        }

        protected override void OnLocationChanged(EventArgs e) {
            // Same rule as OnSizeChanged: only the place of the normal state is kept.
            if (!isFormLoading && WindowState == FormWindowState.Normal)
                preferences.SensorSettings.Location = Location;
            base.OnLocationChanged(e);
        }

        protected override void WndProc(ref Message aMessage) {
            try {
                // Default handling runs first, then every message is handed to the
                // MessageDispatcher, which is null until the constructor creates it.
                base.WndProc(ref aMessage);
                messageFilter?.NewMessageArrived(aMessage);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// During playback, every response refreshes the remaining-time panel. Otherwise only the
        /// control-module voltage updates the voltage panel; it is matched by reference against the
        /// shared SAE PID instance.
        /// </summary>
        private void HandlePidValueChanged(object sender, WelmeBex.Utilities.PIDResponseEventArgs e) {
            try {
                if (playback.IsPlaybackActive) {
                    InvokeOnUiThread(new Action(UpdatePlaybackTime));
                }
                else if (ReferenceEquals(e.PIDResponse.PID, WelmeBex.OBD2.SAEPIDs.Instance.ControlModuleVoltage)) {
                    // Formatted on the monitor's thread; only the assignment is posted to the UI
                    // thread.
                    string text = string.Format((string)StringDecoder.DecodeText764(), e.PIDResponse.ValueAsString);
                    Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                        try {
                            statusBar.VoltageText = text;
                        }
                        catch (Exception ex) {
                            DisplayExceptionStatus(ex);
                        }
                    }));
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void HandleResponseTiming(object sender, WelmeBex.Utilities.PIDMonitorTimingEventArgs e) {
            try {
                // While not logging or not connected, the average is reset before every sample, so
                // it equals the newest one: Reset followed by Add(42) gives 42. While logging and
                // connected, samples of 40, 50 and 60 ms give averages of 40, 45 and 50.
                if (!dataLogger.LoggingEnabled || !scanTool.Connected)
                    responseTimeAverage.Reset();
                double average = responseTimeAverage.Add(e.TimeSpan.TotalMilliseconds);
                // Only the display is throttled; every sample still enters the average above.
                if (statusThrottle.ShouldRefresh) {
                    // UpdateTime mode shows the rounded average, for example 44.6 as 45. Other
                    // modes show the PIDs per second to one decimal, for example 12.34 as 12.3.
                    if (host.Preferences.General.PIDTimingMode == WelmeBex.Utilities.PIDTimingMode.UpdateTime)
                        ConnectionTime = (int)Math.Round(average);
                    else
                        VoltageValue = Math.Round(e.PIDsPerSecond, 1);
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void HandlePlaybackStateChanged(object sender, WelmeBex.Utilities.RecordedDataPlayBackEventArgs e) {
            InvokeOnUiThread(() => {
                try {
                    // When playback ends, the status text is reset and the time is set to 0, which
                    // shows 0 while connected and hides the rate panel otherwise.
                    if (e.PlaybackRunning) {
                        SetPlaybackText(e.FileName);
                    }
                    else {
                        StatusText = Strings.ReadyText;
                        ConnectionTime = 0;
                    }
                    statusBar.PlaybackVisible = e.PlaybackRunning;
                    // Connect is disabled while playback runs, so the menu items are refreshed
                    // each time playback starts or stops.
                    UpdateDeviceButtons();
                }
                catch (Exception ex) {
                    DisplayExceptionStatus(ex);
                }
            });
        }

        private async Task HandleDisclaimerRequiredAsync(object sender, Changes.DisclaimerEventArgs e) {
            try {
                Changes.DisclaimerVersion acceptedVersion;
                // Nothing is shown when the disclaimer need not always be shown and a saved
                // accepted version parses and matches the required one. An empty or unparsable
                // saved version always shows the disclaimer.
                if (!preferences.DisplaySettings.AlwaysShowDisclaimer && !string.IsNullOrEmpty(preferences.DisplaySettings.AcceptedDisclaimerVersion) && Changes.DisclaimerVersion.TryParse(preferences.DisplaySettings.AcceptedDisclaimerVersion, out acceptedVersion) && e.GetRequiredVersion().Matches(acceptedVersion))
                    return;
                await Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                    try {
                        using (var childForm = new WelmeBex.PopupDialogForm(false)) {
                            WelmeBex.Controls.DisclaimerDisplay childControl = new WelmeBex.Controls.DisclaimerDisplay { WarningMessage = Strings.DisclaimerWarningMessage, ShowDisplayNextTimeCheckBox = true };
                            childForm.SetUserControl(childControl);
                            childForm.ShowDialog(this);
                            // The current version is recorded as accepted, and the checkbox
                            // decides whether the disclaimer is shown every time.
                            preferences.DisplaySettings.AcceptedDisclaimerVersion = e.GetCurrentVersion().ToString();
                            preferences.DisplaySettings.AlwaysShowDisclaimer = childControl.DisplayNextTime;
                        }
                    }
                    catch (Exception ex) {
                        DisplayExceptionStatus(ex);
                    }
                }));
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// The vehicle connecting (active) or the connection ending is logged. The power-save
        /// item follows the connection; ending it clears the rate panel, and the voltage panel is
        /// shown only while connected, while the Settings page's connection tab is locked.
        /// </summary>
        private async Task HandleConnectionChangedAsync(object sender, Changes.ChangeEventArgs e) {
            try {
                // IsActive is true for a completed connection, and each case logs its own decoded
                // message.
                if (e.IsActive())
                    host.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Message, (string)StringDecoder.DecodeText1467()));
                else
                    host.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Message, (string)StringDecoder.DecodeText1468()));
                // The car read on connecting becomes the active vehicle.
                if (e.IsActive())
                    host.VehicleManagement.SelectLastConnectedVehicle();
                // Awaited, so the menu and panel updates finish before the handler returns.
                await Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                    UpdateDeviceButtons();
                    // Power-save settings can only be edited while connected.
                    mnuPowerSaveSettings.Enabled = scanTool.Connected;
                    if (!e.IsActive())
                        statusBar.RateText = null;
                    statusBar.VoltageVisible = e.IsActive();
                    // The Settings page is told of each connection and of its end.
                    if (e.IsActive())
                        settingsPage.ConnectToScanTool();
                    else
                        settingsPage.DisconnectFromScanTool();
                }));
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void HandleMessageReceived(object sender, Changes.MessageEventArgs e) {
            try {
                // Logged before it is shown, so the message stays in the log after the box is
                // dismissed.
                LogInfo(e.GetMessage());
                await Marshalling.TaskRunner.RunOnUiThread(new Func<DialogResult>(() => MessageBox.Show(this, e.GetMessage(), e.GetCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk)));
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuExitClicked(object sender, EventArgs e) {
            try {
                Close();
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// The check marks are refreshed each time the View menu opens, because ToggleWindowMode
        /// and SetWindowMode can change both states from elsewhere.
        /// </summary>
        private void mnuViewOpening(object sender, EventArgs e) {
            try {
                mnuStatusBar.Checked = StatusBarVisible;
                mnuListView.Checked = ListViewVisible;
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void ToggleStatusBar(object sender, EventArgs e) {
            try {
                ToggleWindowMode(Desktop.WindowMode.StatusBar);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void ToggleNavLinkBarView(object sender, EventArgs e) {
            try {
                ToggleWindowMode(Desktop.WindowMode.ListViewPanel);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Menu selections also select the matching link, so the navigation bar and the menu agree;
        /// navLinkBar_LinkClicked does not call SelectLink.
        /// </summary>
        private async void OnSettingsClickAsync(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Settings);
                navLinkBar.SelectLink(PageNames.Settings);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void mnuDiagnostics_Click(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Diagnostics);
                navLinkBar.SelectLink(PageNames.Diagnostics);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void mnuMonitors_Click(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Monitors);
                navLinkBar.SelectLink(PageNames.Monitors);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void mnuDashboards_Click(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Dashboards);
                navLinkBar.SelectLink(PageNames.Dashboards);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void mnuLogs_Click(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Logs);
                navLinkBar.SelectLink(PageNames.Logs);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Customize has no page in pageControls and is not Exit, so SwitchPageAsync does nothing
        /// for it.
        /// </summary>
        private async void mnuCustomizeClicked(object sender, EventArgs e) {
            try {
                await SwitchPageAsync(PageNames.Customize);
                navLinkBar.SelectLink(PageNames.Customize);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// The vehicle name is refreshed after the manager dialog closes, since the dialog may have
        /// changed the active vehicle.
        /// </summary>
        private void mnuVehicleManagerClicked(object sender, EventArgs e) {
            try {
                ClearError();
                if (host.VehicleManagement != null) {
                    host.VehicleManagement.ShowManager(this, host);
                    UpdateVehicleName();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void ToolsCalibrateSensorsClicked(object sender, EventArgs e) {
            try {
                ClearError();
                // The same test that hides the menu item; the shared sensorCalibration exists only
                // while licensed.
                if (!SyncClient.IsValid.Current.IsValid)
                    return;
                using (var childForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK)) {
                    childForm.SetUserControl(sensorCalibration);
                    childForm.ShowDialog(this);
                    // The reused calibration control is detached before the popup is disposed, so
                    // disposing the popup does not dispose it and it can be shown again.
                    childForm.RemoveUserControl();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuUserDefinePIDClicked(object sender, EventArgs e) {
            try {
                ClearError();
                if (!SyncClient.IsValid.Current.IsValid)
                    return;
                using (var childForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK)) {
                    // A new viewer is built each time, unlike the calibration control.
                    WelmeBex.OBD2.Applications.UserDefinedPIDViewer childControl = new WelmeBex.OBD2.Applications.UserDefinedPIDViewer(host);
                    childForm.SetUserControl(childControl);
                    childForm.ShowDialog(this);
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuPreferencesClicked(object sender, EventArgs e) {
            try {
                ClearError();
                using (var childForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OKCancel)) {
                    WelmeBex.OBD2.Applications.PreferenceEditor childControl = new WelmeBex.OBD2.Applications.PreferenceEditor(host);
                    childForm.SetUserControl(childControl);
                    if (childForm.ShowDialog(this) == DialogResult.OK) {
                        // The colour mode is read before the changes are applied, so the window
                        // re-themes only when the mode changed.
                        ThemeMode theme = host.Preferences.General.ColorMode;
                        childControl.ApplyPreferences();
                        if (theme != host.Preferences.General.ColorMode)
                            ApplyColorScheme(ColorTheme);
                    }
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuPowerSaveSettingsClicked(object sender, EventArgs e) {
            try {
                ClearError();
                using (var childForm = new WelmeBex.PopupDialogForm()) {
                    WelmeBex.OBD2.Applications.ELMPowerSaveSetup childControl = new WelmeBex.OBD2.Applications.ELMPowerSaveSetup();
                    childForm.SetUserControl(childControl);
                    // Initialize runs after the control is placed in the popup, and Save runs only
                    // on OK.
                    childControl.Initialize(host);
                    if (childForm.ShowDialog() == DialogResult.OK)
                        childControl.Save();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuPluginManager_Click(object sender, EventArgs e) {
            try {
                ClearError();
                using (var childForm = new WelmeBex.PopupDialogForm()) {
                    WelmeBex.OBD2.Applications.Plugin.PluginPreferenceEditor childControl = new WelmeBex.OBD2.Applications.Plugin.PluginPreferenceEditor();
                    // Given the loaded plug-in collection; changes apply only on OK.
                    childControl.Initialize(host, pluginCollection);
                    childForm.SetUserControl(childControl);
                    if (childForm.ShowDialog() == DialogResult.OK)
                        childControl.ApplyChanges();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void toolsPidInspectorClicked(object sender, EventArgs e) {
            try {
                using (var childForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK)) {
                    PidView childControl = new PidView();
                    childControl.AttachHost(host);
                    childForm.SetUserControl(childControl);
                    childForm.ShowDialog(this);
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuSkinEditor_Click(object sender, EventArgs e) {
            try {
                ClearError();
                // The editor is modeless. isSkinEditorOpen is cleared when the editor's popup is
                // disposed, and until then it keeps a second editor from opening.
                if (!isSkinEditorOpen) {
                    var childForm = new WelmeBex.PopupDialogForm(false);
                    WelmeBex.OBD2.Applications.ColorThemeEditor childControl = new WelmeBex.OBD2.Applications.ColorThemeEditor();
                    childForm.SetUserControl(childControl);
                    // Each skin change re-themes the window at once.
                    childControl.SkinUpdated += new EventHandler(HandleSkinThemeChanged);
                    childForm.Disposed += new EventHandler(HandleSkinEditorDisposed);
                    childForm.StartPosition = FormStartPosition.Manual;
                    // Centres the popup over the window. With a window width of 763 and a popup
                    // 400 wide, x is (763 − 400) / 2 = 181, which is then converted from client to
                    // screen coordinates.
                    childForm.Location = PointToScreen(new Point((Width - childForm.Width) / 2, (Height - childForm.Height) / 2));
                    childForm.Show(this);
                    isSkinEditorOpen = true;
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuContentsClicked(object sender, EventArgs e) {
            try {
                ClearError();
                HelpActions.ShowContents();
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuLicenseClicked(object sender, EventArgs e) {
            try {
                ClearError();
                HelpActions.ShowLicense(this, host);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuCheckForUpdatesClicked(object sender, EventArgs e) {
            try {
                ClearError();
                HelpActions.CheckForUpdates(this, host);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuDebugLogEnabledChanged(object sender, EventArgs e) {
            try {
                ClearError();
                // mnuDebugLogEnabled has CheckOnClick, so Checked already holds the new value when
                // this runs; the value is saved and then applied.
                preferences.EngineSettings.LogErrors = mnuDebugLogEnabled.Checked;
                UpdateDebugLogging();
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void SaveDebugLogClicked(object sender, EventArgs e) {
            try {
                ClearError();
                // Opens in My Documents with a default file name built from a decoded pattern, the
                // title, a timestamp and the debug file extension.
                using (SaveFileDialog saveDialog = new SaveFileDialog()) {
                    saveDialog.InitialDirectory = host.MyDocumentsPath;
                    saveDialog.DefaultExt = WelmeBex.Utilities.Logging.DebugLogger.DebugFileExtension;
                    saveDialog.Filter = string.Format((string)StringDecoder.DecodeText762(), WelmeBex.Utilities.Logging.DebugLogger.DebugFileExtension);
                    saveDialog.FileName = string.Format((string)StringDecoder.DecodeText763(), AppTitle, Infrastructure.DirectoryHelper.FormatTimestamp(DateTime.Now), WelmeBex.Utilities.Logging.DebugLogger.DebugFileExtension);
                    if (saveDialog.ShowDialog() == DialogResult.OK) {
                        // Every vehicle in the database is exported, not only the active one.
                        IEnumerable<Marshalling.VehicleIdentity> identities = WelmeBex.Utilities.VehicleManagement.VehicleDatabase.GetAllVehicles().Select(CreateVehicleIdentity);
                        List<Marshalling.FeatureTag> addInformation = new List<Marshalling.FeatureTag>();
                        LicenseLoadResult license = ((UpdateClient)SyncClient.IsValid).Current;
                        if (license != null) {
                            // Only active, usable features are listed. Each one starts as not
                            // cached with an empty version. Valid ones ask the downloader whether
                            // their data is cached, and only cached ones get the installed
                            // version.
                            foreach (LicenseInfo feature in license.Features) {
                                if (feature.Active && feature.IsUsable) {
                                    Marshalling.FeatureTag tag = new Marshalling.FeatureTag();
                                    tag.SetName(feature.Key);
                                    tag.SetActive(true);
                                    tag.SetCached(false);
                                    tag.SetVersion(string.Empty);
                                    if (feature.Valid) {
                                        tag.SetCached(DocumentDownloader.IsCached(feature));
                                        if (tag.IsCached())
                                            tag.SetVersion(DocumentDownloader.ReadInstalledVersion(feature));
                                    }
                                    addInformation.Add(tag);
                                }
                            }
                        }
                        // The log, the vehicles and the feature list are written together to the
                        // chosen file.
                        Marshalling.DebugLogExport.SaveLog(host.Logger, saveDialog.FileName, identities, addInformation);
                    }
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private static Marshalling.VehicleIdentity CreateVehicleIdentity(WelmeBex.Utilities.VehicleManagement.Vehicle vehicle) {
            Marshalling.VehicleIdentity identity = new Marshalling.VehicleIdentity();
            identity.SetMake(vehicle.Make);
            identity.SetModel(vehicle.Model);
            identity.SetYear(vehicle.Year);
            identity.SetVin(vehicle.General.VIN);
            // Invariant culture keeps the decimal point fixed, so 1.6 is written as "1.6" even
            // under a culture that would write "1,6".
            identity.SetEngine(vehicle.EngineDisplacement.ToString(System.Globalization.CultureInfo.InvariantCulture));
            identity.SetProtocol(WelmeBex.Resources.EnumResourceExtensions.GetDescription((Enum)vehicle.Obd2Protocol));
            return identity;
        }

        private void mnuLicenseAgreementClicked(object sender, EventArgs e) {
            try {
                ClearError();
                LicenseAgreementControl childControl = new LicenseAgreementControl();
                using (var childForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.OK)) {
                    childForm.SetUserControl(childControl);
                    childForm.ShowDialog();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void mnuPrivacyPolicy_Click(object sender, EventArgs e) {
            try {
                ClearError();
                // Opens the policy address with the shell's default handler.
                Process.Start(new ProcessStartInfo(privacyPolicyUrl));
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// NotConnected enables Connect unless playback is running. Connecting and
        /// ConnectedToInterface disable both items, and ConnectedToECU enables only Disconnect. Any
        /// other status leaves both items as they were.
        /// </summary>
        private void UpdateDeviceButtons() {
            switch (connectionState) {
                case WelmeBex.Interfaces.ConnectionStatus.NotConnected:
                    mnuConnect.Enabled = !playback.IsPlaybackActive;
                    mnuDisconnect.Enabled = false;
                    break;
                case WelmeBex.Interfaces.ConnectionStatus.Connecting:
                case WelmeBex.Interfaces.ConnectionStatus.ConnectedToInterface:
                    mnuConnect.Enabled = false;
                    mnuDisconnect.Enabled = false;
                    break;
                case WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU:
                    mnuConnect.Enabled = false;
                    mnuDisconnect.Enabled = true;
                    break;
            }
            // The PID inspector follows the scan tool's own Connected flag rather than
            // connectionState.
            mnuPIDInspector.Enabled = scanTool.Connected;
        }

        private void mnuConnectClicked(object sender, EventArgs e) {
            try {
                ClearError();
                // Opens the connection progress form. An OperationCanceledException from it is
                // ignored, so cancelling is not reported as an error.
                DocumentLoader.Instance.ShowProgressForm(this, false, false, null);
            }
            catch (OperationCanceledException) {
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private async void mnuDisconnectClicked(object sender, EventArgs e) {
            try {
                ClearError();
                host.GaugeLayout.TrackEvent((string)StringDecoder.DecodeText365());
                try {
                    await DocumentLoader.Instance.BeginScan();
                }
                finally {
                    // Disabled in finally, even when BeginScan throws; later status changes set it
                    // again.
                    mnuDisconnect.Enabled = false;
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void HandleVehicleListChanged(object sender, EventArgs e) {
            // Vehicle changes can be raised on other threads, so the refresh is posted;
            // RefreshVehicleName catches its own errors.
            Marshalling.TaskRunner.RunOnUiThread(new Action(RefreshVehicleName));
        }

        private void HandleUpdateNotice(object sender, DiagnosticsResult.UpdateNotice e) {
            Action showNotice = () => Marshalling.TaskRunner.RunOnUiThread(new Action(() => {
                try {
                    MessageBox.Show(this, e.GetMessage(), Strings.UpdateRequiredText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception ex) {
                    DisplayExceptionStatus(ex);
                }
            }));
            // While the window is loading, the notice waits for OnLoad, which runs it once the
            // window is visible; otherwise it is posted at once.
            if (isFormLoading) {
                pendingUpdateNotice = showNotice;
                return;
            }
            showNotice();
        }

        private void HandleVehicleSelectionRequested(object sender, EventArgs e) {
            try {
                ClearError();
                if (host.VehicleManagement != null) {
                    host.VehicleManagement.ShowManager(this, host);
                    UpdateVehicleName();
                }
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Subscribed to the licence client's Changed event. The active vehicle is reloaded and
        /// reselected, then the licensed features are shown or hidden on the UI thread.
        /// </summary>
        private async void OnVehicleChanged(object sender, EventArgs e) {
            try {
                host.VehicleManagement.ReloadActiveVehicleFromDatabase();
                host.VehicleManagement.SelectLastConnectedVehicle();
                await Marshalling.TaskRunner.RunOnUiThread(new Action(UpdateOnLicenseChanged));
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        private void HandleReactivationRequired(object sender, EventArgs e) {
            // Posted to the UI thread, where the notice is built from the licence's days
            // remaining.
            Marshalling.TaskRunner.RunOnUiThread(new Action(ShowReactivationNotice));
        }

        private async void navLinkBar_LinkClicked(object sender, NavLinkEventArgs e) {
            try {
                // Any earlier error is cleared when the user navigates.
                ClearErrorText();
                await SwitchPageAsync(e.Tag);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// The timer reads the current time only through this method.
        /// </summary>
        private DateTime GetNow() {
            return DateTime.Now;
        }

        /// <summary>
        /// Close runs OnClosing, so the preferences are saved. The calling thread, which is the UI
        /// thread when this is called from the timer, is then aborted.
        /// </summary>
        private void ShowTopLevelFormClosing() {
            Close();
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Runs every 1000 ms once OnLoad enables the timer.
        /// </summary>
        private void tmrDevice_Tick(object sender, EventArgs e) {
            try {
                // After a failed licensing check, the notice is logged on the first tick only. The
                // window closes on the first tick after the expiry, between 240 and 599 seconds
                // after the TrialExpiry was made.
                if (betaTimeBomb != null) {
                    if (!betaTimeBomb.Activated) {
                        host.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Message, tamperNotice));
                        betaTimeBomb.Activated = true;
                    }
                    IsLicenseChecked = true;
                    if (GetNow() > betaTimeBomb.Expiry)
                        ShowTopLevelFormClosing();
                }
                // Revalidation runs only when the window is fully built, the licence is invalid,
                // no validation is running, and validationInterval has passed since the last
                // attempt.
                if (isInitialized && !((UpdateClient)SyncClient.IsValid).IsValid && !isValidating && GetNow() - lastValidation > validationInterval)
                    RunLicenseAndSettingsValidation();
                // The first match wins: recording while connected, then playback, then vehicle
                // loading, then Ready, which clears the panel.
                if (host.Preferences.Logs.RecordData && scanTool.Connected)
                    StatusText = Strings.RecordingDataText;
                else if (playback != null && playback.IsPlaybackActive)
                    SetPlaybackText(playback.FileName);
                else if (host.VehicleManagement.IsLoadingVehicleData)
                    StatusText = Strings.LoadingVehicleDataText;
                else
                    StatusText = Strings.ReadyText;
                // ShowDialog is modal and blocks this tick, but WinForms timer ticks go on inside
                // the dialog's message loop. A non-null splashForm stops those ticks from opening
                // another splash. The first tick after loading ends hides and disposes it, which
                // ends the blocked ShowDialog.
                if (host.VehicleManagement.IsLoadingVehicleData) {
                    if (splashForm == null) {
                        string text = string.Format((string)StringDecoder.DecodeText761(), host.VehicleManagement.ActiveVehicle.Name);
                        splashForm = new WelmeBex.PopupDialogForm(WelmeBex.DialogButtons.None);
                        splashForm.SetUserControl(new Label { Text = text, AutoSize = true, Padding = new Padding(20) });
                        splashForm.StartPosition = FormStartPosition.CenterParent;
                        splashForm.ShowDialog(this);
                    }
                }
                else if (splashForm != null) {
                    splashForm.Hide();
                    splashForm.Dispose();
                    splashForm = null;
                }
                // Checked on every tick; the scheme changes only when the time crosses DayStart or
                // NightStart.
                UpdateThemeForTime(GetNow());
                // The controller ignores an unchanged value, so this per-tick write costs nothing
                // when test mode has not changed.
                statusBar.SimulationActive = scanTool.IsTestMode;
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Sends exceptions from the thread-exception handler to the same error path as the rest of
        /// the window.
        /// </summary>
        internal void HandleUnhandledError(object sender, ThreadExceptionEventArgs e) {
            DisplayExceptionStatus(e.Exception);
        }

        /// <summary>
        /// Worked out from the colour mode on every read, so it follows UpdateThemeForTime and the
        /// preferences at once.
        /// </summary>
        public WelmeBex.OBD2.Applications.ColorTheme ColorTheme {
            get {
                return WelmeBex.OBD2.Applications.Themer.GetColorTheme(host.Preferences.General.ColorMode);
            }
        }

        public void SetControlColorTheme(Control control) {
            WelmeBex.OBD2.Applications.Themer.SetControlColorTheme(control, ColorTheme);
        }

        public void RecurseControlColorTheme(Control control) {
            WelmeBex.OBD2.Applications.Themer.RecurseControlColorTheme(control, ColorTheme);
        }

        public event EventHandler<EventArgs> ColorThemeChanged;

        /// <summary>
        /// The arguments carry the scheme that was just applied to the window.
        /// </summary>
        protected void RaiseStateChanged(WelmeBex.OBD2.Applications.ColorThemeChangedEventArgs e) {
            EventHandler<EventArgs> handler = ColorThemeChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// False without a host, while the monitor is paused, or while disconnected. Without a
        /// host, host?.PidMonitor.IsPaused gives null, and null == false is false.
        /// </summary>
        public bool HasPendingRequests {
            get {
                return host?.PidMonitor.IsPaused == false && scanTool.Connected;
            }
        }

        public void LogInfo(string message) {
            host?.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(WelmeBex.Utilities.Logging.StatusMessageType.Message, message));
        }

        public void ShowNotification(WelmeBex.Utilities.Logging.StatusMessage notification) {
            host?.Logger.AddStatusMessage(notification);
        }

        /// <summary>
        /// The message type defaults to a plain message.
        /// </summary>
        public void ShowNotification(string message, WelmeBex.Utilities.Logging.StatusMessageType kind = WelmeBex.Utilities.Logging.StatusMessageType.Message) {
            host?.Logger.AddStatusMessage(new WelmeBex.Utilities.Logging.StatusMessage(kind, message));
        }

        public void ReportError(Exception exception) {
            DisplayError(exception);
        }

        /// <summary>
        /// Update-required and licence-loading errors take the full error path. Any other exception
        /// goes only to the debug log; when a context is given, the context, a decoded separator
        /// and the message are also added as a plain status message. These never reach the error
        /// panel.
        /// </summary>
        public void ReportException(Exception exception, string context = null) {
            if (exception is Changes.UpdateRequiredException || exception is LicenseLoadException) {
                ReportError(exception);
                return;
            }
            if (!string.IsNullOrEmpty(context))
                ShowNotification(context + (string)StringDecoder.DecodeText760() + exception.Message, WelmeBex.Utilities.Logging.StatusMessageType.Message);
            host?.Logger.AddDebugException(exception);
        }

        /// <summary>
        /// Logging is on only when it is enabled and the mode is All or Csv.
        /// </summary>
        public bool IsEnabled {
            get {
                return (preferences.VehicleSettings.Mode == ExportFormat.All || preferences.VehicleSettings.Mode == ExportFormat.Csv) && preferences.VehicleSettings.Enabled;
            }
        }

        public bool IsLogfileDirectoryAvailable {
            get {
                return true;
            }
        }

        /// <summary>
        /// With an active vehicle, logs go in a subfolder named by its VehicleId, which is created
        /// on each read. Otherwise the base folder is returned as it is and is not created.
        /// </summary>
        public string LogfileDirectory {
            get {
                WelmeBex.Utilities.VehicleManagement.Vehicle vehicle = host?.VehicleManagement.ActiveVehicle;
                if (vehicle == null)
                    return preferences.VehicleSettings.Host;
                return Infrastructure.DirectoryHelper.EnsureDirectory(Path.Combine(preferences.VehicleSettings.Host, vehicle.VehicleId));
            }
        }

        public int SampleTime {
            get {
                return (int)preferences.VehicleSettings.Limit;
            }
        }

        public WelmeBex.Utilities.Logging.LoggingTrigger Trigger {
            get {
                return preferences.VehicleSettings.Priority;
            }
        }

        public WelmeBex.Utilities.Logging.LoggingControl Control {
            get {
                return WelmeBex.Utilities.Logging.LoggingControl.Automatic;
            }
        }

        public WelmeBex.Utilities.VehicleManagement.Vehicle ActiveVehicle {
            get {
                return host?.VehicleManagement.ActiveVehicle;
            }
        }

        /// <summary>
        /// Read by the PID monitor this window registered with. Returns null rather than an empty
        /// array when the adapter cannot read battery voltage.
        /// </summary>
        public WelmeBex.OBD2.PID[] RequiredPIDs {
            get {
                if (scanTool.SupportsBatteryVoltage)
                    return new WelmeBex.OBD2.PID[] { WelmeBex.OBD2.SAEPIDs.Instance.ControlModuleVoltage };
                return null;
            }
        }

        public event EventHandler RequiredPIDsChanged;

        protected void RaiseRequiredPIDsChanged(EventArgs e) {
            EventHandler handler = RequiredPIDsChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// components holds tmrDevice, so disposing components also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. A two-column table holds the navigation bar in its 84-pixel first
        /// column and the page panel in the second. The main menu sits in the top panel of a
        /// ToolStripContainer, and the status bar is docked at the bottom, with the content padded
        /// by its 23-pixel height. tmrDevice is created disabled with a 1000 ms interval, so ticks
        /// begin only when OnLoad enables it. Twelve status panels are added, with Playback placed
        /// after Simulation, and the constructor names eleven of them. The window starts maximized
        /// and centred unless OnLoad restores a saved placement.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            statusPanel01 = new global::App.Common.StatusPanel(App.Common.Priority.Second);
            statusPanel02 = new global::App.Common.StatusPanel(App.Common.Priority.Second);
            statusPanel03 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel04 = new global::App.Common.StatusPanel(App.Common.Priority.Second);
            statusPanel05 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel06 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel07 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel08 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel09 = new global::App.Common.StatusPanel(App.Common.Priority.First);
            statusPanel10 = new global::App.Common.StatusPanel(App.Common.Priority.Fourth);
            statusPanel11 = new global::App.Common.StatusPanel(App.Common.Priority.Third);
            statusPanel12 = new global::App.Common.StatusPanel(App.Common.Priority.Second);
            tlpMainContent = new System.Windows.Forms.TableLayoutPanel();
            pnlPageContainer = new System.Windows.Forms.Panel();
            navLinkBar = new NavigationBar();
            tmrDevice = new System.Windows.Forms.Timer(components);
            mnuMainMenu = new System.Windows.Forms.MenuStrip();
            mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            mnuView = new System.Windows.Forms.ToolStripMenuItem();
            mnuStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            mnuListView = new System.Windows.Forms.ToolStripMenuItem();
            mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
            mnuDesktop = new System.Windows.Forms.ToolStripMenuItem();
            mnuDiagnostics = new System.Windows.Forms.ToolStripMenuItem();
            mnuMonitors = new System.Windows.Forms.ToolStripMenuItem();
            mnuDashboards = new System.Windows.Forms.ToolStripMenuItem();
            mnuLogs = new System.Windows.Forms.ToolStripMenuItem();
            mnuConnection = new System.Windows.Forms.ToolStripMenuItem();
            mnuConnect = new System.Windows.Forms.ToolStripMenuItem();
            mnuDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            mnuVehicleManager = new System.Windows.Forms.ToolStripMenuItem();
            mnuCalibrateSensor = new System.Windows.Forms.ToolStripMenuItem();
            mnuUserDefinedSensors = new System.Windows.Forms.ToolStripMenuItem();
            mnuPluginManager = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            mnuPIDInspector = new System.Windows.Forms.ToolStripMenuItem();
            mnuPowerSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            mnuContents = new System.Windows.Forms.ToolStripMenuItem();
            mnuPrivacyPolicy = new System.Windows.Forms.ToolStripMenuItem();
            mnuLicense = new System.Windows.Forms.ToolStripMenuItem();
            mnuLicenseAgreement = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            mnuDebugLog = new System.Windows.Forms.ToolStripMenuItem();
            mnuDebugLogEnabled = new System.Windows.Forms.ToolStripMenuItem();
            mnuSaveDebugLog = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            mnuCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            tscTopContainer = new System.Windows.Forms.ToolStripContainer();
            sbLabelBar = new global::App.Common.StatusPanelBar();
            mnuSkinEditor = new System.Windows.Forms.ToolStripMenuItem();
            mnuCustomize = new System.Windows.Forms.ToolStripMenuItem();
            tlpMainContent.SuspendLayout();
            mnuMainMenu.SuspendLayout();
            tscTopContainer.ContentPanel.SuspendLayout();
            tscTopContainer.TopToolStripPanel.SuspendLayout();
            tscTopContainer.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMainContent
            // 
            tlpMainContent.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tlpMainContent.ColumnCount = 2;
            tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMainContent.Controls.Add(pnlPageContainer, 1, 0);
            tlpMainContent.Controls.Add(navLinkBar, 0, 0);
            tlpMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMainContent.Location = new System.Drawing.Point(0, 0);
            tlpMainContent.Margin = new System.Windows.Forms.Padding(2);
            tlpMainContent.Name = (string)StringDecoder.DecodeText067();
            tlpMainContent.RowCount = 1;
            tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 434F));
            tlpMainContent.Size = new System.Drawing.Size(763, 435);
            tlpMainContent.TabIndex = 1;
            // 
            // pnlPageContainer
            // 
            pnlPageContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlPageContainer.Location = new System.Drawing.Point(86, 1);
            pnlPageContainer.Margin = new System.Windows.Forms.Padding(0);
            pnlPageContainer.Name = (string)StringDecoder.DecodeText690();
            pnlPageContainer.Size = new System.Drawing.Size(676, 433);
            pnlPageContainer.TabIndex = 2;
            // 
            // navLinkBar
            // 
            navLinkBar.Dock = System.Windows.Forms.DockStyle.Fill;
            navLinkBar.LayoutMode = LayoutOption.First;
            navLinkBar.Location = new System.Drawing.Point(3, 3);
            navLinkBar.Margin = new System.Windows.Forms.Padding(2);
            navLinkBar.Name = (string)StringDecoder.DecodeText691();
            navLinkBar.Size = new System.Drawing.Size(80, 429);
            navLinkBar.TabIndex = 3;
            // 
            // tmrDevice
            // 
            tmrDevice.Enabled = false;
            tmrDevice.Interval = 1000;
            tmrDevice.Tick += new System.EventHandler(tmrDevice_Tick);
            // 
            // mnuMainMenu
            // 
            mnuMainMenu.Dock = System.Windows.Forms.DockStyle.None;
            mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFile, mnuView, mnuWindow, mnuConnection, mnuTools, mnuHelp });
            mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            mnuMainMenu.Name = (string)StringDecoder.DecodeText692();
            mnuMainMenu.Size = new System.Drawing.Size(763, 24);
            mnuMainMenu.TabIndex = 0;
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuExit });
            mnuFile.Name = (string)StringDecoder.DecodeText693();
            mnuFile.Size = new System.Drawing.Size(37, 20);
            mnuFile.Text = (string)StringDecoder.DecodeText694();
            // 
            // mnuExit
            // 
            mnuExit.Image = (System.Drawing.Image)ImageResources.Bitmap067;
            mnuExit.Name = (string)StringDecoder.DecodeText695();
            mnuExit.Size = new System.Drawing.Size(92, 22);
            mnuExit.Text = (string)StringDecoder.DecodeText696();
            mnuExit.Click += new System.EventHandler(mnuExitClicked);
            // 
            // mnuView
            // 
            mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuStatusBar, mnuListView });
            mnuView.Name = (string)StringDecoder.DecodeText697();
            mnuView.Size = new System.Drawing.Size(44, 20);
            mnuView.Text = (string)StringDecoder.DecodeText698();
            mnuView.DropDownOpening += new System.EventHandler(mnuViewOpening);
            // 
            // mnuStatusBar
            // 
            mnuStatusBar.Name = (string)StringDecoder.DecodeText699();
            mnuStatusBar.Size = new System.Drawing.Size(131, 22);
            mnuStatusBar.Text = (string)StringDecoder.DecodeText700();
            mnuStatusBar.Click += new System.EventHandler(ToggleStatusBar);
            // 
            // mnuListView
            // 
            mnuListView.Name = (string)StringDecoder.DecodeText701();
            mnuListView.Size = new System.Drawing.Size(131, 22);
            mnuListView.Text = (string)StringDecoder.DecodeText702();
            mnuListView.Click += new System.EventHandler(ToggleNavLinkBarView);
            // 
            // mnuWindow
            // 
            mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuDesktop, mnuDiagnostics, mnuMonitors, mnuDashboards, mnuLogs, mnuCustomize });
            mnuWindow.Name = (string)StringDecoder.DecodeText703();
            mnuWindow.Size = new System.Drawing.Size(63, 20);
            mnuWindow.Text = (string)StringDecoder.DecodeText704();
            // 
            // mnuDesktop
            // 
            mnuDesktop.Image = (System.Drawing.Image)ImageResources.Bitmap158;
            mnuDesktop.Name = (string)StringDecoder.DecodeText705();
            mnuDesktop.Size = new System.Drawing.Size(135, 22);
            mnuDesktop.Text = (string)StringDecoder.DecodeText706();
            mnuDesktop.Click += new System.EventHandler(OnSettingsClickAsync);
            // 
            // mnuDiagnostics
            // 
            mnuDiagnostics.Image = (System.Drawing.Image)ImageResources.Bitmap051;
            mnuDiagnostics.Name = (string)StringDecoder.DecodeText707();
            mnuDiagnostics.Size = new System.Drawing.Size(135, 22);
            mnuDiagnostics.Text = (string)StringDecoder.DecodeText708();
            mnuDiagnostics.Click += new System.EventHandler(mnuDiagnostics_Click);
            // 
            // mnuMonitors
            // 
            mnuMonitors.Image = (System.Drawing.Image)ImageResources.Bitmap095;
            mnuMonitors.Name = (string)StringDecoder.DecodeText709();
            mnuMonitors.Size = new System.Drawing.Size(135, 22);
            mnuMonitors.Text = (string)StringDecoder.DecodeText710();
            mnuMonitors.Click += new System.EventHandler(mnuMonitors_Click);
            // 
            // mnuDashboards
            // 
            mnuDashboards.Image = (System.Drawing.Image)ImageResources.Bitmap030;
            mnuDashboards.Name = (string)StringDecoder.DecodeText711();
            mnuDashboards.Size = new System.Drawing.Size(135, 22);
            mnuDashboards.Text = (string)StringDecoder.DecodeText712();
            mnuDashboards.Click += new System.EventHandler(mnuDashboards_Click);
            // 
            // mnuLogs
            // 
            mnuLogs.Image = (System.Drawing.Image)ImageResources.Bitmap093;
            mnuLogs.Name = (string)StringDecoder.DecodeText713();
            mnuLogs.Size = new System.Drawing.Size(135, 22);
            mnuLogs.Text = (string)StringDecoder.DecodeText714();
            mnuLogs.Click += new System.EventHandler(mnuLogs_Click);
            // 
            // mnuConnection
            // 
            mnuConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuConnect, mnuDisconnect });
            mnuConnection.Name = (string)StringDecoder.DecodeText715();
            mnuConnection.Size = new System.Drawing.Size(81, 20);
            mnuConnection.Text = (string)StringDecoder.DecodeText716();
            // 
            // mnuConnect
            // 
            mnuConnect.Image = (System.Drawing.Image)ImageResources.Bitmap021;
            mnuConnect.Name = (string)StringDecoder.DecodeText717();
            mnuConnect.Size = new System.Drawing.Size(133, 22);
            mnuConnect.Text = (string)StringDecoder.DecodeText718();
            mnuConnect.Click += new System.EventHandler(mnuConnectClicked);
            // 
            // mnuDisconnect
            // 
            mnuDisconnect.Image = (System.Drawing.Image)ImageResources.Bitmap053;
            mnuDisconnect.Name = (string)StringDecoder.DecodeText719();
            mnuDisconnect.Size = new System.Drawing.Size(133, 22);
            mnuDisconnect.Text = (string)StringDecoder.DecodeText720();
            mnuDisconnect.Click += new System.EventHandler(mnuDisconnectClicked);
            // 
            // mnuTools
            // 
            mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuVehicleManager, mnuCalibrateSensor, mnuUserDefinedSensors, mnuPluginManager, toolStripSeparator13, mnuPIDInspector, mnuPowerSaveSettings, toolStripSeparator6, mnuSkinEditor, mnuPreferences });
            mnuTools.Name = (string)StringDecoder.DecodeText721();
            mnuTools.Size = new System.Drawing.Size(47, 20);
            mnuTools.Text = (string)StringDecoder.DecodeText722();
            // 
            // mnuVehicleManager
            // 
            mnuVehicleManager.Name = (string)StringDecoder.DecodeText723();
            mnuVehicleManager.Size = new System.Drawing.Size(179, 22);
            mnuVehicleManager.Text = (string)StringDecoder.DecodeText724();
            mnuVehicleManager.Click += new System.EventHandler(mnuVehicleManagerClicked);
            // 
            // mnuCalibrateSensor
            // 
            mnuCalibrateSensor.Name = (string)StringDecoder.DecodeText725();
            mnuCalibrateSensor.Size = new System.Drawing.Size(179, 22);
            mnuCalibrateSensor.Text = (string)StringDecoder.DecodeText726();
            mnuCalibrateSensor.Click += new System.EventHandler(ToolsCalibrateSensorsClicked);
            // 
            // mnuUserDefinedSensors
            // 
            mnuUserDefinedSensors.Name = (string)StringDecoder.DecodeText727();
            mnuUserDefinedSensors.Size = new System.Drawing.Size(179, 22);
            mnuUserDefinedSensors.Text = (string)StringDecoder.DecodeText728();
            mnuUserDefinedSensors.Click += new System.EventHandler(mnuUserDefinePIDClicked);
            // 
            // mnuPluginManager
            // 
            mnuPluginManager.Image = (System.Drawing.Image)ImageResources.Bitmap126;
            mnuPluginManager.Name = (string)StringDecoder.DecodeText729();
            mnuPluginManager.Size = new System.Drawing.Size(179, 22);
            mnuPluginManager.Text = (string)StringDecoder.DecodeText730();
            mnuPluginManager.Click += new System.EventHandler(mnuPluginManager_Click);
            // 
            // toolStripSeparator13
            // 
            toolStripSeparator13.Name = (string)StringDecoder.DecodeText731();
            toolStripSeparator13.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuPIDInspector
            // 
            mnuPIDInspector.Enabled = false;
            mnuPIDInspector.Image = (System.Drawing.Image)ImageResources.Bitmap121;
            mnuPIDInspector.Name = (string)StringDecoder.DecodeText732();
            mnuPIDInspector.Size = new System.Drawing.Size(179, 22);
            mnuPIDInspector.Text = (string)StringDecoder.DecodeText733();
            mnuPIDInspector.Click += new System.EventHandler(toolsPidInspectorClicked);
            // 
            // mnuPowerSaveSettings
            // 
            mnuPowerSaveSettings.Enabled = false;
            mnuPowerSaveSettings.Image = (System.Drawing.Image)ImageResources.Bitmap130;
            mnuPowerSaveSettings.Name = (string)StringDecoder.DecodeText734();
            mnuPowerSaveSettings.Size = new System.Drawing.Size(179, 22);
            mnuPowerSaveSettings.Text = (string)StringDecoder.DecodeText735();
            mnuPowerSaveSettings.Click += new System.EventHandler(mnuPowerSaveSettingsClicked);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = (string)StringDecoder.DecodeText736();
            toolStripSeparator6.Size = new System.Drawing.Size(176, 6);
            // 
            // mnuPreferences
            // 
            mnuPreferences.Image = (System.Drawing.Image)ImageResources.Bitmap132;
            mnuPreferences.Name = (string)StringDecoder.DecodeText737();
            mnuPreferences.Size = new System.Drawing.Size(179, 22);
            mnuPreferences.Text = (string)StringDecoder.DecodeText738();
            mnuPreferences.Click += new System.EventHandler(mnuPreferencesClicked);
            // 
            // mnuHelp
            // 
            mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuContents, mnuLicense, mnuLicenseAgreement, mnuPrivacyPolicy, toolStripSeparator9, mnuDebugLog, toolStripSeparator16, mnuCheckForUpdates });
            mnuHelp.Name = (string)StringDecoder.DecodeText739();
            mnuHelp.Size = new System.Drawing.Size(44, 20);
            mnuHelp.Text = (string)StringDecoder.DecodeText740();
            // 
            // mnuContents
            // 
            mnuContents.Image = (System.Drawing.Image)ImageResources.Bitmap080;
            mnuContents.Name = (string)StringDecoder.DecodeText741();
            mnuContents.Size = new System.Drawing.Size(175, 22);
            mnuContents.Text = (string)StringDecoder.DecodeText742();
            mnuContents.Click += new System.EventHandler(mnuContentsClicked);
            // 
            // mnuLicense
            // 
            mnuLicense.Image = (System.Drawing.Image)ImageResources.Bitmap089;
            mnuLicense.Name = (string)StringDecoder.DecodeText743();
            mnuLicense.Size = new System.Drawing.Size(175, 22);
            mnuLicense.Text = (string)StringDecoder.DecodeText744();
            mnuLicense.Click += new System.EventHandler(mnuLicenseClicked);
            // 
            // mnuLicenseAgreement
            // 
            mnuLicenseAgreement.Image = (System.Drawing.Image)ImageResources.Bitmap091;
            mnuLicenseAgreement.Name = (string)StringDecoder.DecodeText745();
            mnuLicenseAgreement.Size = new System.Drawing.Size(175, 22);
            mnuLicenseAgreement.Text = (string)StringDecoder.DecodeText746();
            mnuLicenseAgreement.Click += new System.EventHandler(mnuLicenseAgreementClicked);
            // 
            // mnuPrivacyPolicy
            // 
            mnuPrivacyPolicy.Size = new System.Drawing.Size(175, 22);
            mnuPrivacyPolicy.Text = (string)StringDecoder.DecodeText747();
            mnuPrivacyPolicy.Click += new System.EventHandler(mnuPrivacyPolicy_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = (string)StringDecoder.DecodeText079();
            toolStripSeparator9.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuDebugLog
            // 
            mnuDebugLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuDebugLogEnabled, mnuSaveDebugLog });
            mnuDebugLog.Image = (System.Drawing.Image)ImageResources.Bitmap047;
            mnuDebugLog.Name = (string)StringDecoder.DecodeText748();
            mnuDebugLog.Size = new System.Drawing.Size(175, 22);
            mnuDebugLog.Text = (string)StringDecoder.DecodeText749();
            // 
            // mnuDebugLogEnabled
            // 
            mnuDebugLogEnabled.CheckOnClick = true;
            mnuDebugLogEnabled.Name = (string)StringDecoder.DecodeText750();
            mnuDebugLogEnabled.Size = new System.Drawing.Size(121, 22);
            mnuDebugLogEnabled.Text = (string)StringDecoder.DecodeText245();
            mnuDebugLogEnabled.CheckedChanged += new System.EventHandler(mnuDebugLogEnabledChanged);
            // 
            // mnuSaveDebugLog
            // 
            mnuSaveDebugLog.Image = (System.Drawing.Image)ImageResources.Bitmap150;
            mnuSaveDebugLog.Name = (string)StringDecoder.DecodeText751();
            mnuSaveDebugLog.Size = new System.Drawing.Size(121, 22);
            mnuSaveDebugLog.Text = (string)StringDecoder.DecodeText752();
            mnuSaveDebugLog.Click += new System.EventHandler(SaveDebugLogClicked);
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = (string)StringDecoder.DecodeText323();
            toolStripSeparator16.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuCheckForUpdates
            // 
            mnuCheckForUpdates.Image = (System.Drawing.Image)ImageResources.Bitmap015;
            mnuCheckForUpdates.Name = (string)StringDecoder.DecodeText753();
            mnuCheckForUpdates.Size = new System.Drawing.Size(175, 22);
            mnuCheckForUpdates.Text = (string)StringDecoder.DecodeText754();
            mnuCheckForUpdates.Click += new System.EventHandler(mnuCheckForUpdatesClicked);
            // 
            // tscTopContainer
            // 
            tscTopContainer.ContentPanel.Controls.Add(tlpMainContent);
            tscTopContainer.ContentPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 23);
            tscTopContainer.ContentPanel.Size = new System.Drawing.Size(763, 458);
            tscTopContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            tscTopContainer.Location = new System.Drawing.Point(0, 0);
            tscTopContainer.Name = (string)StringDecoder.DecodeText069();
            tscTopContainer.Size = new System.Drawing.Size(763, 482);
            tscTopContainer.TabIndex = 0;
            tscTopContainer.TopToolStripPanel.Controls.Add(mnuMainMenu);
            // 
            // sbLabelBar
            // 
            sbLabelBar.Location = new System.Drawing.Point(0, 459);
            sbLabelBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            statusPanel01.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel01.Width = 90;
            statusPanel02.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel02.Width = 75;
            statusPanel03.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel03.Visible = false;
            statusPanel03.Width = 90;
            statusPanel04.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel04.Visible = false;
            statusPanel05.Sizing = App.Common.StatusPanelSizing.Spring;
            statusPanel06.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel06.Visible = false;
            statusPanel07.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel07.Visible = false;
            statusPanel08.Width = 85;
            statusPanel09.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel09.Visible = false;
            statusPanel10.Sizing = App.Common.StatusPanelSizing.Fixed;
            statusPanel11.Width = 40;
            statusPanel12.Width = 40;
            sbLabelBar.AddPanels(new global::App.Common.StatusPanel[] { statusPanel01, statusPanel02, statusPanel03, statusPanel04, statusPanel05, statusPanel07, statusPanel08, statusPanel09, statusPanel06, statusPanel10, statusPanel11, statusPanel12 });
            sbLabelBar.Size = new System.Drawing.Size(763, 23);
            sbLabelBar.TabIndex = 1;
            // 
            // mnuSkinEditor
            // 
            mnuSkinEditor.Name = (string)StringDecoder.DecodeText755();
            mnuSkinEditor.Size = new System.Drawing.Size(179, 22);
            mnuSkinEditor.Text = (string)StringDecoder.DecodeText756();
            mnuSkinEditor.Click += new System.EventHandler(mnuSkinEditor_Click);
            // 
            // mnuCustomize
            // 
            mnuCustomize.Image = (System.Drawing.Image)ImageResources.Bitmap028;
            mnuCustomize.Name = (string)StringDecoder.DecodeText757();
            mnuCustomize.Size = new System.Drawing.Size(180, 22);
            mnuCustomize.Text = (string)StringDecoder.DecodeText758();
            mnuCustomize.Click += new System.EventHandler(mnuCustomizeClicked);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(763, 482);
            Controls.Add(sbLabelBar);
            Controls.Add(tscTopContainer);
            MainMenuStrip = mnuMainMenu;
            Margin = new System.Windows.Forms.Padding(2);
            Name = (string)StringDecoder.DecodeText759();
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            tlpMainContent.ResumeLayout(false);
            mnuMainMenu.ResumeLayout(false);
            mnuMainMenu.PerformLayout();
            tscTopContainer.ContentPanel.ResumeLayout(false);
            tscTopContainer.TopToolStripPanel.ResumeLayout(false);
            tscTopContainer.TopToolStripPanel.PerformLayout();
            tscTopContainer.ResumeLayout(false);
            tscTopContainer.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Built by SetupPluginContext from the host's services.
        /// </summary>
        public WelmeBex.Interfaces.IPluginContext Context { get; private set; }

        /// <summary>
        /// Under the program's start-up folder; InitializeMonitors discovers PID plug-ins here.
        /// PluginDataFolder uses the same decoded name under the data directory instead.
        /// </summary>
        private string pluginDataPath {
            get {
                return Path.Combine(Application.StartupPath, (string)StringDecoder.DecodeText689());
            }
        }

        private void SetupPluginContext() {
            Context = new PluginContext(host.DataSource, host.ErrorNotifier, host.ScanTool, host.PidMonitor, host.MyDocumentsPath, host.ApplicationDataDirectory, host.PluginSettings, host.ColorTheme, host.WindowManager);
        }

        /// <summary>
        /// Called by plug-ins from their Initialize during LoadPages, and a null control adds
        /// nothing. plugin.PluginName is the key for the link, the page and the menu item's Tag,
        /// while name is only displayed. A key already in use makes pageControls.Add throw after
        /// the link has been added.
        /// </summary>
        public void AddPage(WelmeBex.Plugin.IPlugin plugin, string name, Image image, Control control) {
            if (control != null) {
                string pluginName = plugin.PluginName;
                navLinkBar.AddLink(name, pluginName, image);
                pageControls.Add(pluginName, control);
                SetupControlUI(control);
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(name, image, new EventHandler(OnPluginMenuAsync));
                toolStripMenuItem.Image = image;
                toolStripMenuItem.Tag = pluginName;
                // Plug-in items go at the end of the Window menu, after the built-in pages.
                mnuWindow.DropDownItems.Add(toolStripMenuItem);
                pageMenuItems.Add(pluginName, toolStripMenuItem);
            }
        }

        private async void OnPluginMenuAsync(object sender, EventArgs e) {
            try {
                // The Tag holds the page key set by AddPage.
                string pageName = (string)((ToolStripMenuItem)sender).Tag;
                await SwitchPageAsync(pageName);
                navLinkBar.SelectLink(pageName);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Plugins add their pages through AddPage during Initialize. If links were added and
        /// LayoutMode is above Third, the layout is switched to Third. Any failure is shown in a
        /// message box, and startup continues.
        /// </summary>
        private void LoadPages() {
            try {
                // Link count before the plug-ins load, used afterwards to tell whether any of them
                // added a page.
                int linkCount = navLinkBar.LinkCount;
                pluginCollection = new PluginCollection(PluginDescriptor.DiscoverPlugins(Application.StartupPath, pluginFolderName));
                // Each plug-in gets this window as its host. An exception from one plug-in ends
                // the loop, so the plug-ins after it are not initialized.
                foreach (PluginDescriptor plugin in pluginCollection.Plugins)
                    plugin.Plugin.Initialize((WelmeBex.Plugin.IPluginHost)this);
                if (navLinkBar.LinkCount > linkCount && navLinkBar.LayoutMode > LayoutOption.Third)
                    navLinkBar.LayoutMode = LayoutOption.Third;
            }
            catch (Exception ex) {
                // Shows only the message and lets start-up continue.
                MessageBox.Show(ex.Message);
            }
        }

        private void InitializeMonitors() {
            try {
                // Discovers PID plug-ins in pluginDataPath and initializes them with this window
                // as their context and error handler.
                WelmeBex.OBD2.Plugins.PIDPluginManager.Initialize(host, WelmeBex.OBD2.Plugins.PIDPluginDescriptor.Discover(pluginDataPath));
                WelmeBex.OBD2.Plugins.PIDPluginManager.InitializePlugins(this);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when no PID plug-ins were loaded. A plug-in that fails to uninitialize is
        /// ignored, so the others still run.
        /// </summary>
        private void UninitializeMonitors() {
            if (WelmeBex.OBD2.Plugins.PIDPluginManager.Plugins == null)
                return;
            foreach (WelmeBex.OBD2.Plugins.PIDPluginDescriptor monitor in WelmeBex.OBD2.Plugins.PIDPluginManager.Plugins) {
                try {
                    monitor.Plugin.UnInitialize();
                }
                catch {
                }
            }
        }

        public void DisplayException(Exception ex) {
            DisplayError(ex);
        }

        /// <summary>
        /// Raised only by OnClosing; the plug-in host's ApplicationClosing event adds and removes
        /// its handlers here.
        /// </summary>
        public event EventHandler PageActivated;

        protected void RaisePageActivated(EventArgs e) {
            EventHandler handler = PageActivated;
            if (handler != null)
                handler(this, e);
        }

        public WelmeBex.PIDPlugin.IErrorHandler ErrorHandlerSelf {
            get {
                return this;
            }
        }

        /// <summary>
        /// The folder is built and created on first read, then cached for later reads.
        /// </summary>
        public string PluginDataFolder {
            get {
                if (string.IsNullOrEmpty(pluginDataFolder)) {
                    string folderPath = Path.Combine(AppDataDirectory, (string)StringDecoder.DecodeText689());
                    Infrastructure.DirectoryHelper.EnsureDirectory(folderPath);
                    pluginDataFolder = folderPath;
                }
                return pluginDataFolder;
            }
        }

        /// <summary>
        /// Once this runs, DisplayExceptionStatus shows nothing more.
        /// </summary>
        internal void HandleApplicationExiting(object sender, EventArgs e) {
            isClosing = true;
        }

        private void ResetErrorText() {
            ErrorText = string.Empty;
        }

        private void ShowUpdateCheck() {
            HelpActions.CheckForUpdates(this, host);
        }

        /// <summary>
        /// Over 60 seconds, the time is split up. 3725.8 s truncates to 3725, which is 1 h 2 min 5
        /// s and uses the hour pattern; 125 s is 2 min 5 s and uses the minute pattern. 60 s or
        /// less is rounded to whole seconds, so 42.6 shows as 43.
        /// </summary>
        private void UpdatePlaybackTime() {
            double remainingSeconds = playback.PlaybackTimeRemaining;
            if (remainingSeconds > 60d) {
                TimeSpan remaining = new TimeSpan(0, 0, (int)remainingSeconds);
                if (remaining.Hours > 0) {
                    statusBar.PlaybackText = string.Format((string)StringDecoder.DecodeText679(), remaining.Hours, remaining.Minutes, remaining.Seconds);
                    return;
                }
                statusBar.PlaybackText = string.Format((string)StringDecoder.DecodeText680(), remaining.Minutes, remaining.Seconds);
                return;
            }
            statusBar.PlaybackText = string.Format((string)StringDecoder.DecodeText681(), Math.Round(remainingSeconds));
        }

        /// <summary>
        /// Handles both the Settings page's colour mode change and the skin editor's updates.
        /// </summary>
        private void HandleSkinThemeChanged(object sender, EventArgs e) {
            try {
                ApplyColorScheme(ColorTheme);
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// Lets the skin editor be opened again.
        /// </summary>
        private void HandleSkinEditorDisposed(object sender, EventArgs e) {
            isSkinEditorOpen = false;
        }

        private void RefreshVehicleName() {
            try {
                UpdateVehicleName();
            }
            catch (Exception ex) {
                DisplayExceptionStatus(ex);
            }
        }

        /// <summary>
        /// A licence with 0 or fewer days left gets the reactivate-now message; otherwise the day
        /// count is put into the reactivate-soon message. Clicking the notification opens the
        /// reactivation dialog. Errors are swallowed, and no notice is shown then.
        /// </summary>
        private void ShowReactivationNotice() {
            try {
                int daysRemaining = ((UpdateClient)SyncClient.IsValid).Current.DaysRemaining;
                string message = daysRemaining <= 0 ? Strings.ReactivationRequiredNowInstructionMessage : string.Format(Strings.ReactivationRequiredSoonClickHereFormatMessage, daysRemaining);
                statusBar.ShowNotification(Strings.ActivationRequiredText, message, new Action(ShowReactivationDialog));
            }
            catch {
            }
        }

        private void ShowReactivationDialog() {
            App.Activation.ReactivationDialog.Show(this);
        }

        /// <summary>
        /// Keys for pageControls, pageMenuItems and the navigation links, and the value saved as
        /// the last page; each is read once from a decoded text.
        /// </summary>
        private static class PageNames {
            public static readonly string Settings;
            public static readonly string Diagnostics;
            public static readonly string Monitors;
            public static readonly string Dashboards;
            public static readonly string Logs;
            public static readonly string Customize;
            public static readonly string Exit;

            static PageNames() {
                Settings = (string)StringDecoder.DecodeText1477();
                Diagnostics = (string)StringDecoder.DecodeText1478();
                Monitors = (string)StringDecoder.DecodeText1479();
                Dashboards = (string)StringDecoder.DecodeText1165();
                Logs = (string)StringDecoder.DecodeText1480();
                Customize = (string)StringDecoder.DecodeText1481();
                Exit = (string)StringDecoder.DecodeText1482();
            }
        }

        /// <summary>
        /// Folders rooted in the data directory, apart from SharedPath, DefinitionsPath, TempPath
        /// and the two paths under My Documents. Some of them create their folder when read.
        /// </summary>
        internal class AppPaths {
            private static readonly string exportFolderName;

            public string RootPath {
                get {
                    return MainForm.AppDataDirectory;
                }
            }

            public string UserDataPath {
                get {
                    return RootPath;
                }
            }

            public string ConfigPath {
                get {
                    return RootPath;
                }
            }

            public string ReportsPath {
                get {
                    return Path.Combine(RootPath, (string)StringDecoder.DecodeText1476());
                }
            }

            public string CachePath {
                get {
                    return Path.Combine(RootPath, (string)StringDecoder.DecodeText1475());
                }
            }

            /// <summary>
            /// Creates the folder on each read.
            /// </summary>
            public string LogsPath {
                get {
                    string folderPath = Path.Combine(RootPath, (string)StringDecoder.DecodeText1474());
                    Infrastructure.DirectoryHelper.EnsureDirectory(folderPath);
                    return folderPath;
                }
            }

            public string SharedPath {
                get {
                    return MainForm.DefaultUpdateHostRootDataPath;
                }
            }

            /// <summary>
            /// A configured export folder that exists is used as it is. Otherwise a folder under My
            /// Documents is created and saved as the configured path. If creating it fails, the
            /// error is shown, but the path is still saved and returned.
            /// </summary>
            public string ExportPath {
                get {
                    IHostContext holder = MainForm.ConfigurationHolder;
                    if (!string.IsNullOrEmpty(holder.DataSource.EngineSettings.Paths.Path) && Directory.Exists(holder.DataSource.EngineSettings.Paths.Path))
                        return holder.DataSource.EngineSettings.Paths.Path;
                    string folderPath = Path.Combine(holder.MyDocumentsPath, exportFolderName);
                    try {
                        Infrastructure.DirectoryHelper.EnsureDirectory(folderPath);
                    }
                    catch (Exception ex) {
                        holder.ErrorNotifier.DisplayError(ex);
                    }
                    holder.DataSource.EngineSettings.Paths.Path = folderPath;
                    return folderPath;
                }
            }

            public string DefinitionsPath {
                get {
                    return DocumentDownloader.CacheDirectory;
                }
            }

            public string DocumentsPath {
                get {
                    return ReportsPath;
                }
            }

            public string TempPath {
                get {
                    return Path.GetTempPath();
                }
            }

            /// <summary>
            /// The same licence test that MainForm uses throughout.
            /// </summary>
            public bool IsLicensed {
                get {
                    return SyncClient.IsValid.Current.IsValid;
                }
            }

            public string PluginsPath {
                get {
                    // Needs ConfigurationHolder, so it can only be read after the host is built.
                    return Path.Combine(MainForm.ConfigurationHolder.MyDocumentsPath, (string)StringDecoder.DecodeText1473());
                }
            }

            static AppPaths() {
                exportFolderName = (string)StringDecoder.DecodeText1472();
            }
        }

        private class PluginHostInfo {
            public string AppName {
                get {
                    return MainForm.AppTitle;
                }
            }

            public string Version {
                get {
                    return MainForm.productVersion.ToString();
                }
            }

            public string Edition {
                get {
                    return MainForm.editionName;
                }
            }

            public string CompanyName {
                get {
                    return Infrastructure.AssemblyInfo.GetCompany(Assembly.GetExecutingAssembly());
                }
            }

            public string CompanyShortName {
                get {
                    // Takes the text before the first comma, trimmed: "Alpha Ltd, Branch" gives
                    // "Alpha Ltd". Without a comma, the whole name is returned.
                    return CompanyName.Split(new char[] { ',' })[0]?.Trim();
                }
            }

            public string Copyright {
                get {
                    return Infrastructure.AssemblyInfo.GetCopyright(Assembly.GetExecutingAssembly());
                }
            }
        }

        /// <summary>
        /// Fixed answers: always enabled, at level 0.
        /// </summary>
        private class DefaultLicenseOptions {
            public bool IsEnabled {
                get {
                    return true;
                }
            }

            public int Level {
                get {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Records nothing. IsEnabled reports both analytics preferences, but every tracking method
        /// is empty whatever IsEnabled returns.
        /// </summary>
        internal class NullAnalytics : Hosting.IAnalytics {
            private readonly PollingModel preferences;

            public NullAnalytics(PollingModel preferences) {
                this.preferences = preferences;
            }

            public bool IsEnabled {
                get {
                    return preferences.DisplaySettings.AnalyticsEnabled && preferences.DisplaySettings.UsageConsent;
                }
            }

            public void Flush() {
            }

            public void TrackVehicle(string kind, WelmeBex.Utilities.VehicleManagement.Vehicle vehicle) {
            }

            public void TrackEvent(string name, IDictionary<string, string> properties = null) {
            }

            public void TrackPage(string name) {
            }
        }

        private class TrialExpiry {
            private readonly DateTime expiry;
            private bool activated;

            internal TrialExpiry() {
                // Random.Next excludes its upper bound, so the expiry falls 240 to 599 seconds
                // after creation, that is 4 to just under 10 minutes. The seed is the current
                // millisecond.
                int seconds = new Random(DateTime.Now.Millisecond).Next(240, 600);
                expiry = DateTime.Now.AddSeconds(seconds);
            }

            internal DateTime Expiry {
                get {
                    return expiry;
                }
            }

            /// <summary>
            /// Set by the timer after it has logged the notice, so the notice is logged only once.
            /// </summary>
            internal bool Activated {
                get {
                    return activated;
                }
                set {
                    activated = value;
                }
            }
        }

        /// <summary>
        /// The mean of the values added since the last Reset.
        /// </summary>
        private class RunningAverage {
            private double total;
            private int count;

            internal void Reset() {
                total = 0d;
                count = 0;
            }

            /// <summary>
            /// count is incremented before the division, so the divisor is never 0: after Reset,
            /// Add(10) returns 10 and Add(20) returns 15.
            /// </summary>
            internal double Add(double value) {
                total += value;
                count++;
                return total / count;
            }
        }

        /// <summary>
        /// Puts the status bar's panels behind named properties. Each setter knows which panel it
        /// writes and when to show or hide it.
        /// </summary>
        internal class StatusBarController {
            private readonly global::App.Common.StatusPanelBar bar;
            private readonly Dictionary<string, global::App.Common.StatusPanel> panels;
            private readonly StatusIndicator interfaceIndicator;
            private readonly StatusIndicator ecuIndicator;
            private readonly UserControl notificationIcon;
            private readonly Label vehicleLabel;
            private Action notificationAction;
            private ToolTip notificationToolTip;
            private WelmeBex.Interfaces.ConnectionStatus connectionState;
            private bool simulationActive;
            private bool debugLogging;
            private bool voltageVisible;

            /// <summary>
            /// The interface and ECU panels get lamp indicators, the vehicle panel a clickable
            /// label and the notification panel an icon. The rate, debug-log and notification
            /// panels start hidden.
            /// </summary>
            public StatusBarController(global::App.Common.StatusPanelBar bar, Dictionary<string, global::App.Common.StatusPanel> panels) {
                interfaceIndicator = new StatusIndicator();
                ecuIndicator = new StatusIndicator();
                this.bar = bar;
                this.panels = panels;
                this.panels[StatusBarNames.Interface].SetContent(interfaceIndicator);
                this.panels[StatusBarNames.Ecu].SetContent(ecuIndicator);
                interfaceIndicator.Caption = Strings.InterfaceText;
                ecuIndicator.Caption = Strings.ECUText;
                this.panels[StatusBarNames.DebugLog].Visible = false;
                this.panels[StatusBarNames.Rate].Visible = false;
                notificationIcon = new UserControl {
                    BackgroundImage = (Image)ImageResources.Bitmap084,
                    BackgroundImageLayout = ImageLayout.Center,
                    BackColor = Color.Transparent,
                    Width = 24
                };
                notificationIcon.Click += new EventHandler(notificationIcon_Click);
                this.panels[StatusBarNames.Notification].SetContent(notificationIcon);
                this.panels[StatusBarNames.Notification].Visible = false;
                vehicleLabel = new Label {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Fill,
                    Visible = true,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Padding = new Padding(0, 2, 0, 0),
                    Margin = new Padding(0)
                };
                this.panels[StatusBarNames.Vehicle].SetContent(vehicleLabel);
                vehicleLabel.Click += new EventHandler(vehicleLabel_Click);
            }

            /// <summary>
            /// Acts only on a change. ConnectedToInterface turns the ECU lamp off only when coming
            /// from ConnectedToECU; coming from Connecting, the ECU lamp keeps its Connecting
            /// state. Both lamps are repainted afterwards.
            /// </summary>
            public WelmeBex.Interfaces.ConnectionStatus ConnectionState {
                set {
                    if (connectionState != value) {
                        switch (value) {
                            case WelmeBex.Interfaces.ConnectionStatus.NotConnected:
                                interfaceIndicator.State = IndicatorState.Off;
                                ecuIndicator.State = IndicatorState.Off;
                                break;
                            case WelmeBex.Interfaces.ConnectionStatus.Connecting:
                                interfaceIndicator.State = IndicatorState.Connecting;
                                ecuIndicator.State = IndicatorState.Connecting;
                                break;
                            case WelmeBex.Interfaces.ConnectionStatus.ConnectedToInterface:
                                interfaceIndicator.State = IndicatorState.Connected;
                                if (connectionState == WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU)
                                    ecuIndicator.State = IndicatorState.Off;
                                break;
                            case WelmeBex.Interfaces.ConnectionStatus.ConnectedToECU:
                                interfaceIndicator.State = IndicatorState.Connected;
                                ecuIndicator.State = IndicatorState.Connected;
                                break;
                        }
                        connectionState = value;
                        ecuIndicator.Refresh();
                        interfaceIndicator.Refresh();
                    }
                }
            }

            public string StatusText {
                get {
                    return panels[StatusBarNames.Status].Text;
                }
                // An empty or null text hides the panel, and any other text shows it.
                set {
                    panels[StatusBarNames.Status].Text = value;
                    if (string.IsNullOrEmpty(value)) {
                        panels[StatusBarNames.Status].Visible = false;
                        return;
                    }
                    panels[StatusBarNames.Status].Visible = true;
                }
            }

            public string ErrorText {
                get {
                    return panels[StatusBarNames.Error].Text;
                }
                set {
                    panels[StatusBarNames.Error].Text = value;
                }
            }

            /// <summary>
            /// A null or empty text hides the panel.
            /// </summary>
            public string RateText {
                set {
                    panels[StatusBarNames.Rate].Text = value;
                    panels[StatusBarNames.Rate].Visible = !string.IsNullOrEmpty(value);
                }
            }

            /// <summary>
            /// The panel is resized to the auto-sized label's width plus 2 pixels and is always
            /// shown, even for an empty name.
            /// </summary>
            public string VehicleName {
                set {
                    vehicleLabel.Text = value;
                    panels[StatusBarNames.Vehicle].Width = vehicleLabel.Width + 2;
                    panels[StatusBarNames.Vehicle].Visible = true;
                }
            }

            public bool PlaybackVisible {
                set {
                    panels[StatusBarNames.Playback].Visible = value;
                }
            }

            public string PlaybackText {
                set {
                    panels[StatusBarNames.Playback].Text = value;
                }
            }

            /// <summary>
            /// Set on every timer tick, so only a change does anything.
            /// </summary>
            public bool SimulationActive {
                set {
                    if (simulationActive != value) {
                        simulationActive = value;
                        if (value) {
                            panels[StatusBarNames.Simulation].Text = (string)StringDecoder.DecodeText1471();
                            panels[StatusBarNames.Simulation].Visible = true;
                            return;
                        }
                        panels[StatusBarNames.Simulation].Text = string.Empty;
                        panels[StatusBarNames.Simulation].Visible = false;
                    }
                }
            }

            /// <summary>
            /// Enabling builds a new icon control each time; disabling clears the content.
            /// </summary>
            public bool DebugLogging {
                set {
                    if (debugLogging != value) {
                        debugLogging = value;
                        if (value) {
                            panels[StatusBarNames.DebugLog].SetContent(new UserControl {
                                BackgroundImage = (Image)ImageResources.Bitmap047,
                                BackgroundImageLayout = ImageLayout.Center,
                                BackColor = Color.Transparent,
                                Width = 24
                            });
                            panels[StatusBarNames.DebugLog].Visible = true;
                            return;
                        }
                        panels[StatusBarNames.DebugLog].SetContent(null);
                        panels[StatusBarNames.DebugLog].Visible = false;
                    }
                }
            }

            /// <summary>
            /// Hiding also clears the text, so an old voltage is not shown when the panel
            /// reappears.
            /// </summary>
            internal bool VoltageVisible {
                set {
                    if (voltageVisible != value) {
                        voltageVisible = value;
                        if (value) {
                            panels[StatusBarNames.Voltage].Visible = true;
                            return;
                        }
                        panels[StatusBarNames.Voltage].Text = string.Empty;
                        panels[StatusBarNames.Voltage].Visible = false;
                    }
                }
            }

            internal string VoltageText {
                set {
                    panels[StatusBarNames.Voltage].Text = value;
                }
            }

            /// <summary>
            /// Replaces any earlier action and disposes the earlier tooltip. The bar is updated
            /// first, so the icon has just been shown. The balloon then appears 40 pixels above the
            /// icon for 8000 ms, and the message stays on as the icon's tooltip.
            /// </summary>
            public void ShowNotification(string title, string message, Action action) {
                notificationAction = action;
                panels[StatusBarNames.Notification].Visible = true;
                Control icon = panels[StatusBarNames.Notification].Content;
                bar.Update();
                if (notificationToolTip != null)
                    notificationToolTip.Dispose();
                ToolTip toolTip = new ToolTip {
                    ToolTipTitle = title,
                    ToolTipIcon = ToolTipIcon.Info
                };
                notificationToolTip = toolTip;
                toolTip.SetToolTip(icon, message);
                toolTip.Show(message, icon, 0, -40, 8000);
            }

            private void HideNotification() {
                notificationAction = null;
                panels[StatusBarNames.Notification].Visible = false;
            }

            private void notificationIcon_Click(object sender, EventArgs e) {
                try {
                    // The action is read before HideNotification clears it; any failure inside it
                    // is swallowed.
                    Action action = notificationAction;
                    HideNotification();
                    if (action != null)
                        action();
                }
                catch {
                }
            }

            private void vehicleLabel_Click(object sender, EventArgs e) {
                OnVehicleClicked(EventArgs.Empty);
            }

            internal event EventHandler VehicleClicked;

            private void OnVehicleClicked(EventArgs e) {
                EventHandler handler = VehicleClicked;
                if (handler != null)
                    handler(this, e);
            }

            /// <summary>
            /// Keys of the panel dictionary passed to the constructor; each is read once from a
            /// decoded text.
            /// </summary>
            internal static class StatusBarNames {
                public static readonly string Interface;
                public static readonly string Ecu;
                public static readonly string Status;
                public static readonly string Error;
                public static readonly string Vehicle;
                public static readonly string Simulation;
                public static readonly string Playback;
                public static readonly string Rate;
                public static readonly string Notification;
                public static readonly string DebugLog;
                public static readonly string Voltage;

                static StatusBarNames() {
                    Interface = (string)StringDecoder.DecodeText1431();
                    Ecu = (string)StringDecoder.DecodeText1432();
                    Status = (string)StringDecoder.DecodeText1433();
                    Error = (string)StringDecoder.DecodeText1434();
                    Vehicle = (string)StringDecoder.DecodeText1435();
                    Simulation = (string)StringDecoder.DecodeText1436();
                    Playback = (string)StringDecoder.DecodeText1437();
                    Rate = (string)StringDecoder.DecodeText1438();
                    Notification = (string)StringDecoder.DecodeText1439();
                    DebugLog = (string)StringDecoder.DecodeText1440();
                    Voltage = (string)StringDecoder.DecodeText1441();
                }
            }
        }
    }
}
