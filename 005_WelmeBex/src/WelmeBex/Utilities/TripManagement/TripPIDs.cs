/*
 * Registers a string loader for the shared Utilities.slocalizations resource; the internal
 * constructor keeps instance creation inside this assembly.
 */
using System.Collections;
using System.Collections.Generic;
using Localizations;
using WelmeBex.Localize;

namespace WelmeBex.Utilities.TripManagement
{
    public partial class TripPIDs : IEnumerable
    {
        internal TripPIDs()
        {
        }

        public static void RegisterLoader()
        {
            Strings.AddStringLoader(() => { return Strings.LoadStringsFromTextResourceFile("Utilities.slocalizations"); });
        }
    }
}
