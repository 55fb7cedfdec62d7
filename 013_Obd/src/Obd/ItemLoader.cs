/*
 * Loads a vehicle profile by name, substituting a default profile when none is found.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obd
{
    public static partial class ItemLoader
    {
        private static Registry registry;

        public static async Task<VehicleProfile> FetchItem(string name)
        {
            // Null from the awaited lookup becomes VehicleProfile.Default; thrown exceptions still
            // propagate.
            return await FetchItemCoreAsync(name) ?? VehicleProfile.Default;
        }

        private class Registry
        {
            private readonly List<VehicleProfile> obd2Managers = new List<VehicleProfile>();
        }
    }
}
