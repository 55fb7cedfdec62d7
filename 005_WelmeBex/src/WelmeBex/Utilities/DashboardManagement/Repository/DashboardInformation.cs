/*
 * Plain data holder for one dashboard as seen from one vehicle: every property except IsLinked is
 * write-only and just stores its value in a private field. Nothing in the class reads those fields
 * back.
 */
using System.Collections.Generic;
using WelmeBex.Resources;

namespace WelmeBex.Utilities.DashboardManagement.Repository
{
    public class DashboardInformation
    {
        private string vehicleDashboardId;

        public string VehicleDashboardId
        {
            set { this.vehicleDashboardId = value; }
        }

        private string dashboardId;

        public string DashboardId
        {
            set { this.dashboardId = value; }
        }

        private string filename;

        public string Filename
        {
            set { this.filename = value; }
        }

        private string vehicleFingerprint;

        public string VehicleFingerprint
        {
            set { this.vehicleFingerprint = value; }
        }

        private string vehicleId;

        public string VehicleId
        {
            set { this.vehicleId = value; }
        }

        private int pageIndex;

        public int PageIndex
        {
            set { this.pageIndex = value; }
        }

        /// <summary>
        /// The setter keeps the list reference it is given, so later changes the caller makes to
        /// that list are seen through this field.
        /// </summary>
        private List<string> linkedVehicleFingerprints;

        public List<string> LinkedVehicleFingerprints
        {
            set { this.linkedVehicleFingerprints = value; }
        }

        private bool isDefault;

        public bool IsDefault
        {
            set { this.isDefault = value; }
        }

        /// <summary>
        /// Unlike the other properties, this one can be read but is assigned only inside the class.
        /// </summary>
        public bool IsLinked { get; private set; }
    }
}
