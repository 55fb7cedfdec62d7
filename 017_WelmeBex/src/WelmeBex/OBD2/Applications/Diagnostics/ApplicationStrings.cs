namespace WelmeBex.OBD2.Applications.Diagnostics
{
    /// <summary>
    /// Untranslated names of the diagnostic report files: the XML root and attributes, the file
    /// name and filters, and the note stored with a report in the vehicle database.
    /// </summary>
    internal static class ApplicationStrings
    {
        public const string DiagnosticReportRootElement = "DiagnosticReport";
        public const string CultureNameAttribute = "Culture";
        public const string VersionAttribute = "Version";
        public const string DefaultFileName = "DefaultFileName";
        public const string HtmlFileName = "HtmlFileName.htm";
        public const string DiagnosticReportFileFilter = "DiagnosticReportFileFilter|*.{0}";
        public const string HtmlFileFilter = "HtmlFileFilter|*.*";
        public const string DiagnosticReportNotesFormat = "DiagnosticReportNotesFormat {0}";
    }
}
