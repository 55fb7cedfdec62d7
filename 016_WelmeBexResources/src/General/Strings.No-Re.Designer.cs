namespace WelmeBex.Resources.General {
    public partial class Strings {
        
        public static string NotSupportedByThisVehicleText {
            get {
                return ResourceManager.GetString("NotSupportedByThisVehicleText", resourceCulture);
            }
        }
        
        public static string NotSupportedText {
            get {
                return ResourceManager.GetString("NotSupportedText", resourceCulture);
            }
        }
        
        public static string NoVehiclesInDatabaseErrorText {
            get {
                return ResourceManager.GetString("NoVehiclesInDatabaseErrorText", resourceCulture);
            }
        }
        
        public static string NumberFormatCaption {
            get {
                return ResourceManager.GetString("NumberFormatCaption", resourceCulture);
            }
        }

        public static string NumberOfDecimalsText {
            get {
                return ResourceManager.GetString("NumberOfDecimalsText", resourceCulture);
            }
        }

        public static string NumberOfGearsText {
            get {
                return ResourceManager.GetString("NumberOfGearsText", resourceCulture);
            }
        }

        public static string NumberOfLabelsCaption {
            get {
                return ResourceManager.GetString("NumberOfLabelsCaption", resourceCulture);
            }
        }

        public static string NumberOfSamplesText {
            get {
                return ResourceManager.GetString("NumberOfSamplesText", resourceCulture);
            }
        }
        
        public static string NumberOfStopsCaption {
            get {
                return ResourceManager.GetString("NumberOfStopsCaption", resourceCulture);
            }
        }

        public static string NumberOfStoredCodesText {
            get {
                return ResourceManager.GetString("NumberOfStoredCodesText", resourceCulture);
            }
        }

        public static string NumberOfSupportedParametersFormatString {
            get {
                return ResourceManager.GetString("NumberOfSupportedParametersFormatString", resourceCulture);
            }
        }

        public static string NumberOfTroubleCodesText {
            get {
                return ResourceManager.GetString("NumberOfTroubleCodesText", resourceCulture);
            }
        }

        public static string NumberText {
            get {
                return ResourceManager.GetString("NumberText", resourceCulture);
            }
        }
        
        public static string NumColsText {
            get {
                return ResourceManager.GetString("NumColsText", resourceCulture);
            }
        }

        public static string NumericKeyboardTypeCaption {
            get {
                return ResourceManager.GetString("NumericKeyboardTypeCaption", resourceCulture);
            }
        }
        
        public static string NumericKeyboardTypeDescription {
            get {
                return ResourceManager.GetString("NumericKeyboardTypeDescription", resourceCulture);
            }
        }

        public static string NumericSAEPidsText {
            get {
                return ResourceManager.GetString("NumericSAEPidsText", resourceCulture);
            }
        }
        
        public static string NumericText {
            get {
                return ResourceManager.GetString("NumericText", resourceCulture);
            }
        }
        
        public static string NumIncompleteTestExceedMaxText {
            get {
                return ResourceManager.GetString("NumIncompleteTestExceedMaxText", resourceCulture);
            }
        }

        public static string NumRowsText {
            get {
                return ResourceManager.GetString("NumRowsText", resourceCulture);
            }
        }
        
        public static string O2SensorsText {
            get {
                return ResourceManager.GetString("O2SensorsText", resourceCulture);
            }
        }
        
        public static string OBD2ProtocolText {
            get {
                return ResourceManager.GetString("OBD2ProtocolText", resourceCulture);
            }
        }

        public static string OBDInformationText {
            get {
                return ResourceManager.GetString("OBDInformationText", resourceCulture);
            }
        }

        public static string OBDModeText {
            get {
                return ResourceManager.GetString("OBDModeText", resourceCulture);
            }
        }

        public static string OBDModuleText {
            get {
                return ResourceManager.GetString("OBDModuleText", resourceCulture);
            }
        }
        
        public static string OBDStandardText {
            get {
                return ResourceManager.GetString("OBDStandardText", resourceCulture);
            }
        }
        
        public static string OffsetText {
            get {
                return ResourceManager.GetString("OffsetText", resourceCulture);
            }
        }
        
        public static string OffText {
            get {
                return ResourceManager.GetString("OffText", resourceCulture);
            }
        }
        
        public static string OKText {
            get {
                return ResourceManager.GetString("OKText", resourceCulture);
            }
        }
        
        public static string OnBoardCaption {
            get {
                return ResourceManager.GetString("OnBoardCaption", resourceCulture);
            }
        }
        
        public static string OnBoardMonitoringDataNotAvailableText {
            get {
                return ResourceManager.GetString("OnBoardMonitoringDataNotAvailableText", resourceCulture);
            }
        }

        public static string OnBoardMonitoringMode06Text {
            get {
                return ResourceManager.GetString("OnBoardMonitoringMode06Text", resourceCulture);
            }
        }

        public static string OnBoardMonitoringText {
            get {
                return ResourceManager.GetString("OnBoardMonitoringText", resourceCulture);
            }
        }
        
        public static string OnBoardTestsText {
            get {
                return ResourceManager.GetString("OnBoardTestsText", resourceCulture);
            }
        }
        
        public static string OnlineLookupText {
            get {
                return ResourceManager.GetString("OnlineLookupText", resourceCulture);
            }
        }
        
        public static string OnlineResourcesText {
            get {
                return ResourceManager.GetString("OnlineResourcesText", resourceCulture);
            }
        }
        
        public static string OnText {
            get {
                return ResourceManager.GetString("OnText", resourceCulture);
            }
        }
        
        public static string OpenCsvFileText {
            get {
                return ResourceManager.GetString("OpenCsvFileText", resourceCulture);
            }
        }
        
        public static string OpenDataLogCaption {
            get {
                return ResourceManager.GetString("OpenDataLogCaption", resourceCulture);
            }
        }
        
        public static string OpenInMapsText {
            get {
                return ResourceManager.GetString("OpenInMapsText", resourceCulture);
            }
        }
        
        public static string OpenText {
            get {
                return ResourceManager.GetString("OpenText", resourceCulture);
            }
        }

        public static string OpenWiFiSettingsCaption {
            get {
                return ResourceManager.GetString("OpenWiFiSettingsCaption", resourceCulture);
            }
        }
        
        public static string OperationText {
            get {
                return ResourceManager.GetString("OperationText", resourceCulture);
            }
        }
        
        public static string OptionsText {
            get {
                return ResourceManager.GetString("OptionsText", resourceCulture);
            }
        }

        public static string OptionText {
            get {
                return ResourceManager.GetString("OptionText", resourceCulture);
            }
        }

        public static string OtherText {
            get {
                return ResourceManager.GetString("OtherText", resourceCulture);
            }
        }

        public static string OverSpeedText {
            get {
                return ResourceManager.GetString("OverSpeedText", resourceCulture);
            }
        }
        
        public static string OverwriteExistingDashboardsCaption {
            get {
                return ResourceManager.GetString("OverwriteExistingDashboardsCaption", resourceCulture);
            }
        }
        
        public static string OverwriteExistingUserDefinedPIDMessage {
            get {
                return ResourceManager.GetString("OverwriteExistingUserDefinedPIDMessage", resourceCulture);
            }
        }
        
        public static string OverwriteExistingUserDefinedPIDsCaption {
            get {
                return ResourceManager.GetString("OverwriteExistingUserDefinedPIDsCaption", resourceCulture);
            }
        }
        
        public static string OverwriteQuestion {
            get {
                return ResourceManager.GetString("OverwriteQuestion", resourceCulture);
            }
        }
        
        public static string OwnerInformationText {
            get {
                return ResourceManager.GetString("OwnerInformationText", resourceCulture);
            }
        }
        
        public static string OxygenSensorDataNotAvailableCANProtocolText {
            get {
                return ResourceManager.GetString("OxygenSensorDataNotAvailableCANProtocolText", resourceCulture);
            }
        }
        
        public static string OxygenSensorDataNotAvailableText {
            get {
                return ResourceManager.GetString("OxygenSensorDataNotAvailableText", resourceCulture);
            }
        }

        public static string OxygenSensorsMode05Text {
            get {
                return ResourceManager.GetString("OxygenSensorsMode05Text", resourceCulture);
            }
        }
        
        public static string OxygenSensorsText {
            get {
                return ResourceManager.GetString("OxygenSensorsText", resourceCulture);
            }
        }
        
        public static string PairingText {
            get {
                return ResourceManager.GetString("PairingText", resourceCulture);
            }
        }
        
        public static string PairNewDeviceCaption {
            get {
                return ResourceManager.GetString("PairNewDeviceCaption", resourceCulture);
            }
        }
        
        public static string PairText {
            get {
                return ResourceManager.GetString("PairText", resourceCulture);
            }
        }

        public static string PanText {
            get {
                return ResourceManager.GetString("PanText", resourceCulture);
            }
        }

        public static string PassText {
            get {
                return ResourceManager.GetString("PassText", resourceCulture);
            }
        }
        
        public static string PasteText {
            get {
                return ResourceManager.GetString("PasteText", resourceCulture);
            }
        }
        
        public static string PausedText {
            get {
                return ResourceManager.GetString("PausedText", resourceCulture);
            }
        }
        
        public static string PausePollingText {
            get {
                return ResourceManager.GetString("PausePollingText", resourceCulture);
            }
        }
        
        public static string PauseText {
            get {
                return ResourceManager.GetString("PauseText", resourceCulture);
            }
        }
        
        public static string PendingPurchaseMessageFormatString {
            get {
                return ResourceManager.GetString("PendingPurchaseMessageFormatString", resourceCulture);
            }
        }

        public static string PendingPurchaseMessageGenericText {
            get {
                return ResourceManager.GetString("PendingPurchaseMessageGenericText", resourceCulture);
            }
        }
        
        public static string PendingPurchaseText {
            get {
                return ResourceManager.GetString("PendingPurchaseText", resourceCulture);
            }
        }
        
        public static string PendingText {
            get {
                return ResourceManager.GetString("PendingText", resourceCulture);
            }
        }
        
        public static string PerformanceText {
            get {
                return ResourceManager.GetString("PerformanceText", resourceCulture);
            }
        }
        
        public static string PerformanceWarningMessageText {
            get {
                return ResourceManager.GetString("PerformanceWarningMessageText", resourceCulture);
            }
        }
        
        public static string PerformingNetworkScanText {
            get {
                return ResourceManager.GetString("PerformingNetworkScanText", resourceCulture);
            }
        }

        public static string PersonalText {
            get {
                return ResourceManager.GetString("PersonalText", resourceCulture);
            }
        }

        public static string PIDCountCaption {
            get {
                return ResourceManager.GetString("PIDCountCaption", resourceCulture);
            }
        }

        public static string PIDInspectorText {
            get {
                return ResourceManager.GetString("PIDInspectorText", resourceCulture);
            }
        }

        public static string PidMonitorText {
            get {
                return ResourceManager.GetString("PidMonitorText", resourceCulture);
            }
        }

        public static string PIDNotNumericText {
            get {
                return ResourceManager.GetString("PIDNotNumericText", resourceCulture);
            }
        }

        public static string PidNumberText {
            get {
                return ResourceManager.GetString("PidNumberText", resourceCulture);
            }
        }

        public static string PidPluginsText {
            get {
                return ResourceManager.GetString("PidPluginsText", resourceCulture);
            }
        }

        public static string PIDRefreshRateText {
            get {
                return ResourceManager.GetString("PIDRefreshRateText", resourceCulture);
            }
        }

        public static string PIDSelectorText {
            get {
                return ResourceManager.GetString("PIDSelectorText", resourceCulture);
            }
        }

        public static string PidSetupText {
            get {
                return ResourceManager.GetString("PidSetupText", resourceCulture);
            }
        }
        
        public static string PIDSnapshotText {
            get {
                return ResourceManager.GetString("PIDSnapshotText", resourceCulture);
            }
        }
        
        public static string PidsPerSecondsText {
            get {
                return ResourceManager.GetString("PidsPerSecondsText", resourceCulture);
            }
        }
        
        public static string PidText {
            get {
                return ResourceManager.GetString("PidText", resourceCulture);
            }
        }
        
        public static string PIDValuesAvailableMoreInformationFormatString {
            get {
                return ResourceManager.GetString("PIDValuesAvailableMoreInformationFormatString", resourceCulture);
            }
        }

        public static string PidValuesText {
            get {
                return ResourceManager.GetString("PidValuesText", resourceCulture);
            }
        }
        
        public static string PitchText {
            get {
                return ResourceManager.GetString("PitchText", resourceCulture);
            }
        }

        public static string PlayFileText {
            get {
                return ResourceManager.GetString("PlayFileText", resourceCulture);
            }
        }

        public static string PlayingBackDataText {
            get {
                return ResourceManager.GetString("PlayingBackDataText", resourceCulture);
            }
        }
        
        public static string PlaySoundCaption {
            get {
                return ResourceManager.GetString("PlaySoundCaption", resourceCulture);
            }
        }

        public static string PlayText {
            get {
                return ResourceManager.GetString("PlayText", resourceCulture);
            }
        }
        
        public static string PleaseConfirmCaption {
            get {
                return ResourceManager.GetString("PleaseConfirmCaption", resourceCulture);
            }
        }
        
        public static string PleaseDescribeTheProblemYouAreHavingText {
            get {
                return ResourceManager.GetString("PleaseDescribeTheProblemYouAreHavingText", resourceCulture);
            }
        }
        
        public static string PleaseEnterValueForFinishingSpeedText {
            get {
                return ResourceManager.GetString("PleaseEnterValueForFinishingSpeedText", resourceCulture);
            }
        }
        
        public static string PleaseEnterValueForStartingSpeedText {
            get {
                return ResourceManager.GetString("PleaseEnterValueForStartingSpeedText", resourceCulture);
            }
        }
        
        public static string PleaseEnterVehicleMakeText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleMakeText", resourceCulture);
            }
        }
        
        public static string PleaseEnterVehicleModelText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleModelText", resourceCulture);
            }
        }
        
        public static string PleaseEnterVehicleOptionText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleOptionText", resourceCulture);
            }
        }
        
        public static string PleaseEnterVehicleYearText {
            get {
                return ResourceManager.GetString("PleaseEnterVehicleYearText", resourceCulture);
            }
        }

        public static string PleaseSelectAnEcuText {
            get {
                return ResourceManager.GetString("PleaseSelectAnEcuText", resourceCulture);
            }
        }
        
        public static string PleaseSelectCommunicationTypeAdditionSettingsText {
            get {
                return ResourceManager.GetString("PleaseSelectCommunicationTypeAdditionSettingsText", resourceCulture);
            }
        }
        
        public static string PleaseSelectFeatureAvailableOnVehicleText {
            get {
                return ResourceManager.GetString("PleaseSelectFeatureAvailableOnVehicleText", resourceCulture);
            }
        }

        public static string PleaseTryTheFollowingMessage {
            get {
                return ResourceManager.GetString("PleaseTryTheFollowingMessage", resourceCulture);
            }
        }
        
        public static string PleaseWaitText {
            get {
                return ResourceManager.GetString("PleaseWaitText", resourceCulture);
            }
        }

        public static string PleaseWaitWhileExtrasLoadText {
            get {
                return ResourceManager.GetString("PleaseWaitWhileExtrasLoadText", resourceCulture);
            }
        }

        public static string PlotColorText {
            get {
                return ResourceManager.GetString("PlotColorText", resourceCulture);
            }
        }

        public static string PlugAdapterIntoOBD2PortAndStartEngineText {
            get {
                return ResourceManager.GetString("PlugAdapterIntoOBD2PortAndStartEngineText", resourceCulture);
            }
        }

        public static string PlugInHybridCaption {
            get {
                return ResourceManager.GetString("PlugInHybridCaption", resourceCulture);
            }
        }
        
        public static string PluginManagerText {
            get {
                return ResourceManager.GetString("PluginManagerText", resourceCulture);
            }
        }
        
        public static string PluginPidsText {
            get {
                return ResourceManager.GetString("PluginPidsText", resourceCulture);
            }
        }

        public static string PluginText {
            get {
                return ResourceManager.GetString("PluginText", resourceCulture);
            }
        }
        
        public static string PolarityText {
            get {
                return ResourceManager.GetString("PolarityText", resourceCulture);
            }
        }
        
        public static string PollingEnabledText {
            get {
                return ResourceManager.GetString("PollingEnabledText", resourceCulture);
            }
        }

        public static string PortInUseText {
            get {
                return ResourceManager.GetString("PortInUseText", resourceCulture);
            }
        }
        
        public static string PortText {
            get {
                return ResourceManager.GetString("PortText", resourceCulture);
            }
        }

        public static string PossibleVehicleSelectorCaptionFormatText {
            get {
                return ResourceManager.GetString("PossibleVehicleSelectorCaptionFormatText", resourceCulture);
            }
        }
        
        public static string PossibleVehicleSelectorWithVinRetryCaptionFormatText {
            get {
                return ResourceManager.GetString("PossibleVehicleSelectorWithVinRetryCaptionFormatText", resourceCulture);
            }
        }

        public static string PowerSaveModeText {
            get {
                return ResourceManager.GetString("PowerSaveModeText", resourceCulture);
            }
        }
        
        public static string PowerSaveSettingsText {
            get {
                return ResourceManager.GetString("PowerSaveSettingsText", resourceCulture);
            }
        }
        
        public static string PowerText {
            get {
                return ResourceManager.GetString("PowerText", resourceCulture);
            }
        }

        public static string PowertrainTypeText {
            get {
                return ResourceManager.GetString("PowertrainTypeText", resourceCulture);
            }
        }
        
        public static string PrecisionText {
            get {
                return ResourceManager.GetString("PrecisionText", resourceCulture);
            }
        }
        
        public static string PreferenceEditorCaption {
            get {
                return ResourceManager.GetString("PreferenceEditorCaption", resourceCulture);
            }
        }
        
        public static string PreferencesText {
            get {
                return ResourceManager.GetString("PreferencesText", resourceCulture);
            }
        }

        public static string PressureText {
            get {
                return ResourceManager.GetString("PressureText", resourceCulture);
            }
        }

        public static string PreviousSettingCaption {
            get {
                return ResourceManager.GetString("PreviousSettingCaption", resourceCulture);
            }
        }
        
        public static string PrintPreviewText {
            get {
                return ResourceManager.GetString("PrintPreviewText", resourceCulture);
            }
        }
        
        public static string PrintText {
            get {
                return ResourceManager.GetString("PrintText", resourceCulture);
            }
        }

        public static string PriorityFormatString {
            get {
                return ResourceManager.GetString("PriorityFormatString", resourceCulture);
            }
        }
        
        public static string PriorityText {
            get {
                return ResourceManager.GetString("PriorityText", resourceCulture);
            }
        }
        
        public static string PrivacyPolicyText {
            get {
                return ResourceManager.GetString("PrivacyPolicyText", resourceCulture);
            }
        }
        
        public static string ProblemVerifyingPurchasePleaseTryAgainLaterMessageText {
            get {
                return ResourceManager.GetString("ProblemVerifyingPurchasePleaseTryAgainLaterMessageText", resourceCulture);
            }
        }
        
        public static string ProblemVerifyingPurchasesText {
            get {
                return ResourceManager.GetString("ProblemVerifyingPurchasesText", resourceCulture);
            }
        }
        
        public static string ProductIDText {
            get {
                return ResourceManager.GetString("ProductIDText", resourceCulture);
            }
        }
        
        public static string ProfessionalAddOnKeyText {
            get {
                return ResourceManager.GetString("ProfessionalAddOnKeyText", resourceCulture);
            }
        }
        
        public static string ProfessionalAddOnRequiredCaption {
            get {
                return ResourceManager.GetString("ProfessionalAddOnRequiredCaption", resourceCulture);
            }
        }
        
        public static string ProfessionalAddOnRequiredToAddMoreSignalsText {
            get {
                return ResourceManager.GetString("ProfessionalAddOnRequiredToAddMoreSignalsText", resourceCulture);
            }
        }

        public static string ProfessionalAddOnRequiredToOverlapMultipleSignalsText {
            get {
                return ResourceManager.GetString("ProfessionalAddOnRequiredToOverlapMultipleSignalsText", resourceCulture);
            }
        }
        
        public static string PromptForEcuText {
            get {
                return ResourceManager.GetString("PromptForEcuText", resourceCulture);
            }
        }
        
        public static string PromptOnExitText {
            get {
                return ResourceManager.GetString("PromptOnExitText", resourceCulture);
            }
        }
        
        public static string PromptText {
            get {
                return ResourceManager.GetString("PromptText", resourceCulture);
            }
        }
        
        public static string PromptToEnableBluetoothCaption {
            get {
                return ResourceManager.GetString("PromptToEnableBluetoothCaption", resourceCulture);
            }
        }
        
        public static string PromptToEnableBluetoothDescriptionText {
            get {
                return ResourceManager.GetString("PromptToEnableBluetoothDescriptionText", resourceCulture);
            }
        }

        public static string ProtocolDetectedText {
            get {
                return ResourceManager.GetString("ProtocolDetectedText", resourceCulture);
            }
        }
        
        public static string ProtocolText {
            get {
                return ResourceManager.GetString("ProtocolText", resourceCulture);
            }
        }
        
        public static string PulseMaxUsecText {
            get {
                return ResourceManager.GetString("PulseMaxUsecText", resourceCulture);
            }
        }
        
        public static string PulseMinUsecText {
            get {
                return ResourceManager.GetString("PulseMinUsecText", resourceCulture);
            }
        }
        
        public static string PurchaseAddOnText {
            get {
                return ResourceManager.GetString("PurchaseAddOnText", resourceCulture);
            }
        }
        
        public static string PurchasedText {
            get {
                return ResourceManager.GetString("PurchasedText", resourceCulture);
            }
        }
        
        public static string PurchaseErrorText {
            get {
                return ResourceManager.GetString("PurchaseErrorText", resourceCulture);
            }
        }

        public static string PurchaseExtrasText {
            get {
                return ResourceManager.GetString("PurchaseExtrasText", resourceCulture);
            }
        }
        
        public static string PushButtonText {
            get {
                return ResourceManager.GetString("PushButtonText", resourceCulture);
            }
        }
        
        public static string QuarterMileCaption {
            get {
                return ResourceManager.GetString("QuarterMileCaption", resourceCulture);
            }
        }
        
        public static string RateMeDialogMessage {
            get {
                return ResourceManager.GetString("RateMeDialogMessage", resourceCulture);
            }
        }

        public static string RateThisApplicationText {
            get {
                return ResourceManager.GetString("RateThisApplicationText", resourceCulture);
            }
        }
        
        public static string RatioPercentText {
            get {
                return ResourceManager.GetString("RatioPercentText", resourceCulture);
            }
        }
        
        public static string RawObdCommandWarning {
            get {
                return ResourceManager.GetString("RawObdCommandWarning", resourceCulture);
            }
        }
        
        public static string ReactivationRequiredNowInstructionMessage {
            get {
                return ResourceManager.GetString("ReactivationRequiredNowInstructionMessage", resourceCulture);
            }
        }
        
        public static string ReactivationRequiredSoonClickHereFormatMessage {
            get {
                return ResourceManager.GetString("ReactivationRequiredSoonClickHereFormatMessage", resourceCulture);
            }
        }

        public static string ReadEnhancedCodesCaption {
            get {
                return ResourceManager.GetString("ReadEnhancedCodesCaption", resourceCulture);
            }
        }

        public static string ReadinessStandardNotSelectedCaption {
            get {
                return ResourceManager.GetString("ReadinessStandardNotSelectedCaption", resourceCulture);
            }
        }

        public static string ReadinessStandardText {
            get {
                return ResourceManager.GetString("ReadinessStandardText", resourceCulture);
            }
        }

        public static string ReadinessVehicleNotReady {
            get {
                return ResourceManager.GetString("ReadinessVehicleNotReady", resourceCulture);
            }
        }

        public static string ReadinessVehicleReady {
            get {
                return ResourceManager.GetString("ReadinessVehicleReady", resourceCulture);
            }
        }

        public static string ReadingDataText {
            get {
                return ResourceManager.GetString("ReadingDataText", resourceCulture);
            }
        }
        
        public static string ReadingPendingCodesText {
            get {
                return ResourceManager.GetString("ReadingPendingCodesText", resourceCulture);
            }
        }

        public static string ReadingPermanentCodesText {
            get {
                return ResourceManager.GetString("ReadingPermanentCodesText", resourceCulture);
            }
        }
        
        public static string ReadingStoredCodesText {
            get {
                return ResourceManager.GetString("ReadingStoredCodesText", resourceCulture);
            }
        }
        
        public static string ReadingTroubleCodesText {
            get {
                return ResourceManager.GetString("ReadingTroubleCodesText", resourceCulture);
            }
        }

        public static string ReadingVehicleInformationText {
            get {
                return ResourceManager.GetString("ReadingVehicleInformationText", resourceCulture);
            }
        }

        public static string ReadText {
            get {
                return ResourceManager.GetString("ReadText", resourceCulture);
            }
        }
        
        public static string ReadTimeoutMsecText {
            get {
                return ResourceManager.GetString("ReadTimeoutMsecText", resourceCulture);
            }
        }
        
        public static string ReadyText {
            get {
                return ResourceManager.GetString("ReadyText", resourceCulture);
            }
        }

        public static string RearWheelDrive {
            get {
                return ResourceManager.GetString("RearWheelDrive", resourceCulture);
            }
        }
        
        public static string ReasonText {
            get {
                return ResourceManager.GetString("ReasonText", resourceCulture);
            }
        }
        
        public static string RecentValueText {
            get {
                return ResourceManager.GetString("RecentValueText", resourceCulture);
            }
        }
        
        public static string ReconnectRequiredForChangesToTakeEffectText {
            get {
                return ResourceManager.GetString("ReconnectRequiredForChangesToTakeEffectText", resourceCulture);
            }
        }
        
        public static string ReconnectText {
            get {
                return ResourceManager.GetString("ReconnectText", resourceCulture);
            }
        }
        
        public static string RecordingDataText {
            get {
                return ResourceManager.GetString("RecordingDataText", resourceCulture);
            }
        }

        public static string RecordText {
            get {
                return ResourceManager.GetString("RecordText", resourceCulture);
            }
        }
        
        public static string RecordTripEventsCaption {
            get {
                return ResourceManager.GetString("RecordTripEventsCaption", resourceCulture);
            }
        }

        public static string RecordTripEventsDescriptionText {
            get {
                return ResourceManager.GetString("RecordTripEventsDescriptionText", resourceCulture);
            }
        }

        public static string RefreshCodesText {
            get {
                return ResourceManager.GetString("RefreshCodesText", resourceCulture);
            }
        }
        
        public static string RefreshOfEnhancedAddOnsRequiredRefreshNowPrompt {
            get {
                return ResourceManager.GetString("RefreshOfEnhancedAddOnsRequiredRefreshNowPrompt", resourceCulture);
            }
        }

        public static string RefreshRateCaption {
            get {
                return ResourceManager.GetString("RefreshRateCaption", resourceCulture);
            }
        }

        public static string RefreshRatePidsPerSecondText {
            get {
                return ResourceManager.GetString("RefreshRatePidsPerSecondText", resourceCulture);
            }
        }
        
        public static string RefreshText {
            get {
                return ResourceManager.GetString("RefreshText", resourceCulture);
            }
        }
        
        public static string RegisteringEllipsisText {
            get {
                return ResourceManager.GetString("RegisteringEllipsisText", resourceCulture);
            }
        }

        public static string RegisterText {
            get {
                return ResourceManager.GetString("RegisterText", resourceCulture);
            }
        }

        public static string RegistrationFailedText {
            get {
                return ResourceManager.GetString("RegistrationFailedText", resourceCulture);
            }
        }
        
        public static string RegistrationRequiredText {
            get {
                return ResourceManager.GetString("RegistrationRequiredText", resourceCulture);
            }
        }
        
        public static string RegistrationResultsText {
            get {
                return ResourceManager.GetString("RegistrationResultsText", resourceCulture);
            }
        }
        
        public static string RegistrationSuccessfulText {
            get {
                return ResourceManager.GetString("RegistrationSuccessfulText", resourceCulture);
            }
        }
        
        public static string ReleaseNotesText {
            get {
                return ResourceManager.GetString("ReleaseNotesText", resourceCulture);
            }
        }
        
        public static string RememberCommandsText {
            get {
                return ResourceManager.GetString("RememberCommandsText", resourceCulture);
            }
        }
        
        public static string RememberLastPageText {
            get {
                return ResourceManager.GetString("RememberLastPageText", resourceCulture);
            }
        }
        
        public static string RememberUnsupportedCommandsHelpText {
            get {
                return ResourceManager.GetString("RememberUnsupportedCommandsHelpText", resourceCulture);
            }
        }
        
        public static string RememberUnsupportedCommandsText {
            get {
                return ResourceManager.GetString("RememberUnsupportedCommandsText", resourceCulture);
            }
        }
        
        public static string RememberWindowLayoutText {
            get {
                return ResourceManager.GetString("RememberWindowLayoutText", resourceCulture);
            }
        }
        
        public static string RemindMeLaterText {
            get {
                return ResourceManager.GetString("RemindMeLaterText", resourceCulture);
            }
        }

        public static string RemoveAllText {
            get {
                return ResourceManager.GetString("RemoveAllText", resourceCulture);
            }
        }

        public static string RemoveStandardText {
            get {
                return ResourceManager.GetString("RemoveStandardText", resourceCulture);
            }
        }

        public static string RemoveVehicleConfigurationAndUseSharedConfigurationPrompt {
            get {
                return ResourceManager.GetString("RemoveVehicleConfigurationAndUseSharedConfigurationPrompt", resourceCulture);
            }
        }
        
        public static string RemoveVehicleConfigurationCaption {
            get {
                return ResourceManager.GetString("RemoveVehicleConfigurationCaption", resourceCulture);
            }
        }

        public static string ReportText {
            get {
                return ResourceManager.GetString("ReportText", resourceCulture);
            }
        }

        public static string RepositionGaugesInLandscapeViewCaption {
            get {
                return ResourceManager.GetString("RepositionGaugesInLandscapeViewCaption", resourceCulture);
            }
        }

        public static string RequiredMonitorsText {
            get {
                return ResourceManager.GetString("RequiredMonitorsText", resourceCulture);
            }
        }
        
        public static string RequiresAdapterWithMSCANText {
            get {
                return ResourceManager.GetString("RequiresAdapterWithMSCANText", resourceCulture);
            }
        }
        
        public static string RescanSupportedPIDsCaption {
            get {
                return ResourceManager.GetString("RescanSupportedPIDsCaption", resourceCulture);
            }
        }

        public static string ReservedText {
            get {
                return ResourceManager.GetString("ReservedText", resourceCulture);
            }
        }
        
        public static string ResetAxesText {
            get {
                return ResourceManager.GetString("ResetAxesText", resourceCulture);
            }
        }
        
        public static string ResetColorThemeCaption {
            get {
                return ResourceManager.GetString("ResetColorThemeCaption", resourceCulture);
            }
        }
        
        public static string ResetColorThemeMessage {
            get {
                return ResourceManager.GetString("ResetColorThemeMessage", resourceCulture);
            }
        }
        
        public static string ResetEconomyCaption {
            get {
                return ResourceManager.GetString("ResetEconomyCaption", resourceCulture);
            }
        }

        public static string ResetMinAverageMaxCaption {
            get {
                return ResourceManager.GetString("ResetMinAverageMaxCaption", resourceCulture);
            }
        }

        public static string ResetMinMaxText {
            get {
                return ResourceManager.GetString("ResetMinMaxText", resourceCulture);
            }
        }
        
        public static string ResetResultsText {
            get {
                return ResourceManager.GetString("ResetResultsText", resourceCulture);
            }
        }
        
        public static string ResetText {
            get {
                return ResourceManager.GetString("ResetText", resourceCulture);
            }
        }
        
        public static string ResetTotalFuelEconomyCaption {
            get {
                return ResourceManager.GetString("ResetTotalFuelEconomyCaption", resourceCulture);
            }
        }

        public static string ResetTotalFuelEconomyMessage {
            get {
                return ResourceManager.GetString("ResetTotalFuelEconomyMessage", resourceCulture);
            }
        }

        public static string ResetTotalFuelEconomyText {
            get {
                return ResourceManager.GetString("ResetTotalFuelEconomyText", resourceCulture);
            }
        }

        public static string ResetTripCaption {
            get {
                return ResourceManager.GetString("ResetTripCaption", resourceCulture);
            }
        }

        public static string ResetTripMeterCaption {
            get {
                return ResourceManager.GetString("ResetTripMeterCaption", resourceCulture);
            }
        }
    }
}
