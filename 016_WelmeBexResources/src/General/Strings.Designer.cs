namespace WelmeBex.Resources.General {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Strings {
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string ConfigurationText {
            get {
                return ResourceManager.GetString("ConfigurationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Alerts.
        /// </summary>
        public static string ConfigureAlertsCaption {
            get {
                return ResourceManager.GetString("ConfigureAlertsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new data log is about to be created. Select logging options now?
        ///
        ///Please disable logging options that don&apos;t apply to your system. CSV logging files for this vehicle will become unusually large if logging options are not configured. Larger files will be more difficult to copy via email or via cloud synchronization.
        ///
        ///Enhanced Data Logging will log all engine diagnostic data. It is not available on all vehicles. CSV logging files with the Enhanced logging option can be quite large.
        ///
        ///Enhanced Mode Data Logging retrieves commonly sought data at a faster refresh rate. It is also not available on all vehicles. CSV logging files usin [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ConfigureLoggingOptionsText {
            get {
                return ResourceManager.GetString("ConfigureLoggingOptionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to These settings apply to data maps and custom plots when they are empty.
        ///
        ///Note: Settings shown may not be available on all vehicles..
        /// </summary>
        public static string ConfigurePlotsWhenEmptyPrompt {
            get {
                return ResourceManager.GetString("ConfigurePlotsWhenEmptyPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure Screens.
        /// </summary>
        public static string ConfigureScreensCaption {
            get {
                return ResourceManager.GetString("ConfigureScreensCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configure.
        /// </summary>
        public static string ConfigureText {
            get {
                return ResourceManager.GetString("ConfigureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to delete all CSV and DAT log files for this vehicle..
        /// </summary>
        public static string ConfirmDeleteAllLogFilesForVehicleText {
            get {
                return ResourceManager.GetString("ConfirmDeleteAllLogFilesForVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to delete this {0}..
        /// </summary>
        public static string ConfirmDeleteItemFormatString {
            get {
                return ResourceManager.GetString("ConfirmDeleteItemFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to delete the selected {0}..
        /// </summary>
        public static string ConfirmDeleteSelectedItemText {
            get {
                return ResourceManager.GetString("ConfirmDeleteSelectedItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to delete the selected {0} vehicle(s)..
        /// </summary>
        public static string ConfirmDeleteVehiclesFormatString {
            get {
                return ResourceManager.GetString("ConfirmDeleteVehiclesFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to delete this vehicle..
        /// </summary>
        public static string ConfirmDeleteVehicleText {
            get {
                return ResourceManager.GetString("ConfirmDeleteVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to close the app..
        /// </summary>
        public static string ConfirmExitText {
            get {
                return ResourceManager.GetString("ConfirmExitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to manually add this vehicle to your vehicle list..
        /// </summary>
        public static string ConfirmManuallyAddVehicleText {
            get {
                return ResourceManager.GetString("ConfirmManuallyAddVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to remove all of this configuration&apos;s linked dashboards..
        /// </summary>
        public static string ConfirmRemoveAllText {
            get {
                return ResourceManager.GetString("ConfirmRemoveAllText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to reset accumulated data collected since logging was reset..
        /// </summary>
        public static string ConfirmResetTotalTripDataText {
            get {
                return ResourceManager.GetString("ConfirmResetTotalTripDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm that you want to reset accumulated trip meter data for this trip..
        /// </summary>
        public static string ConfirmResetTripMeterText {
            get {
                return ResourceManager.GetString("ConfirmResetTripMeterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please confirm.
        /// </summary>
        public static string ConfirmResetTripMeterTitle {
            get {
                return ResourceManager.GetString("ConfirmResetTripMeterTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string ConnectedText {
            get {
                return ResourceManager.GetString("ConnectedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting process was canceled..
        /// </summary>
        public static string ConnectingCanceledMessage {
            get {
                return ResourceManager.GetString("ConnectingCanceledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting....
        /// </summary>
        public static string ConnectingText {
            get {
                return ResourceManager.GetString("ConnectingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to ECU..
        /// </summary>
        public static string ConnectingToECUText {
            get {
                return ResourceManager.GetString("ConnectingToECUText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempting to connect to the vehicle using an enhanced CAN diagnostic session.
        ///
        ///Enhanced diagnostic sessions have a chance to unlock important functions on some vehicles, but rare adapter malfunctions may cause a vehicle&apos;s #1 command to stop working.
        ///
        ///An adapter power-cycle is usually all that is required to correct this problem, but you may also need to re-pair the adapter with your device..
        /// </summary>
        public static string ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning {
            get {
                return ResourceManager.GetString("ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Converting to vehicle using an enhanced CAN diagnostic session will generate additional message traffic and may take significantly longer..
        /// </summary>
        public static string ConnectingToEnhancedNetworkWarning {
            get {
                return ResourceManager.GetString("ConnectingToEnhancedNetworkWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to OBD2 interface.
        /// </summary>
        public static string ConnectingToInterfaceText {
            get {
                return ResourceManager.GetString("ConnectingToInterfaceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This vehicle presents itself on multiple networks. It&apos;s possible that a fatal system error can occur if the incorrect protocol is used. Are you certain you&apos;d like to connect with {0}?.
        /// </summary>
        public static string ConnectingToVehicleWithMultipleDiagnosticNetworksMessage {
            get {
                return ResourceManager.GetString("ConnectingToVehicleWithMultipleDiagnosticNetworksMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting to your vehicle, please wait.
        /// </summary>
        public static string ConnectingToYourVehiclePleaseWaitText {
            get {
                return ResourceManager.GetString("ConnectingToYourVehiclePleaseWaitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A connection attemp was already in process. The previous connection attempt cannot be completed until the app is reinitialized..
        /// </summary>
        public static string ConnectionAttemptAlreadyInProgressText {
            get {
                return ResourceManager.GetString("ConnectionAttemptAlreadyInProgressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Error Message.
        /// </summary>
        public static string ConnectionErrorMessage {
            get {
                return ResourceManager.GetString("ConnectionErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection failed..
        /// </summary>
        public static string ConnectionFailedText {
            get {
                return ResourceManager.GetString("ConnectionFailedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A list of successfully connected adapters will be maintained here in the future..
        /// </summary>
        public static string ConnectionHelpText {
            get {
                return ResourceManager.GetString("ConnectionHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection mode.
        /// </summary>
        public static string ConnectionModeText {
            get {
                return ResourceManager.GetString("ConnectionModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please connect to your vehicle to read data..
        /// </summary>
        public static string ConnectionRequiredToReadDataMessage {
            get {
                return ResourceManager.GetString("ConnectionRequiredToReadDataMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Settings.
        /// </summary>
        public static string ConnectionSettingsText {
            get {
                return ResourceManager.GetString("ConnectionSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string ConnectionText {
            get {
                return ResourceManager.GetString("ConnectionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Verification.
        /// </summary>
        public static string ConnectionVerificationCaption {
            get {
                return ResourceManager.GetString("ConnectionVerificationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect on startup.
        /// </summary>
        public static string ConnectOnStartupText {
            get {
                return ResourceManager.GetString("ConnectOnStartupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect Silently.
        /// </summary>
        public static string ConnectSilentlyText {
            get {
                return ResourceManager.GetString("ConnectSilentlyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect.
        /// </summary>
        public static string ConnectText {
            get {
                return ResourceManager.GetString("ConnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect To New Vehicle.
        /// </summary>
        public static string ConnectToNewVehicleCaption {
            get {
                return ResourceManager.GetString("ConnectToNewVehicleCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connect to your vehicle to view data..
        /// </summary>
        public static string ConnectToYourVehicleToViewDataText {
            get {
                return ResourceManager.GetString("ConnectToYourVehicleToViewDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Console.
        /// </summary>
        public static string ConsoleText {
            get {
                return ResourceManager.GetString("ConsoleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Constant.
        /// </summary>
        public static string ConstantText {
            get {
                return ResourceManager.GetString("ConstantText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Support.
        /// </summary>
        public static string ContactSupportCaption {
            get {
                return ResourceManager.GetString("ContactSupportCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contents.
        /// </summary>
        public static string ContentsText {
            get {
                return ResourceManager.GetString("ContentsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to continue downloading add-ons and cancel toggling this option?.
        /// </summary>
        public static string ContinueAndCancelDownloadQuestionText {
            get {
                return ResourceManager.GetString("ContinueAndCancelDownloadQuestionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There may be a security error or a malfunction with your Apple ID and Apple&apos;s &quot;In App Payment&quot; security model. You must complete this transaction in order to download May be downloaded, or restore previous transactions for this app and iOS id without making a duplicate puchase. iOS will display a message that you have already purchased this app.
        ///
        ///If that occurs, please cancel adding a payment method and immediately tap &quot;Restore Previous Purchases.&quot; on the For [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ContinuedProblemValidatingPreviousPurchasesMessageText {
            get {
                return ResourceManager.GetString("ContinuedProblemValidatingPreviousPurchasesMessageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue.
        /// </summary>
        public static string ContinueText {
            get {
                return ResourceManager.GetString("ContinueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continuous.
        /// </summary>
        public static string ContinuousText {
            get {
                return ResourceManager.GetString("ContinuousText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Controls.
        /// </summary>
        public static string ControlsText {
            get {
                return ResourceManager.GetString("ControlsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy or link dashboard.
        /// </summary>
        public static string CopyAndLinkDashboardsText {
            get {
                return ResourceManager.GetString("CopyAndLinkDashboardsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy dashboard.
        /// </summary>
        public static string CopyDashboardText {
            get {
                return ResourceManager.GetString("CopyDashboardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy or link a dashboard from another vehicle to be used with the active vehicle configuration. This is useful when you&apos;d like to use the same dashboard with different vehicles. If you still have the same make, model year, and fuel type, you may want to create a new dashboard linked to multiple vehicle configurations instead..
        /// </summary>
        public static string CopyLinkDashboardsOtherVehicleToApplyToActiveVehicleText {
            get {
                return ResourceManager.GetString("CopyLinkDashboardsOtherVehicleToApplyToActiveVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copyright.
        /// </summary>
        public static string CopyrightText {
            get {
                return ResourceManager.GetString("CopyrightText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string CopyText {
            get {
                return ResourceManager.GetString("CopyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy To New Vehicle Configuration.
        /// </summary>
        public static string CopyToNewVehicleConfigurationCaption {
            get {
                return ResourceManager.GetString("CopyToNewVehicleConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter.
        /// </summary>
        public static string CounterText {
            get {
                return ResourceManager.GetString("CounterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to County.
        /// </summary>
        public static string CountyText {
            get {
                return ResourceManager.GetString("CountyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a copy of this dashboard to edit settings..
        /// </summary>
        public static string CreateACopyOfThisDashboardText {
            get {
                return ResourceManager.GetString("CreateACopyOfThisDashboardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Copy.
        /// </summary>
        public static string CreateCopyCaption {
            get {
                return ResourceManager.GetString("CreateCopyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create new standard.
        /// </summary>
        public static string CreateNewStandardText {
            get {
                return ResourceManager.GetString("CreateNewStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Vehicle Configuration.
        /// </summary>
        public static string CreateNewVehicleConfigurationCaption {
            get {
                return ResourceManager.GetString("CreateNewVehicleConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credits.
        /// </summary>
        public static string CreditsLinkText {
            get {
                return ResourceManager.GetString("CreditsLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credits.
        /// </summary>
        public static string CreditsText {
            get {
                return ResourceManager.GetString("CreditsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV File Options.
        /// </summary>
        public static string CSVFileOptionsCaption {
            get {
                return ResourceManager.GetString("CSVFileOptionsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV Log File Path.
        /// </summary>
        public static string CsvLogFilePathText {
            get {
                return ResourceManager.GetString("CsvLogFilePathText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV Log Files.
        /// </summary>
        public static string CSVLogFilesCaption {
            get {
                return ResourceManager.GetString("CSVLogFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV Logging.
        /// </summary>
        public static string CsvLoggingText {
            get {
                return ResourceManager.GetString("CsvLoggingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV Logs For: {0}.
        /// </summary>
        public static string CsvLogsForVehicleFormatString {
            get {
                return ResourceManager.GetString("CsvLogsForVehicleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currency Symbol.
        /// </summary>
        public static string CurrencySymbolText {
            get {
                return ResourceManager.GetString("CurrencySymbolText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Codes.
        /// </summary>
        public static string CurrentCodesText {
            get {
                return ResourceManager.GetString("CurrentCodesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose an empty slot on the screen to drop a gauge..
        /// </summary>
        public static string CustomizePageFeatureUseInstructionsText {
            get {
                return ResourceManager.GetString("CustomizePageFeatureUseInstructionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please place the active gauge in an empty slot, or drop it over the desired gauge to swap..
        /// </summary>
        public static string CustomizePageWarningMessage {
            get {
                return ResourceManager.GetString("CustomizePageWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customize.
        /// </summary>
        public static string CustomizeText {
            get {
                return ResourceManager.GetString("CustomizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom PID.
        /// </summary>
        public static string CustomPidText {
            get {
                return ResourceManager.GetString("CustomPidText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom.
        /// </summary>
        public static string CustomText {
            get {
                return ResourceManager.GetString("CustomText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CVN Number.
        /// </summary>
        public static string CVNNumberText {
            get {
                return ResourceManager.GetString("CVNNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Editor.
        /// </summary>
        public static string DashboardEditorCaption {
            get {
                return ResourceManager.GetString("DashboardEditorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable or disable the gauge animation smoothing feature..
        /// </summary>
        public static string DashboardGaugeSmoothingDescriptionText {
            get {
                return ResourceManager.GetString("DashboardGaugeSmoothingDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Animate.
        /// </summary>
        public static string DashboardGaugeSmoothingText {
            get {
                return ResourceManager.GetString("DashboardGaugeSmoothingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard is linked with the following vehicle configurations:{0}.
        /// </summary>
        public static string DashboardIsLinkedWithFollowingVehiclesFormatString {
            get {
                return ResourceManager.GetString("DashboardIsLinkedWithFollowingVehiclesFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage, rename, create copies, delete or cloud synchronize dashboards.
        /// </summary>
        public static string DashboardManagementHelpText {
            get {
                return ResourceManager.GetString("DashboardManagementHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Management.
        /// </summary>
        public static string DashboardManagementText {
            get {
                return ResourceManager.GetString("DashboardManagementText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboards will be available after initialization..
        /// </summary>
        public static string DashboardMenuAvailableAfterInitializationText {
            get {
                return ResourceManager.GetString("DashboardMenuAvailableAfterInitializationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Dashboard.
        /// </summary>
        public static string DashboardSelectorCaption {
            get {
                return ResourceManager.GetString("DashboardSelectorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard initializing, please wait..
        /// </summary>
        public static string DashboardsInitializingText {
            get {
                return ResourceManager.GetString("DashboardsInitializingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboards.
        /// </summary>
        public static string DashboardsText {
            get {
                return ResourceManager.GetString("DashboardsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        public static string DashboardText {
            get {
                return ResourceManager.GetString("DashboardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Have a lot of questions? We&apos;ve created some documents to help you get the most out of Classic Automotive Dashboard..
        /// </summary>
        public static string DataAvailableMoreInformationText {
            get {
                return ResourceManager.GetString("DataAvailableMoreInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Log.
        /// </summary>
        public static string DataLogCaption {
            get {
                return ResourceManager.GetString("DataLogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Log Files.
        /// </summary>
        public static string DataLogFilesCaption {
            get {
                return ResourceManager.GetString("DataLogFilesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Logging.
        /// </summary>
        public static string DataLoggingText {
            get {
                return ResourceManager.GetString("DataLoggingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Logs For: {0}.
        /// </summary>
        public static string DataLogsForVehicleFormatString {
            get {
                return ResourceManager.GetString("DataLogsForVehicleFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Log Viewer.
        /// </summary>
        public static string DataLogViewerCaption {
            get {
                return ResourceManager.GetString("DataLogViewerCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Map Configuration.
        /// </summary>
        public static string DataMapConfigurationCaption {
            get {
                return ResourceManager.GetString("DataMapConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Switching data maps sources or types will erase existing data map cells..
        /// </summary>
        public static string DataMapDataWillBeLostPrompt {
            get {
                return ResourceManager.GetString("DataMapDataWillBeLostPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Maps.
        /// </summary>
        public static string DataMapsText {
            get {
                return ResourceManager.GetString("DataMapsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Not Available.
        /// </summary>
        public static string DataNotAvailableText {
            get {
                return ResourceManager.GetString("DataNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date And Time.
        /// </summary>
        public static string DateAndTimeCaption {
            get {
                return ResourceManager.GetString("DateAndTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string DateText {
            get {
                return ResourceManager.GetString("DateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Remaining.
        /// </summary>
        public static string DaysRemainingCaption {
            get {
                return ResourceManager.GetString("DaysRemainingCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day Start.
        /// </summary>
        public static string DayStartText {
            get {
                return ResourceManager.GetString("DayStartText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day.
        /// </summary>
        public static string DayText {
            get {
                return ResourceManager.GetString("DayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Diagnostic Window.
        /// </summary>
        public static string DebuggingEnabledText {
            get {
                return ResourceManager.GetString("DebuggingEnabledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnostic Window is Visible.
        /// </summary>
        public static string DebuggingEnabledWarning {
            get {
                return ResourceManager.GetString("DebuggingEnabledWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Decrease Port Latency (Ω).
        /// </summary>
        public static string DecreasePortLatencyText {
            get {
                return ResourceManager.GetString("DecreasePortLatencyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Enhanced Network.
        /// </summary>
        public static string DefaultEnhancedNetworkCaption {
            get {
                return ResourceManager.GetString("DefaultEnhancedNetworkCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        public static string DefaultText {
            get {
                return ResourceManager.GetString("DefaultText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete All.
        /// </summary>
        public static string DeleteAllCaption {
            get {
                return ResourceManager.GetString("DeleteAllCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete dashboard.
        /// </summary>
        public static string DeleteDashboardText {
            get {
                return ResourceManager.GetString("DeleteDashboardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This dashboard is linked to two or more vehicle configurations. Deleting it will impact other vehicle configurations and remove the dashboard from them.
        ///
        ///Would you like to delete the dashboard anyway?.
        /// </summary>
        public static string DeleteLinkedDashboardWarningText {
            get {
                return ResourceManager.GetString("DeleteLinkedDashboardWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deleting a dashboard may cause other dashboards to shift. You may want to undo and delete while the active dashboard is last..
        /// </summary>
        public static string DeleteNonLinkedDashboardWarningText {
            get {
                return ResourceManager.GetString("DeleteNonLinkedDashboardWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Confirm.
        /// </summary>
        public static string DeleteQuestionCaption {
            get {
                return ResourceManager.GetString("DeleteQuestionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DeleteText {
            get {
                return ResourceManager.GetString("DeleteText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Vehicle.
        /// </summary>
        public static string DeleteVehicleText {
            get {
                return ResourceManager.GetString("DeleteVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string DelText {
            get {
                return ResourceManager.GetString("DelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demo Mode.
        /// </summary>
        public static string DemoModeCaption {
            get {
                return ResourceManager.GetString("DemoModeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congratulations, you&apos;ve connected your device with Classic Automotive Dashboard&apos;s auto-play demo mode. This will show you some of what this application is capable of. Curious?
        ///
        ///*Feedback is welcome and appreciated. We&apos;re constantly enhancing this app and would like to hear what you think must-have features are.
        ///
        ///If you&apos;d like to learn more about this app,wish for a certain feature, or would like more information on add-ons, please be sure to contact us. We&apos;d be happy to chat..
        /// </summary>
        public static string DemoModeConnectedMessage {
            get {
                return ResourceManager.GetString("DemoModeConnectedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demo Version.
        /// </summary>
        public static string DemoVersionCaption {
            get {
                return ResourceManager.GetString("DemoVersionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string DescriptionText {
            get {
                return ResourceManager.GetString("DescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design.
        /// </summary>
        public static string DesignText {
            get {
                return ResourceManager.GetString("DesignText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string DetailsText {
            get {
                return ResourceManager.GetString("DetailsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected OBD2 Settings.
        /// </summary>
        public static string DetectedSettingsText {
            get {
                return ResourceManager.GetString("DetectedSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detecting Modules.
        /// </summary>
        public static string DetectingModulesCaption {
            get {
                return ResourceManager.GetString("DetectingModulesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Found.
        /// </summary>
        public static string DeviceFoundText {
            get {
                return ResourceManager.GetString("DeviceFoundText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Information.
        /// </summary>
        public static string DeviceInformationText {
            get {
                return ResourceManager.GetString("DeviceInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name.
        /// </summary>
        public static string DeviceNameText {
            get {
                return ResourceManager.GetString("DeviceNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Devices.
        /// </summary>
        public static string DevicesText {
            get {
                return ResourceManager.GetString("DevicesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string DeviceText {
            get {
                return ResourceManager.GetString("DeviceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested vehicle diagnostic report is not available..
        /// </summary>
        public static string DiagnosticReportNotAvailableText {
            get {
                return ResourceManager.GetString("DiagnosticReportNotAvailableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A vehicle diagnostic report is not available to store. Please visit the Vehicle Info section or tap &quot;Contact Support&quot; and support will help you benefit from this app as much as possible..
        /// </summary>
        public static string DiagnosticReportNotAvailableToStoreText {
            get {
                return ResourceManager.GetString("DiagnosticReportNotAvailableToStoreText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnostic Report.
        /// </summary>
        public static string DiagnosticReportText {
            get {
                return ResourceManager.GetString("DiagnosticReportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnostics.
        /// </summary>
        public static string DiagnosticsText {
            get {
                return ResourceManager.GetString("DiagnosticsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diesel.
        /// </summary>
        public static string DieselText {
            get {
                return ResourceManager.GetString("DieselText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direct Fuel Rate.
        /// </summary>
        public static string DirectFuelRateText {
            get {
                return ResourceManager.GetString("DirectFuelRateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Background Calculations.
        /// </summary>
        public static string DisableBackgroundCalculationsCaption {
            get {
                return ResourceManager.GetString("DisableBackgroundCalculationsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secondary calculations will not be available when log tracks are linked to a data map..
        /// </summary>
        public static string DisableBackgroundCalculationsDescriptionText {
            get {
                return ResourceManager.GetString("DisableBackgroundCalculationsDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabling background calculations will prevent new secondary sensors from being recognized and prevent some gauges from receiving any data..
        /// </summary>
        public static string DisableBackgroundCalculationsWarningMessagePrompt {
            get {
                return ResourceManager.GetString("DisableBackgroundCalculationsWarningMessagePrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some adapters can enter safe-mode, a state where they will not communicate on a J1850 VPW or J1850 PWM network. Tapping this button informs the adapter that a vehicle is present and J1850 should be allowed to operate..
        /// </summary>
        public static string DisableJ1850SafeModeHelpText {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeHelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable J1850 Safe-Mode.
        /// </summary>
        public static string DisableJ1850SafeModeText {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning: Your adapter has not responded to J1850 communication messages on your vehicle and is in safe-mode. Tap &quot;Yes&quot; to disable safe-mode. Please tap &quot;No&quot; unless you have already ruled out wiring or vehicle connection issues..
        /// </summary>
        public static string DisableJ1850SafeModeYesNoWarningPrompt {
            get {
                return ResourceManager.GetString("DisableJ1850SafeModeYesNoWarningPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode 9 may cause crashes on some systems. Be sure you need to make this change..
        /// </summary>
        public static string DisableMode09Text {
            get {
                return ResourceManager.GetString("DisableMode09Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string DisableText {
            get {
                return ResourceManager.GetString("DisableText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Setup &amp; Connection Tips.
        /// </summary>
        public static string DisableTipsText {
            get {
                return ResourceManager.GetString("DisableTipsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This vehicle may not respond to all requests or have some modules which do not communicate well together. You may need to create CSV log files in order to analyze this vehicle with software designed for professional technicians..
        /// </summary>
        public static string DisclaimerText {
            get {
                return ResourceManager.GetString("DisclaimerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This app is not intended to entirely replace dedicated code reader hardware or software designed for booting modules and troubleshooting drivability issues. Please remember that certain commands on various manufacturers&apos; systems will not work correctly until chosen from a manufacturer list. It is normal for some commands to respond with data out of expected range..
        /// </summary>
        public static string DisclaimerWarningMessage {
            get {
                return ResourceManager.GetString("DisclaimerWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnecting....
        /// </summary>
        public static string DisconnectingText {
            get {
                return ResourceManager.GetString("DisconnectingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect Required.
        /// </summary>
        public static string DisconnectRequiredCaption {
            get {
                return ResourceManager.GetString("DisconnectRequiredCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnect.
        /// </summary>
        public static string DisconnectText {
            get {
                return ResourceManager.GetString("DisconnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrading to an enhanced connection requires a brief disconnect..
        /// </summary>
        public static string DisconnectToUpdateEnhancedFeaturesMessage {
            get {
                return ResourceManager.GetString("DisconnectToUpdateEnhancedFeaturesMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enhanced Disconnect required.
        /// </summary>
        public static string DisconnectToUpdateEnhancedFeaturesTitle {
            get {
                return ResourceManager.GetString("DisconnectToUpdateEnhancedFeaturesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovering Devices.
        /// </summary>
        public static string DiscoveringDevicesCaption {
            get {
                return ResourceManager.GetString("DiscoveringDevicesCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Discovering OBDLink MX and EX devices. If enabled, SLIM adapters should also appear..
        /// </summary>
        public static string DiscoveringOBDLinkText {
            get {
                return ResourceManager.GetString("DiscoveringOBDLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dismiss.
        /// </summary>
        public static string DismissText {
            get {
                return ResourceManager.GetString("DismissText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Cursor Line.
        /// </summary>
        public static string DisplayCursorLineText {
            get {
                return ResourceManager.GetString("DisplayCursorLineText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        public static string DisplayDialogCaption {
            get {
                return ResourceManager.GetString("DisplayDialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Labels.
        /// </summary>
        public static string DisplayLabelsText {
            get {
                return ResourceManager.GetString("DisplayLabelsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Label.
        /// </summary>
        public static string DisplayLabelText {
            get {
                return ResourceManager.GetString("DisplayLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Legend.
        /// </summary>
        public static string DisplayLegendText {
            get {
                return ResourceManager.GetString("DisplayLegendText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Notification.
        /// </summary>
        public static string DisplayNotificationCaption {
            get {
                return ResourceManager.GetString("DisplayNotificationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Numbers.
        /// </summary>
        public static string DisplayNumbersText {
            get {
                return ResourceManager.GetString("DisplayNumbersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display.
        /// </summary>
        public static string DisplayText {
            get {
                return ResourceManager.GetString("DisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Trouble Codes.
        /// </summary>
        public static string DisplayTroubleCodesScreenCaption {
            get {
                return ResourceManager.GetString("DisplayTroubleCodesScreenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Value.
        /// </summary>
        public static string DisplayValueText {
            get {
                return ResourceManager.GetString("DisplayValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Display Y Data Values.
        /// </summary>
        public static string DisplayYDataValuesText {
            get {
                return ResourceManager.GetString("DisplayYDataValuesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance.
        /// </summary>
        public static string DistanceText {
            get {
                return ResourceManager.GetString("DistanceText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance To Empty.
        /// </summary>
        public static string DistanceToEmptyText {
            get {
                return ResourceManager.GetString("DistanceToEmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Charts and Gauges.
        /// </summary>
        public static string DocumentOutlineText {
            get {
                return ResourceManager.GetString("DocumentOutlineText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        public static string DoneText {
            get {
                return ResourceManager.GetString("DoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do Not Accept.
        /// </summary>
        public static string DoNotAcceptText {
            get {
                return ResourceManager.GetString("DoNotAcceptText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not display message again.
        /// </summary>
        public static string DoNotDisplayAgainText {
            get {
                return ResourceManager.GetString("DoNotDisplayAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not ask again.
        /// </summary>
        public static string DoNotDisplayMessageAgainText {
            get {
                return ResourceManager.GetString("DoNotDisplayMessageAgainText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please do not pair your adapter in the Bluetooth Settings app. Primary connection should be made in this app..
        /// </summary>
        public static string DoNotPairAdapterInBluetoothSettingsAppText {
            get {
                return ResourceManager.GetString("DoNotPairAdapterInBluetoothSettingsAppText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not show this dialog again.
        /// </summary>
        public static string DoNotShowConnectionErrorDialogText {
            get {
                return ResourceManager.GetString("DoNotShowConnectionErrorDialogText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Don&apos;t Allow.
        /// </summary>
        public static string DontAllowText {
            get {
                return ResourceManager.GetString("DontAllowText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Add-Ons.
        /// </summary>
        public static string DownloadAddOnsTitleText {
            get {
                return ResourceManager.GetString("DownloadAddOnsTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Error.
        /// </summary>
        public static string DownloadErrorTitleText {
            get {
                return ResourceManager.GetString("DownloadErrorTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Downloading.
        /// </summary>
        public static string DownloadingText {
            get {
                return ResourceManager.GetString("DownloadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnecting, please wait. Your download will commence momentarily..
        /// </summary>
        public static string DownloadRequiresDisconnectText {
            get {
                return ResourceManager.GetString("DownloadRequiresDisconnectText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This download requires &quot;restore previous purchases&quot;, which will check with Apple for add-ons that come with your purchase made previously for this app and iOS ID. New purchase is not required for your item(s) downloading now..
        /// </summary>
        public static string DownloadRequiresRestorePreviousPurchasesFormatString {
            get {
                return ResourceManager.GetString("DownloadRequiresRestorePreviousPurchasesFormatString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Having trouble? We can help. Please tap &quot;Downloads In Progress&quot; for more information..
        /// </summary>
        public static string DownloadsInProgressText {
            get {
                return ResourceManager.GetString("DownloadsInProgressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download.
        /// </summary>
        public static string DownloadText {
            get {
                return ResourceManager.GetString("DownloadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you like this app?.
        /// </summary>
        public static string DoYouLikeThisAppText {
            get {
                return ResourceManager.GetString("DoYouLikeThisAppText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to continue?.
        /// </summary>
        public static string DoYouWantToContinueQuestion {
            get {
                return ResourceManager.GetString("DoYouWantToContinueQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Most real-world drag-strip timings require top-end whp and tq numbers. Classic Automotive Dashboard does the work for you..
        /// </summary>
        public static string DragStripWarningMessage {
            get {
                return ResourceManager.GetString("DragStripWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSV log track colors are saved with your account. Data logs even propagate to your desktop or laptop without having to plug in your phone or tablet. All with the Dropbox app in your computer&apos;s File Explorer (Windows) or Finder (macOS)..
        /// </summary>
        public static string DropboxIsLinkedExplanationText {
            get {
                return ResourceManager.GetString("DropboxIsLinkedExplanationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose another make, model year, model, and fuel type(s). This combination is a duplicate and can&apos;t be created..
        /// </summary>
        public static string DuplicateVehicleErrorText {
            get {
                return ResourceManager.GetString("DuplicateVehicleErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The trial period lasts up to 30 days or the first 250 miles or kilometers driven using this app's gauges. 30 Days and 250 miles is a great way to fully test this app. Let's get started!.
        /// </summary>
        public static string DurationText {
            get {
                return ResourceManager.GetString("DurationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dwell Time.
        /// </summary>
        public static string DwellTimeText {
            get {
                return ResourceManager.GetString("DwellTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance travelled with the available charge.
        /// </summary>
        public static string EconomyDistancePerkWhText {
            get {
                return ResourceManager.GetString("EconomyDistancePerkWhText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle does not support this test..
        /// </summary>
        public static string EcuDoesNotSupportTestText {
            get {
                return ResourceManager.GetString("EcuDoesNotSupportTestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle has completed this test..
        /// </summary>
        public static string EcuHasCompletedTestText {
            get {
                return ResourceManager.GetString("EcuHasCompletedTestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vehicle has not completed this test..
        /// </summary>
        public static string EcuHasNotYetCompletedTestText {
            get {
                return ResourceManager.GetString("EcuHasNotYetCompletedTestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your vehicle contains more than one module that Classic Automotive Dashboard can communicate with. Please tap the module you&apos;d like to connect to..
        /// </summary>
        public static string ECUPromptDirections {
            get {
                return ResourceManager.GetString("ECUPromptDirections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECU Response Wait (ms).
        /// </summary>
        public static string ECUResponseWaitTimeCaption {
            get {
                return ResourceManager.GetString("ECUResponseWaitTimeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control how long the app software will wait for a response on a slow vehicle..
        /// </summary>
        public static string ECUResponseWaitTimeDescriptionText {
            get {
                return ResourceManager.GetString("ECUResponseWaitTimeDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECU Selector.
        /// </summary>
        public static string ECUSelectorTitle {
            get {
                return ResourceManager.GetString("ECUSelectorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ECU.
        /// </summary>
        public static string ECUText {
            get {
                return ResourceManager.GetString("ECUText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editor.
        /// </summary>
        public static string EditorText {
            get {
                return ResourceManager.GetString("EditorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Preferences.
        /// </summary>
        public static string EditPreferencesText {
            get {
                return ResourceManager.GetString("EditPreferencesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Settings.
        /// </summary>
        public static string EditSettingsText {
            get {
                return ResourceManager.GetString("EditSettingsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Standard.
        /// </summary>
        public static string EditStandardText {
            get {
                return ResourceManager.GetString("EditStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string EditText {
            get {
                return ResourceManager.GetString("EditText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Vehicle.
        /// </summary>
        public static string EditVehicleText {
            get {
                return ResourceManager.GetString("EditVehicleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electric Energy Consumed.
        /// </summary>
        public static string ElectricEnergyConsumedCaption {
            get {
                return ResourceManager.GetString("ElectricEnergyConsumedCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electric Energy Cost.
        /// </summary>
        public static string ElectricEnergyCostCaption {
            get {
                return ResourceManager.GetString("ElectricEnergyCostCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electric Energy Economy.
        /// </summary>
        public static string ElectricEnergyEconomyCaption {
            get {
                return ResourceManager.GetString("ElectricEnergyEconomyCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electric Power.
        /// </summary>
        public static string ElectricPowerText {
            get {
                return ResourceManager.GetString("ElectricPowerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Electric.
        /// </summary>
        public static string ElectricText {
            get {
                return ResourceManager.GetString("ElectricText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ELM327 Compatible Bluetooth LE Adapters.
        /// </summary>
        public static string ELM327CompatibleBluetoothLEAdaptersText {
            get {
                return ResourceManager.GetString("ELM327CompatibleBluetoothLEAdaptersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ELM327 Compatible WiFi Adapters.
        /// </summary>
        public static string ELM327CompatibleWiFiAdaptersText {
            get {
                return ResourceManager.GetString("ELM327CompatibleWiFiAdaptersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string EmailText {
            get {
                return ResourceManager.GetString("EmailText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email Us.
        /// </summary>
        public static string EmailUsCaption {
            get {
                return ResourceManager.GetString("EmailUsCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emissions Readiness Standard.
        /// </summary>
        public static string EmissionsReadinessStandardText {
            get {
                return ResourceManager.GetString("EmissionsReadinessStandardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty.
        /// </summary>
        public static string EmptyText {
            get {
                return ResourceManager.GetString("EmptyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Bluetooth.
        /// </summary>
        public static string EnableBluetoothCaption {
            get {
                return ResourceManager.GetString("EnableBluetoothCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Bluetooth for this app to search for or connect to Bluetooth adapters..
        /// </summary>
        public static string EnableBluetoothPermissionCaption {
            get {
                return ResourceManager.GetString("EnableBluetoothPermissionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you have an OBD2 Bluetooth adapter, you&apos;ll need to enable bluetooth to continue..
        /// </summary>
        public static string EnableBlutoothToContinueSetupText {
            get {
                return ResourceManager.GetString("EnableBlutoothToContinueSetupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable extra PID(s).
        /// </summary>
        public static string EnableCommandsText {
            get {
                return ResourceManager.GetString("EnableCommandsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string EnabledText {
            get {
                return ResourceManager.GetString("EnabledText", resourceCulture);
            }
        }
    }
}
