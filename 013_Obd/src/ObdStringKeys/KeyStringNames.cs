/*
 * Holds string constants whose values are keys of the form Prefix_Suffix, grouped under prefixes
 * such as TID, FuelSystemStatus, FuelType, MonitorStatus, TroubleCodeStatus and
 * InPerformanceTracker. Each constant's name is its value with the underscore dropped and all-caps
 * abbreviations recased, so "AuxiliaryInputStatus_PTOOn" becomes AuxiliaryInputStatusPtoOn. No
 * code runs here; callers read the values directly.
 */
namespace ObdStringKeys
{
	/// <summary>
	/// Because these are const, each value is copied into the calling code at compile time, so an
	/// edited value reaches callers only when they are rebuilt. The class is static and internal,
	/// so it has no instances and can be reached only from its own assembly.
	/// </summary>
	internal static class KeyStringNames
	{
		/// <summary>
		/// TID_ keys. The name prefix Tid is the value's TID recased, and the rest of the value is
		/// kept letter for letter.
		/// </summary>
		internal const string TidHighSensorVoltageSwitchTime = "TID_HighSensorVoltageSwitchTime";
		/// <summary>
		/// Values keep their spelling exactly: "LeantoRich" here and "LeanToRich" on the next line
		/// differ in case. C# string equality is ordinal and case-sensitive, so these are two
		/// distinct keys and neither matches the other's spelling.
		/// </summary>
		internal const string TidLeantoRichSwitchTime = "TID_LeantoRichSwitchTime";
		internal const string TidLeanToRichVoltage = "TID_LeanToRichVoltage";
		internal const string TidLowSensorVoltageSwitchTime = "TID_LowSensorVoltageSwitchTime";
		internal const string TidMaximumSensorVoltage = "TID_MaximumSensorVoltage";
		internal const string TidMinimumSensorVoltage = "TID_MinimumSensorVoltage";
		/// <summary>
		/// This follows the same casing split as the lean-to-rich pair: RichtoLean for the switch
		/// time and RichToLean for the voltage.
		/// </summary>
		internal const string TidRichtoLeanSwitchTime = "TID_RichtoLeanSwitchTime";
		internal const string TidRichToLeanVoltage = "TID_RichToLeanVoltage";
		internal const string TidSensorPeriod = "TID_SensorPeriod";
		internal const string TidTimeBetweenSensorTransitions = "TID_TimeBetweenSensorTransitions";
		/// <summary>
		/// FuelSystemStatus_ keys; each name joins the prefix to the suffix, so
		/// "FuelSystemStatus_Unknown" becomes FuelSystemStatusUnknown.
		/// </summary>
		internal const string FuelSystemStatusClosedLoopNormalSensorFeedback = "FuelSystemStatus_ClosedLoopNormalSensorFeedback";
		internal const string FuelSystemStatusClosedLoopWithSystemFeedbackFault = "FuelSystemStatus_ClosedLoopWithSystemFeedbackFault";
		internal const string FuelSystemStatusOpenLoopDueToDrivingConditions = "FuelSystemStatus_OpenLoopDueToDrivingConditions";
		internal const string FuelSystemStatusOpenLoopDueToSystemFailure = "FuelSystemStatus_OpenLoopDueToSystemFailure";
		/// <summary>
		/// The suffix keeps a capital S inside "InSufficient", and the name copies it, so any
		/// caller that builds this key from text must match that casing.
		/// </summary>
		internal const string FuelSystemStatusOpenLoopInSufficientConditions = "FuelSystemStatus_OpenLoopInSufficientConditions";
		internal const string FuelSystemStatusUnknown = "FuelSystemStatus_Unknown";
		/// <summary>
		/// AuxiliaryInputStatus_ keys; the value's PTO becomes Pto in the names.
		/// </summary>
		internal const string AuxiliaryInputStatusPtoOff = "AuxiliaryInputStatus_PTOOff";
		internal const string AuxiliaryInputStatusPtoOn = "AuxiliaryInputStatus_PTOOn";
		/// <summary>
		/// FuelType_ keys, with more declared further down the class. Const declaration order has
		/// no effect, so keys can sit anywhere. CNG and LPG in the values become Cng and Lpg in the
		/// names.
		/// </summary>
		internal const string FuelTypeBattery = "FuelType_Battery";
		internal const string FuelTypeBiFuelBattery = "FuelType_BiFuelBattery";
		internal const string FuelTypeBiFuelBatteryCombustion = "FuelType_BiFuelBatteryCombustion";
		internal const string FuelTypeBiFuelCng = "FuelType_BiFuelCNG";
		internal const string FuelTypeBiFuelEthanol = "FuelType_BiFuelEthanol";
		internal const string FuelTypeBiFuelGasoline = "FuelType_BiFuelGasoline";
		internal const string FuelTypeBiFuelLpg = "FuelType_BiFuelLPG";
		internal const string FuelTypeBiFuelMethanol = "FuelType_BiFuelMethanol";
		internal const string FuelTypeBiFuelPropane = "FuelType_BiFuelPropane";
		internal const string FuelTypeCng = "FuelType_CNG";
		internal const string FuelTypeEthanol = "FuelType_Ethanol";
		/// <summary>
		/// Hybrid and BiFuel variants share base words, so FuelTypeHybridBattery and
		/// FuelTypeBiFuelBattery are separate keys whose values differ only after the underscore.
		/// </summary>
		internal const string FuelTypeHybridBattery = "FuelType_HybridBattery";
		internal const string FuelTypeHybridBatteryCombustion = "FuelType_HybridBatteryCombustion";
		internal const string FuelTypeHybridDiesel = "FuelType_HybridDiesel";
		internal const string FuelTypeHybridEthanol = "FuelType_HybridEthanol";
		internal const string FuelTypeHybridGasoline = "FuelType_HybridGasoline";
		internal const string FuelTypeHybridRegeneration = "FuelType_HybridRegeneration";
		internal const string FuelTypeLpg = "FuelType_LPG";
		internal const string FuelTypeMethanol = "FuelType_Methanol";
		internal const string FuelTypePropane = "FuelType_Propane";
		/// <summary>
		/// PowerTrainCodeComponent_ keys; the capital T in PowerTrain is part of each value and
		/// also appears in TroubleCodeTypePowerTrain.
		/// </summary>
		internal const string PowerTrainCodeComponentAdditionalEmissionControl = "PowerTrainCodeComponent_AdditionalEmissionControl";
		internal const string PowerTrainCodeComponentAirAndFuelMetering = "PowerTrainCodeComponent_AirAndFuelMetering";
		internal const string PowerTrainCodeComponentComputerOutputCircuit = "PowerTrainCodeComponent_ComputerOutputCircuit";
		internal const string PowerTrainCodeComponentControlModules = "PowerTrainCodeComponent_ControlModules";
		internal const string PowerTrainCodeComponentIgnitionSystem = "PowerTrainCodeComponent_IgnitionSystem";
		internal const string PowerTrainCodeComponentSpeedAndIdleRegulation = "PowerTrainCodeComponent_SpeedAndIdleRegulation";
		internal const string PowerTrainCodeComponentTransmission = "PowerTrainCodeComponent_Transmission";
		/// <summary>
		/// SecondaryAirStatus_ keys write "Air" in mixed case, while the InPerformanceTracker keys
		/// below write "AIR" in capitals inside the value.
		/// </summary>
		internal const string SecondaryAirStatusAtmosphereOff = "SecondaryAirStatus_AtmosphereOff";
		internal const string SecondaryAirStatusDownstream = "SecondaryAirStatus_Downstream";
		internal const string SecondaryAirStatusPumpOn = "SecondaryAirStatus_PumpOn";
		internal const string SecondaryAirStatusUnknown = "SecondaryAirStatus_Unknown";
		internal const string SecondaryAirStatusUpstream = "SecondaryAirStatus_Upstream";
		/// <summary>
		/// TroubleCodeStatus_ keys; Historical and Current are declared further down under the same
		/// prefix.
		/// </summary>
		internal const string TroubleCodeStatusNone = "TroubleCodeStatus_None";
		internal const string TroubleCodeStatusPending = "TroubleCodeStatus_Pending";
		internal const string TroubleCodeStatusPermanent = "TroubleCodeStatus_Permanent";
		internal const string TroubleCodeStatusConfirmed = "TroubleCodeStatus_Confirmed";
		/// <summary>
		/// TroubleCodeType_ keys; TroubleCodeTypeNone holds the literal "TroubleCodeType_None" like
		/// any other key.
		/// </summary>
		internal const string TroubleCodeTypeBody = "TroubleCodeType_Body";
		internal const string TroubleCodeTypeChassis = "TroubleCodeType_Chassis";
		internal const string TroubleCodeTypeNetwork = "TroubleCodeType_Network";
		internal const string TroubleCodeTypeNone = "TroubleCodeType_None";
		internal const string TroubleCodeTypePowerTrain = "TroubleCodeType_PowerTrain";
		/// <summary>
		/// InPerformanceTracker_ keys come in pairs for each monitor, one ending in
		/// CompletionConditionCounts or CompletionCounts and one ending in
		/// ConditionsEncounteredCounts. The value writes AIR in capitals, and the name recases it
		/// to Air.
		/// </summary>
		internal const string InPerformanceTrackerAirMonitorCompletionConditionCountsSecondaryAir = "InPerformanceTracker_AIRMonitorCompletionConditionCountsSecondaryAir";
		internal const string InPerformanceTrackerAirMonitorConditionsEncounteredCountsSecondaryAir = "InPerformanceTracker_AIRMonitorConditionsEncounteredCountsSecondaryAir";
		/// <summary>
		/// Catalyst, O2 sensor and secondary O2 sensor keys are split by Bank1 and Bank2. That
		/// gives four keys for each monitor: completion and conditions-encountered for each bank.
		/// </summary>
		internal const string InPerformanceTrackerCatalystMonitorCompletionCountsBank1 = "InPerformanceTracker_CatalystMonitorCompletionCountsBank1";
		internal const string InPerformanceTrackerCatalystMonitorCompletionCountsBank2 = "InPerformanceTracker_CatalystMonitorCompletionCountsBank2";
		internal const string InPerformanceTrackerCatalystMonitorConditionsEncounteredCountsBank1 = "InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank1";
		internal const string InPerformanceTrackerCatalystMonitorConditionsEncounteredCountsBank2 = "InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank2";
		/// <summary>
		/// EGR and VVT are capitals in the value and become Egr and Vvt in the name; "AndOr" stays
		/// one word in both.
		/// </summary>
		internal const string InPerformanceTrackerEgrAndOrVvtMonitorCompletionConditionCounts = "InPerformanceTracker_EGRAndOrVVTMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerEgrAndOrVvtMonitorConditionsEncounteredCounts = "InPerformanceTracker_EGRAndOrVVTMonitorConditionsEncounteredCounts";
		/// <summary>
		/// EVAP in the value becomes Evap in the name.
		/// </summary>
		internal const string InPerformanceTrackerEvapMonitorCompletionConditionCounts = "InPerformanceTracker_EVAPMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerEvapMonitorConditionsEncounteredCounts = "InPerformanceTracker_EVAPMonitorConditionsEncounteredCounts";
		/// <summary>
		/// The ignition cycle counter is a single key, with no completion and
		/// conditions-encountered pair.
		/// </summary>
		internal const string InPerformanceTrackerIgnitionCycleCounter = "InPerformanceTracker_IgnitionCycleCounter";
		internal const string InPerformanceTrackerO2SensorMonitorCompletionCountsBank1 = "InPerformanceTracker_O2SensorMonitorCompletionCountsBank1";
		internal const string InPerformanceTrackerO2SensorMonitorCompletionCountsBank2 = "InPerformanceTracker_O2SensorMonitorCompletionCountsBank2";
		internal const string InPerformanceTrackerO2SensorMonitorConditionsEncounteredCountsBank1 = "InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank1";
		internal const string InPerformanceTrackerO2SensorMonitorConditionsEncounteredCountsBank2 = "InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank2";
		/// <summary>
		/// OBD in the value becomes Obd in the name; this key has only the conditions-encountered
		/// form.
		/// </summary>
		internal const string InPerformanceTrackerObdMonitoringConditionsEncounteredCounts = "InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts";
		internal const string InPerformanceTrackerSecondaryO2SensorMonitorCompletionCountsBank1 = "InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank1";
		internal const string InPerformanceTrackerSecondaryO2SensorMonitorCompletionCountsBank2 = "InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank2";
		internal const string InPerformanceTrackerSecondaryO2SensorMonitorConditionsEncounteredCountsBank1 = "InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank1";
		internal const string InPerformanceTrackerSecondaryO2SensorMonitorConditionsEncounteredCountsBank2 = "InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank2";
		/// <summary>
		/// These use a different prefix, "InPerformanceTrackerCompression_", with the underscore
		/// after Compression. The constant names run both prefixes together, so
		/// InPerformanceTrackerCompression and InPerformanceTracker names differ only by the word
		/// Compression.
		/// </summary>
		internal const string InPerformanceTrackerCompressionBoostPressureMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_BoostPressureMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionBoostPressureMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_BoostPressureMonitorConditionsEncounteredCounts";
		internal const string InPerformanceTrackerCompressionEgrAndOrVvtMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_EGRAndOrVVTMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionEgrAndOrVvtMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_EGRAndOrVVTMonitorConditionsEncounteredCounts";
		internal const string InPerformanceTrackerCompressionExhaustGasSensorMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_ExhaustGasSensorMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionExhaustGasSensorMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_ExhaustGasSensorMonitorConditionsEncounteredCounts";
		/// <summary>
		/// NMHC and PM are recased to Nmhc and Pm in the names, while NOx keeps its mixed case in
		/// both name and value.
		/// </summary>
		internal const string InPerformanceTrackerCompressionNmhcCatalystMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_NMHCCatalystMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionNmhcCatalystMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_NMHCCatalystMonitorConditionsEncounteredCounts";
		internal const string InPerformanceTrackerCompressionNOxAdsorberMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_NOxAdsorberMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionNOxAdsorberMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_NOxAdsorberMonitorConditionsEncounteredCounts";
		internal const string InPerformanceTrackerCompressionNOxCatalystMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_NOxCatalystMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionNOxCatalystMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_NOxCatalystMonitorConditionsEncounteredCounts";
		internal const string InPerformanceTrackerCompressionPmFilterMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_PMFilterMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionPmFilterMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_PMFilterMonitorConditionsEncounteredCounts";
		/// <summary>
		/// Two more TID_ keys, declared apart from the first TID_ group; where they sit does not
		/// change their values.
		/// </summary>
		internal const string TidMisfireCountsLast10DrivingCycles = "TID_MisfireCountsLast10DrivingCycles";
		internal const string TidMisfireCountsLastCurrentDrivingCycle = "TID_MisfireCountsLastCurrentDrivingCycle";
		/// <summary>
		/// MonitorStatus_ keys, continued after the UDS keys at the end of the class; EGR, EVAP in
		/// "Evap", NMHC, PM and VVT follow the same recasing as elsewhere.
		/// </summary>
		internal const string MonitorStatusGasolineParticulateFilter = "MonitorStatus_GasolineParticulateFilter";
		internal const string MonitorStatusCatalyst = "MonitorStatus_Catalyst";
		internal const string MonitorStatusComprehensiveComponent = "MonitorStatus_ComprehensiveComponent";
		internal const string MonitorStatusEgrSystem = "MonitorStatus_EGRSystem";
		internal const string MonitorStatusEvapSystem = "MonitorStatus_EvapSystem";
		internal const string MonitorStatusFuelSystem = "MonitorStatus_FuelSystem";
		internal const string MonitorStatusHeatedCatalyst = "MonitorStatus_HeatedCatalyst";
		internal const string MonitorStatusMisfire = "MonitorStatus_Misfire";
		internal const string MonitorStatusOxygenSensor = "MonitorStatus_OxygenSensor";
		internal const string MonitorStatusOxygenSensorHeater = "MonitorStatus_OxygenSensorHeater";
		internal const string MonitorStatusSecondaryAirSystem = "MonitorStatus_SecondaryAirSystem";
		internal const string MonitorStatusBoostPressure = "MonitorStatus_BoostPressure";
		/// <summary>
		/// MonitorStatus_EGRVVTSystem is a separate key from MonitorStatus_EGRSystem and
		/// MonitorStatus_VVTSystem; the name recases both abbreviations, to Egr and Vvt.
		/// </summary>
		internal const string MonitorStatusEgrVvtSystem = "MonitorStatus_EGRVVTSystem";
		internal const string MonitorStatusExhaustGasSensor = "MonitorStatus_ExhaustGasSensor";
		internal const string MonitorStatusNmhcCatalyst = "MonitorStatus_NMHCCatalyst";
		/// <summary>
		/// Three distinct NOx values exist under MonitorStatus: NOxAftertreatment here, and
		/// NOxAdsorberSystem and NOxCatalyst at the end.
		/// </summary>
		internal const string MonitorStatusNOxAftertreatment = "MonitorStatus_NOxAftertreatment";
		internal const string MonitorStatusPmFilter = "MonitorStatus_PMFilter";
		/// <summary>
		/// Later FuelType_ and TroubleCodeStatus_ keys, declared outside their groups; they share
		/// the earlier prefixes and work the same way.
		/// </summary>
		internal const string FuelTypeBiFuelDiesel = "FuelType_BiFuelDiesel";
		internal const string TroubleCodeStatusHistorical = "TroubleCodeStatus_Historical";
		/// <summary>
		/// InPerformanceTracker_ keys with Bank1 and Bank2 for air-fuel ratio imbalance and for the
		/// particulate filter. Each has completion and conditions-encountered forms, giving four
		/// keys per monitor, and they end in CompletionCounts, not CompletionConditionCounts.
		/// </summary>
		internal const string InPerformanceTrackerAirFuelRatioImbalanceMonitorCompletionCountsBank1 = "InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank1";
		internal const string InPerformanceTrackerAirFuelRatioImbalanceMonitorCompletionCountsBank2 = "InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank2";
		internal const string InPerformanceTrackerAirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1 = "InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1";
		internal const string InPerformanceTrackerAirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2 = "InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2";
		internal const string InPerformanceTrackerParticulateFilterMonitorCompletionCountsBank1 = "InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank1";
		internal const string InPerformanceTrackerParticulateFilterMonitorCompletionCountsBank2 = "InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank2";
		internal const string InPerformanceTrackerParticulateFilterMonitorConditionsEncounteredCountsBank1 = "InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank1";
		internal const string InPerformanceTrackerParticulateFilterMonitorConditionsEncounteredCountsBank2 = "InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank2";
		/// <summary>
		/// A Compression-prefixed pair for the fuel monitor, using the same
		/// CompletionConditionCounts and ConditionsEncounteredCounts endings as the earlier
		/// Compression group.
		/// </summary>
		internal const string InPerformanceTrackerCompressionFuelMonitorCompletionConditionCounts = "InPerformanceTrackerCompression_FuelMonitorCompletionConditionCounts";
		internal const string InPerformanceTrackerCompressionFuelMonitorConditionsEncounteredCounts = "InPerformanceTrackerCompression_FuelMonitorConditionsEncounteredCounts";
		/// <summary>
		/// Natural gas fuel type keys: DualFuelDieselAndCNG and DualFuelDieselAndNG differ by one
		/// letter, and the names Cng and Ng keep that difference.
		/// </summary>
		internal const string FuelTypeBiFuelNaturalGas = "FuelType_BiFuelNaturalGas";
		internal const string FuelTypeDualFuelDieselAndCng = "FuelType_DualFuelDieselAndCNG";
		internal const string FuelTypeDualFuelDieselAndNg = "FuelType_DualFuelDieselAndNG";
		internal const string FuelTypeNaturalGas = "FuelType_NaturalGas";
		/// <summary>
		/// Current joins None, Pending, Permanent, Confirmed and Historical under the
		/// TroubleCodeStatus_ prefix.
		/// </summary>
		internal const string TroubleCodeStatusCurrent = "TroubleCodeStatus_Current";
		/// <summary>
		/// These FuelType_ suffixes have no abbreviations, so name and value match once the
		/// underscore is removed.
		/// </summary>
		internal const string FuelTypeFuelCellUtilizingHydrogen = "FuelType_FuelCellUtilizingHydrogen";
		internal const string FuelTypeHydrogenInternalCombustionEngine = "FuelType_HydrogenInternalCombustionEngine";
		internal const string FuelTypeKerosene = "FuelType_Kerosene";
		internal const string FuelTypeHeavyFuelOil = "FuelType_HeavyFuelOil";
		/// <summary>
		/// UDSTroubleCodeStatus_ is a separate prefix from TroubleCodeStatus_, so
		/// UdsTroubleCodeStatusConfirmedDtc and TroubleCodeStatusConfirmed are different keys. UDS
		/// and DTC become Uds and Dtc in the names.
		/// </summary>
		internal const string UdsTroubleCodeStatusConfirmedDtc = "UDSTroubleCodeStatus_ConfirmedDTC";
		internal const string UdsTroubleCodeStatusPendingDtc = "UDSTroubleCodeStatus_PendingDTC";
		/// <summary>
		/// Three TestFailed keys (plain, SinceLastClear, ThisOperationCycle) and two
		/// TestNotCompleted keys (SinceLastClear, ThisOperationCycle) share the same scope
		/// suffixes. Each value is the prefix plus its scope.
		/// </summary>
		internal const string UdsTroubleCodeStatusTestFailed = "UDSTroubleCodeStatus_TestFailed";
		internal const string UdsTroubleCodeStatusTestFailedSinceLastClear = "UDSTroubleCodeStatus_TestFailedSinceLastClear";
		internal const string UdsTroubleCodeStatusTestFailedThisOperationCycle = "UDSTroubleCodeStatus_TestFailedThisOperationCycle";
		internal const string UdsTroubleCodeStatusTestNotCompletedSinceLastClear = "UDSTroubleCodeStatus_TestNotCompletedSinceLastClear";
		internal const string UdsTroubleCodeStatusTestNotCompletedThisOperationCycle = "UDSTroubleCodeStatus_TestNotCompletedThisOperationCycle";
		internal const string UdsTroubleCodeStatusWarningIndicatorRequested = "UDSTroubleCodeStatus_WarningIndicatorRequested";
		/// <summary>
		/// The last MonitorStatus_ keys, under the same prefix as the earlier group; VVT becomes
		/// Vvt, and NOx stays unchanged in the names.
		/// </summary>
		internal const string MonitorStatusColdStartEmissionReductionSystem = "MonitorStatus_ColdStartEmissionReductionSystem";
		internal const string MonitorStatusCrankcaseVentilationSystem = "MonitorStatus_CrankcaseVentilationSystem";
		internal const string MonitorStatusDirectOzoneReductionSystem = "MonitorStatus_DirectOzoneReductionSystem";
		internal const string MonitorStatusEngineCoolingSystem = "MonitorStatus_EngineCoolingSystem";
		internal const string MonitorStatusNOxAdsorberSystem = "MonitorStatus_NOxAdsorberSystem";
		internal const string MonitorStatusNOxCatalyst = "MonitorStatus_NOxCatalyst";
		internal const string MonitorStatusOtherSystem = "MonitorStatus_OtherSystem";
		internal const string MonitorStatusVvtSystem = "MonitorStatus_VVTSystem";
	}
}
