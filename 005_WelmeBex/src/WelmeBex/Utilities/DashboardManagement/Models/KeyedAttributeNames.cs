/*
 * Pairs private string constants, each holding its own field name, with an internal Key enum whose
 * eleven members carry the same names in the same order, covering dashboard, vehicle dashboard and
 * database version keys.
 */
using System.Reflection;

namespace WelmeBex.Utilities.DashboardManagement.Models
{
    class KeyedAttributeNames
    {
        static readonly string Dashboard = "Dashboard";
        static readonly string Id = "Id";
        static readonly string Filename = "Filename";
        static readonly string VehicleDashboard = "VehicleDashboard";
        static readonly string DashboardId = "DashboardId";
        static readonly string VehicleFingerprint = "VehicleFingerprint";
        static readonly string VehicleId = "VehicleId";
        static readonly string PageIndex = "PageIndex";
        static readonly string DatabaseVersion = "DatabaseVersion";
        static readonly string Major = "Major";
        static readonly string Minor = "Minor";

        /// <summary>
        /// Integer values follow declaration order, so Dashboard is 0 and Minor is 10.
        /// </summary>
        [Obfuscation(Exclude = false)]
        internal enum Key
        {
            Dashboard,
            Id,
            Filename,
            VehicleDashboard,
            DashboardId,
            VehicleFingerprint,
            VehicleId,
            PageIndex,
            DatabaseVersion,
            Major,
            Minor
        }        
    }
}
