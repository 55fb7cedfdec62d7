/*
 * Holds the fixed category names used to label stored vehicle data items.
 */
namespace WelmeBex.Utilities.VehicleManagement
{
    public static class VehicleDatabaseCategory
    {
        public static readonly string DiagnosticReport = "Diagnostic Report";
        public static readonly string Graph = "Graph";
    }
}
