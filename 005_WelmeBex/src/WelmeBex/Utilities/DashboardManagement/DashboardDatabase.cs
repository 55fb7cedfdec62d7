/*
 * Static entry point that holds one IDashboardRepository and forwards dashboard deletes and bulk
 * replacement to it. Initialize must run first, because every other method dereferences
 * Repository, which is null until then. UpdateAll rebuilds the stored dashboards from a list and
 * carries the active flag over to entries whose stored id matches one that was active before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Utilities.DashboardManagement.Extensions;
using WelmeBex.Utilities.DashboardManagement.Models;
using WelmeBex.Utilities.DashboardManagement.Repository;

namespace WelmeBex.Utilities.DashboardManagement
{
    public static class DashboardDatabase
    {
        public static readonly string DatabaseFilename = ".dashboards.db3";

        public static IDashboardRepository Repository { get; private set; }
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Repository is replaced before Repository.Initialize runs. If that call or the version
        /// write throws, the new repository stays set while IsInitialized keeps its earlier value.
        /// </summary>
        public static void Initialize(IDashboardRepository dashboardRepository, bool writeDatabaseVersion)
        {
            Repository = dashboardRepository;
            Repository.Initialize();

            if (writeDatabaseVersion)
            {
                Repository.WriteDatabaseVersion();
            }

            IsInitialized = true;
        }

        public static void DeleteVehicleDashboard(string vehicleDashboardId)
        {
            Repository.DeleteVehicleDashboard(vehicleDashboardId);
        }

        public static void DeleteDashboard(string dashboardId)
        {
            Repository.DeleteDashboard(dashboardId);
        }

        public static void DeleteAll()
        {
            Repository.DeleteAll();
        }

        public static void DeleteAllVehicleDashboards()
        {
            Repository.DeleteAllVehicleDashboards();
        }

        public static void UpdateAll(IList<VehicleDashboard> vehicleDashboards)
        {
            // The query is deferred: the list returned by DashboardInformationList at this point
            // is filtered again each time Contains below enumerates it.
            var activeVehicleDashboardIds = from vd in Repository.DashboardInformationList
                                            where vd.IsActive
                                            select vd.VehicleDashboardId;

            Repository.DeleteAll();

            foreach (var vehicleDashboard in vehicleDashboards)
            {
                var vehicleDashboardId = vehicleDashboard.StoreInDatabaseRepository(Repository);

                // Example: if the active set held "A" and this dashboard stores as "A", its entry
                // is looked up, flagged active and written back; one storing as "B" is left as
                // stored.
                if (activeVehicleDashboardIds.Contains(vehicleDashboardId))
                {
                    // First throws if no entry has a VehicleDashboardId equal to the stored id.
                    var item = Repository.DashboardInformationList.First(d => d.VehicleDashboardId == vehicleDashboardId);
                    item.IsActive = true;
                    Repository.Update(item);
                }
            }
        }
    }
}
