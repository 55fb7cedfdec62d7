namespace WelmeBex.OBD2.Applications.Logs
{
    /// <summary>
    /// Element and attribute names of the trip graph settings file (TripGraphSettings).
    /// </summary>
    internal static class TripGraphNames
    {
        public const string TripGraph = "TripGraph";
        public const string Culture = "Culture";
        public const string FileVersion = "FileVersion";
        public const string DataColor = "DataColor";
        public const string DataColor2 = "DataColor2";
        public const string ButtonColor = "ButtonColor";
        public const string Values = "Values";
    }

    internal static class OBD2Plugin
    {
        public const string ExceedingLimitColor = "ExceedingLimitColor";
    }
}
