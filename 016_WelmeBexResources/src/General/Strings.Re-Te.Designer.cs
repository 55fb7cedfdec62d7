namespace WelmeBex.Resources.General {
    public partial class Strings {
        
        public static string ResetTripMeterMessage {
            get {
                return ResourceManager.GetString("ResetTripMeterMessage", resourceCulture);
            }
        }
        
        public static string ResetValuesPrompt {
            get {
                return ResourceManager.GetString("ResetValuesPrompt", resourceCulture);
            }
        }
        
        public static string ResizeText {
            get {
                return ResourceManager.GetString("ResizeText", resourceCulture);
            }
        }
        
        public static string RestorePurchasesText {
            get {
                return ResourceManager.GetString("RestorePurchasesText", resourceCulture);
            }
        }
        
        public static string RestoreText {
            get {
                return ResourceManager.GetString("RestoreText", resourceCulture);
            }
        }
        
        public static string RestoringAddOnsText {
            get {
                return ResourceManager.GetString("RestoringAddOnsText", resourceCulture);
            }
        }
        
        public static string ResultsText {
            get {
                return ResourceManager.GetString("ResultsText", resourceCulture);
            }
        }
        
        public static string ResultText {
            get {
                return ResourceManager.GetString("ResultText", resourceCulture);
            }
        }
        
        public static string ResumedText {
            get {
                return ResourceManager.GetString("ResumedText", resourceCulture);
            }
        }
        
        public static string RetryText {
            get {
                return ResourceManager.GetString("RetryText", resourceCulture);
            }
        }
        
        public static string RevsPerDistanceText {
            get {
                return ResourceManager.GetString("RevsPerDistanceText", resourceCulture);
            }
        }
        
        public static string RichText {
            get {
                return ResourceManager.GetString("RichText", resourceCulture);
            }
        }
        
        public static string RightText {
            get {
                return ResourceManager.GetString("RightText", resourceCulture);
            }
        }
        
        public static string RimDiameterInchesText {
            get {
                return ResourceManager.GetString("RimDiameterInchesText", resourceCulture);
            }
        }
        
        public static string RollText {
            get {
                return ResourceManager.GetString("RollText", resourceCulture);
            }
        }
        
        public static string RotationRateXText {
            get {
                return ResourceManager.GetString("RotationRateXText", resourceCulture);
            }
        }
        
        public static string RotationRateYText {
            get {
                return ResourceManager.GetString("RotationRateYText", resourceCulture);
            }
        }
        
        public static string RotationRateZText {
            get {
                return ResourceManager.GetString("RotationRateZText", resourceCulture);
            }
        }
        
        public static string RowsText {
            get {
                return ResourceManager.GetString("RowsText", resourceCulture);
            }
        }
        
        public static string RunningText {
            get {
                return ResourceManager.GetString("RunningText", resourceCulture);
            }
        }
        
        public static string RunText {
            get {
                return ResourceManager.GetString("RunText", resourceCulture);
            }
        }
        
        public static string SAENumericText {
            get {
                return ResourceManager.GetString("SAENumericText", resourceCulture);
            }
        }
        
        public static string SAEPidsText {
            get {
                return ResourceManager.GetString("SAEPidsText", resourceCulture);
            }
        }
        
        public static string SampleTimeMsecCaption {
            get {
                return ResourceManager.GetString("SampleTimeMsecCaption", resourceCulture);
            }
        }
        
        public static string SampleTimeText {
            get {
                return ResourceManager.GetString("SampleTimeText", resourceCulture);
            }
        }
        
        public static string SamplingText {
            get {
                return ResourceManager.GetString("SamplingText", resourceCulture);
            }
        }
        
        public static string SaveAsText {
            get {
                return ResourceManager.GetString("SaveAsText", resourceCulture);
            }
        }
        
        public static string SaveCalibrationTableText {
            get {
                return ResourceManager.GetString("SaveCalibrationTableText", resourceCulture);
            }
        }
        
        public static string SaveColorThemeCaption {
            get {
                return ResourceManager.GetString("SaveColorThemeCaption", resourceCulture);
            }
        }
        
        public static string SaveColorThemeMessage {
            get {
                return ResourceManager.GetString("SaveColorThemeMessage", resourceCulture);
            }
        }
        
        public static string SaveDashboardCaption {
            get {
                return ResourceManager.GetString("SaveDashboardCaption", resourceCulture);
            }
        }
        
        public static string SaveDashboardMessage {
            get {
                return ResourceManager.GetString("SaveDashboardMessage", resourceCulture);
            }
        }
        
        public static string SaveDebugLogCaption {
            get {
                return ResourceManager.GetString("SaveDebugLogCaption", resourceCulture);
            }
        }
        
        public static string SavedText {
            get {
                return ResourceManager.GetString("SavedText", resourceCulture);
            }
        }
        
        public static string SaveFileCaption {
            get {
                return ResourceManager.GetString("SaveFileCaption", resourceCulture);
            }
        }
        
        public static string SaveModifiedCalibrationFileText {
            get {
                return ResourceManager.GetString("SaveModifiedCalibrationFileText", resourceCulture);
            }
        }
        
        public static string SaveText {
            get {
                return ResourceManager.GetString("SaveText", resourceCulture);
            }
        }
        
        public static string ScaleFactorText {
            get {
                return ResourceManager.GetString("ScaleFactorText", resourceCulture);
            }
        }
        
        public static string ScaleFocusedControlText {
            get {
                return ResourceManager.GetString("ScaleFocusedControlText", resourceCulture);
            }
        }
        
        public static string ScanCompleteCaption {
            get {
                return ResourceManager.GetString("ScanCompleteCaption", resourceCulture);
            }
        }
        
        public static string ScanFailedCaption {
            get {
                return ResourceManager.GetString("ScanFailedCaption", resourceCulture);
            }
        }
        
        public static string ScanningSupportedPIDsEllipsesText {
            get {
                return ResourceManager.GetString("ScanningSupportedPIDsEllipsesText", resourceCulture);
            }
        }
        
        public static string ScanRequiredCaption {
            get {
                return ResourceManager.GetString("ScanRequiredCaption", resourceCulture);
            }
        }
        
        public static string SecondsIdlingCaption {
            get {
                return ResourceManager.GetString("SecondsIdlingCaption", resourceCulture);
            }
        }
        
        public static string SecondsText {
            get {
                return ResourceManager.GetString("SecondsText", resourceCulture);
            }
        }
        
        public static string SedanText {
            get {
                return ResourceManager.GetString("SedanText", resourceCulture);
            }
        }
        
        public static string SelectAllText {
            get {
                return ResourceManager.GetString("SelectAllText", resourceCulture);
            }
        }
        
        public static string SelectANetworkText {
            get {
                return ResourceManager.GetString("SelectANetworkText", resourceCulture);
            }
        }
        
        public static string SelectAnOptionText {
            get {
                return ResourceManager.GetString("SelectAnOptionText", resourceCulture);
            }
        }
        
        public static string SelectATagCaption {
            get {
                return ResourceManager.GetString("SelectATagCaption", resourceCulture);
            }
        }
        
        public static string SelectBluetoothDeviceText {
            get {
                return ResourceManager.GetString("SelectBluetoothDeviceText", resourceCulture);
            }
        }
        
        public static string SelectCodeTypesCaption {
            get {
                return ResourceManager.GetString("SelectCodeTypesCaption", resourceCulture);
            }
        }
        
        public static string SelectCommunicationTypeText {
            get {
                return ResourceManager.GetString("SelectCommunicationTypeText", resourceCulture);
            }
        }
        
        public static string SelectDefaultsText {
            get {
                return ResourceManager.GetString("SelectDefaultsText", resourceCulture);
            }
        }
        
        public static string SelectDiagnosticNetworkCaption {
            get {
                return ResourceManager.GetString("SelectDiagnosticNetworkCaption", resourceCulture);
            }
        }
        
        public static string SelectDiagnosticReportCaptionText {
            get {
                return ResourceManager.GetString("SelectDiagnosticReportCaptionText", resourceCulture);
            }
        }
        
        public static string SelectedSettingCaption {
            get {
                return ResourceManager.GetString("SelectedSettingCaption", resourceCulture);
            }
        }
        
        public static string SelectedText {
            get {
                return ResourceManager.GetString("SelectedText", resourceCulture);
            }
        }
        
        public static string SelectEnhancedNetworkOrPromptDescriptionText {
            get {
                return ResourceManager.GetString("SelectEnhancedNetworkOrPromptDescriptionText", resourceCulture);
            }
        }
        
        public static string SelectFileText {
            get {
                return ResourceManager.GetString("SelectFileText", resourceCulture);
            }
        }
        
        public static string SelectFolderText {
            get {
                return ResourceManager.GetString("SelectFolderText", resourceCulture);
            }
        }
        
        public static string SelectImportOptionsCaption {
            get {
                return ResourceManager.GetString("SelectImportOptionsCaption", resourceCulture);
            }
        }
        
        public static string SelectItemsText {
            get {
                return ResourceManager.GetString("SelectItemsText", resourceCulture);
            }
        }
        
        public static string SelectItemsToLogText {
            get {
                return ResourceManager.GetString("SelectItemsToLogText", resourceCulture);
            }
        }
        
        public static string SelectItemText {
            get {
                return ResourceManager.GetString("SelectItemText", resourceCulture);
            }
        }
        
        public static string SelectLogFileText {
            get {
                return ResourceManager.GetString("SelectLogFileText", resourceCulture);
            }
        }
        
        public static string SelectLogItemText {
            get {
                return ResourceManager.GetString("SelectLogItemText", resourceCulture);
            }
        }
        
        public static string SelectModuleCaption {
            get {
                return ResourceManager.GetString("SelectModuleCaption", resourceCulture);
            }
        }
        
        public static string SelectModulesCaption {
            get {
                return ResourceManager.GetString("SelectModulesCaption", resourceCulture);
            }
        }
        
        public static string SelectModulesOnWhichToClearCodesText {
            get {
                return ResourceManager.GetString("SelectModulesOnWhichToClearCodesText", resourceCulture);
            }
        }
        
        public static string SelectModulesOnWhichToReadCodesText {
            get {
                return ResourceManager.GetString("SelectModulesOnWhichToReadCodesText", resourceCulture);
            }
        }
        
        public static string SelectModulesToClearCaption {
            get {
                return ResourceManager.GetString("SelectModulesToClearCaption", resourceCulture);
            }
        }
        
        public static string SelectModulesToReadCaption {
            get {
                return ResourceManager.GetString("SelectModulesToReadCaption", resourceCulture);
            }
        }
        
        public static string SelectNetworkCaption {
            get {
                return ResourceManager.GetString("SelectNetworkCaption", resourceCulture);
            }
        }
        
        public static string SelectNoneText {
            get {
                return ResourceManager.GetString("SelectNoneText", resourceCulture);
            }
        }
        
        public static string SelectOptionsCaption {
            get {
                return ResourceManager.GetString("SelectOptionsCaption", resourceCulture);
            }
        }
        
        public static string SelectPairedDeviceCaption {
            get {
                return ResourceManager.GetString("SelectPairedDeviceCaption", resourceCulture);
            }
        }
        
        public static string SelectPidsText {
            get {
                return ResourceManager.GetString("SelectPidsText", resourceCulture);
            }
        }
        
        public static string SelectSettingsToExportCaption {
            get {
                return ResourceManager.GetString("SelectSettingsToExportCaption", resourceCulture);
            }
        }
        
        public static string SelectSettingsToImportCaption {
            get {
                return ResourceManager.GetString("SelectSettingsToImportCaption", resourceCulture);
            }
        }
        
        public static string SelectStoredItemCaption {
            get {
                return ResourceManager.GetString("SelectStoredItemCaption", resourceCulture);
            }
        }
        
        public static string SelectText {
            get {
                return ResourceManager.GetString("SelectText", resourceCulture);
            }
        }
        
        public static string SelectVehicleBuildText {
            get {
                return ResourceManager.GetString("SelectVehicleBuildText", resourceCulture);
            }
        }
        
        public static string SelectVehicleText {
            get {
                return ResourceManager.GetString("SelectVehicleText", resourceCulture);
            }
        }
        
        public static string SendAnonymousUsageDescriptionText {
            get {
                return ResourceManager.GetString("SendAnonymousUsageDescriptionText", resourceCulture);
            }
        }
        
        public static string SendAnonymousUsageDetailsText {
            get {
                return ResourceManager.GetString("SendAnonymousUsageDetailsText", resourceCulture);
            }
        }
        
        public static string SendAnonymousUsageDetailsWindowsText {
            get {
                return ResourceManager.GetString("SendAnonymousUsageDetailsWindowsText", resourceCulture);
            }
        }
        
        public static string SendAnonymousUsageText {
            get {
                return ResourceManager.GetString("SendAnonymousUsageText", resourceCulture);
            }
        }
        
        public static string SendDebugInformationText {
            get {
                return ResourceManager.GetString("SendDebugInformationText", resourceCulture);
            }
        }
        
        public static string SendtoBackText {
            get {
                return ResourceManager.GetString("SendtoBackText", resourceCulture);
            }
        }
        
        public static string SensorCalibrationText {
            get {
                return ResourceManager.GetString("SensorCalibrationText", resourceCulture);
            }
        }
        
        public static string SensorLocationsCaption {
            get {
                return ResourceManager.GetString("SensorLocationsCaption", resourceCulture);
            }
        }
        
        public static string SensorsText {
            get {
                return ResourceManager.GetString("SensorsText", resourceCulture);
            }
        }
        
        public static string SensorText {
            get {
                return ResourceManager.GetString("SensorText", resourceCulture);
            }
        }
        
        public static string SeparateCommasWithACommaText {
            get {
                return ResourceManager.GetString("SeparateCommasWithACommaText", resourceCulture);
            }
        }
        
        public static string SerialNumberText {
            get {
                return ResourceManager.GetString("SerialNumberText", resourceCulture);
            }
        }
        
        public static string SerialPortDescriptionText {
            get {
                return ResourceManager.GetString("SerialPortDescriptionText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoConfirmationFormatText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoConfirmationFormatText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoVehicleBuildInfoFormatText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoVehicleBuildInfoFormatText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleWithConfirmationFormatText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleWithConfirmationFormatText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsNoConfirmationFormatText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsNoConfirmationFormatText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsText", resourceCulture);
            }
        }
        
        public static string SetEngineSizeForAccurateFuelCalculationsWithConfirmationFormatText {
            get {
                return ResourceManager.GetString("SetEngineSizeForAccurateFuelCalculationsWithConfirmationFormatText", resourceCulture);
            }
        }
        
        public static string SetPriorityText {
            get {
                return ResourceManager.GetString("SetPriorityText", resourceCulture);
            }
        }
        
        public static string SettingsText {
            get {
                return ResourceManager.GetString("SettingsText", resourceCulture);
            }
        }
        
        public static string SetToDefaultText {
            get {
                return ResourceManager.GetString("SetToDefaultText", resourceCulture);
            }
        }
        
        public static string SetToEnglishText {
            get {
                return ResourceManager.GetString("SetToEnglishText", resourceCulture);
            }
        }
        
        public static string SetToImperialText {
            get {
                return ResourceManager.GetString("SetToImperialText", resourceCulture);
            }
        }
        
        public static string SetToMetricText {
            get {
                return ResourceManager.GetString("SetToMetricText", resourceCulture);
            }
        }
        
        public static string SetupDialogConnectionCompletedSuccessfullyText {
            get {
                return ResourceManager.GetString("SetupDialogConnectionCompletedSuccessfullyText", resourceCulture);
            }
        }
        
        public static string SetupDialogDashboardSimpleVsAdvancedDescription {
            get {
                return ResourceManager.GetString("SetupDialogDashboardSimpleVsAdvancedDescription", resourceCulture);
            }
        }
        
        public static string SetupDialogEnterIPAddressAndPortText {
            get {
                return ResourceManager.GetString("SetupDialogEnterIPAddressAndPortText", resourceCulture);
            }
        }
        
        public static string SetupDialogIfOBDLinkPressButtonOnFrontText {
            get {
                return ResourceManager.GetString("SetupDialogIfOBDLinkPressButtonOnFrontText", resourceCulture);
            }
        }
        
        public static string SetupDialogiOSAdapterNetworkUnreachableReasonText {
            get {
                return ResourceManager.GetString("SetupDialogiOSAdapterNetworkUnreachableReasonText", resourceCulture);
            }
        }
        
        public static string SetupDialogiOSBluetoothSettingsAppPairingInstructionsText {
            get {
                return ResourceManager.GetString("SetupDialogiOSBluetoothSettingsAppPairingInstructionsText", resourceCulture);
            }
        }
        
        public static string SetupDialogiOSOpenSettingsAppForBluetoothPermissionText {
            get {
                return ResourceManager.GetString("SetupDialogiOSOpenSettingsAppForBluetoothPermissionText", resourceCulture);
            }
        }
        
        public static string SetupDialogOpenAndroidWiFiSettingsAndConnectText {
            get {
                return ResourceManager.GetString("SetupDialogOpenAndroidWiFiSettingsAndConnectText", resourceCulture);
            }
        }
        
        public static string SetupDialogOpeniOSWiFiSettingsAndConnectText {
            get {
                return ResourceManager.GetString("SetupDialogOpeniOSWiFiSettingsAndConnectText", resourceCulture);
            }
        }
        
        public static string SetupDialogPlusUSBAdapterIntoAndroidDeviceFormatString {
            get {
                return ResourceManager.GetString("SetupDialogPlusUSBAdapterIntoAndroidDeviceFormatString", resourceCulture);
            }
        }
        
        public static string SetupDialogPressButtonOnFrontOfAdapterText {
            get {
                return ResourceManager.GetString("SetupDialogPressButtonOnFrontOfAdapterText", resourceCulture);
            }
        }
        
        public static string SetupDialogPressConnectButtonToVerifyConnectionText {
            get {
                return ResourceManager.GetString("SetupDialogPressConnectButtonToVerifyConnectionText", resourceCulture);
            }
        }
        
        public static string SetupDialogPressPairButtonAndSelectBluetoothDeviceText {
            get {
                return ResourceManager.GetString("SetupDialogPressPairButtonAndSelectBluetoothDeviceText", resourceCulture);
            }
        }
        
        public static string SetupDialogSelectAdapterDescription {
            get {
                return ResourceManager.GetString("SetupDialogSelectAdapterDescription", resourceCulture);
            }
        }
        
        public static string SetupDialogSelectTypeOfWiFiAdapterText {
            get {
                return ResourceManager.GetString("SetupDialogSelectTypeOfWiFiAdapterText", resourceCulture);
            }
        }
        
        public static string SetupDialogUnitsPageDescription {
            get {
                return ResourceManager.GetString("SetupDialogUnitsPageDescription", resourceCulture);
            }
        }
        
        public static string SetupNewAdapterCaption {
            get {
                return ResourceManager.GetString("SetupNewAdapterCaption", resourceCulture);
            }
        }
        
        public static string SetupText {
            get {
                return ResourceManager.GetString("SetupText", resourceCulture);
            }
        }
        
        public static string SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsFormatText {
            get {
                return ResourceManager.GetString("SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsFormatText", resourceCulture);
            }
        }
        
        public static string SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsText {
            get {
                return ResourceManager.GetString("SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsText", resourceCulture);
            }
        }
        
        public static string SetValueCaption {
            get {
                return ResourceManager.GetString("SetValueCaption", resourceCulture);
            }
        }
        
        public static string ShapeText {
            get {
                return ResourceManager.GetString("ShapeText", resourceCulture);
            }
        }
        
        public static string SharedConfigurationCaption {
            get {
                return ResourceManager.GetString("SharedConfigurationCaption", resourceCulture);
            }
        }
        
        public static string ShareSelectorCaption {
            get {
                return ResourceManager.GetString("ShareSelectorCaption", resourceCulture);
            }
        }
        
        public static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }
        
        public static string ShoppingText {
            get {
                return ResourceManager.GetString("ShoppingText", resourceCulture);
            }
        }
        
        public static string ShortDistanceText {
            get {
                return ResourceManager.GetString("ShortDistanceText", resourceCulture);
            }
        }
        
        public static string ShowAllBluetoothDevicesCaption {
            get {
                return ResourceManager.GetString("ShowAllBluetoothDevicesCaption", resourceCulture);
            }
        }
        
        public static string ShowAllCaption {
            get {
                return ResourceManager.GetString("ShowAllCaption", resourceCulture);
            }
        }
        
        public static string ShowSupportedPidsOnlyText {
            get {
                return ResourceManager.GetString("ShowSupportedPidsOnlyText", resourceCulture);
            }
        }
        
        public static string ShowTipsText {
            get {
                return ResourceManager.GetString("ShowTipsText", resourceCulture);
            }
        }
        
        public static string ShowVehicleSupportedCaption {
            get {
                return ResourceManager.GetString("ShowVehicleSupportedCaption", resourceCulture);
            }
        }
        
        public static string SimpleText {
            get {
                return ResourceManager.GetString("SimpleText", resourceCulture);
            }
        }
        
        public static string SingleText {
            get {
                return ResourceManager.GetString("SingleText", resourceCulture);
            }
        }
        
        public static string SixtyMinutesText {
            get {
                return ResourceManager.GetString("SixtyMinutesText", resourceCulture);
            }
        }
        
        public static string SizeText {
            get {
                return ResourceManager.GetString("SizeText", resourceCulture);
            }
        }
        
        public static string SkinEditorText {
            get {
                return ResourceManager.GetString("SkinEditorText", resourceCulture);
            }
        }
        
        public static string SkinText {
            get {
                return ResourceManager.GetString("SkinText", resourceCulture);
            }
        }
        
        public static string SleepTriggerText {
            get {
                return ResourceManager.GetString("SleepTriggerText", resourceCulture);
            }
        }
        
        public static string SmoothingText {
            get {
                return ResourceManager.GetString("SmoothingText", resourceCulture);
            }
        }
        
        public static string SpeakText {
            get {
                return ResourceManager.GetString("SpeakText", resourceCulture);
            }
        }
        
        public static string SpecifyManufacturerForImportedPidsText {
            get {
                return ResourceManager.GetString("SpecifyManufacturerForImportedPidsText", resourceCulture);
            }
        }
        
        public static string SpeechSettingsDescriptionText {
            get {
                return ResourceManager.GetString("SpeechSettingsDescriptionText", resourceCulture);
            }
        }
        
        public static string SpeechText {
            get {
                return ResourceManager.GetString("SpeechText", resourceCulture);
            }
        }
        
        public static string SpeedPerRPMText {
            get {
                return ResourceManager.GetString("SpeedPerRPMText", resourceCulture);
            }
        }
        
        public static string SpeedSplitsText {
            get {
                return ResourceManager.GetString("SpeedSplitsText", resourceCulture);
            }
        }
        
        public static string SpeedText {
            get {
                return ResourceManager.GetString("SpeedText", resourceCulture);
            }
        }
        
        public static string SportsCarCaption {
            get {
                return ResourceManager.GetString("SportsCarCaption", resourceCulture);
            }
        }
        
        public static string SquareText {
            get {
                return ResourceManager.GetString("SquareText", resourceCulture);
            }
        }
        
        public static string StandardDeviationText {
            get {
                return ResourceManager.GetString("StandardDeviationText", resourceCulture);
            }
        }
        
        public static string StartCommandsCaption {
            get {
                return ResourceManager.GetString("StartCommandsCaption", resourceCulture);
            }
        }
        
        public static string StartCsvLoggingCaption {
            get {
                return ResourceManager.GetString("StartCsvLoggingCaption", resourceCulture);
            }
        }
        
        public static string StartDataLoggingCaption {
            get {
                return ResourceManager.GetString("StartDataLoggingCaption", resourceCulture);
            }
        }
        
        public static string StartDownloadText {
            get {
                return ResourceManager.GetString("StartDownloadText", resourceCulture);
            }
        }
        
        public static string StartingLocationText {
            get {
                return ResourceManager.GetString("StartingLocationText", resourceCulture);
            }
        }
        
        public static string StartingSpeedText {
            get {
                return ResourceManager.GetString("StartingSpeedText", resourceCulture);
            }
        }
        
        public static string StartLoggingCaption {
            get {
                return ResourceManager.GetString("StartLoggingCaption", resourceCulture);
            }
        }
        
        public static string StartOnDashboardPageText {
            get {
                return ResourceManager.GetString("StartOnDashboardPageText", resourceCulture);
            }
        }
        
        public static string StartOrStopCsvLoggingCaption {
            get {
                return ResourceManager.GetString("StartOrStopCsvLoggingCaption", resourceCulture);
            }
        }
        
        public static string StartOrStopDataLoggingCaption {
            get {
                return ResourceManager.GetString("StartOrStopDataLoggingCaption", resourceCulture);
            }
        }
        
        public static string StartRPMNotLowerThanStopRPMMessage {
            get {
                return ResourceManager.GetString("StartRPMNotLowerThanStopRPMMessage", resourceCulture);
            }
        }
        
        public static string StartText {
            get {
                return ResourceManager.GetString("StartText", resourceCulture);
            }
        }
        
        public static string StartTimeText {
            get {
                return ResourceManager.GetString("StartTimeText", resourceCulture);
            }
        }
        
        public static string StartWithLastConnectedProtocolText {
            get {
                return ResourceManager.GetString("StartWithLastConnectedProtocolText", resourceCulture);
            }
        }
        
        public static string StateText {
            get {
                return ResourceManager.GetString("StateText", resourceCulture);
            }
        }
        
        public static string StationWagonCaption {
            get {
                return ResourceManager.GetString("StationWagonCaption", resourceCulture);
            }
        }
        
        public static string StatsText {
            get {
                return ResourceManager.GetString("StatsText", resourceCulture);
            }
        }
        
        public static string StatusBarText {
            get {
                return ResourceManager.GetString("StatusBarText", resourceCulture);
            }
        }
        
        public static string StatusText {
            get {
                return ResourceManager.GetString("StatusText", resourceCulture);
            }
        }
        
        public static string StopBuggingMeText {
            get {
                return ResourceManager.GetString("StopBuggingMeText", resourceCulture);
            }
        }
        
        public static string StopCommandsCaption {
            get {
                return ResourceManager.GetString("StopCommandsCaption", resourceCulture);
            }
        }
        
        public static string StopCsvLoggingCaption {
            get {
                return ResourceManager.GetString("StopCsvLoggingCaption", resourceCulture);
            }
        }
        
        public static string StopDataLoggingCaption {
            get {
                return ResourceManager.GetString("StopDataLoggingCaption", resourceCulture);
            }
        }
        
        public static string StopLoggingCaption {
            get {
                return ResourceManager.GetString("StopLoggingCaption", resourceCulture);
            }
        }
        
        public static string StoppedText {
            get {
                return ResourceManager.GetString("StoppedText", resourceCulture);
            }
        }
        
        public static string StopText {
            get {
                return ResourceManager.GetString("StopText", resourceCulture);
            }
        }
        
        public static string StopVehicleText {
            get {
                return ResourceManager.GetString("StopVehicleText", resourceCulture);
            }
        }
        
        public static string StoreDataCaption {
            get {
                return ResourceManager.GetString("StoreDataCaption", resourceCulture);
            }
        }
        
        public static string StoreDataFailedText {
            get {
                return ResourceManager.GetString("StoreDataFailedText", resourceCulture);
            }
        }
        
        public static string StoreDataSuccessText {
            get {
                return ResourceManager.GetString("StoreDataSuccessText", resourceCulture);
            }
        }
        
        public static string StoredCodesDetectedText {
            get {
                return ResourceManager.GetString("StoredCodesDetectedText", resourceCulture);
            }
        }
        
        public static string StoreText {
            get {
                return ResourceManager.GetString("StoreText", resourceCulture);
            }
        }
        
        public static string StripChartText {
            get {
                return ResourceManager.GetString("StripChartText", resourceCulture);
            }
        }
        
        public static string SucceededText {
            get {
                return ResourceManager.GetString("SucceededText", resourceCulture);
            }
        }
        
        public static string SuccessExclamationCaption {
            get {
                return ResourceManager.GetString("SuccessExclamationCaption", resourceCulture);
            }
        }
        
        public static string SuggestMinMaxText {
            get {
                return ResourceManager.GetString("SuggestMinMaxText", resourceCulture);
            }
        }
        
        public static string SummaryText {
            get {
                return ResourceManager.GetString("SummaryText", resourceCulture);
            }
        }
        
        public static string SupportedBluetoothMFiDevicesText {
            get {
                return ResourceManager.GetString("SupportedBluetoothMFiDevicesText", resourceCulture);
            }
        }
        
        public static string SupportedByConnectedVehicleText {
            get {
                return ResourceManager.GetString("SupportedByConnectedVehicleText", resourceCulture);
            }
        }
        
        public static string SupportedPidsFormatString {
            get {
                return ResourceManager.GetString("SupportedPidsFormatString", resourceCulture);
            }
        }
        
        public static string SupportedPidsOnlyText {
            get {
                return ResourceManager.GetString("SupportedPidsOnlyText", resourceCulture);
            }
        }
        
        public static string SupportedPidsText {
            get {
                return ResourceManager.GetString("SupportedPidsText", resourceCulture);
            }
        }
        
        public static string SUVText {
            get {
                return ResourceManager.GetString("SUVText", resourceCulture);
            }
        }
        
        public static string SyncCSVLogFilesText {
            get {
                return ResourceManager.GetString("SyncCSVLogFilesText", resourceCulture);
            }
        }
        
        public static string SynchronousToPIDFrameText {
            get {
                return ResourceManager.GetString("SynchronousToPIDFrameText", resourceCulture);
            }
        }
        
        public static string SyncText {
            get {
                return ResourceManager.GetString("SyncText", resourceCulture);
            }
        }
        
        public static string SystemText {
            get {
                return ResourceManager.GetString("SystemText", resourceCulture);
            }
        }
        
        public static string TamperedLicenseCaption {
            get {
                return ResourceManager.GetString("TamperedLicenseCaption", resourceCulture);
            }
        }
        
        public static string TamperedLicenseMessage {
            get {
                return ResourceManager.GetString("TamperedLicenseMessage", resourceCulture);
            }
        }
        
        public static string TapChartToEditText {
            get {
                return ResourceManager.GetString("TapChartToEditText", resourceCulture);
            }
        }
        
        public static string TapStartToResetForNextRunText {
            get {
                return ResourceManager.GetString("TapStartToResetForNextRunText", resourceCulture);
            }
        }
        
        public static string TcpIpSettingsText {
            get {
                return ResourceManager.GetString("TcpIpSettingsText", resourceCulture);
            }
        }
        
        public static string TemperatureRateCaption {
            get {
                return ResourceManager.GetString("TemperatureRateCaption", resourceCulture);
            }
        }
        
        public static string TemperatureText {
            get {
                return ResourceManager.GetString("TemperatureText", resourceCulture);
            }
        }
        
        public static string TemperatureTextShort {
            get {
                return ResourceManager.GetString("TemperatureTextShort", resourceCulture);
            }
        }
        
        public static string TemplateWithNameAlreadyExistsOverwritePromptText {
            get {
                return ResourceManager.GetString("TemplateWithNameAlreadyExistsOverwritePromptText", resourceCulture);
            }
        }
        
        public static string TermsOfUseCaption {
            get {
                return ResourceManager.GetString("TermsOfUseCaption", resourceCulture);
            }
        }
        
        public static string TestIdText {
            get {
                return ResourceManager.GetString("TestIdText", resourceCulture);
            }
        }
        
        public static string TestResultsText {
            get {
                return ResourceManager.GetString("TestResultsText", resourceCulture);
            }
        }
        
        public static string TestText {
            get {
                return ResourceManager.GetString("TestText", resourceCulture);
            }
        }
    }
}
