using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Utilities.DashboardManagement.Repository;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Utilities
{
    /// <summary>
    /// Keeps dashboard files, dashboard records and vehicle-dashboard links consistent across the
    /// two database directories.
    /// </summary>
    public class DashboardHelper
    {
        private string dashboardDirectory;
        private string databaseDirectory;
        private bool migrationIsNeededForDashboardDatabase;
        private bool didDashboardsDirectoryNeedCreated;
        private ICreateDefaultDashboards defaultDashboardCreator;
        private IStatusLog statusLog;

        public DashboardHelper(string dashboardDirectory, string databaseDirectory, ICreateDefaultDashboards defaultDashboardCreator, IStatusLog statusLog)
        {
            didDashboardsDirectoryNeedCreated = false;
            migrationIsNeededForDashboardDatabase = false;
            this.dashboardDirectory = dashboardDirectory;
            this.databaseDirectory = databaseDirectory;
            this.defaultDashboardCreator = defaultDashboardCreator;
            this.statusLog = statusLog;
        }

        /// <summary>
        /// Creating the directory here is what later triggers installation of the default
        /// dashboards.
        /// </summary>
        public void Initialize()
        {
            // Make sure the dashboards directory exists.
            if (!PlatformToolbox.DirectoryExists(dashboardDirectory))
            {
                PlatformToolbox.EnsureDirectoryExists(dashboardDirectory);
                didDashboardsDirectoryNeedCreated = true;
            }

            try
            {
                using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
                {
                    // Get all the dashboards defined on file.
                    List<Dashboard> allDashboards = dbVehicle.QueryAllDashboardsSynchronously();
                    List<string> allDashboardIds = (from d in allDashboards select d.Id).ToList();

                    // Get a list of ALL vehicles by fingerprint.
                    List<Vehicle> vehicles = dbVehicle.QueryAllVehiclesSynchronously();
                    List<string> vehicleFingerprints = (from v in vehicles
                                                        select v.Fingerprint).ToList();

                    // Get a list of all VehicleDashboard records.
                    List<VehicleDashboard> allVehicleDashboards = dbVehicle.QueryAllVehicleDashboardsSynchronously();
                    // A link is dropped when either its dashboard id or its vehicle fingerprint no
                    // longer exists, so orphans from either side are removed.
                    List<VehicleDashboard> badVehicleDashboards = (from vd in allVehicleDashboards
                        where !allDashboardIds.Contains(vd.DashboardId) || !vehicleFingerprints.Contains(vd.VehicleFingerprint)
                        select vd).ToList();
                    if (badVehicleDashboards.Count > 0)
                    {
                        dbVehicle.DeleteVehicleDashboards(badVehicleDashboards);
                    }

                    // Should we install the default dashboard set?
                    if (didDashboardsDirectoryNeedCreated || allDashboards.Count == 0)
                    {
                        CreateNewDefaultDashboardsAndLinkToAllVehicles(vehicles);
                    }
                    else if (defaultDashboardCreator != null && defaultDashboardCreator.WereDefaultsChanged())
                    {
                        //Recreating the default dashboards could unintentionally change a user's design (for example
                        //when new fonts become available), so existing dashboards are only linked to all vehicles.
                        LinkExistingDashboardsToAllVehicles(migrationIsNeededForDashboardDatabase);
                    }

                }
            }
            catch (Exception ex)
            {
                statusLog.Exception(this, ex, "Error occurred while attempting to initialize dashboards.");
            }
        }

        /// <summary>
        /// If either index count is below one, the matching table is rebuilt so the index is
        /// created again.
        /// </summary>
        private void performDatabaseCheck()
        {
            // verifying all indexes are set correctly for all dashboard tables:
            using (StorageUtilityDashboardData dashboardData = new StorageUtilityDashboardData(dashboardDirectory))
            {
                int vehicleKeyIndexes = dashboardData.GetVehicleKeyIndexCount();
                int indicatorKeyIndexes = dashboardData.GetIndicatorKeyIndexCount();
                if (vehicleKeyIndexes < 1)
                {
                    // The indexes are missing!  recreate them!
                    statusLog.Error(this, "locating missing VehicleKey index");
                    dashboardData.RebuildTable_VehicleDashboard();
                }

                if (indicatorKeyIndexes < 1)
                {
                    // The indexes are missing!  recreate them!
                    statusLog.Error(this, "locating missing IndicatorKey index");
                    dashboardData.RebuildTable_IndicatorDashboard();
                }
            }
        }

        /// <summary>
        /// Order matters: the files and tables are cleared before the defaults are created, and
        /// linking passes true because the new records have no need to be checked against the files
        /// on disk.
        /// </summary>
        public void CreateNewDefaultDashboardsAndLinkToAllVehicles(IList<Vehicle> vehicles)
        {
            // Are there defaults defined?
            if (defaultDashboardCreator == null)
                return;

            // Delete all existing dashboard files.
            deleteAllDashboardFiles();

            // Rebuild the database tables with the default dashboards.
            defaultDashboardCreator.CreateNewDefaultDashboards();

            // Link all vehicles to ALL of the default dashboards.
            LinkExistingDashboardsToAllVehicles(true);
        }

        /// <summary>
        /// New pages are numbered after the vehicle's current maximum. For example, with a maximum
        /// of 3 and two dashboards, they get pages 4 and 5.
        /// </summary>
        public void ApplyDefaultDashboardsToNewVehicle(Vehicle vehicle)
        {
            // Are there defaults defined?
            if (defaultDashboardCreator == null)
                return;

            // Yes.
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // What is the maximum dashboard index for this vehicle?
                int maxPageIndex = dbDashboards.QueryMaximumPageIndex(vehicle);

                List<VehicleDashboard> vehicleDashboardsCreated = new List<VehicleDashboard>();
                List<Dashboard> newDashboardList = dbDashboards.QueryDashboards();
                foreach (Dashboard dashboard in newDashboardList)
                {
                    VehicleDashboard v = new VehicleDashboard
                    {
                        DashboardId = dashboard.Id,
                        VehicleFingerprint = vehicle.Fingerprint,
                        VehicleId = vehicle.Id,
                        PageIndex = ++maxPageIndex,
                    };
                    vehicleDashboardsCreated.Add(v);
                }

                // Save the new information.
                dbDashboards.InsertVehicleDashboards(vehicleDashboardsCreated);
            }
        }

        /// <summary>
        /// Passing false first prunes dashboard records whose file is missing on disk, then links
        /// every remaining valid dashboard to every vehicle, and finally clears default, dangling
        /// and invalid links before inserting the new ones.
        /// </summary>
        public virtual void LinkExistingDashboardsToAllVehicles(bool ignoreExistingDashboardDatabaseEntries = false)
        {
            // Get all the dashboards defined on file.
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // Collect the VehicleDashboards to insert.
                List<VehicleDashboard> vehicleDashboardsAboutToBeInserted = new List<VehicleDashboard>();

                List<Dashboard> dashboards = dbVehicle.QueryAllDashboardsSynchronously();
                List<string> fileDashboardFilenames = null;
                if (ignoreExistingDashboardDatabaseEntries == false)
                {
                    // Instead of using all the defined dashboards, find those that actually exist on disk:
                    fileDashboardFilenames = PlatformToolbox.FileSystemGetFileList(dashboardDirectory);

                    // Remove all dashboards from the dashboard database that have no corresponding dashboard file on disk:
                    for (int i = 0; i < dashboards.Count; i++)
                    {
                        string dashboardFilename = dashboards[i].Filename;
                        // If there is no corresponding file, delete the entry from the database:
                        if (!fileDashboardFilenames.Contains(dashboardFilename))
                        {
                            dbVehicle.DeleteDashboard(dashboards[i]);

                            // Remove from the enumerated collection:
                            dashboards.RemoveAt(i);

                            // Back up the counter:
                            i--;
                        }
                    }
                }

                // For each active dashboard, map it to VehicleDashboards:
                foreach (Dashboard dashboard in dashboards)
                {
                    // Is this not the correct type of dashboard?
                    if (DashboardValidation.IsValidDashboardFile.Invoke(dashboard) == false)
                    {
                        // Delete the DashboardVehicle objects linked to it?:
                        dbDashboards.DeleteVehicleDashboards(dbDashboards.QueryVehicleDashboardsByDashboard(dashboard));

                        // That's all that this algorithm can do.
                        continue;
                    }

                    if (ignoreExistingDashboardDatabaseEntries == false)
                    {
                        // Is this dashboard's associated file missing from disk?
                        if (fileDashboardFilenames.Contains(dashboard.Filename) == false)
                        {
                            // Remove it from the database so we don't try to show it.
                            dbDashboards.DeleteVehicleDashboards(dbDashboards.QueryVehicleDashboardsByDashboard(dashboard));
                            continue;
                        }
                    }

                    // Load the dashboard.
                    List<Vehicle> vehicles = dbVehicle.QueryAllVehiclesSynchronously();
                    foreach (Vehicle v in vehicles)
                    {
                        VehicleDashboard vd = new VehicleDashboard();
                        vd.VehicleFingerprint = v.Fingerprint;
                        vd.VehicleId = v.Id;
                        vd.DashboardId = dashboard.Id;
                        vd.PageIndex = v.NextDashboardIndex;
                        vehicleDashboardsAboutToBeInserted.Add(vd);
                    }
                }

                // Get all VehicleDashBoards that are connected to an invalid Dashboard; Therefore all of these dashboards will get disposed
                var allVehicleDashboards = dbVehicle.QueryAllVehicleDashboardsSynchronously();
                // These queries are lazy, so they run when enumerated below, after the deletions
                // before them.
                var invalidDashboardsIds = dbVehicle.QueryAllDashboardsSynchronously().Where(d => DashboardValidation.IsValidDashboardFile.Invoke(d) == false).Select(d => d.Id);
                var invalidVehicleDashboards = allVehicleDashboards.Where(vd => invalidDashboardsIds.Contains(vd.DashboardId));

                // We are no longer returning default dashboards for specific vehicles and now
                // we want to see if there are vehicles that have default dashboards linked to them and if so, we need 
                // to delete those default dashboards (we want to keep custom ones)
                var defaultVehiclesDashboards = allVehicleDashboards.Where(vd => DashboardValidation.IsDefaultDashboardFile.Invoke(dbVehicle.QueryDashboardSynchronously(vd.DashboardId)));
                dbDashboards.DeleteVehicleDashboards(defaultVehiclesDashboards.ToList());

                // Remove all dashboard-vehicle associations that don't belong to a vehicle and dashboard, and are not part of the default list just added.
                IList<VehicleDashboard> danglingDashboardsVehicles = dbDashboards.GetDanglingVehiclesDisregardingDefaults();
                foreach (VehicleDashboard vehicleDashboard in danglingDashboardsVehicles)
                {
                    dbDashboards.Delete(vehicleDashboard);
                }

                // Are there any VehicleDashboards linked to invalid dashboards?
                if (invalidVehicleDashboards.Any())
                {
                    // Delete them:
                    dbVehicle.DeleteVehicleDashboards(invalidVehicleDashboards.ToList());
                }

                // The insert comes last so that none of the cleanup steps above remove the new
                // links.
                dbDashboards.InsertVehicleDashboards(vehicleDashboardsAboutToBeInserted);
            }
        }

        /// <summary>
        /// The dashboard record itself is deleted only when no link to it is left after this
        /// vehicle's link is removed.
        /// </summary>
        public virtual void DeleteDashboard(string vehicleDashboardId, string dashboardId)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // Delete the dashboard link for the vehicle.
                VehicleDashboard vb = dbDashboards.QueryVehicleDashboard(vehicleDashboardId);
                if (vb != null)
                    dbDashboards.DeleteVehicleDashboard(vb);

                // Is the dashboard linked to other vehicles?
                List<VehicleDashboard> vbs = dbVehicle.QueryVehicleDashboardsByDashboard(dashboardId);
                if (vbs.Count == 0)
                {
                    // No other vehicles are linked to the dashboard, delete the dashboard.
                    Dashboard d = dbVehicle.QueryDashboardSynchronously(dashboardId);
                    if (d != null)
                        dbVehicle.DeleteDashboard(d);
                }
            }
        }

        /// <summary>
        /// Any earlier file under the new name, with each known extension, is deleted before the
        /// copy so that no stale variant is left behind.
        /// </summary>
        public void CopyDashboardForVehicle(Vehicle vehicle, DashboardInformation dashboardInformation, string newFilename)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboard = new StorageUtilityDashboardData(dashboardDirectory))
            {
                //Copy the file (automatically adds .ddash extension)
                string filename = this.dashboardDirectory + newFilename;
                foreach (string extension in PlatformToolbox.KnownVehicleDashboardExtensions)
                    PlatformToolbox.FileSystemDelete(filename + extension);

                // The returned name is not used; the record stores newFilename.
                filename = PlatformToolbox.FileSystemCopyDashboard(dashboardInformation.Dashboard.Filename, newFilename, dashboardDirectory);

                Dashboard copiedDashboard = new Dashboard();
                copiedDashboard.Filename = newFilename;
                // The insert is expected to assign copiedDashboard.Id, which the link created next
                // relies on.
                dbVehicle.InsertSynchronously(copiedDashboard);

                //Create the VehicleDashboard object and add to database
                VehicleDashboard vehicleDashboard = new VehicleDashboard();
                vehicleDashboard.VehicleFingerprint = vehicle.Fingerprint;
                vehicleDashboard.VehicleId = vehicle.Id;
                vehicleDashboard.DashboardId = copiedDashboard.Id;
                vehicleDashboard.PageIndex = vehicle.NextDashboardIndex;

                dbDashboard.Insert(vehicleDashboard);
            }
        }

        /// <summary>
        /// Same as CopyDashboardForVehicle, except the caller chooses the page index.
        /// </summary>
        public void CopyDashboardForVehicleWithIndex(Vehicle vehicle, DashboardInformation dashboardInformation, string newFilename, int index)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboard = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // Copy the file (automatically adds .ddash extension)
                string filename = this.dashboardDirectory + newFilename;
                foreach (string extension in PlatformToolbox.KnownVehicleDashboardExtensions)
                    PlatformToolbox.FileSystemDelete(filename + extension);

                filename = PlatformToolbox.FileSystemCopyDashboard(dashboardInformation.Dashboard.Filename,
                    newFilename, dashboardDirectory);

                var copiedDashboard = new Dashboard { Filename = newFilename };

                dbVehicle.InsertSynchronously(copiedDashboard);

                //Create the VehicleDashboard object and add to database
                var vehicleDashboard = new VehicleDashboard
                {
                    VehicleFingerprint = vehicle.Fingerprint,
                    VehicleId = vehicle.Id,
                    DashboardId = copiedDashboard.Id,
                    PageIndex = index
                };

                dbDashboard.Insert(vehicleDashboard);
            }
        }

        public void LinkDashboardWithVehicle(Vehicle vehicle, string dashboardId)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboard = new StorageUtilityDashboardData(dashboardDirectory))
            {
                //Create a VehicleDashboard object and link it with the vehicle
                VehicleDashboard vehicleDashboard = new VehicleDashboard();
                vehicleDashboard.VehicleFingerprint = vehicle.Fingerprint;
                vehicleDashboard.VehicleId = vehicle.Id;
                vehicleDashboard.DashboardId = dashboardId;
                vehicleDashboard.PageIndex = vehicle.NextDashboardIndex;

                //Insert it
                dbDashboard.Insert(vehicleDashboard);
            }
        }

        /// <summary>
        /// Creates links only for vehicles not yet linked to this dashboard; entries for other
        /// dashboards or unknown fingerprints are ignored.
        /// </summary>
        private void insertDashboardsForVehicles(Dashboard dashboard, List<VehicleDashboard> vehicleDashboardsUsingDashboard)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            {
                List<Vehicle> vehicles = dbVehicle.QueryAllVehiclesSynchronously();
                // Determine which vehicles are linked:
                Dictionary<string, Vehicle> dictVehiclesByFinger = new Dictionary<string, Vehicle>();
                foreach (Vehicle v in vehicles)
                {
                    dictVehiclesByFinger[v.Fingerprint] = v;
                }

                // Find only those that aren't already linked:
                List<Vehicle> vehiclesForNewLinks = new List<Vehicle>(vehicles);
                foreach (VehicleDashboard vd in vehicleDashboardsUsingDashboard)
                {
                    // Is this entry valid?
                    if (vd.DashboardId == dashboard.Id && dictVehiclesByFinger.TryGetValue(vd.VehicleFingerprint, out Vehicle v))
                    {
                        // This vehicle is already linked to the dashboard, so no new entry is needed.
                        dictVehiclesByFinger.Remove(vd.VehicleFingerprint);
                        vehiclesForNewLinks.Remove(v);
                    }
                }

                // The vehiclesForNewLinks collection now have all vehicles not already linked to this dashboard.
                // Synthesize new linkages if there are vehicles that need it:
                if (vehiclesForNewLinks.Count > 0)
                {
                    List<VehicleDashboard> vehicleDashboards = new List<VehicleDashboard>();
                    foreach (Vehicle v in vehiclesForNewLinks)
                    {
                        VehicleDashboard vd = new VehicleDashboard();
                        vd.VehicleFingerprint = v.Fingerprint;
                        vd.VehicleId = v.Id;
                        vd.DashboardId = dashboard.Id;
                        vd.PageIndex = v.NextDashboardIndex;
                        vehicleDashboards.Add(vd);
                    }

                    dbVehicle.InsertVehicleDashboards(vehicleDashboards);
                }
            }
        }

        /// <summary>
        /// Deletes every dashboard this vehicle uses, even one that other vehicles still link to,
        /// and then deletes the vehicle's remaining links.
        /// </summary>
        public void DeleteAllDashboardsForVehicle(Vehicle vehicle)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                List<VehicleDashboard> vehicleDashboards = dbDashboards.QueryVehicleDashboardsByVehicle(vehicle);
                List<string> allDashboardIds = vehicleDashboards.Select(vd => vd.DashboardId).ToList();
                foreach (string allDashboardId in allDashboardIds)
                {
                    Dashboard dashboard = dbVehicle.QueryDashboard(allDashboardId);
                    dbVehicle.DeleteDashboard(dashboard);
                }

                //Get any remaining Vehicle Dashboards to make sure `XAMDashboard` isn't emptied
                var remainingVehicleDashboards = dbDashboards.QueryVehicleDashboardsByVehicle(vehicle);
                List<string> remainingAllDashboardIds = remainingVehicleDashboards.Select(vd => vd.DashboardId).ToList();
                
                //Make sure the remaining vehicle dashboards don't have a connection to a dashboard id that has been deleted.
                var invalidVehicleDashboards = remainingVehicleDashboards.Except(remainingAllDashboardIds.Select(dbVehicle.QueryVehicleDashboard));

                // Delete all remaining dashboards
                foreach(var d in invalidVehicleDashboards)
                {
                    dbDashboards.DeleteVehicleDashboard(d);
                }
            }
        }

        public void DeleteOnlyVehicleDashboardsForVehicle(Vehicle vehicle)
        {
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
                dbDashboards.DeleteVehicleDashboardsForVehicle(vehicle);
        }

        /// <summary>
        /// Replaces the active vehicle's links with one link per valid dashboard, with pages
        /// numbered 0, 1, 2 in query order and skipping invalid dashboards.
        /// </summary>
        public void RemoveExistingVehicleLinksAndLinkAllDashboardsToVehicles(ILoadDashboardsForActiveVehicle dashboardLoader)
        {
            // Get all the vehicles from the active vehicle manager.
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                ActiveVehicleManager mgr = ActiveVehicleManager.GetInstance(statusLog, dbVehicle, this, dashboardLoader);
                Vehicle v = mgr.QueryActiveVehicle(VehicleAlreadyAssociationTypes.IncludeVehiclesAlreadyAssociated);
                List<string> allDashboardIds = dbVehicle.QueryAllDashboardsSynchronously().Select(d => d.Id).ToList();

                // Erase all existing vehicle dashboards.
                List<VehicleDashboard> vehicleDashboards = dbDashboards.QueryVehicleDashboardsByVehicle(v);
                dbDashboards.DeleteVehicleDashboards(vehicleDashboards);

                // For each dashboard that exists, create a link to the active vehicle.
                List<VehicleDashboard> vehicleDashboardsCreated = new List<VehicleDashboard>();
                int dashboardIndex = 0;
                foreach(string dashboardId in allDashboardIds)
                {
                    Dashboard d = dbVehicle.QueryDashboardSynchronously(dashboardId);
                    if (!DashboardValidation.IsValidDashboardFile(d))
                        continue;

                    VehicleDashboard vd = new VehicleDashboard();
                    vd.DashboardId = dashboardId;
                    vd.VehicleId = v.Id;
                    vd.VehicleFingerprint = v.Fingerprint;
                    vd.PageIndex = dashboardIndex;
                    dashboardIndex++;
                    vehicleDashboardsCreated.Add(vd);
                }
                dbDashboards.InsertVehicleDashboards(vehicleDashboardsCreated);
            }
        }

        /// <summary>
        /// Only default dashboards are removed; DeleteDashboard also deletes the dashboard record
        /// once no links to it remain.
        /// </summary>
        public void ApplyExistingDashboardsToVehicleDeleteIfDefault(Vehicle vehicle)
        {
            using (StorageUtilityVehicleDetail dbVehicle = new StorageUtilityVehicleDetail(databaseDirectory))
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // Get all current dashboards for the current vehicle.
                List<VehicleDashboard> vehicleDashboards = dbDashboards.QueryVehicleDashboardsByVehicle(vehicle);
                foreach (VehicleDashboard vehicleDashboard in vehicleDashboards)
                {
                    Dashboard d = dbVehicle.QueryDashboardSynchronously(vehicleDashboard.DashboardId);
                    if (!DashboardValidation.IsValidDashboardFile(d))
                        continue;

                    if (DashboardValidation.IsDefaultDashboardFile(d))
                        DeleteDashboard(vehicleDashboard.Id, vehicleDashboard.DashboardId);
                }
            }
        }

        /// <summary>
        /// Files whose names start with "." or "~" are kept; every other valid file is deleted once
        /// per base name, without its extension.
        /// </summary>
        private void deleteAllDashboardFiles()
        {
            using (StorageUtilityDashboardData dbDashboards = new StorageUtilityDashboardData(dashboardDirectory))
            {
                // Dump all dashboard tables:
                dbDashboards.DeleteAllVehicles();
                dbDashboards.DeleteAllDashboards();//has to be after all Dashboards are deleted or XAMDashboards table will get removed

                // Find all files in the dashboard directory and erase them.
                var dashboardFileNames = PlatformToolbox.FileSystemGetFileList(dashboardDirectory);
                foreach (string filename in dashboardFileNames)
                {
                    if (PlatformToolbox.FileSystemIsValidFilename(filename) &&
                        !filename.StartsWith(".", StringComparison.CurrentCulture) &&
                        !filename.StartsWith("~", StringComparison.CurrentCulture))
                    {
                        //Remove Extension to make sure each version type is deleted
                        var filenameNoExtension = PlatformToolbox.GetFilenameNoExtension(dashboardDirectory + filename, new[] { "." });

                        //Remove it
                        PlatformToolbox.FileSystemDelete(filenameNoExtension);
                    }
                }
            }
        }
    }
}
