/*
 * Declares a disposable store of dashboards and of the links that attach them to vehicles, keyed
 * by string ids, dashboard filenames and vehicle fingerprints. Readers list all dashboards or
 * links, or those for one or many vehicles, and lookups map filenames to ids and back. Inserts
 * return a string, updates take one link or a list, and deletes go by id or clear links or
 * everything. Initialize, WriteDatabaseVersion and GetDatabaseVersion deal with setting up and
 * versioning the database found at DatabasePath.
 */
using System;
using System.Collections.Generic;
using WelmeBex.Utilities.VehicleManagement;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.DashboardManagement.Repository
{
    public interface IDashboardRepository : IDisposable
    {
        string DatabasePath { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Close();

        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<Dashboard> GetAllDashboards();

        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<VehicleDashboard> GetAllVehicleDashboards();

        /// <summary>
        /// Takes a Vehicle object, while the other per-vehicle members take its fingerprint string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<DashboardInformation> GetAllDashboardInformationForVehicle(Vehicle vehicle);

        [MethodImpl(MethodImplOptions.NoInlining)]
        int GetMaximumPageIndexForVehicle(string vehicleFingerprint);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetVehicleDashboardIdWithFilename(string filename, string vehicleFingerprint);

        /// <summary>
        /// Tells whether any vehicle link refers to the given dashboard id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        bool AnyVehicleDashboards(string dashboardId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDashboardFilenameForId(string dashboardId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetDashboardIdForFilename(string filename);

        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<VehicleDashboard> GetVehicleDashboardsForVehicle(string fingerprint);

        /// <summary>
        /// Many-fingerprint form of the lookup above, served in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IList<VehicleDashboard> GetVehicleDashboardsForVehicles(IEnumerable<string> fingerprints);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteDashboard(string dashboardId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteVehicleDashboard(string vehicleDashboardId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteAllVehicleDashboards();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeleteAll();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initialize();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void WriteDatabaseVersion();

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Update(VehicleDashboard dashboard);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateAll(IList<VehicleDashboard> dashboard);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetVehicleDashboardIdForDashboardId(string vehicleFingerprint, string dashboardId);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string Insert(Dashboard dashboard);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string Insert(VehicleDashboard vehicleDashboard);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Version GetDatabaseVersion();
    }
}
