namespace WelmeBex.Utilities.OBD2
{
    /// <summary>
    /// The versions of the diagnostic report file, named by their date.
    /// </summary>
    internal static class ReportFileVersion
    {
        internal const string V20210806_1000 = "2021.08.06.1000";
    }
}
