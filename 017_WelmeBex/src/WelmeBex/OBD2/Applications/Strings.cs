namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Text that is not translated: the tags of the dashboard file, the placeholders of the digital
    /// display, the shell verb and formats the setup and log screens build names and lines with.
    /// The dashboard tags are constants because the reader switches on them.
    /// </summary>
    internal static class Strings
    {
        // Dashboard file
        public const string GsDashboardControl = "GsDashboardControl";
        public const string GsType = "GsType";
        public const string GsLocationX = "GsLocationX";
        public const string GsLocationY = "GsLocationY";
        public const string GsWidth = "GsWidth";
        public const string GsHeight = "GsHeight";
        public const string DStringCircularReading = "DStringCircularReading";
        public const string DStringDigitalDisplay = "DStringDigitalDisplay";
        public const string DStringDisplay = "DStringDisplay";
        public const string DStringIndicator = "DStringIndicator";
        public const string DStringNamedBar = "DStringNamedBar";
        public const string DStringRadialGuage = "DStringRadialGuage";
        public const string DStringStrip = "DStringStrip";
        public const string DStringThermometer = "DStringThermometer";
        public const string DStringVerticalBar = "DStringVerticalBar";
        public const string DStringCombo = "DStringCombo";

        // Digital display: one zero, the decimal point, and the one-decimal start value
        public const string C0 = "0";
        public const string CPeriod = ".";
        public const string C00 = C0 + CPeriod + C0;
        public const string DigitalDisplayRegular = "DigitalDisplayRegular";

        // Raw data log
        public const string DeviceCmdResponse = "DeviceCmdResponse {0}{1}";
        public const string DebugCmdResponse = "DebugCmdResponse {0} {1}";
        public const string TxtExt = "TxtExt";
        public const string TextFilesFilter = "TextFilesFilter|*.*";
        public const string diagFileName = "diagFileName {0}";

        // Port setup
        public const string RunAsAdministratorVerb = "RunAsAdministratorVerb";
        public const string SetLatencyArgumentFormat = "SetLatencyArgumentFormat {0}";
        public const string ErrorFormat = "ErrorFormat {0} {1}";
        public const string LowLatencyPortFormat = "{0}";

        // Emissions standard choice
        public const string RemoveStandard = "RemoveStandard {0} {1}";
        public const string EditStandard = "EditStandard {0} {1}";
    }
}
