namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Element and attribute names of the preferences and data-map files. They are constants
    /// because the readers switch on them.
    /// </summary>
    internal static class XmlStrings
    {
        // General preferences
        public const string ConnectOnStartup = "ConnectOnStartup";
        public const string UnitSystem = "UnitSystem";
        public const string UpdateRateMSec = "UpdateRateMSec";
        public const string PollingPIDsEnabled = "PollingPIDsEnabled";
        public const string AttemptReadingUnsupportedPids = "AttemptReadingUnsupportedPids";
        public const string KeepAliveEnabled = "KeepAliveEnabled";
        public const string SendExpectedNumberOfResponses = "SendExpectedNumberOfResponses";
        public const string ColorMode = "ColorMode";
        public const string ColorModeSwitching = "ColorModeSwitching";
        public const string ShowWarningMessage = "ShowWarningMessage";
        public const string ShowDeviceTrafficWhenPageActive = "ShowDeviceTrafficWhenPageActive";
        public const string PIDTimingMode = "PIDTimingMode";
        public const string DashboardSettings = "DashboardSettings";
        public const string PromptOnExit = "PromptOnExit";
        public const string Culture = "Culture";
        public const string ShowWarningOnBoardMonitoringPage = "ShowWarningOnBoardMonitoringPage";
        public const string ShowWarningOnDiagnosticReportPage = "ShowWarningOnDiagnosticReportPage";
        public const string AutoSwitch = "AutoSwitch";
        public const string DayStart = "DayStart";
        public const string NightStart = "NightStart";
        public const string CustomDashboardFilePath = "CustomDashboardFilePath";

        // Data-map configuration
        public const string Tag_Configuration = "Configuration";
        public const string Tag_Attribute_CapabilityLevel = "CapabilityLevel";
        public const string Tag_version = "version";
        public const string Label = "Label";
        public const string RowItem = "RowItem";
        public const string ColumnItem = "ColumnItem";
        public const string CellItem = "CellItem";
        public const string ColorMap = "ColorMap";
        public const string RowPrecision = "RowPrecision";
        public const string ColumnPrecision = "ColumnPrecision";
        public const string CellPrecision = "CellPrecision";
        public const string RowScale = "RowScale";
        public const string ColumnScale = "ColumnScale";
        public const string StatisticalValue = "StatisticalValue";
        public const string CellWidth = "CellWidth";
        public const string CellHeight = "CellHeight";
        public const string CreatedDate = "CreatedDate";
    }
}
