namespace WelmeBex.Resources.General {
    public partial class Strings {
        
        public static string EnableLocalNetworkPermissionCaption {
            get {
                return ResourceManager.GetString("EnableLocalNetworkPermissionCaption", resourceCulture);
            }
        }
        public static string EnableText {
            get {
                return ResourceManager.GetString("EnableText", resourceCulture);
            }
        }
        public static string EnablingSimpleDashboardManagementWillLinkAllDashboardsText {
            get {
                return ResourceManager.GetString("EnablingSimpleDashboardManagementWillLinkAllDashboardsText", resourceCulture);
            }
        }
        public static string EndingLocationText {
            get {
                return ResourceManager.GetString("EndingLocationText", resourceCulture);
            }
        }
        public static string EndText {
            get {
                return ResourceManager.GetString("EndText", resourceCulture);
            }
        }
        public static string EndTimeText {
            get {
                return ResourceManager.GetString("EndTimeText", resourceCulture);
            }
        }
        public static string EnginePowerText {
            get {
                return ResourceManager.GetString("EnginePowerText", resourceCulture);
            }
        }
        public static string EngineSizeExplanationText {
            get {
                return ResourceManager.GetString("EngineSizeExplanationText", resourceCulture);
            }
        }
        public static string EngineSizeLitersText {
            get {
                return ResourceManager.GetString("EngineSizeLitersText", resourceCulture);
            }
        }
        public static string EngineText {
            get {
                return ResourceManager.GetString("EngineText", resourceCulture);
            }
        }
        public static string EngineTorqueText {
            get {
                return ResourceManager.GetString("EngineTorqueText", resourceCulture);
            }
        }
        public static string EnglishFuelUnitsText {
            get {
                return ResourceManager.GetString("EnglishFuelUnitsText", resourceCulture);
            }
        }
        public static string EnglishText {
            get {
                return ResourceManager.GetString("EnglishText", resourceCulture);
            }
        }
        public static string EnglishUnitNameText {
            get {
                return ResourceManager.GetString("EnglishUnitNameText", resourceCulture);
            }
        }
        public static string EnglishUnitsText {
            get {
                return ResourceManager.GetString("EnglishUnitsText", resourceCulture);
            }
        }
        public static string EnhancedAddOnDownloadRequiredCaption {
            get {
                return ResourceManager.GetString("EnhancedAddOnDownloadRequiredCaption", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticAddOnAvailableThisVehicleText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticAddOnAvailableThisVehicleText", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticDatabaseNewerThanApplicationWarningMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseNewerThanApplicationWarningMessage", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticDatabaseOlderThanApplicationMobileWarningMessageFormatText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseOlderThanApplicationMobileWarningMessageFormatText", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticDatabaseOlderThanApplicationWindowsWarningMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticDatabaseOlderThanApplicationWindowsWarningMessage", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticsAreBeingUpdatedTryAgainLaterText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsAreBeingUpdatedTryAgainLaterText", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticsAvailableText {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsAvailableText", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticsCaption {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsCaption", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticsExplanationMessage {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsExplanationMessage", resourceCulture);
            }
        }
        public static string EnhancedDiagnosticsHelpCaption {
            get {
                return ResourceManager.GetString("EnhancedDiagnosticsHelpCaption", resourceCulture);
            }
        }
        public static string EnhancedNetworkCaption {
            get {
                return ResourceManager.GetString("EnhancedNetworkCaption", resourceCulture);
            }
        }
        public static string EnhancedNetworksCaption {
            get {
                return ResourceManager.GetString("EnhancedNetworksCaption", resourceCulture);
            }
        }
        public static string EnhancedPidScanWarningFormatString {
            get {
                return ResourceManager.GetString("EnhancedPidScanWarningFormatString", resourceCulture);
            }
        }
        public static string EnterFileNameText {
            get {
                return ResourceManager.GetString("EnterFileNameText", resourceCulture);
            }
        }
        public static string EnterVehicleNameAndVinText {
            get {
                return ResourceManager.GetString("EnterVehicleNameAndVinText", resourceCulture);
            }
        }
        public static string EquationText {
            get {
                return ResourceManager.GetString("EquationText", resourceCulture);
            }
        }
        public static string ErrorAddingVehicleCaption {
            get {
                return ResourceManager.GetString("ErrorAddingVehicleCaption", resourceCulture);
            }
        }
        public static string ErrorConnectingCaption {
            get {
                return ResourceManager.GetString("ErrorConnectingCaption", resourceCulture);
            }
        }
        public static string ErrorLoadingSkinMessage {
            get {
                return ResourceManager.GetString("ErrorLoadingSkinMessage", resourceCulture);
            }
        }
        public static string ErrorOccuredCompletingPurchaseText {
            get {
                return ResourceManager.GetString("ErrorOccuredCompletingPurchaseText", resourceCulture);
            }
        }
        public static string ErrorOccurredCheckingForUpdatesWiFiConnectionText {
            get {
                return ResourceManager.GetString("ErrorOccurredCheckingForUpdatesWiFiConnectionText", resourceCulture);
            }
        }
        public static string ErrorOccurredConnectingToAppStoreText {
            get {
                return ResourceManager.GetString("ErrorOccurredConnectingToAppStoreText", resourceCulture);
            }
        }
        public static string ErrorOccurredPurchasingProductFormatString {
            get {
                return ResourceManager.GetString("ErrorOccurredPurchasingProductFormatString", resourceCulture);
            }
        }
        public static string ErrorOpeningWebBrowserFormatString {
            get {
                return ResourceManager.GetString("ErrorOpeningWebBrowserFormatString", resourceCulture);
            }
        }
        public static string ErrorSavingPurchaseContentTitleText {
            get {
                return ResourceManager.GetString("ErrorSavingPurchaseContentTitleText", resourceCulture);
            }
        }
        public static string ErrorText {
            get {
                return ResourceManager.GetString("ErrorText", resourceCulture);
            }
        }
        public static string EvaluatingThankYouMessage {
            get {
                return ResourceManager.GetString("EvaluatingThankYouMessage", resourceCulture);
            }
        }
        public static string ExitText {
            get {
                return ResourceManager.GetString("ExitText", resourceCulture);
            }
        }
        public static string ExpiresOnCaption {
            get {
                return ResourceManager.GetString("ExpiresOnCaption", resourceCulture);
            }
        }
        public static string ExportDatabaseText {
            get {
                return ResourceManager.GetString("ExportDatabaseText", resourceCulture);
            }
        }
        public static string ExportedSettingsAvailableAtLocationText {
            get {
                return ResourceManager.GetString("ExportedSettingsAvailableAtLocationText", resourceCulture);
            }
        }
        public static string ExportFailedText {
            get {
                return ResourceManager.GetString("ExportFailedText", resourceCulture);
            }
        }
        public static string ExportingSettingsText {
            get {
                return ResourceManager.GetString("ExportingSettingsText", resourceCulture);
            }
        }
        public static string ExportSettingsText {
            get {
                return ResourceManager.GetString("ExportSettingsText", resourceCulture);
            }
        }
        public static string ExportSucceededText {
            get {
                return ResourceManager.GetString("ExportSucceededText", resourceCulture);
            }
        }
        public static string ExportText {
            get {
                return ResourceManager.GetString("ExportText", resourceCulture);
            }
        }
        public static string ExternalSleepText {
            get {
                return ResourceManager.GetString("ExternalSleepText", resourceCulture);
            }
        }
        public static string ExternalWakeText {
            get {
                return ResourceManager.GetString("ExternalWakeText", resourceCulture);
            }
        }
        public static string ExtraContentDownloadingWaitForDownloadToCompleteBeforeConnectingText {
            get {
                return ResourceManager.GetString("ExtraContentDownloadingWaitForDownloadToCompleteBeforeConnectingText", resourceCulture);
            }
        }
        public static string ExtraFineText {
            get {
                return ResourceManager.GetString("ExtraFineText", resourceCulture);
            }
        }
        public static string ExtrasCouldNotBeLoadedText {
            get {
                return ResourceManager.GetString("ExtrasCouldNotBeLoadedText", resourceCulture);
            }
        }
        public static string ExtrasText {
            get {
                return ResourceManager.GetString("ExtrasText", resourceCulture);
            }
        }
        public static string FailedText {
            get {
                return ResourceManager.GetString("FailedText", resourceCulture);
            }
        }
        public static string FailedToChangeLatencyText {
            get {
                return ResourceManager.GetString("FailedToChangeLatencyText", resourceCulture);
            }
        }
        public static string FailedToRetrieveNewActivationCodeText {
            get {
                return ResourceManager.GetString("FailedToRetrieveNewActivationCodeText", resourceCulture);
            }
        }
        public static string FailText {
            get {
                return ResourceManager.GetString("FailText", resourceCulture);
            }
        }
        public static string FastestText {
            get {
                return ResourceManager.GetString("FastestText", resourceCulture);
            }
        }
        public static string FastForwardText {
            get {
                return ResourceManager.GetString("FastForwardText", resourceCulture);
            }
        }
        public static string FastPollingNotAlwaysSupportedText {
            get {
                return ResourceManager.GetString("FastPollingNotAlwaysSupportedText", resourceCulture);
            }
        }
        public static string FastPollingText {
            get {
                return ResourceManager.GetString("FastPollingText", resourceCulture);
            }
        }
        public static string FastPollingWarningMessage {
            get {
                return ResourceManager.GetString("FastPollingWarningMessage", resourceCulture);
            }
        }
        public static string FeatureDisabledWhileVehicleInMotionWarningText {
            get {
                return ResourceManager.GetString("FeatureDisabledWhileVehicleInMotionWarningText", resourceCulture);
            }
        }
        public static string FeatureNotSupportedByConnectedAdapterText {
            get {
                return ResourceManager.GetString("FeatureNotSupportedByConnectedAdapterText", resourceCulture);
            }
        }
        public static string FeatureOnlyAvailableOnToyotaOrLexusVehiclesWithEnhancedAddOnText {
            get {
                return ResourceManager.GetString("FeatureOnlyAvailableOnToyotaOrLexusVehiclesWithEnhancedAddOnText", resourceCulture);
            }
        }
        public static string FeatureRequiresInternetAccessMobileChargesText {
            get {
                return ResourceManager.GetString("FeatureRequiresInternetAccessMobileChargesText", resourceCulture);
            }
        }
        public static string FeatureRequiresProfessionalAddOnText {
            get {
                return ResourceManager.GetString("FeatureRequiresProfessionalAddOnText", resourceCulture);
            }
        }
        public static string FifteenMinutesText {
            get {
                return ResourceManager.GetString("FifteenMinutesText", resourceCulture);
            }
        }
        public static string FileSizeText {
            get {
                return ResourceManager.GetString("FileSizeText", resourceCulture);
            }
        }
        public static string FilesText {
            get {
                return ResourceManager.GetString("FilesText", resourceCulture);
            }
        }
        public static string FileSystemCaption {
            get {
                return ResourceManager.GetString("FileSystemCaption", resourceCulture);
            }
        }
        public static string FileText {
            get {
                return ResourceManager.GetString("FileText", resourceCulture);
            }
        }
        public static string FilterText {
            get {
                return ResourceManager.GetString("FilterText", resourceCulture);
            }
        }
        public static string FilterTextText {
            get {
                return ResourceManager.GetString("FilterTextText", resourceCulture);
            }
        }
        public static string FineText {
            get {
                return ResourceManager.GetString("FineText", resourceCulture);
            }
        }
        public static string FinishingSpeedText {
            get {
                return ResourceManager.GetString("FinishingSpeedText", resourceCulture);
            }
        }
        public static string FirmwareIDText {
            get {
                return ResourceManager.GetString("FirmwareIDText", resourceCulture);
            }
        }
        public static string FirmwareVersionText {
            get {
                return ResourceManager.GetString("FirmwareVersionText", resourceCulture);
            }
        }
        public static string FirstNameText {
            get {
                return ResourceManager.GetString("FirstNameText", resourceCulture);
            }
        }
        public static string FirstOccurrenceCaption {
            get {
                return ResourceManager.GetString("FirstOccurrenceCaption", resourceCulture);
            }
        }
        public static string FirstTimeConnectingEnhancedNoVehicleFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingEnhancedNoVehicleFormatText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingEnhancedVehicleNoConfirmationFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingEnhancedVehicleNoConfirmationFormatText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingEnhancedVehicleWithConfirmationFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingEnhancedVehicleWithConfirmationFormatText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingToVehicleNoConfirmationFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingToVehicleNoConfirmationFormatText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingToVehicleSetupVehicleBuildFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingToVehicleSetupVehicleBuildFormatText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingToVehicleText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingToVehicleText", resourceCulture);
            }
        }
        public static string FirstTimeConnectingToVehicleWithConfirmationFormatText {
            get {
                return ResourceManager.GetString("FirstTimeConnectingToVehicleWithConfirmationFormatText", resourceCulture);
            }
        }
        public static string FiveMinutesText {
            get {
                return ResourceManager.GetString("FiveMinutesText", resourceCulture);
            }
        }
        public static string FluidPressureText {
            get {
                return ResourceManager.GetString("FluidPressureText", resourceCulture);
            }
        }
        public static string FluidVolumeText {
            get {
                return ResourceManager.GetString("FluidVolumeText", resourceCulture);
            }
        }
        public static string FocusedText {
            get {
                return ResourceManager.GetString("FocusedText", resourceCulture);
            }
        }
        public static string FollowingProductsRestoredText {
            get {
                return ResourceManager.GetString("FollowingProductsRestoredText", resourceCulture);
            }
        }
        public static string ForceText {
            get {
                return ResourceManager.GetString("ForceText", resourceCulture);
            }
        }
        public static string FormatText {
            get {
                return ResourceManager.GetString("FormatText", resourceCulture);
            }
        }
        public static string FrameCountCaption {
            get {
                return ResourceManager.GetString("FrameCountCaption", resourceCulture);
            }
        }
        public static string FreezeFrameDataWithNoCodesWarning {
            get {
                return ResourceManager.GetString("FreezeFrameDataWithNoCodesWarning", resourceCulture);
            }
        }
        public static string FreezeFrameText {
            get {
                return ResourceManager.GetString("FreezeFrameText", resourceCulture);
            }
        }
        public static string FreezeHeadersDescriptionText {
            get {
                return ResourceManager.GetString("FreezeHeadersDescriptionText", resourceCulture);
            }
        }
        public static string FreezeHeadersText {
            get {
                return ResourceManager.GetString("FreezeHeadersText", resourceCulture);
            }
        }
        public static string FrontWheelDrive {
            get {
                return ResourceManager.GetString("FrontWheelDrive", resourceCulture);
            }
        }
        public static string FuelCalculationMethodText {
            get {
                return ResourceManager.GetString("FuelCalculationMethodText", resourceCulture);
            }
        }
        public static string FuelCostCaption {
            get {
                return ResourceManager.GetString("FuelCostCaption", resourceCulture);
            }
        }
        public static string FuelCostPerUnitText {
            get {
                return ResourceManager.GetString("FuelCostPerUnitText", resourceCulture);
            }
        }
        public static string FuelEconomyText {
            get {
                return ResourceManager.GetString("FuelEconomyText", resourceCulture);
            }
        }
        public static string FuelRateText {
            get {
                return ResourceManager.GetString("FuelRateText", resourceCulture);
            }
        }
        public static string FuelRemainingText {
            get {
                return ResourceManager.GetString("FuelRemainingText", resourceCulture);
            }
        }
        public static string FuelSetupText {
            get {
                return ResourceManager.GetString("FuelSetupText", resourceCulture);
            }
        }
        public static string FuelTankCapacityText {
            get {
                return ResourceManager.GetString("FuelTankCapacityText", resourceCulture);
            }
        }
        public static string FuelText {
            get {
                return ResourceManager.GetString("FuelText", resourceCulture);
            }
        }
        public static string FuelTypeText {
            get {
                return ResourceManager.GetString("FuelTypeText", resourceCulture);
            }
        }
        public static string FuelUsageText {
            get {
                return ResourceManager.GetString("FuelUsageText", resourceCulture);
            }
        }
        public static string FunctionsAffectingVehicleOperationWarning {
            get {
                return ResourceManager.GetString("FunctionsAffectingVehicleOperationWarning", resourceCulture);
            }
        }
        public static string GasolineText {
            get {
                return ResourceManager.GetString("GasolineText", resourceCulture);
            }
        }
        public static string GearRatioText {
            get {
                return ResourceManager.GetString("GearRatioText", resourceCulture);
            }
        }
        public static string GeneralInformationText {
            get {
                return ResourceManager.GetString("GeneralInformationText", resourceCulture);
            }
        }
        public static string GeneralText {
            get {
                return ResourceManager.GetString("GeneralText", resourceCulture);
            }
        }
        public static string GenericOBD2Text {
            get {
                return ResourceManager.GetString("GenericOBD2Text", resourceCulture);
            }
        }
        public static string GenericText {
            get {
                return ResourceManager.GetString("GenericText", resourceCulture);
            }
        }
        public static string GetEnhancedOEMAddOnsText {
            get {
                return ResourceManager.GetString("GetEnhancedOEMAddOnsText", resourceCulture);
            }
        }
        public static string GetText {
            get {
                return ResourceManager.GetString("GetText", resourceCulture);
            }
        }
        public static string GettingStartedCaption {
            get {
                return ResourceManager.GetString("GettingStartedCaption", resourceCulture);
            }
        }
        public static string GettingText {
            get {
                return ResourceManager.GetString("GettingText", resourceCulture);
            }
        }
        public static string GetUpdateText {
            get {
                return ResourceManager.GetString("GetUpdateText", resourceCulture);
            }
        }
        public static string GetWalkingDirectionsText {
            get {
                return ResourceManager.GetString("GetWalkingDirectionsText", resourceCulture);
            }
        }
        public static string GlobalActiveActionsCaption {
            get {
                return ResourceManager.GetString("GlobalActiveActionsCaption", resourceCulture);
            }
        }
        public static string GlobalInactiveActionsCaption {
            get {
                return ResourceManager.GetString("GlobalInactiveActionsCaption", resourceCulture);
            }
        }
        public static string GpsNotAvailableWarning {
            get {
                return ResourceManager.GetString("GpsNotAvailableWarning", resourceCulture);
            }
        }
        public static string GPSSpeedText {
            get {
                return ResourceManager.GetString("GPSSpeedText", resourceCulture);
            }
        }
        public static string GraphColorText {
            get {
                return ResourceManager.GetString("GraphColorText", resourceCulture);
            }
        }
        public static string GraphConfigurationCaption {
            get {
                return ResourceManager.GetString("GraphConfigurationCaption", resourceCulture);
            }
        }
        public static string GraphingActiveText {
            get {
                return ResourceManager.GetString("GraphingActiveText", resourceCulture);
            }
        }
        public static string GraphingActiveWarningMessageText {
            get {
                return ResourceManager.GetString("GraphingActiveWarningMessageText", resourceCulture);
            }
        }
        public static string GraphingText {
            get {
                return ResourceManager.GetString("GraphingText", resourceCulture);
            }
        }
        public static string GraphItemEditorCaption {
            get {
                return ResourceManager.GetString("GraphItemEditorCaption", resourceCulture);
            }
        }
        public static string GraphItemFormatString {
            get {
                return ResourceManager.GetString("GraphItemFormatString", resourceCulture);
            }
        }
        public static string GraphNumberText {
            get {
                return ResourceManager.GetString("GraphNumberText", resourceCulture);
            }
        }
        public static string GraphSettingsText {
            get {
                return ResourceManager.GetString("GraphSettingsText", resourceCulture);
            }
        }
        public static string GraphsText {
            get {
                return ResourceManager.GetString("GraphsText", resourceCulture);
            }
        }
        public static string GraphText {
            get {
                return ResourceManager.GetString("GraphText", resourceCulture);
            }
        }
        public static string GraphTypeCaption {
            get {
                return ResourceManager.GetString("GraphTypeCaption", resourceCulture);
            }
        }
        public static string GridText {
            get {
                return ResourceManager.GetString("GridText", resourceCulture);
            }
        }
        public static string HardAccelCountCaption {
            get {
                return ResourceManager.GetString("HardAccelCountCaption", resourceCulture);
            }
        }
        public static string HardAccelerationCaption {
            get {
                return ResourceManager.GetString("HardAccelerationCaption", resourceCulture);
            }
        }
        public static string HardAccelerationsText {
            get {
                return ResourceManager.GetString("HardAccelerationsText", resourceCulture);
            }
        }
        public static string HardBrakeCaption {
            get {
                return ResourceManager.GetString("HardBrakeCaption", resourceCulture);
            }
        }
        public static string HardBrakeCountCaption {
            get {
                return ResourceManager.GetString("HardBrakeCountCaption", resourceCulture);
            }
        }
        public static string HardBrakesText {
            get {
                return ResourceManager.GetString("HardBrakesText", resourceCulture);
            }
        }
        public static string HardwareIDText {
            get {
                return ResourceManager.GetString("HardwareIDText", resourceCulture);
            }
        }
        public static string HeightText {
            get {
                return ResourceManager.GetString("HeightText", resourceCulture);
            }
        }
        public static string HelpText {
            get {
                return ResourceManager.GetString("HelpText", resourceCulture);
            }
        }
        public static string HideNavigationViewInLandscapeModeText {
            get {
                return ResourceManager.GetString("HideNavigationViewInLandscapeModeText", resourceCulture);
            }
        }
        public static string HideStatusBarCaption {
            get {
                return ResourceManager.GetString("HideStatusBarCaption", resourceCulture);
            }
        }
        public static string HighText {
            get {
                return ResourceManager.GetString("HighText", resourceCulture);
            }
        }
        public static string HighVoltageBatteryCapacitykWhCaption {
            get {
                return ResourceManager.GetString("HighVoltageBatteryCapacitykWhCaption", resourceCulture);
            }
        }
        public static string HistoricalCodesText {
            get {
                return ResourceManager.GetString("HistoricalCodesText", resourceCulture);
            }
        }
        public static string HistoryText {
            get {
                return ResourceManager.GetString("HistoryText", resourceCulture);
            }
        }
        public static string HomePhoneText {
            get {
                return ResourceManager.GetString("HomePhoneText", resourceCulture);
            }
        }
        public static string HorzAccuracyText {
            get {
                return ResourceManager.GetString("HorzAccuracyText", resourceCulture);
            }
        }
        public static string HybridEVBatteryPowerCaption {
            get {
                return ResourceManager.GetString("HybridEVBatteryPowerCaption", resourceCulture);
            }
        }
        public static string HybridEVText {
            get {
                return ResourceManager.GetString("HybridEVText", resourceCulture);
            }
        }
        public static string HybridText {
            get {
                return ResourceManager.GetString("HybridText", resourceCulture);
            }
        }
        public static string IAgreeCaption {
            get {
                return ResourceManager.GetString("IAgreeCaption", resourceCulture);
            }
        }
        public static string IdleStartCaption {
            get {
                return ResourceManager.GetString("IdleStartCaption", resourceCulture);
            }
        }
        public static string IdlingCountCaption {
            get {
                return ResourceManager.GetString("IdlingCountCaption", resourceCulture);
            }
        }
        public static string IDoNotAgreeCaption {
            get {
                return ResourceManager.GetString("IDoNotAgreeCaption", resourceCulture);
            }
        }
        public static string ImageFileText {
            get {
                return ResourceManager.GetString("ImageFileText", resourceCulture);
            }
        }
        public static string ImageLayoutText {
            get {
                return ResourceManager.GetString("ImageLayoutText", resourceCulture);
            }
        }
        public static string ImageSetupCaption {
            get {
                return ResourceManager.GetString("ImageSetupCaption", resourceCulture);
            }
        }
        public static string ImportantUpdatesCaption {
            get {
                return ResourceManager.GetString("ImportantUpdatesCaption", resourceCulture);
            }
        }
        public static string ImportDatabaseText {
            get {
                return ResourceManager.GetString("ImportDatabaseText", resourceCulture);
            }
        }
        public static string ImportFailedText {
            get {
                return ResourceManager.GetString("ImportFailedText", resourceCulture);
            }
        }
        public static string ImportFromFileText {
            get {
                return ResourceManager.GetString("ImportFromFileText", resourceCulture);
            }
        }
        public static string ImportingSettingsText {
            get {
                return ResourceManager.GetString("ImportingSettingsText", resourceCulture);
            }
        }
        public static string ImportingText {
            get {
                return ResourceManager.GetString("ImportingText", resourceCulture);
            }
        }
        public static string ImportPredefinedPidText {
            get {
                return ResourceManager.GetString("ImportPredefinedPidText", resourceCulture);
            }
        }
        public static string ImportSettingsText {
            get {
                return ResourceManager.GetString("ImportSettingsText", resourceCulture);
            }
        }
        public static string ImportSucceededText {
            get {
                return ResourceManager.GetString("ImportSucceededText", resourceCulture);
            }
        }
        public static string ImportText {
            get {
                return ResourceManager.GetString("ImportText", resourceCulture);
            }
        }
        public static string IMReadinessCaption {
            get {
                return ResourceManager.GetString("IMReadinessCaption", resourceCulture);
            }
        }
        public static string InactiveActionsCaption {
            get {
                return ResourceManager.GetString("InactiveActionsCaption", resourceCulture);
            }
        }
        public static string IncludesModulesOnNetworkFormatString {
            get {
                return ResourceManager.GetString("IncludesModulesOnNetworkFormatString", resourceCulture);
            }
        }
        public static string IncludingLogFilesInImportExportWarningText {
            get {
                return ResourceManager.GetString("IncludingLogFilesInImportExportWarningText", resourceCulture);
            }
        }
        public static string IncompleteText {
            get {
                return ResourceManager.GetString("IncompleteText", resourceCulture);
            }
        }
        public static string IndependentYAxesText {
            get {
                return ResourceManager.GetString("IndependentYAxesText", resourceCulture);
            }
        }
        public static string InformationText {
            get {
                return ResourceManager.GetString("InformationText", resourceCulture);
            }
        }
        public static string InfoText {
            get {
                return ResourceManager.GetString("InfoText", resourceCulture);
            }
        }
        public static string InfoTypesCaption {
            get {
                return ResourceManager.GetString("InfoTypesCaption", resourceCulture);
            }
        }
        public static string InitializingText {
            get {
                return ResourceManager.GetString("InitializingText", resourceCulture);
            }
        }
        public static string InPerformanceTrackingText {
            get {
                return ResourceManager.GetString("InPerformanceTrackingText", resourceCulture);
            }
        }
        public static string InProgressText {
            get {
                return ResourceManager.GetString("InProgressText", resourceCulture);
            }
        }
        public static string InsertPIDText {
            get {
                return ResourceManager.GetString("InsertPIDText", resourceCulture);
            }
        }
        public static string InstantCO2RateText {
            get {
                return ResourceManager.GetString("InstantCO2RateText", resourceCulture);
            }
        }
        public static string InstantElectricEnergyEconomyCaption {
            get {
                return ResourceManager.GetString("InstantElectricEnergyEconomyCaption", resourceCulture);
            }
        }
        public static string InstantElectricEnergyRateCaption {
            get {
                return ResourceManager.GetString("InstantElectricEnergyRateCaption", resourceCulture);
            }
        }
        public static string InstantFuelEconomyCaption {
            get {
                return ResourceManager.GetString("InstantFuelEconomyCaption", resourceCulture);
            }
        }
        public static string InstantText {
            get {
                return ResourceManager.GetString("InstantText", resourceCulture);
            }
        }
        public static string InstructionsText {
            get {
                return ResourceManager.GetString("InstructionsText", resourceCulture);
            }
        }
        public static string IntakeManifoldPressure {
            get {
                return ResourceManager.GetString("IntakeManifoldPressure", resourceCulture);
            }
        }
        public static string InterfaceConnectedText {
            get {
                return ResourceManager.GetString("InterfaceConnectedText", resourceCulture);
            }
        }
        public static string InterfaceInitializationHelpText {
            get {
                return ResourceManager.GetString("InterfaceInitializationHelpText", resourceCulture);
            }
        }
        public static string InterfaceInitializationText {
            get {
                return ResourceManager.GetString("InterfaceInitializationText", resourceCulture);
            }
        }
        public static string InterfaceText {
            get {
                return ResourceManager.GetString("InterfaceText", resourceCulture);
            }
        }
        public static string InternalCombustionEngineCaption {
            get {
                return ResourceManager.GetString("InternalCombustionEngineCaption", resourceCulture);
            }
        }
        public static string InternetConnectionRequiredText {
            get {
                return ResourceManager.GetString("InternetConnectionRequiredText", resourceCulture);
            }
        }
        public static string InternetRequiredTitleText {
            get {
                return ResourceManager.GetString("InternetRequiredTitleText", resourceCulture);
            }
        }
        public static string InvalidDataLengthReceivedText {
            get {
                return ResourceManager.GetString("InvalidDataLengthReceivedText", resourceCulture);
            }
        }
        public static string InvalidFileNameText {
            get {
                return ResourceManager.GetString("InvalidFileNameText", resourceCulture);
            }
        }
        public static string InvalidFinishingSpeedText {
            get {
                return ResourceManager.GetString("InvalidFinishingSpeedText", resourceCulture);
            }
        }
        public static string InvalidForCANVehiclesMessage {
            get {
                return ResourceManager.GetString("InvalidForCANVehiclesMessage", resourceCulture);
            }
        }
        public static string InvalidForNonCANVehiclesMessage {
            get {
                return ResourceManager.GetString("InvalidForNonCANVehiclesMessage", resourceCulture);
            }
        }
        public static string InvalidGearForVehicleText {
            get {
                return ResourceManager.GetString("InvalidGearForVehicleText", resourceCulture);
            }
        }
        public static string InvalidLicenseFileCaption {
            get {
                return ResourceManager.GetString("InvalidLicenseFileCaption", resourceCulture);
            }
        }
        public static string InvalidLicenseFileMessage {
            get {
                return ResourceManager.GetString("InvalidLicenseFileMessage", resourceCulture);
            }
        }
        public static string InvalidMonitorStatusData {
            get {
                return ResourceManager.GetString("InvalidMonitorStatusData", resourceCulture);
            }
        }
    }
}
