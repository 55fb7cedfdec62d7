/*
 * Copies vehicles and their stored records from one repository into another; VehicleDatabase uses
 * it for both import and export by swapping the arguments. A vehicle whose VehicleId already
 * exists in the destination is skipped whole, with none of its records merged. For each new
 * vehicle, trips, data items, fuel logs, graphs and report strings are copied as they are, while
 * enhanced PIDs, modules and Toyota response maps are first filtered against what the destination
 * holds for that id. The two filter classes define duplicates: PIDs match on a composed string
 * key, modules on address, extended address and protocol.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Utilities.VehicleManagement.Repository;
using WelmeBex.OBD2.Enhanced;
using WelmeBex.OBD2.Enhanced.Toyota;

namespace WelmeBex.Utilities.VehicleManagement
{
    public static class VehicleRepositoryImporter
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Import(IVehicleRepository fromRepository, IVehicleRepository toRepository)
        {
            if (fromRepository == null)
                throw new ArgumentNullException(nameof(fromRepository));

            if (toRepository == null)
                throw new ArgumentNullException(nameof(toRepository));

            // ToDictionary throws if the destination holds two vehicles with the same id, or one
            // with a null id.
            var existingVehicles = toRepository.GetAllVehicles().ToDictionary(v => v.VehicleId, v => v);

            foreach (var vehicleToImport in fromRepository.GetAllVehicles())
            {
                if (existingVehicles.ContainsKey(vehicleToImport.VehicleId))
                    continue;

                toRepository.Insert(vehicleToImport);
                // Trips are copied one by one without any duplicate check.
                fromRepository.Items<VehicleTripMeterState>(vehicleToImport.VehicleId).ForEach(trip => toRepository.Insert(trip));

                // The filters compare only against destination rows, so two equal PIDs or modules
                // in the source are both copied.
                var existingPidFilter = new DuplicateEnhancedPIDFilter(toRepository.Items<VehicleEnhancedPid>(vehicleToImport.VehicleId));
                var existingModuleFilter = new DuplicateEnhancedModuleFilter(toRepository.Items<VehicleEnhancedModule>(vehicleToImport.VehicleId));
                var importPids = fromRepository.Items<VehicleEnhancedPid>(vehicleToImport.VehicleId).Where(pid => !existingPidFilter.IsDuplicate(pid)).ToList();
                var importModules = fromRepository.Items<VehicleEnhancedModule>(vehicleToImport.VehicleId).Where(module => !existingModuleFilter.IsDuplicate(module)).ToList();

                toRepository.Insert(importPids);
                toRepository.Insert(importModules);

                // These four record types are copied without duplicate checks.
                toRepository.Insert(fromRepository.Items<StoredVehicleDataItem>(vehicleToImport.VehicleId));
                toRepository.Insert(fromRepository.Items<StoredFuelLog>(vehicleToImport.VehicleId));
                toRepository.Insert(fromRepository.Items<StoredGraph>(vehicleToImport.VehicleId));
                toRepository.Insert(fromRepository.Items<StoredReportString>(vehicleToImport.VehicleId));

                // Toyota response rows match on "VehicleId:PIDCode:Response", so one PID code with
                // two different responses gives two rows.
                var existingToyotaItemsFilter = new HashSet<string>(
                    toRepository.Items<ToyotaPIDResponseDataMap>(vehicleToImport.VehicleId).Select(t => $"{t.VehicleId}:{t.PIDCode}:{t.Response}"));

                var importToyotaItems = fromRepository.Items<ToyotaPIDResponseDataMap>(vehicleToImport.VehicleId).Where(
                    toyotaItem => !existingToyotaItemsFilter.Contains($"{toyotaItem.VehicleId}:{toyotaItem.PIDCode}:{toyotaItem.Response}")).ToList();

                toRepository.Insert(importToyotaItems);
            }
        }
    }

    public class DuplicateEnhancedPIDFilter
    {
        /// <summary>
        /// Holds "PhysicalHeader:DataIdentifier:functionId:BytesToReturn" keys for the existing
        /// PIDs.
        /// </summary>
        private HashSet<string> existingPIDFilter;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DuplicateEnhancedPIDFilter(IEnumerable<VehicleEnhancedPid> existingPids)
        {
            // The Toyota engine functional id is written as "Toyota"; header H, identifier D, that
            // id and 4 bytes gives "H:D:Toyota:4".
            existingPIDFilter = new HashSet<string>(
                from p in existingPids
                let toyotaFunctionID = p.ModuleFunctionalIdentifier == ToyotaFunctionalCodes.EngineModuleFunctionalPhysicalResponseId ? "Toyota" : p.ModuleFunctionalIdentifier
                select $"{p.PhysicalHeader}:{p.DataIdentifier}:{toyotaFunctionID}:{p.BytesToReturn}");
        }

        public bool IsDuplicate(VehicleEnhancedPid pid)
        {
            string toyotaFunctionID = pid.ModuleFunctionalIdentifier == ToyotaFunctionalCodes.EngineModuleFunctionalPhysicalResponseId ? "Toyota" : pid.ModuleFunctionalIdentifier;
            return existingPIDFilter.Contains($"{pid.PhysicalHeader}:{pid.DataIdentifier}:{toyotaFunctionID}:{pid.BytesToReturn}");
        }

        /// <summary>
        /// Converts the PID first so it is keyed exactly as the stored rows are.
        /// </summary>
        public bool IsDuplicate(EnhancedPID pid)
        {
            return IsDuplicate(pid.ToVehicleEnhancedPid());
        }
    }

    public class DuplicateEnhancedModuleFilter
    {
        /// <summary>
        /// Kept as given, so each IsDuplicate call walks the sequence again and a lazy query is
        /// rerun.
        /// </summary>
        private IEnumerable<VehicleEnhancedModule> existingModulesFilter;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DuplicateEnhancedModuleFilter(IEnumerable<VehicleEnhancedModule> existingModules)
        {
            existingModulesFilter = existingModules;
        }

        public bool IsDuplicate(VehicleEnhancedModule module)
        {
            // A module is a duplicate when an existing one has the same Address, ExtendedAddress
            // and Protocol; names and other fields are ignored.
            return existingModulesFilter.Any(m => m.Address == module.Address && m.ExtendedAddress == module.ExtendedAddress
                && m.Protocol == module.Protocol);
        }

        public bool IsDuplicate(EnhancedModule module)
        {
            // Converts the module first so it is compared on the same fields as the stored rows.
            return IsDuplicate(module.ToVehicleEnhancedModule());
        }
    }
}
