namespace WelmeBex.OBD2.Enhanced
{
    /// <summary>
    /// The progress of a scan for supported enhanced parameters: a text and a percentage.
    /// </summary>
    public class SupportedPidsProgress
    {
        public string StatusText { get; set; }

        public int ProgressBarPercentage { get; set; }

        /// <summary>
        /// The percentage reached at each step of the scan.
        /// </summary>
        public static class PercentCompleted
        {
            public const int ScanningForSupportedModules = 10;
            public const int VehicleModulesScanned = 50;
        }
    }
}
