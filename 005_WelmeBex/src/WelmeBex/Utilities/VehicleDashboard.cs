/*
 * SQLite row linking a dashboard to a vehicle by the indexed DashboardId and VehicleFingerprint,
 * with PageIndex giving its page position; IsDefault is not stored and always false.
 */
using SQLite;

namespace WelmeBex.Utilities
{
    [Preserve(Conditional = true)]
    public class VehicleDashboard
    {
        [PrimaryKey]
        public string Id { get; set; }

        [Indexed]
        public string DashboardId { get; set; }

        [Indexed]
        public string VehicleFingerprint { get; set; }

        public string VehicleId { get; set; }

        public int PageIndex { get; set; }

        [Ignore]
        public bool IsDefault { get; } = false;
    }
}
